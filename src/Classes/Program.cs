/*
 * Starts the desktop application: it makes sure the per-user data folder exists, loads the XML
 * program configuration or builds a new one, and may delete saved form layouts before any UI is
 * shown. A named mutex lets one process at a time go on to skin setup, the tray icon and the
 * message loop, while a later process shows an auto-closing notice instead. The two helpers write
 * and read any XmlSerializer-compatible object as UTF-16 XML, optionally passed through Crypto,
 * and the configuration file itself is read unencrypted. Rebuilding the configuration copies
 * chosen property values from the current instance into a new one before saving it.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ProofOfLife.Classes;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Alphaleonis.Win32.Filesystem;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using File = Alphaleonis.Win32.Filesystem.File;
using Directory = Alphaleonis.Win32.Filesystem.Directory;
using Path = System.IO.Path;

namespace ProofOfLife
{
    static class Program
    {
        /// <summary>
        /// A named mutex is visible to other processes, so a second launch sees the same object; it
        /// is created unowned and is only claimed later in Main.
        /// </summary>
        private static readonly Mutex mutex = new Mutex(false, "Proof Of Life");
        public static string ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
        public static string LocalAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Proof Of Life");
        public static ProgramConfiguration ProgramConfiguration = new ProgramConfiguration();
        /// <summary>
        /// Static fields are initialized in text order, so LocalAppDataPath must stay above these
        /// two; moved below them it would still be null and Path.Combine would throw.
        /// </summary>
        public static string ProgramConfigurationFile = Path.Combine(LocalAppDataPath, "Program.config");
        public static string PersistenceDirectoryPath = Path.Combine(LocalAppDataPath, "Persistence");

        public static void SerializeDataToFile(object ObjectToSerialize, string FilePath, bool UseEncryption)
        {
            try
            {
                var serialize = new XmlSerializer(ObjectToSerialize.GetType());

                if (UseEncryption)
                {
                    // With encryption, the XML is built in memory so the whole plaintext can go to
                    // Crypto.Encrypt in one call.
                    var ms = new MemoryStream(100);
                    var tw = new XmlTextWriter(ms, System.Text.Encoding.Unicode);
                    serialize.Serialize(tw, ObjectToSerialize);
                    // Closing the writer also closes the MemoryStream, but ToArray still returns
                    // the buffered bytes on a closed MemoryStream.
                    tw.Close();

                    var encryptedQueue = Crypto.Encrypt(ms.ToArray(), "YOUR_ENCRYPTION_KEY_HERE");
                    ms.Dispose();

                    // FileMode.Create truncates any existing file, so a shorter payload leaves no
                    // stale tail bytes.
                    using (var fs2 = new FileStream(FilePath, FileMode.Create, FileAccess.Write))
                        fs2.Write(encryptedQueue, 0, encryptedQueue.Length);
                }
                else
                {
                    var fs = new FileStream(FilePath, FileMode.Create);
                    var tw = new XmlTextWriter(fs, System.Text.Encoding.Unicode);
                    serialize.Serialize(tw, ObjectToSerialize);
                    tw.Close();
                    fs.Close();
                }
            }
            catch (Exception exception)
            {
            }
        }

        /// <summary>
        /// Reads the whole file for the encrypted case, and streams it for the plain case. The flag
        /// must match the one used when the file was written. Exceptions from a missing or
        /// malformed file reach the caller, so Main checks File.Exists first.
        /// </summary>
        public static T DeserializeDataFromFile<T>(string FilePath, bool UseEncryption)
        {
            T returnObject;

            var serialize = new XmlSerializer(typeof(T));

            if (UseEncryption)
            {
                var eventFileBytes = File.ReadAllBytes(FilePath);
                var xmlEventDataStream = new MemoryStream(Crypto.Decrypt(eventFileBytes, "YOUR_ENCRYPTION_KEY_HERE"));

                returnObject = (T)serialize.Deserialize(xmlEventDataStream);
            }
            else
            {
                using (Stream reader = new FileStream(FilePath, FileMode.Open))
                    returnObject = (T)serialize.Deserialize(reader);
            }

            return returnObject;
        }

        public static void ResetFormLayouts()
        {
            // Deletes the layout folder and everything under it recursively.
            if (Directory.Exists(PersistenceDirectoryPath))
            {
                Directory.Delete(PersistenceDirectoryPath, true);
            }
        }

        [STAThread]
        static void Main()
        {
            if (!Directory.Exists(LocalAppDataPath))
            {
                Directory.CreateDirectory(LocalAppDataPath);
            }

            if (File.Exists(ProgramConfigurationFile))
            {
                // Read with encryption off, matching how the configuration file is expected to be
                // stored.
                ProgramConfiguration = DeserializeDataFromFile<ProgramConfiguration>(ProgramConfigurationFile, false);
            }
            else
            {
                CreateDefaultProgramConfiguration();
            }

            var modifiers = Control.ModifierKeys;
            // Exact equality means Shift alone triggers the reset; Shift+Ctrl, for example, does
            // not.
            if (modifiers == Keys.Shift)
            {
                ResetFormLayouts();
            }

            // On a version mismatch, saved layouts are dropped and the configuration is rebuilt,
            // so only the properties copied in CreateDefaultProgramConfiguration survive the
            // upgrade.
            if (ProgramConfiguration.FileVersion != ProgramConfiguration.GetCurrentFileVersion())
            {
                if (Directory.Exists(PersistenceDirectoryPath))
                {
                    ResetFormLayouts();
                }

                CreateDefaultProgramConfiguration();
            }

            // Waits up to five seconds for another instance to release the mutex before giving up.
            if (mutex.WaitOne(TimeSpan.FromSeconds(5), false))
            {
                WindowsFormsSettings.LoadApplicationSettings();
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // Runtime Skin Variations
                //-------------------------
                var assembly = typeof(TorvaNexWinforms).Assembly;
                // The skin assembly is registered before SkinName is set, so the "TorvaNexDark"
                // name can be resolved.
                SkinManager.Default.RegisterAssembly(assembly);

                // ----------------------------------------------------------------
                // Skinnable Appearance Settings
                // ----------------------------------------------------------------
                AppearanceObject.DefaultFont = new Font("Calibri", 11, FontStyle.Regular);
                SkinManager.EnableFormSkins();
                UserLookAndFeel.Default.SkinName = "TorvaNexDark";

                using (var pi = new ProcessIcon())
                {
                    // With no monitor clients configured, the start form is shown modally before
                    // the message loop starts.
                    if (ProgramConfiguration.MonitorClients.Count == 0)
                    {
                        var startForm = new StartForm();
                        startForm.ShowDialog();
                    }

                    // Run without a form keeps the loop alive, with the tray icon as the only
                    // standing UI, until Application.Exit or ExitThread is called.
                    Application.Run();
                    pi.Dispose();
                }
            }
            else
            {
                var xmaa = new XtraMessageBoxArgs();
                xmaa.Caption = "Oops...";
                xmaa.Text = "Only one instance of the application can be run. Switch to the running application.";
                xmaa.Buttons = new[] { DialogResult.OK };
                // The box closes itself after 5000 ms, and the countdown is shown on the OK
                // button.
                xmaa.AutoCloseOptions.Delay = 5000;
                xmaa.AutoCloseOptions.ShowTimerOnDefaultButton = true;
                XtraMessageBox.Show(xmaa).ToString();
            }
        }

        /// <summary>
        /// On first run, ProgramConfiguration is still a freshly constructed instance, so the
        /// copied values are its own defaults. On an upgrade they come from the loaded file.
        /// Properties not listed keep the new instance's constructor values.
        /// </summary>
        private static void CreateDefaultProgramConfiguration()
        {
            var newProgramConfiguration = new ProgramConfiguration();
            UpdateConfigurationProperty(ref newProgramConfiguration, nameof(ProgramConfiguration.SmtpServer));
            UpdateConfigurationProperty(ref newProgramConfiguration, nameof(ProgramConfiguration.SmtpPort));
            UpdateConfigurationProperty(ref newProgramConfiguration, nameof(ProgramConfiguration.SmtpEncryption));
            UpdateConfigurationProperty(ref newProgramConfiguration, nameof(ProgramConfiguration.SmtpUsername));
            UpdateConfigurationProperty(ref newProgramConfiguration, nameof(ProgramConfiguration.SmtpPassword));
            UpdateConfigurationProperty(ref newProgramConfiguration, nameof(ProgramConfiguration.SenderEmail));
            UpdateConfigurationProperty(ref newProgramConfiguration, nameof(ProgramConfiguration.RecipientEmail));
            UpdateConfigurationProperty(ref newProgramConfiguration, nameof(ProgramConfiguration.SmtpValid));
            UpdateConfigurationProperty(ref newProgramConfiguration, nameof(ProgramConfiguration.ShowHelp));
            UpdateConfigurationProperty(ref newProgramConfiguration, nameof(ProgramConfiguration.Startup));
            UpdateConfigurationProperty(ref newProgramConfiguration, nameof(ProgramConfiguration.MonitorClients));

            ProgramConfiguration = newProgramConfiguration;

            ProgramConfiguration.Save();
        }

        /// <summary>
        /// Copies one property, found by name via reflection, from the current static configuration
        /// into the new instance. A name with no matching property is silently skipped. A
        /// reference-type value, such as the MonitorClients collection, ends up shared between the
        /// two instances rather than cloned.
        /// </summary>
        private static void UpdateConfigurationProperty(ref ProgramConfiguration newProgramConfiguration, string propertyName)
        {
            var propertyInfo = ProgramConfiguration.GetType().GetProperties().FirstOrDefault(x => x.Name == propertyName);
            if (propertyInfo != null)
            {
                var value = propertyInfo.GetValue(ProgramConfiguration);
                propertyInfo.SetValue(newProgramConfiguration, value);
            }
        }
    }
}
