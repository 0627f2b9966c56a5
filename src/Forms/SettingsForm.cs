/*
 * Edits the SMTP and general settings of the shared configuration. The constructor fills the
 * fields and puts SmtpEncryptionType's display strings into the encryption combo box. Test sends a
 * message with the values as typed and records the outcome in smtpValid. OK writes every field
 * back, adds or removes the Run entry that starts the program at sign-in, saves, and closes.
 * Closing any other way leaves the configuration unchanged.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using ProofOfLife.Classes;

namespace ProofOfLife.Forms
{
    public partial class SettingsForm : XtraForm
    {
        /// <summary>
        /// Starts as the stored result and changes only when Test runs, so it reflects the last
        /// test rather than later edits to the fields.
        /// </summary>
        private bool smtpValid;

        public SettingsForm()
        {
            InitializeComponent();
            ProgramConfiguration configuration = Program.ProgramConfiguration;
            // The items are display strings, so SelectedItem is a string that SmtpEncryption maps
            // back to its key.
            comboBoxEncryption.Items.AddRange(SmtpEncryptionType.Enum.Values.ToArray());
            textBoxServer.Text = configuration.SmtpServer;
            numericUpDownPort.Value = configuration.SmtpPort;
            // Looks up the display string for the stored int key.
            comboBoxEncryption.SelectedItem = SmtpEncryptionType.Enum[configuration.SmtpEncryption];
            textBoxUsername.Text = configuration.SmtpUsername;
            textBoxPassword.Text = configuration.SmtpPassword;
            textBoxSender.Text = configuration.SenderEmail;
            textBoxRecipient.Text = configuration.RecipientEmail;
            checkBoxShowHelp.Checked = configuration.ShowHelp;
            checkBoxStartup.Checked = configuration.Startup;
            smtpValid = configuration.SmtpValid;
        }

        private int SmtpEncryption
        {
            // Reverse lookup from the selected display string to its key. First throws if nothing
            // is selected or the string matches no value.
            get { return SmtpEncryptionType.Enum.First(x => x.Value == (string)comboBoxEncryption.SelectedItem).Key; }
        }

        private void simpleButtonTest_Click(object sender, EventArgs e)
        {
            var xmaa = new XtraMessageBoxArgs();
            xmaa.Caption = "Test message";
            xmaa.Buttons = new[] { DialogResult.OK };
            try
            {
                // Uses the unsaved field values, so settings can be tested before OK stores them.
                using (SmtpClient client = new SmtpClient(textBoxServer.Text, (int)numericUpDownPort.Value))
                {
                    client.Credentials = new NetworkCredential(textBoxUsername.Text, textBoxPassword.Text);
                    // SmtpClient's EnableSsl upgrades the plain connection with STARTTLS. Only
                    // StartTls turns it on; every other choice sends without it.
                    client.EnableSsl = SmtpEncryption == SmtpEncryptionType.StartTls;
                    // Any failure, from an unreachable host to rejected credentials or a malformed
                    // address, lands in the catch and clears smtpValid.
                    client.Send(textBoxSender.Text, textBoxRecipient.Text, "Proof Of Life test message", string.Format("Sent at {0:g}", DateTime.Now));
                }
                smtpValid = true;
                xmaa.Text = "The test message was sent to " + textBoxRecipient.Text + ".";
            }
            catch (Exception exception)
            {
                smtpValid = false;
                xmaa.Text = "The test message could not be sent: " + exception.Message;
            }
            XtraMessageBox.Show(xmaa);
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            ProgramConfiguration configuration = Program.ProgramConfiguration;
            configuration.SmtpServer = textBoxServer.Text;
            configuration.SmtpPort = (int)numericUpDownPort.Value;
            configuration.SmtpEncryption = SmtpEncryption;
            configuration.SmtpUsername = textBoxUsername.Text;
            configuration.SmtpPassword = textBoxPassword.Text;
            configuration.SenderEmail = textBoxSender.Text;
            configuration.RecipientEmail = textBoxRecipient.Text;
            configuration.SmtpValid = smtpValid;
            configuration.ShowHelp = checkBoxShowHelp.Checked;
            configuration.Startup = checkBoxStartup.Checked;

            // CreateSubKey opens the per-user Run key, or creates it if it is missing. A value
            // there holding the executable path runs the program at sign-in.
            using (RegistryKey run = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
            {
                // DeleteValue with false does not throw when the value is already absent.
                if (configuration.Startup)
                    run.SetValue("Proof Of Life", Application.ExecutablePath);
                else
                    run.DeleteValue("Proof Of Life", false);
            }

            // The registry is updated before Save, so the Startup flag and the Run entry change
            // together on OK.
            configuration.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
