/*
 * Drives the program's forms through their private controls, which Ui.Field reads by reflection.
 * Dialogs are handled by queuing a Ui.WhenShown action before the click that opens them, because
 * that click does not return until the dialog closes. The constructor gives each test a fresh
 * ProgramConfiguration. The tests cover adding and editing clients with saving, red highlighting
 * and a help tooltip for an invalid name, a test send to a local SmtpListener together with the
 * startup Run key, and the tray menu.
 */
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Microsoft.Win32;
using ProofOfLife.Classes;
using ProofOfLife.Forms;
using Xunit;

namespace ProofOfLife.Tests
{
    public class FormTests
    {
        public FormTests()
        {
            System.IO.Directory.CreateDirectory(Program.LocalAppDataPath);
            Program.ProgramConfiguration = new ProgramConfiguration();
        }

        private static void Click(Form form, string button) => Ui.Field<SimpleButton>(form, button).PerformClick();

        [Fact]
        public void ClientListShowsAddsAndEditsClients()
        {
            // The same list object is the one the form shows and edits, so its Count can be read
            // while the editor is still open.
            var clients = Program.ProgramConfiguration.MonitorClients;
            clients.Add(new MonitorClient { Name = "127.0.0.2", FriendlyName = "Router" });
            using (var form = new StartForm())
            {
                form.Show();
                var grid = Ui.Field<GridControl>(form, "gridControlMonitorClients");
                // Column 0 shows the friendly name when one is set; the client added later with no
                // friendly name shows its host name in row 1.
                Assert.Equal("Router", grid.Rows[0].Cells[0].Value);

                var countAfterEmptyName = 0;
                // This action runs inside the editor's modal loop. The nested WhenShown closes the
                // "Oops..." box that the first OK click raises for an empty name, so
                // countAfterEmptyName must still be 1.
                Ui.WhenShown(f => f is ClientEditForm, edit =>
                {
                    Ui.WhenShown(f => f.Text == "Oops...", box => box.Close());
                    Click(edit, "simpleButtonOK");
                    countAfterEmptyName = clients.Count;
                    Ui.Field<TextBox>(edit, "textBoxName").Text = "127.0.0.3";
                    Click(edit, "simpleButtonOK");
                    edit.Close();
                });
                Click(form, "simpleButtonAddClient");
                Assert.Equal(1, countAfterEmptyName);
                Assert.Equal("127.0.0.3", grid.Rows[1].Cells[0].Value);

                string nameShown = null;
                Ui.WhenShown(f => f is ClientEditForm, edit =>
                {
                    nameShown = Ui.Field<TextBox>(edit, "textBoxName").Text;
                    Ui.Field<TextBox>(edit, "textBoxFriendlyName").Text = "Gateway";
                    Click(edit, "simpleButtonOK");
                    edit.Close();
                });
                // GridControl is passed to DataGridView's protected OnCellClick, which simulates a
                // click on column 1 of row 0. The test expects this to open the editor pre-filled
                // with the first client.
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, 0) });
                Assert.Equal("127.0.0.2", nameShown);
            }
            // Reading the file after the form is disposed shows that both the edit and the
            // addition were saved, in list order.
            var saved = Program.DeserializeDataFromFile<ProgramConfiguration>(Program.ProgramConfigurationFile, false);
            Assert.Equal(new[] { "Gateway", "127.0.0.3" }, saved.MonitorClients.Select(c => c.DisplayName));
        }

        [Fact]
        public void InvalidNameIsRedWithAToolTipWhileHelpIsOn()
        {
            Program.ProgramConfiguration.MonitorClients.Add(new MonitorClient { Name = "no-such-host.invalid", NameValid = false });
            using (var form = new StartForm())
            {
                form.Show();
                var grid = Ui.Field<GridControl>(form, "gridControlMonitorClients");
                var painted = Color.Empty;
                // Handlers subscribed earlier run first. Reading FormattedValue on the next line
                // raises CellFormatting, so painted holds the fore colour left by those earlier
                // handlers.
                grid.CellFormatting += (s, e) => painted = e.CellStyle.ForeColor;
                Assert.NotNull(grid.Rows[0].Cells[0].FormattedValue);
                Assert.Equal(Color.Red, painted);

                // The mouse position is placed 5 pixels inside the first cell, which holds the
                // invalid name.
                var cell = grid.GetCellDisplayRectangle(0, 0, false);
                foreach (var showHelp in new[] { true, false })
                {
                    Program.ProgramConfiguration.ShowHelp = showHelp;
                    var e = new ToolTipControllerGetActiveObjectInfoEventArgs { SelectedControl = grid, ControlMousePosition = cell.Location + new Size(5, 5) };
                    // The private tooltip handler is invoked directly with a null sender. It sets
                    // Info only when it has a tooltip, so the null check on the next line covers
                    // the case with no tooltip.
                    typeof(StartForm).GetMethod("FormToolTipController_DefaultController_GetActiveObjectInfo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, e });
                    Assert.Equal(showHelp, e.Info?.Text.Contains("Name or IP address invalid") == true);
                }
            }
        }

        /// <summary>
        /// Fills in the settings form, queues the closing of the "Test message" box, and then
        /// clicks Test and OK. It returns the SmtpValid flag that the test send left in the
        /// configuration.
        /// </summary>
        private static bool TestSend(int port, bool startup)
        {
            using (var form = new SettingsForm())
            {
                form.Show();
                Ui.Field<TextBox>(form, "textBoxServer").Text = "127.0.0.1";
                Ui.Field<NumericUpDown>(form, "numericUpDownPort").Value = port;
                Ui.Field<TextBox>(form, "textBoxSender").Text = "monitor@example.com";
                Ui.Field<TextBox>(form, "textBoxRecipient").Text = "me@example.com";
                Ui.Field<CheckBox>(form, "checkBoxStartup").Checked = startup;
                Ui.WhenShown(f => f.Text == "Test message", box => box.Close());
                Click(form, "simpleButtonTest");
                Click(form, "simpleButtonOK");
            }
            return Program.ProgramConfiguration.SmtpValid;
        }

        [Fact]
        public void SettingsTestSendSetsSmtpValidAndOkSetsStartup()
        {
            const string runKey = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run";
            using (var smtp = new SmtpListener())
            {
                // Checking Startup and pressing OK is expected to write the executable path under
                // the Run key; the later call with it unchecked expects the value to be gone.
                Assert.True(TestSend(smtp.Port, true));
                Assert.Equal("Proof Of Life test message", smtp.Subjects.Take());
                Assert.Equal(Application.ExecutablePath, Registry.GetValue(runKey, "Proof Of Life", null));
            }
            // Starting and then stopping a listener on port 0 yields a local port with nothing
            // listening, so the second test send cannot connect and SmtpValid must be false.
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            closed.Stop();

            Assert.False(TestSend(((IPEndPoint)closed.LocalEndpoint).Port, false));
            Assert.Null(Registry.GetValue(runKey, "Proof Of Life", null));
        }

        [Fact]
        public void TrayMenuOpensEachFormAndExitEndsTheProgram()
        {
            var items = new ContextMenus().Create().Items.Cast<ToolStripItem>().ToList();
            foreach (var (text, type) in new[] { ("Clients", typeof(StartForm)), ("Settings", typeof(SettingsForm)), ("About", typeof(AboutForm)) })
            {
                Form opened = null;
                // The Assert right after the click depends on the form being shown and closed
                // during that click by WhenShown's timer.
                Ui.WhenShown(f => f.GetType() == type, f => (opened = f).Close());
                items.Single(i => i.Text == text).PerformClick();
                Assert.IsType(type, opened);
            }

            // Ready is always true, so Exit is clicked on the first tick. Application.Run supplies
            // the message loop that the timer needs, and the test finishes only when that click
            // ends the loop.
            Ui.Soon(() => true, () => items.Single(i => i.Text == "Exit").PerformClick());
            Application.Run();
        }
    }
}
