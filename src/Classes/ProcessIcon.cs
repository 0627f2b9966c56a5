/*
 * Puts the application icon in the system tray, with its tooltip and the context menu built by
 * ContextMenus, and makes it visible as soon as the object is constructed. Dispose releases the
 * tray icon.
 */
using System;
using System.Windows.Forms;
using ProofOfLife.Properties;

namespace ProofOfLife.Classes
{
    internal class ProcessIcon : IDisposable
    {
        public NotifyIcon ApplicationNotifyIcon;

        public ProcessIcon()
        {
            ApplicationNotifyIcon = new NotifyIcon();
            ApplicationNotifyIcon.Icon = Resources.ProcessIcon;
            ApplicationNotifyIcon.MouseClick += processNotifyIcon_MouseClick;
            ApplicationNotifyIcon.Text = "Proof Of Life";
            ApplicationNotifyIcon.Visible = true;
            // Each instance builds its own menu through a new ContextMenus.
            ApplicationNotifyIcon.ContextMenuStrip = new ContextMenus().Create();
        }

        public void Dispose()
        {
            ApplicationNotifyIcon?.Dispose();
        }

        private void processNotifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
            }
        }
    }
}
