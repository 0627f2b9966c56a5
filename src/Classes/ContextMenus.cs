/*
 * Builds a context menu whose Clients, Settings and About items each open a new form as a modal
 * dialog, with a separator before an Exit item that calls Application.Exit. The menu holds no
 * state between clicks.
 */
using System.Windows.Forms;
using ProofOfLife.Forms;

namespace ProofOfLife.Classes
{
    public class ContextMenus
    {
        public ContextMenuStrip Create()
        {
            var menu = new ContextMenuStrip();
            menu.Items.Add("Clients", null, (sender, e) => ShowDialog(new StartForm()));
            menu.Items.Add("Settings", null, (sender, e) => ShowDialog(new SettingsForm()));
            menu.Items.Add("About", null, (sender, e) => ShowDialog(new AboutForm()));
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add("Exit", null, (sender, e) => Application.Exit());
            return menu;
        }

        /// <summary>
        /// ShowDialog returns only after the form closes, and WinForms does not dispose a form
        /// shown modally. The using block disposes it, and because each click builds a new form,
        /// nothing carries over from one opening to the next.
        /// </summary>
        private static void ShowDialog(Form form)
        {
            using (form)
                form.ShowDialog();
        }
    }
}
