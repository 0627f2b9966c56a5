/*
 * Main window that shows the configured monitored clients in a grid and lets the user add or edit
 * them through a modal dialog. The constructor points a layout persistence behavior at a file, and
 * load binds the grid straight to the configuration's client list. A timer refreshes the grid on
 * each tick, so changes made elsewhere appear without user action. Cell colouring and the grid
 * tooltip both read the hidden Valid column to flag bad names. Every tooltip is suppressed while
 * ShowHelp is off.
 */
using ProofOfLife.Classes;
using ProofOfLife.Forms;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace ProofOfLife
{
    public partial class StartForm : XtraForm
    {
        public StartForm()
        {
            InitializeComponent();

            // The directory and an empty file are created before the behavior is attached, so it
            // has a file to read and write. File.Create returns an open stream, which is disposed
            // at once so the file is not left locked.
            FileInfo persistenceFileInfo = new(Path.Combine(Program.PersistenceDirectoryPath, "StartForm.xml"));
            Directory.CreateDirectory(persistenceFileInfo.DirectoryName);
            if (!persistenceFileInfo.Exists)
                File.Create(persistenceFileInfo.FullName).Dispose();
            FormBehaviorManager.Attach<DevExpress.Utils.Behaviors.Common.PersistenceBehavior>(this, behaviour =>
            {
                behaviour.Properties.Storage = DevExpress.Utils.Behaviors.Common.Storage.File;
                behaviour.Properties.Path = persistenceFileInfo.FullName;
                behaviour.Properties.StoreChildLayouts = DefaultBoolean.True;
            });
        }        
        
        private void Form_Load(object sender, EventArgs e)
        {            
            // Main Form
            ProgramInfoHyperlink.Text = Program.ProgramConfiguration.GetProgramInfoString();

            // Monitored clients
            gridControlMonitorClients.DataSource = Program.ProgramConfiguration.MonitorClients;
        }       
        
        private void Form_Closing(object sender, FormClosingEventArgs e)
        {           
        }
        
        private void ProgramInfoHyperlink_Click(object sender, EventArgs e)
        {
            AboutForm aboutForm = new();
            aboutForm.ShowDialog();
        }
        private void simpleButtonAddClient_Click(object sender, EventArgs e)
        {
            // No client is passed in. The refresh runs after the modal dialog closes, so any list
            // change shows at once instead of at the next timer tick.
            ClientEditForm clientEditForm = new(null);
            clientEditForm.ShowDialog();
            gridControlMonitorClients.RefreshDataSource();
        }
        
        private void FormToolTipController_DefaultController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (!Program.ProgramConfiguration.ShowHelp)
            {
                // A null Info cancels the tooltip the controller was about to show, including the
                // designer-set SuperTips.
                e.Info = null;
                return;
            }
            // This only runs when no other tooltip was chosen and the pointer is over the grid.
            if (e.Info == null && e.SelectedControl == gridControlMonitorClients)
            {
                if (gridControlMonitorClients.FocusedView is GridView gridView)
                {
                    GridHitInfo hitInfo = gridView.CalcHitInfo(e.ControlMousePosition);
                    if (hitInfo.InRowCell)
                    {
                        if ((bool)gridView.GetRowCellValue(hitInfo.RowHandle, gridColumnNameValid) == false)
                        {
                            string title = "<size=+2><color=#FFFFFF>Name or IP address invalid</color></size>";
                            // The id combines the row handle and the column, so moving to another
                            // cell counts as a new tooltip object and it re-shows.
                            string id = hitInfo.RowHandle.ToString() + " - " + hitInfo.Column;
                            e.Info = new ToolTipControlInfo(id, title);
                            e.Info.ToolTipImage = Properties.Resources.Help;
                        }
                    }
                }                
            }
        }

        private void repositoryItemButtonEditClient_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GridView gridView = gridControlMonitorClients.FocusedView as GridView;
            // The dialog edits the object behind the focused row, cast to MonitorClient.
            ClientEditForm clientEditForm = new ClientEditForm(gridView.GetRow(gridView.FocusedRowHandle) as MonitorClient);
            clientEditForm.ShowDialog();
        }

        private void timerDisplayRefresh_Tick(object sender, EventArgs e)
        {
            gridControlMonitorClients.RefreshDataSource();
        }

        private void gridViewMonitorClients_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Negative handles are not data rows, so they are skipped.
            if (e.RowHandle >= 0)
            {
                // A null Valid value counts as invalid, so that row's name is drawn in red.
                bool nameValid = (bool)((sender as GridView).GetRowCellValue(e.RowHandle, gridColumnNameValid) ?? false);
                if (e.Column == gridColumnName)
                {
                    e.Appearance.ForeColor = nameValid ? Color.White : Color.Red;
                }
            }
        }
    }
}
