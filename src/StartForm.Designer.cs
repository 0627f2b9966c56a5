namespace ProofOfLife
{
    partial class StartForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartForm));
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            this.FormBehaviorManager = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.StartFormlayoutControl1ConvertedLayout = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonAddClient = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlMonitorClients = new DevExpress.XtraGrid.GridControl();
            this.gridViewMonitorClients = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEditClient = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridColumnOnline = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNameValid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProgramInfoHyperlink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.monitorClientsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.programConfigurationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.FormToolTipController = new DevExpress.Utils.DefaultToolTipController(this.components);
            this.skinRegistration1 = new SkinRegistration();
            this.programConfigurationBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.timerDisplayRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.FormBehaviorManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartFormlayoutControl1ConvertedLayout)).BeginInit();
            this.StartFormlayoutControl1ConvertedLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlMonitorClients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMonitorClients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monitorClientsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.programConfigurationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.programConfigurationBindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // StartFormlayoutControl1ConvertedLayout
            // 
            this.StartFormlayoutControl1ConvertedLayout.Controls.Add(this.simpleButtonAddClient);
            this.StartFormlayoutControl1ConvertedLayout.Controls.Add(this.gridControlMonitorClients);
            this.StartFormlayoutControl1ConvertedLayout.Controls.Add(this.ProgramInfoHyperlink);
            this.StartFormlayoutControl1ConvertedLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StartFormlayoutControl1ConvertedLayout.Location = new System.Drawing.Point(0, 0);
            this.StartFormlayoutControl1ConvertedLayout.Margin = new System.Windows.Forms.Padding(4);
            this.StartFormlayoutControl1ConvertedLayout.Name = "StartFormlayoutControl1ConvertedLayout";
            this.StartFormlayoutControl1ConvertedLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1208, 13, 650, 400);
            this.StartFormlayoutControl1ConvertedLayout.Root = this.layoutControlGroup1;
            this.StartFormlayoutControl1ConvertedLayout.Size = new System.Drawing.Size(827, 341);
            this.StartFormlayoutControl1ConvertedLayout.TabIndex = 1;
            // 
            // simpleButtonAddClient
            // 
            this.simpleButtonAddClient.Location = new System.Drawing.Point(16, 277);
            this.simpleButtonAddClient.Margin = new System.Windows.Forms.Padding(4);
            this.simpleButtonAddClient.Name = "simpleButtonAddClient";
            this.simpleButtonAddClient.Size = new System.Drawing.Size(795, 23);
            this.simpleButtonAddClient.StyleController = this.StartFormlayoutControl1ConvertedLayout;
            toolTipTitleItem1.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem1.ImageOptions.Image = global::ProofOfLife.Properties.Resources.Help;
            toolTipTitleItem1.Text = "<size=+2><color=#FFFFFF>Add client</color></size>";
            toolTipItem1.Text = "Shws dialog box for adding a new client to the list of monitored clients.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.simpleButtonAddClient.SuperTip = superToolTip1;
            this.simpleButtonAddClient.TabIndex = 15;
            this.simpleButtonAddClient.Text = "Add Client";
            this.simpleButtonAddClient.Click += new System.EventHandler(this.simpleButtonAddClient_Click);
            // 
            // gridControlMonitorClients
            // 
            this.gridControlMonitorClients.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.gridControlMonitorClients.Location = new System.Drawing.Point(16, 16);
            this.gridControlMonitorClients.MainView = this.gridViewMonitorClients;
            this.gridControlMonitorClients.Margin = new System.Windows.Forms.Padding(4);
            this.gridControlMonitorClients.Name = "gridControlMonitorClients";
            this.gridControlMonitorClients.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEditClient});
            this.gridControlMonitorClients.Size = new System.Drawing.Size(795, 249);
            this.gridControlMonitorClients.TabIndex = 14;
            this.gridControlMonitorClients.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMonitorClients});
            // 
            // gridViewMonitorClients
            // 
            this.gridViewMonitorClients.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnName,
            this.gridColumnOnline,
            this.gridColumnNameValid});
            this.gridViewMonitorClients.DetailHeight = 485;
            this.gridViewMonitorClients.FixedLineWidth = 3;
            this.gridViewMonitorClients.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.gridViewMonitorClients.GridControl = this.gridControlMonitorClients;
            this.gridViewMonitorClients.Name = "gridViewMonitorClients";
            this.gridViewMonitorClients.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewMonitorClients.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewMonitorClients.OptionsView.ShowGroupPanel = false;
            this.gridViewMonitorClients.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewMonitorClients_RowCellStyle);
            // 
            // gridColumnName
            // 
            this.gridColumnName.Caption = "Name";
            this.gridColumnName.ColumnEdit = this.repositoryItemButtonEditClient;
            this.gridColumnName.FieldName = "DisplayName";
            this.gridColumnName.MinWidth = 27;
            this.gridColumnName.Name = "gridColumnName";
            this.gridColumnName.OptionsColumn.ReadOnly = true;
            this.gridColumnName.Visible = true;
            this.gridColumnName.VisibleIndex = 0;
            this.gridColumnName.Width = 596;
            // 
            // repositoryItemButtonEditClient
            // 
            this.repositoryItemButtonEditClient.AutoHeight = false;
            toolTipTitleItem2.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            toolTipTitleItem2.Text = "<size=+2><color=#FFFFFF>Edit client</color></size>";
            toolTipItem2.Text = "Edit client details.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.repositoryItemButtonEditClient.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip2, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEditClient.Name = "repositoryItemButtonEditClient";
            this.repositoryItemButtonEditClient.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEditClient_ButtonClick);
            // 
            // gridColumnOnline
            // 
            this.gridColumnOnline.Caption = "Online";
            this.gridColumnOnline.FieldName = "Online";
            this.gridColumnOnline.MaxWidth = 53;
            this.gridColumnOnline.MinWidth = 53;
            this.gridColumnOnline.Name = "gridColumnOnline";
            this.gridColumnOnline.OptionsColumn.AllowEdit = false;
            this.gridColumnOnline.OptionsColumn.AllowFocus = false;
            this.gridColumnOnline.OptionsColumn.ReadOnly = true;
            this.gridColumnOnline.Visible = true;
            this.gridColumnOnline.VisibleIndex = 1;
            this.gridColumnOnline.Width = 53;
            // 
            // gridColumnNameValid
            // 
            this.gridColumnNameValid.Caption = "Valid";
            this.gridColumnNameValid.FieldName = "NameValid";
            this.gridColumnNameValid.Name = "gridColumnNameValid";
            // 
            // ProgramInfoHyperlink
            // 
            this.ProgramInfoHyperlink.Appearance.Font = new System.Drawing.Font("Calibri Light", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProgramInfoHyperlink.Appearance.Options.UseFont = true;
            this.ProgramInfoHyperlink.Location = new System.Drawing.Point(737, 312);
            this.ProgramInfoHyperlink.Margin = new System.Windows.Forms.Padding(4);
            this.ProgramInfoHyperlink.Name = "ProgramInfoHyperlink";
            this.ProgramInfoHyperlink.Size = new System.Drawing.Size(74, 13);
            this.ProgramInfoHyperlink.StyleController = this.StartFormlayoutControl1ConvertedLayout;
            superToolTip3.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem3.ImageOptions.Image = global::ProofOfLife.Properties.Resources.Help;
            toolTipTitleItem3.Text = "<size=+2><color=#FFFFFF>App Information</color></size>";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = resources.GetString("toolTipItem3.Text");
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.ProgramInfoHyperlink.SuperTip = superToolTip3;
            this.ProgramInfoHyperlink.TabIndex = 13;
            this.ProgramInfoHyperlink.Text = "Program Version";
            this.ProgramInfoHyperlink.Click += new System.EventHandler(this.ProgramInfoHyperlink_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(827, 341);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.ProgramInfoHyperlink;
            this.layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.layoutControlItem4.CustomizationFormText = "Program Version";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 296);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(807, 25);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControlMonitorClients;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(807, 261);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButtonAddClient;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 261);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(807, 35);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // monitorClientsBindingSource
            // 
            this.monitorClientsBindingSource.DataMember = "MonitorClients";
            this.monitorClientsBindingSource.DataSource = this.programConfigurationBindingSource;
            // 
            // programConfigurationBindingSource
            // 
            this.programConfigurationBindingSource.DataSource = typeof(ProgramConfiguration);
            // 
            // FormToolTipController
            // 
            this.FormToolTipController.DefaultController.AllowHtmlText = true;
            this.FormToolTipController.DefaultController.Appearance.Options.UseImage = true;
            this.FormToolTipController.DefaultController.AutoPopDelay = 100000;
            this.FormToolTipController.DefaultController.KeepWhileHovered = true;
            this.FormToolTipController.DefaultController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            this.FormToolTipController.DefaultController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.FormToolTipController_DefaultController_GetActiveObjectInfo);
            // 
            // programConfigurationBindingSource1
            // 
            this.programConfigurationBindingSource1.DataSource = typeof(ProgramConfiguration);
            // 
            // timerDisplayRefresh
            // 
            this.timerDisplayRefresh.Enabled = true;
            this.timerDisplayRefresh.Tick += new System.EventHandler(this.timerDisplayRefresh_Tick);
            // 
            // StartForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(827, 341);
            this.Controls.Add(this.StartFormlayoutControl1ConvertedLayout);
            this.FormToolTipController.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("StartForm.IconOptions.Icon")));
            this.LookAndFeel.SkinName = "TorvaNexDark";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "StartForm";
            this.Text = "Proof Of Life";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Closing);
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.FormBehaviorManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartFormlayoutControl1ConvertedLayout)).EndInit();
            this.StartFormlayoutControl1ConvertedLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlMonitorClients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMonitorClients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monitorClientsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.programConfigurationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.programConfigurationBindingSource1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private SkinRegistration skinRegistration1;
        private DevExpress.Utils.Behaviors.BehaviorManager FormBehaviorManager;
        private DevExpress.XtraLayout.LayoutControl StartFormlayoutControl1ConvertedLayout;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.HyperlinkLabelControl ProgramInfoHyperlink;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.Utils.DefaultToolTipController FormToolTipController;
        private DevExpress.XtraGrid.GridControl gridControlMonitorClients;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMonitorClients;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private System.Windows.Forms.BindingSource programConfigurationBindingSource;
        private System.Windows.Forms.BindingSource monitorClientsBindingSource;
        private System.Windows.Forms.BindingSource programConfigurationBindingSource1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAddClient;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnOnline;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditClient;
        private System.Windows.Forms.Timer timerDisplayRefresh;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNameValid;
    }
}
