namespace ProofOfLife.Forms
{
    partial class ClientEditForm
    {
        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelFriendlyName = new System.Windows.Forms.Label();
            this.textBoxFriendlyName = new System.Windows.Forms.TextBox();
            this.checkBoxNotifyOnline = new System.Windows.Forms.CheckBox();
            this.checkBoxNotifyOffline = new System.Windows.Forms.CheckBox();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(16, 19);
            this.labelName.Text = "Host name or IP address";
            this.textBoxName.Location = new System.Drawing.Point(210, 16);
            this.textBoxName.Size = new System.Drawing.Size(260, 26);
            this.labelFriendlyName.AutoSize = true;
            this.labelFriendlyName.Location = new System.Drawing.Point(16, 53);
            this.labelFriendlyName.Text = "Friendly name";
            this.textBoxFriendlyName.Location = new System.Drawing.Point(210, 50);
            this.textBoxFriendlyName.Size = new System.Drawing.Size(260, 26);
            this.checkBoxNotifyOnline.AutoSize = true;
            this.checkBoxNotifyOnline.Location = new System.Drawing.Point(210, 86);
            this.checkBoxNotifyOnline.Text = "Notify when on-line";
            this.checkBoxNotifyOffline.AutoSize = true;
            this.checkBoxNotifyOffline.Location = new System.Drawing.Point(210, 114);
            this.checkBoxNotifyOffline.Text = "Notify when off-line";
            this.simpleButtonOK.Location = new System.Drawing.Point(264, 152);
            this.simpleButtonOK.Size = new System.Drawing.Size(100, 30);
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(370, 152);
            this.simpleButtonCancel.Size = new System.Drawing.Size(100, 30);
            this.simpleButtonCancel.Text = "Cancel";
            this.AcceptButton = this.simpleButtonOK;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(486, 198);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelFriendlyName);
            this.Controls.Add(this.textBoxFriendlyName);
            this.Controls.Add(this.checkBoxNotifyOnline);
            this.Controls.Add(this.checkBoxNotifyOffline);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.simpleButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Client";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelFriendlyName;
        private System.Windows.Forms.TextBox textBoxFriendlyName;
        private System.Windows.Forms.CheckBox checkBoxNotifyOnline;
        private System.Windows.Forms.CheckBox checkBoxNotifyOffline;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    }
}
