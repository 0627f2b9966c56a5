/*
 * Holds the program's settings: SMTP account, sender and recipient addresses, UI flags and the
 * list of monitored clients. Defaults are set in the constructor. Forms change the shared
 * Program.ProgramConfiguration instance, then call Save, which hands the whole object to
 * Program.SerializeDataToFile with Program.ProgramConfigurationFile.
 */
using System.Collections.Generic;
using System.Reflection;
using ProofOfLife.Classes;

namespace ProofOfLife
{
    public class ProgramConfiguration
    {
        public int FileVersion { get; set; }
        public string SmtpServer { get; set; }
        public int SmtpPort { get; set; }
        /// <summary>
        /// An int key of SmtpEncryptionType. SettingsForm turns it into a display string through
        /// SmtpEncryptionType.Enum and back again.
        /// </summary>
        public int SmtpEncryption { get; set; }
        public string SmtpUsername { get; set; }
        public string SmtpPassword { get; set; }
        public string SenderEmail { get; set; }
        public string RecipientEmail { get; set; }
        /// <summary>
        /// Set by SettingsForm from whether its last Test send succeeded.
        /// </summary>
        public bool SmtpValid { get; set; }
        public bool ShowHelp { get; set; }
        public bool Startup { get; set; }
        public List<MonitorClient> MonitorClients { get; set; }

        public ProgramConfiguration()
        {
            FileVersion = GetCurrentFileVersion();
            SmtpServer = "";
            SmtpPort = 25;
            SmtpEncryption = SmtpEncryptionType.None;
            SmtpUsername = "";
            SmtpPassword = "";
            SenderEmail = "";
            RecipientEmail = "";
            SmtpValid = false;
            ShowHelp = true;
            Startup = false;
            MonitorClients = new List<MonitorClient>();
        }

        public int GetCurrentFileVersion()
        {
            return 1;
        }

        public void Save()
        {
            Program.SerializeDataToFile(this, Program.ProgramConfigurationFile, false);
        }

        public string GetProgramInfoString()
        {
            // Appends the executing assembly's four-part version to the program name.
            return "Proof Of Life v" + Assembly.GetExecutingAssembly().GetName().Version;
        }
    }
}
