/*
 * Puts the program name and assembly version from the shared configuration into a label after the
 * designer controls exist.
 */
using DevExpress.XtraEditors;

namespace ProofOfLife.Forms
{
    public partial class AboutForm : XtraForm
    {
        public AboutForm()
        {
            InitializeComponent();
            labelProgramInfo.Text = Program.ProgramConfiguration.GetProgramInfoString();
        }
    }
}
