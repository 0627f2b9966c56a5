namespace ProofOfLife.Forms
{
    partial class AboutForm
    {
        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.labelProgramInfo = new System.Windows.Forms.Label();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.labelName.AutoSize = true;
            this.labelName.Font = new System.Drawing.Font("Calibri", 16F, System.Drawing.FontStyle.Bold);
            this.labelName.Location = new System.Drawing.Point(16, 16);
            this.labelName.Text = "Proof Of Life";
            this.labelProgramInfo.AutoSize = true;
            this.labelProgramInfo.Location = new System.Drawing.Point(16, 56);
            this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonClose.Location = new System.Drawing.Point(196, 96);
            this.simpleButtonClose.Size = new System.Drawing.Size(100, 30);
            this.simpleButtonClose.Text = "Close";
            this.AcceptButton = this.simpleButtonClose;
            this.CancelButton = this.simpleButtonClose;
            this.ClientSize = new System.Drawing.Size(312, 142);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelProgramInfo);
            this.Controls.Add(this.simpleButtonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About Proof Of Life";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelProgramInfo;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
    }
}
