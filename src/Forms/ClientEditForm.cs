/*
 * Dialog that adds a monitored client when given null and edits the given one otherwise. OK
 * rejects a blank host name. Otherwise it copies the trimmed fields onto the client, then either
 * appends a new client to the shared list or rechecks an existing one. It then saves the
 * configuration and closes with OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ProofOfLife.Classes;

namespace ProofOfLife.Forms
{
    public partial class ClientEditForm : XtraForm
    {
        /// <summary>
        /// Null when adding. Otherwise it is the object already in the shared list, changed in
        /// place.
        /// </summary>
        private readonly MonitorClient client;

        public ClientEditForm(MonitorClient client)
        {
            InitializeComponent();
            this.client = client;
            // When adding, the title and fields keep their designer defaults.
            if (client != null)
            {
                Text = "Edit Client";
                textBoxName.Text = client.Name;
                textBoxFriendlyName.Text = client.FriendlyName;
                checkBoxNotifyOnline.Checked = client.NotifyOnline;
                checkBoxNotifyOffline.Checked = client.NotifyOffline;
            }
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // A name of only spaces counts as empty. The return leaves the dialog open so the user
            // can correct it.
            if (textBoxName.Text.Trim().Length == 0)
            {
                var xmaa = new XtraMessageBoxArgs();
                xmaa.Caption = "Oops...";
                xmaa.Text = "Enter the client's host name or IP address.";
                xmaa.Buttons = new[] { DialogResult.OK };
                XtraMessageBox.Show(xmaa);
                return;
            }

            // Values are trimmed, so "  host1 " is stored as "host1".
            MonitorClient editedClient = client ?? new MonitorClient();
            editedClient.Name = textBoxName.Text.Trim();
            editedClient.FriendlyName = textBoxFriendlyName.Text.Trim();
            editedClient.NotifyOnline = checkBoxNotifyOnline.Checked;
            editedClient.NotifyOffline = checkBoxNotifyOffline.Checked;
            if (client == null)
            {
                Program.ProgramConfiguration.MonitorClients.Add(editedClient);
            }
            else
            {
                // Only an edited client is marked valid and has its status refreshed. A new client
                // gets neither call here.
                client.NameValid = true;
                client.UpdateStatus();
            }

            // Saving comes before setting DialogResult, so the file holds the change by the time
            // the modal dialog closes.
            Program.ProgramConfiguration.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
