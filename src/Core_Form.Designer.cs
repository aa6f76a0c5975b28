namespace SolvoRio.UpdateManager.SystemUpdate
{
    partial class Core_Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Core_Form));
            this.RA_Update_Wizard = new DevExpress.XtraWizard.WizardControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Welcome_Page = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.groupControl_Disclaimer = new DevExpress.XtraEditors.GroupControl();
            this.txtDisclaimer = new System.Windows.Forms.RichTextBox();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.chkAgree = new DevExpress.XtraEditors.CheckEdit();
            this.System_Selection = new DevExpress.XtraWizard.WizardPage();
            this.lblSelect = new DevExpress.XtraEditors.LabelControl();
            this.gridSystem = new DevExpress.XtraGrid.GridControl();
            this.gridView_SystemList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.SystemUpdate = new DevExpress.XtraWizard.WizardPage();
            this.lblClick = new DevExpress.XtraEditors.LabelControl();
            this.navBarUpdate = new DevExpress.XtraNavBar.NavBarControl();
            this.navRelease = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.txtRelease = new System.Windows.Forms.TextBox();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.gridUpdateList = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.column_Select = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.column_Name = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.column_Size = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.column_Date = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.column_Release = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemMemoExEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.column_LocalVersion = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.column_ServerVersion = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.column_Status = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.navDetails = new DevExpress.XtraNavBar.NavBarGroup();
            this.chkForce = new DevExpress.XtraEditors.CheckEdit();
            this.runningBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.butUpdateNow = new DevExpress.XtraEditors.SimpleButton();
            this.butCheckUpdate = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.RA_Update_Wizard)).BeginInit();
            this.RA_Update_Wizard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.Welcome_Page.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Disclaimer)).BeginInit();
            this.groupControl_Disclaimer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAgree.Properties)).BeginInit();
            this.System_Selection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_SystemList)).BeginInit();
            this.completionWizardPage1.SuspendLayout();
            this.SystemUpdate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarUpdate)).BeginInit();
            this.navBarUpdate.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            this.navBarGroupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUpdateList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkForce.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.runningBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // RA_Update_Wizard
            // 
            this.RA_Update_Wizard.AnimationInterval = 600;
            this.RA_Update_Wizard.CancelText = "Exit";
            this.RA_Update_Wizard.Controls.Add(this.pictureBox1);
            this.RA_Update_Wizard.Controls.Add(this.Welcome_Page);
            this.RA_Update_Wizard.Controls.Add(this.System_Selection);
            this.RA_Update_Wizard.Controls.Add(this.completionWizardPage1);
            this.RA_Update_Wizard.Controls.Add(this.SystemUpdate);
            this.RA_Update_Wizard.Name = "RA_Update_Wizard";
            this.RA_Update_Wizard.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.Welcome_Page,
            this.System_Selection,
            this.SystemUpdate,
            this.completionWizardPage1});
            this.RA_Update_Wizard.ShowHeaderImage = true;
            this.RA_Update_Wizard.Text = "Welcome";
            this.RA_Update_Wizard.TitleImage = global::SolvoRio.UpdateManager.SystemUpdate.Properties.Resources._17;
            this.RA_Update_Wizard.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.RA_Update_Wizard.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.RA_Update_Wizard_SelectedPageChanged);
            this.RA_Update_Wizard.FinishClick += new System.ComponentModel.CancelEventHandler(this.RA_Update_Wizard_FinishClick);
            this.RA_Update_Wizard.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.RA_Update_Wizard_NextClick);
            this.RA_Update_Wizard.CancelClick += new System.ComponentModel.CancelEventHandler(this.RA_Update_Wizard_CancelClick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(1662, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(420, 36);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // Welcome_Page
            // 
            this.Welcome_Page.AllowBack = false;
            this.Welcome_Page.Controls.Add(this.groupControl_Disclaimer);
            this.Welcome_Page.Controls.Add(this.labelControl2);
            this.Welcome_Page.Controls.Add(this.chkAgree);
            this.Welcome_Page.IntroductionText = "";
            this.Welcome_Page.Name = "Welcome_Page";
            this.Welcome_Page.Size = new System.Drawing.Size(593, 288);
            this.Welcome_Page.Text = "Welcome to System Update";
            // 
            // groupControl_Disclaimer
            // 
            this.groupControl_Disclaimer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupControl_Disclaimer.Controls.Add(this.txtDisclaimer);
            this.groupControl_Disclaimer.Location = new System.Drawing.Point(3, 3);
            this.groupControl_Disclaimer.Name = "groupControl_Disclaimer";
            this.groupControl_Disclaimer.Size = new System.Drawing.Size(587, 214);
            this.groupControl_Disclaimer.TabIndex = 28;
            this.groupControl_Disclaimer.Text = "Disclaimer";
            // 
            // txtDisclaimer
            // 
            this.txtDisclaimer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtDisclaimer.BackColor = System.Drawing.Color.White;
            this.txtDisclaimer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDisclaimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtDisclaimer.Location = new System.Drawing.Point(5, 25);
            this.txtDisclaimer.Name = "txtDisclaimer";
            this.txtDisclaimer.ReadOnly = true;
            this.txtDisclaimer.Size = new System.Drawing.Size(577, 184);
            this.txtDisclaimer.TabIndex = 24;
            this.txtDisclaimer.Text = "";
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl2.Location = new System.Drawing.Point(8, 223);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(557, 26);
            this.labelControl2.TabIndex = 25;
            this.labelControl2.Text = "By accepting data provided by the SolvoRio Technologies, you must agree to the above conditions of release and \r\nacknowledge the above disclaimers.";
            // 
            // chkAgree
            // 
            this.chkAgree.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.chkAgree.Location = new System.Drawing.Point(521, 255);
            this.chkAgree.Name = "chkAgree";
            this.chkAgree.Properties.Caption = "I Agree";
            this.chkAgree.Size = new System.Drawing.Size(69, 19);
            this.chkAgree.TabIndex = 27;
            this.chkAgree.CheckedChanged += new System.EventHandler(this.chkAgree_CheckedChanged);
            // 
            // System_Selection
            // 
            this.System_Selection.AllowBack = false;
            this.System_Selection.Controls.Add(this.lblSelect);
            this.System_Selection.Controls.Add(this.gridSystem);
            this.System_Selection.Name = "System_Selection";
            this.System_Selection.Size = new System.Drawing.Size(593, 288);
            this.System_Selection.Text = "System Selection";
            // 
            // lblSelect
            // 
            this.lblSelect.Location = new System.Drawing.Point(3, 13);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(203, 13);
            this.lblSelect.TabIndex = 6;
            this.lblSelect.Text = "Please select a system you wish to update";
            // 
            // gridSystem
            // 
            this.gridSystem.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gridSystem.Location = new System.Drawing.Point(3, 32);
            this.gridSystem.LookAndFeel.SkinName = "iMaginary";
            this.gridSystem.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridSystem.MainView = this.gridView_SystemList;
            this.gridSystem.Name = "gridSystem";
            this.gridSystem.Size = new System.Drawing.Size(587, 242);
            this.gridSystem.TabIndex = 5;
            this.gridSystem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_SystemList});
            // 
            // gridView_SystemList
            // 
            this.gridView_SystemList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Name,
            this.gridColumnID});
            this.gridView_SystemList.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView_SystemList.GridControl = this.gridSystem;
            this.gridView_SystemList.Name = "gridView_SystemList";
            this.gridView_SystemList.OptionsBehavior.Editable = false;
            this.gridView_SystemList.OptionsCustomization.AllowGroup = false;
            this.gridView_SystemList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView_SystemList.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Name
            // 
            this.gridColumn_Name.Caption = "Name";
            this.gridColumn_Name.FieldName = "Name";
            this.gridColumn_Name.Name = "gridColumn_Name";
            this.gridColumn_Name.OptionsColumn.AllowEdit = false;
            this.gridColumn_Name.Visible = true;
            this.gridColumn_Name.VisibleIndex = 1;
            this.gridColumn_Name.Width = 546;
            // 
            // gridColumnID
            // 
            this.gridColumnID.Caption = "ID";
            this.gridColumnID.FieldName = "SYSID";
            this.gridColumnID.Name = "gridColumnID";
            this.gridColumnID.OptionsColumn.AllowEdit = false;
            this.gridColumnID.Visible = true;
            this.gridColumnID.VisibleIndex = 0;
            this.gridColumnID.Width = 100;
            // 
            // completionWizardPage1
            // 
            this.completionWizardPage1.AllowBack = false;
            this.completionWizardPage1.Controls.Add(this.labelControl1);
            this.completionWizardPage1.Name = "completionWizardPage1";
            this.completionWizardPage1.Size = new System.Drawing.Size(593, 288);
            this.completionWizardPage1.Text = "Finished";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 21);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(312, 39);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Thank you for using RA Update Manager.\r\n\r\nBy using this tool, you can always keep your product up-to-date.";
            // 
            // SystemUpdate
            // 
            this.SystemUpdate.Controls.Add(this.lblClick);
            this.SystemUpdate.Controls.Add(this.navBarUpdate);
            this.SystemUpdate.Controls.Add(this.chkForce);
            this.SystemUpdate.Controls.Add(this.runningBar);
            this.SystemUpdate.Controls.Add(this.lblStatus);
            this.SystemUpdate.Controls.Add(this.progressBar);
            this.SystemUpdate.Controls.Add(this.butUpdateNow);
            this.SystemUpdate.Controls.Add(this.butCheckUpdate);
            this.SystemUpdate.Name = "SystemUpdate";
            this.SystemUpdate.Size = new System.Drawing.Size(593, 288);
            this.SystemUpdate.Text = "System Update";
            // 
            // lblClick
            // 
            this.lblClick.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblClick.Appearance.Options.UseFont = true;
            this.lblClick.Location = new System.Drawing.Point(191, 112);
            this.lblClick.Name = "lblClick";
            this.lblClick.Size = new System.Drawing.Size(219, 14);
            this.lblClick.TabIndex = 14;
            this.lblClick.Text = "Please click \"Check Update\" to continue";
            // 
            // navBarUpdate
            // 
            this.navBarUpdate.ActiveGroup = this.navRelease;
            this.navBarUpdate.ContentButtonHint = null;
            this.navBarUpdate.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarUpdate.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarUpdate.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navRelease,
            this.navDetails});
            this.navBarUpdate.Location = new System.Drawing.Point(4, 3);
            this.navBarUpdate.LookAndFeel.SkinName = "The Asphalt World";
            this.navBarUpdate.LookAndFeel.UseDefaultLookAndFeel = false;
            this.navBarUpdate.Name = "navBarUpdate";
            this.navBarUpdate.OptionsNavPane.ExpandedWidth = 585;
            this.navBarUpdate.OptionsNavPane.ShowExpandButton = false;
            this.navBarUpdate.OptionsNavPane.ShowOverflowPanel = false;
            this.navBarUpdate.Size = new System.Drawing.Size(585, 244);
            this.navBarUpdate.TabIndex = 13;
            this.navBarUpdate.Text = "navBarControl1";
            this.navBarUpdate.View = new DevExpress.XtraNavBar.ViewInfo.StandardSkinExplorerBarViewInfoRegistrator("The Asphalt World");
            this.navBarUpdate.Visible = false;
            // 
            // navRelease
            // 
            this.navRelease.Caption = "Release Notes";
            this.navRelease.ControlContainer = this.navBarGroupControlContainer1;
            this.navRelease.Expanded = true;
            this.navRelease.GroupClientHeight = 191;
            this.navRelease.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navRelease.Name = "navRelease";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.txtRelease);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(581, 189);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // txtRelease
            // 
            this.txtRelease.BackColor = System.Drawing.Color.White;
            this.txtRelease.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRelease.Location = new System.Drawing.Point(0, 0);
            this.txtRelease.Multiline = true;
            this.txtRelease.Name = "txtRelease";
            this.txtRelease.ReadOnly = true;
            this.txtRelease.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRelease.Size = new System.Drawing.Size(581, 189);
            this.txtRelease.TabIndex = 0;
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.gridUpdateList);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(581, 189);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // gridUpdateList
            // 
            this.gridUpdateList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridUpdateList.Location = new System.Drawing.Point(0, 0);
            this.gridUpdateList.LookAndFeel.SkinName = "iMaginary";
            this.gridUpdateList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridUpdateList.MainView = this.bandedGridView1;
            this.gridUpdateList.Name = "gridUpdateList";
            this.gridUpdateList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemMemoEdit1,
            this.repositoryItemMemoExEdit1});
            this.gridUpdateList.Size = new System.Drawing.Size(581, 189);
            this.gridUpdateList.TabIndex = 6;
            this.gridUpdateList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView1});
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand3});
            this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.column_Select,
            this.column_Name,
            this.column_Size,
            this.column_LocalVersion,
            this.column_ServerVersion,
            this.column_Date,
            this.column_Release,
            this.column_Status});
            this.bandedGridView1.GridControl = this.gridUpdateList;
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsCustomization.AllowGroup = false;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.PreviewFieldName = "STATUS";
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "Component Info";
            this.gridBand1.Columns.Add(this.column_Select);
            this.gridBand1.Columns.Add(this.column_Name);
            this.gridBand1.Columns.Add(this.column_Size);
            this.gridBand1.Columns.Add(this.column_Date);
            this.gridBand1.Columns.Add(this.column_Release);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 408;
            // 
            // column_Select
            // 
            this.column_Select.Caption = "Select";
            this.column_Select.ColumnEdit = this.repositoryItemCheckEdit1;
            this.column_Select.FieldName = "SELECT";
            this.column_Select.Name = "column_Select";
            this.column_Select.Visible = true;
            this.column_Select.Width = 25;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // column_Name
            // 
            this.column_Name.Caption = "Name";
            this.column_Name.FieldName = "COMPONENT_NAME";
            this.column_Name.Name = "column_Name";
            this.column_Name.OptionsColumn.AllowEdit = false;
            this.column_Name.Visible = true;
            this.column_Name.Width = 212;
            // 
            // column_Size
            // 
            this.column_Size.Caption = "Size";
            this.column_Size.FieldName = "FILESIZE";
            this.column_Size.Name = "column_Size";
            this.column_Size.OptionsColumn.AllowEdit = false;
            this.column_Size.Visible = true;
            this.column_Size.Width = 85;
            // 
            // column_Date
            // 
            this.column_Date.Caption = "Date";
            this.column_Date.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.column_Date.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.column_Date.FieldName = "MODIFIED_DATE";
            this.column_Date.Name = "column_Date";
            this.column_Date.OptionsColumn.AllowEdit = false;
            this.column_Date.Visible = true;
            this.column_Date.Width = 86;
            // 
            // column_Release
            // 
            this.column_Release.Caption = "Release Note";
            this.column_Release.ColumnEdit = this.repositoryItemMemoExEdit1;
            this.column_Release.FieldName = "RELEASE_NOTE";
            this.column_Release.Name = "column_Release";
            this.column_Release.Width = 65;
            // 
            // repositoryItemMemoExEdit1
            // 
            this.repositoryItemMemoExEdit1.AutoHeight = false;
            this.repositoryItemMemoExEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemMemoExEdit1.HideSelection = false;
            this.repositoryItemMemoExEdit1.Name = "repositoryItemMemoExEdit1";
            this.repositoryItemMemoExEdit1.ReadOnly = true;
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand2.Caption = "Version";
            this.gridBand2.Columns.Add(this.column_LocalVersion);
            this.gridBand2.Columns.Add(this.column_ServerVersion);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.Width = 152;
            // 
            // column_LocalVersion
            // 
            this.column_LocalVersion.Caption = "Local";
            this.column_LocalVersion.FieldName = "LOCAL_VERSION";
            this.column_LocalVersion.Name = "column_LocalVersion";
            this.column_LocalVersion.OptionsColumn.AllowEdit = false;
            this.column_LocalVersion.Visible = true;
            this.column_LocalVersion.Width = 73;
            // 
            // column_ServerVersion
            // 
            this.column_ServerVersion.Caption = "Server";
            this.column_ServerVersion.FieldName = "SERVER_VERSION";
            this.column_ServerVersion.Name = "column_ServerVersion";
            this.column_ServerVersion.OptionsColumn.AllowEdit = false;
            this.column_ServerVersion.Visible = true;
            this.column_ServerVersion.Width = 79;
            // 
            // gridBand3
            // 
            this.gridBand3.Columns.Add(this.column_Status);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.Visible = false;
            this.gridBand3.Width = 69;
            // 
            // column_Status
            // 
            this.column_Status.Caption = "Status";
            this.column_Status.FieldName = "STATUS";
            this.column_Status.Name = "column_Status";
            this.column_Status.OptionsColumn.AllowEdit = false;
            this.column_Status.Width = 69;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // navDetails
            // 
            this.navDetails.Caption = "Details";
            this.navDetails.ControlContainer = this.navBarGroupControlContainer2;
            this.navDetails.GroupClientHeight = 191;
            this.navDetails.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navDetails.Name = "navDetails";
            // 
            // chkForce
            // 
            this.chkForce.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.chkForce.EditValue = true;
            this.chkForce.Location = new System.Drawing.Point(189, 249);
            this.chkForce.Name = "chkForce";
            this.chkForce.Properties.Caption = "Force Update";
            this.chkForce.Size = new System.Drawing.Size(90, 19);
            this.chkForce.TabIndex = 12;
            this.chkForce.Visible = false;
            // 
            // runningBar
            // 
            this.runningBar.EditValue = 0;
            this.runningBar.Location = new System.Drawing.Point(9, 274);
            this.runningBar.Name = "runningBar";
            this.runningBar.Size = new System.Drawing.Size(233, 10);
            this.runningBar.TabIndex = 11;
            this.runningBar.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(9, 255);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(159, 13);
            this.lblStatus.TabIndex = 10;
            this.lblStatus.Text = "Checking for available updates...";
            this.lblStatus.Visible = false;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(9, 274);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(233, 10);
            this.progressBar.TabIndex = 9;
            this.progressBar.Visible = false;
            // 
            // butUpdateNow
            // 
            this.butUpdateNow.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.butUpdateNow.Enabled = false;
            this.butUpdateNow.Image = global::SolvoRio.UpdateManager.SystemUpdate.Properties.Resources.import1;
            this.butUpdateNow.Location = new System.Drawing.Point(474, 253);
            this.butUpdateNow.Name = "butUpdateNow";
            this.butUpdateNow.Size = new System.Drawing.Size(115, 31);
            this.butUpdateNow.TabIndex = 8;
            this.butUpdateNow.Text = "Update Now";
            this.butUpdateNow.Click += new System.EventHandler(this.butUpdateNow_Click);
            // 
            // butCheckUpdate
            // 
            this.butCheckUpdate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.butCheckUpdate.Image = global::SolvoRio.UpdateManager.SystemUpdate.Properties.Resources.flash;
            this.butCheckUpdate.Location = new System.Drawing.Point(353, 253);
            this.butCheckUpdate.Name = "butCheckUpdate";
            this.butCheckUpdate.Size = new System.Drawing.Size(115, 31);
            this.butCheckUpdate.TabIndex = 7;
            this.butCheckUpdate.Text = "Check Update";
            this.butCheckUpdate.Click += new System.EventHandler(this.butCheckUpdate_Click);
            // 
            // Core_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 450);
            this.ControlBox = false;
            this.Controls.Add(this.RA_Update_Wizard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Core_Form";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Main_Shell";
            ((System.ComponentModel.ISupportInitialize)(this.RA_Update_Wizard)).EndInit();
            this.RA_Update_Wizard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.Welcome_Page.ResumeLayout(false);
            this.Welcome_Page.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Disclaimer)).EndInit();
            this.groupControl_Disclaimer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkAgree.Properties)).EndInit();
            this.System_Selection.ResumeLayout(false);
            this.System_Selection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_SystemList)).EndInit();
            this.completionWizardPage1.ResumeLayout(false);
            this.completionWizardPage1.PerformLayout();
            this.SystemUpdate.ResumeLayout(false);
            this.SystemUpdate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarUpdate)).EndInit();
            this.navBarUpdate.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer1.PerformLayout();
            this.navBarGroupControlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridUpdateList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkForce.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.runningBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraWizard.WizardControl RA_Update_Wizard;
        private DevExpress.XtraWizard.WelcomeWizardPage Welcome_Page;
        private DevExpress.XtraWizard.WizardPage System_Selection;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraWizard.WizardPage SystemUpdate;
        private DevExpress.XtraGrid.GridControl gridUpdateList;
        private DevExpress.XtraEditors.LabelControl lblSelect;
        private DevExpress.XtraGrid.GridControl gridSystem;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_SystemList;
        private DevExpress.XtraEditors.SimpleButton butCheckUpdate;
        private System.Windows.Forms.RichTextBox txtDisclaimer;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit chkAgree;
        private DevExpress.XtraEditors.GroupControl groupControl_Disclaimer;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Name;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnID;
        private DevExpress.XtraEditors.SimpleButton butUpdateNow;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.MarqueeProgressBarControl runningBar;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn column_Name;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn column_Select;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn column_LocalVersion;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn column_ServerVersion;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn column_Date;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn column_Release;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn column_Status;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn column_Size;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraEditors.CheckEdit chkForce;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraNavBar.NavBarControl navBarUpdate;
        private DevExpress.XtraNavBar.NavBarGroup navRelease;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraNavBar.NavBarGroup navDetails;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private System.Windows.Forms.TextBox txtRelease;
        private DevExpress.XtraEditors.LabelControl lblClick;
    }
}
