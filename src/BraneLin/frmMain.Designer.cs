namespace BraneLin
{
    partial class frmMain
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemMP4HD1080p", Text = resources.GetString("itemMP4HD1080p.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemMP4HD1080pType", Text = resources.GetString("itemMP4HD1080pType.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemMP4HD1080pSound", Text = resources.GetString("itemMP4HD1080pSound.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemMP4HD1080pSize" },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemMP4HD1080pAvailability" }}, -1) { Name = "itemMP4HD1080p" };
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemMP4HD720p", Text = resources.GetString("itemMP4HD720p.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemMP4HD720pType", Text = resources.GetString("itemMP4HD720pType.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemMP4HD720pSound", Text = resources.GetString("itemMP4HD720pSound.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemMP4HD720pSize" },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemMP4HD720pAvailability" }}, -1) { Name = "itemMP4HD720p" };
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemFLV480p", Text = resources.GetString("itemFLV480p.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemFLV480pType", Text = resources.GetString("itemFLV480pType.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemFLV480pSound", Text = resources.GetString("itemFLV480pSound.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemFLV480pSize" },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemFLV480pAvailability" }}, -1) { Name = "itemFLV480p" };
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemFLV360p", Text = resources.GetString("itemFLV360p.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemFLV360pType", Text = resources.GetString("itemFLV360pType.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemFLV360pSound", Text = resources.GetString("itemFLV360pSound.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemFLV360pSize" },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemFLV360pAvailability" }}, -1) { Name = "itemFLV360p" };
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemMP4iPod270p", Text = resources.GetString("itemMP4iPod270p.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemMP4iPod270pType", Text = resources.GetString("itemMP4iPod270pType.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemMP4iPod270pSound", Text = resources.GetString("itemMP4iPod270pSound.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemMP4iPod270pSize" },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemMP4iPod270pAvailability" }}, -1) { Name = "itemMP4iPod270p" };
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemFLVOldHD", Text = resources.GetString("itemFLVOldHD.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemFLVOldHDType", Text = resources.GetString("itemFLVOldHDType.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemFLVOldHDSound", Text = resources.GetString("itemFLVOldHDSound.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemFLVOldHDSize" },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemFLVOldHDAvailability" }}, -1) { Name = "itemFLVOldHD" };
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemFLVOldLD", Text = resources.GetString("itemFLVOldLD.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemFLVOldLDType", Text = resources.GetString("itemFLVOldLDType.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemFLVOldLDSound", Text = resources.GetString("itemFLVOldLDSound.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemFLVOldLDSize" },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "itemFLVOldLDAvailability" }}, -1) { Name = "itemFLVOldLD" };
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "item3GPStereo", Text = resources.GetString("item3GPStereo.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "item3GPStereoType", Text = resources.GetString("item3GPStereoType.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "item3GPStereoSound", Text = resources.GetString("item3GPStereoSound.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "item3GPStereoSize" },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "item3GPStereoAvailability" }}, -1) { Name = "item3GPStereo" };
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "item3GPMono", Text = resources.GetString("item3GPMono.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "item3GPMonoType", Text = resources.GetString("item3GPMonoType.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "item3GPMonoSound", Text = resources.GetString("item3GPMonoSound.Text") },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "item3GPMonoSize" },
            new System.Windows.Forms.ListViewItem.ListViewSubItem { Name = "item3GPMonoAvailability" }}, -1) { Name = "item3GPMono" };
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settngsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frenchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spanidhToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applicationWebSiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.featuresRequestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportRequestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.buyNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transfertLicenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activateOrUpgradeTheProductToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutUsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cbDefaultSaveFormat = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.txtDefaultDownloadFolder = new System.Windows.Forms.ToolStripTextBox();
            this.btnDefaultDownloadFolder = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBarConvertion = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.cancelConvertionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageSearchVideoFile = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblKeyWords = new System.Windows.Forms.Label();
            this.tbKeywords = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDownStart = new System.Windows.Forms.NumericUpDown();
            this.lblMaxResults = new System.Windows.Forms.Label();
            this.tbMaxResults = new System.Windows.Forms.NumericUpDown();
            this.btnSeePreview = new System.Windows.Forms.Button();
            this.btnCancelDownload = new System.Windows.Forms.Button();
            this.linkSupportedWebSite = new System.Windows.Forms.LinkLabel();
            this.grpboxPreview = new System.Windows.Forms.GroupBox();
            this.previewPanel = new System.Windows.Forms.Panel();
            this.toolStripPreviewList = new System.Windows.Forms.ToolStrip();
            this.btnDownloadSelected = new System.Windows.Forms.ToolStripButton();
            this.btnDownloadAll = new System.Windows.Forms.ToolStripButton();
            this.btnStoDwonloadingPreview = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listViewFileToDownload = new System.Windows.Forms.ListView();
            this.columnHeaderTitle = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderURL = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderStatus = new System.Windows.Forms.ColumnHeader();
            this.panelBatchDownloader = new System.Windows.Forms.Panel();
            this.grpboxStatus = new System.Windows.Forms.GroupBox();
            this.lblCurrentFile = new System.Windows.Forms.Label();
            this.pbarCurrentStatus = new System.Windows.Forms.ProgressBar();
            this.lblCurrentStatus = new System.Windows.Forms.Label();
            this.lblOverallProgress = new System.Windows.Forms.Label();
            this.pbarOverallStatus = new System.Windows.Forms.ProgressBar();
            this.lblOverallStatus = new System.Windows.Forms.Label();
            this.pbCurrentFile = new System.Windows.Forms.PictureBox();
            this.downloadlingListToolStrip = new System.Windows.Forms.ToolStrip();
            this.playSelectedDownloadListItem = new System.Windows.Forms.ToolStripButton();
            this.startDownloadDownloadList = new System.Windows.Forms.ToolStripButton();
            this.removeItemFromDownloadList = new System.Windows.Forms.ToolStripButton();
            this.cancelToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.tabPageSingleFile = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSingleVideoURL = new System.Windows.Forms.TextBox();
            this.btnPasteSinbleURL = new System.Windows.Forms.Button();
            this.btnGetSingleVideoInfo = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSibleVideoTitle = new System.Windows.Forms.Label();
            this.lblSinbleTitle = new System.Windows.Forms.Label();
            this.pictureBoxSingleVideo = new System.Windows.Forms.PictureBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.listViewSingleVideoFileInfo = new System.Windows.Forms.ListView();
            this.columnHeaderInfoQuality = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderInfoType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderInfoSound = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderInfoDownload = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderInfoAvailability = new System.Windows.Forms.ColumnHeader();
            this.label4 = new System.Windows.Forms.Label();
            this.cbAvailableSingleFileFormat = new System.Windows.Forms.ComboBox();
            this.lblSaveFileAsSingle = new System.Windows.Forms.Label();
            this.txtSaveSingleFileAs = new System.Windows.Forms.TextBox();
            this.btnDownloadSingleFile = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.progressBarSingleDownload = new System.Windows.Forms.ProgressBar();
            this.labelSinleFileDownloadPercent = new System.Windows.Forms.Label();
            this.btnPauseResume = new System.Windows.Forms.Button();
            this.btnCancelSingleFileDownload = new System.Windows.Forms.Button();
            this.tabPageDownloadedFiles = new System.Windows.Forms.TabPage();
            this.listViewDownloadedList = new System.Windows.Forms.ListView();
            this.columnHeaderQuality = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSound = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSize = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderVideoTitle = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFileName = new System.Windows.Forms.ColumnHeader();
            this.toolStripDownloadedFiles = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.playDownloadedFiletoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.removeDownloadFiletoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.loadDownloadedFilestoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.SendToConverterToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.label9 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.listBoxConvertedFile = new System.Windows.Forms.ListBox();
            this.toolStripConvertedFiles = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonAddConvertedFiles = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.label7 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.listBoxFileToConvert = new System.Windows.Forms.ListBox();
            this.toolStripFilesToConvert = new System.Windows.Forms.ToolStrip();
            this.playFileToConverttoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAddFileTOConvert = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRemoveSelectedSourceToConvert = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.cbConvertionOutputFormat = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbOuputFormatQuality = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtConvertedFileFolder = new System.Windows.Forms.TextBox();
            this.btnConvertedFileFolder = new System.Windows.Forms.Button();
            this.btnConvert = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.playWithDefaultPlayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.removeSelectedFromTheListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMaxResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCurrentFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSingleVideo)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageSearchVideoFile.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpboxPreview.SuspendLayout();
            this.previewPanel.SuspendLayout();
            this.toolStripPreviewList.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelBatchDownloader.SuspendLayout();
            this.grpboxStatus.SuspendLayout();
            this.downloadlingListToolStrip.SuspendLayout();
            this.tabPageSingleFile.SuspendLayout();
            this.tabPageDownloadedFiles.SuspendLayout();
            this.toolStripDownloadedFiles.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.toolStripConvertedFiles.SuspendLayout();
            this.panel3.SuspendLayout();
            this.toolStripFilesToConvert.SuspendLayout();
            this.panel2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolStripMenuItem1,
            this.languageToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settngsToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            // 
            // settngsToolStripMenuItem
            // 
            resources.ApplyResources(this.settngsToolStripMenuItem, "settngsToolStripMenuItem");
            this.settngsToolStripMenuItem.Name = "settngsToolStripMenuItem";
            this.settngsToolStripMenuItem.Click += new System.EventHandler(this.settngsToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.toolStripSeparator3,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator4,
            this.selectAllToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.DropDownOpening += new System.EventHandler(this.toolStripMenuItem1_DropDownOpening);
            // 
            // undoToolStripMenuItem
            // 
            resources.ApplyResources(this.undoToolStripMenuItem, "undoToolStripMenuItem");
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // redoToolStripMenuItem
            // 
            resources.ApplyResources(this.redoToolStripMenuItem, "redoToolStripMenuItem");
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // cutToolStripMenuItem
            // 
            resources.ApplyResources(this.cutToolStripMenuItem, "cutToolStripMenuItem");
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // selectAllToolStripMenuItem
            // 
            resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // languageToolStripMenuItem
            // 
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.frenchToolStripMenuItem,
            this.spanidhToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            // 
            // englishToolStripMenuItem
            // 
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // frenchToolStripMenuItem
            // 
            resources.ApplyResources(this.frenchToolStripMenuItem, "frenchToolStripMenuItem");
            this.frenchToolStripMenuItem.Name = "frenchToolStripMenuItem";
            this.frenchToolStripMenuItem.Click += new System.EventHandler(this.frenchToolStripMenuItem_Click);
            // 
            // spanidhToolStripMenuItem
            // 
            resources.ApplyResources(this.spanidhToolStripMenuItem, "spanidhToolStripMenuItem");
            this.spanidhToolStripMenuItem.Name = "spanidhToolStripMenuItem";
            this.spanidhToolStripMenuItem.Click += new System.EventHandler(this.spanidhToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewHelpToolStripMenuItem,
            this.applicationWebSiteToolStripMenuItem,
            this.featuresRequestToolStripMenuItem,
            this.supportRequestToolStripMenuItem,
            this.toolStripSeparator2,
            this.buyNowToolStripMenuItem,
            this.transfertLicenseToolStripMenuItem,
            this.activateOrUpgradeTheProductToolStripMenuItem,
            this.toolStripSeparator1,
            this.aboutUsToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            // 
            // viewHelpToolStripMenuItem
            // 
            resources.ApplyResources(this.viewHelpToolStripMenuItem, "viewHelpToolStripMenuItem");
            this.viewHelpToolStripMenuItem.Name = "viewHelpToolStripMenuItem";
            this.viewHelpToolStripMenuItem.Click += new System.EventHandler(this.viewHelpToolStripMenuItem_Click);
            // 
            // applicationWebSiteToolStripMenuItem
            // 
            resources.ApplyResources(this.applicationWebSiteToolStripMenuItem, "applicationWebSiteToolStripMenuItem");
            this.applicationWebSiteToolStripMenuItem.Name = "applicationWebSiteToolStripMenuItem";
            this.applicationWebSiteToolStripMenuItem.Click += new System.EventHandler(this.applicationWebSiteToolStripMenuItem_Click);
            // 
            // featuresRequestToolStripMenuItem
            // 
            resources.ApplyResources(this.featuresRequestToolStripMenuItem, "featuresRequestToolStripMenuItem");
            this.featuresRequestToolStripMenuItem.Name = "featuresRequestToolStripMenuItem";
            this.featuresRequestToolStripMenuItem.Click += new System.EventHandler(this.featuresRequestToolStripMenuItem_Click);
            // 
            // supportRequestToolStripMenuItem
            // 
            resources.ApplyResources(this.supportRequestToolStripMenuItem, "supportRequestToolStripMenuItem");
            this.supportRequestToolStripMenuItem.Name = "supportRequestToolStripMenuItem";
            this.supportRequestToolStripMenuItem.Click += new System.EventHandler(this.supportRequestToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // buyNowToolStripMenuItem
            // 
            resources.ApplyResources(this.buyNowToolStripMenuItem, "buyNowToolStripMenuItem");
            this.buyNowToolStripMenuItem.Name = "buyNowToolStripMenuItem";
            this.buyNowToolStripMenuItem.Click += new System.EventHandler(this.buyNowToolStripMenuItem_Click);
            // 
            // transfertLicenseToolStripMenuItem
            // 
            resources.ApplyResources(this.transfertLicenseToolStripMenuItem, "transfertLicenseToolStripMenuItem");
            this.transfertLicenseToolStripMenuItem.Name = "transfertLicenseToolStripMenuItem";
            this.transfertLicenseToolStripMenuItem.Click += new System.EventHandler(this.transfertLicenseToolStripMenuItem_Click);
            // 
            // activateOrUpgradeTheProductToolStripMenuItem
            // 
            resources.ApplyResources(this.activateOrUpgradeTheProductToolStripMenuItem, "activateOrUpgradeTheProductToolStripMenuItem");
            this.activateOrUpgradeTheProductToolStripMenuItem.Name = "activateOrUpgradeTheProductToolStripMenuItem";
            this.activateOrUpgradeTheProductToolStripMenuItem.Click += new System.EventHandler(this.activateOrUpgradeTheProductToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // aboutUsToolStripMenuItem
            // 
            resources.ApplyResources(this.aboutUsToolStripMenuItem, "aboutUsToolStripMenuItem");
            this.aboutUsToolStripMenuItem.Name = "aboutUsToolStripMenuItem";
            this.aboutUsToolStripMenuItem.Click += new System.EventHandler(this.aboutUsToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.cbDefaultSaveFormat,
            this.toolStripLabel2,
            this.txtDefaultDownloadFolder,
            this.btnDefaultDownloadFolder});
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            this.toolStripLabel1.Name = "toolStripLabel1";
            // 
            // cbDefaultSaveFormat
            // 
            resources.ApplyResources(this.cbDefaultSaveFormat, "cbDefaultSaveFormat");
            this.cbDefaultSaveFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDefaultSaveFormat.Items.AddRange(new object[] {
            global::BraneLin.Properties.Resources.MP4HD1080P,
            global::BraneLin.Properties.Resources.MP4HD720p,
            global::BraneLin.Properties.Resources.FLVHD480p,
            global::BraneLin.Properties.Resources.FLVHD360p,
            global::BraneLin.Properties.Resources.MP4iPod270p,
            global::BraneLin.Properties.Resources.FLVOLDHD,
            global::BraneLin.Properties.Resources.FLVOLDLD});
            this.cbDefaultSaveFormat.Name = "cbDefaultSaveFormat";
            // 
            // toolStripLabel2
            // 
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            this.toolStripLabel2.Name = "toolStripLabel2";
            // 
            // txtDefaultDownloadFolder
            // 
            resources.ApplyResources(this.txtDefaultDownloadFolder, "txtDefaultDownloadFolder");
            this.txtDefaultDownloadFolder.TextBox.MinimumSize = new System.Drawing.Size(380, 0);
            this.txtDefaultDownloadFolder.Name = "txtDefaultDownloadFolder";
            // 
            // btnDefaultDownloadFolder
            // 
            resources.ApplyResources(this.btnDefaultDownloadFolder, "btnDefaultDownloadFolder");
            this.btnDefaultDownloadFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDefaultDownloadFolder.Name = "btnDefaultDownloadFolder";
            this.btnDefaultDownloadFolder.Click += new System.EventHandler(this.btnDefaultDownloadFolder_Click_1);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus,
            this.progressBarConvertion,
            this.toolStripDropDownButton1});
            this.statusStrip1.Visible = false;
            this.statusStrip1.Name = "statusStrip1";
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Spring = true;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatus.Name = "lblStatus";
            // 
            // progressBarConvertion
            // 
            resources.ApplyResources(this.progressBarConvertion, "progressBarConvertion");
            this.progressBarConvertion.Name = "progressBarConvertion";
            // 
            // toolStripDropDownButton1
            // 
            resources.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cancelConvertionToolStripMenuItem});
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            // 
            // cancelConvertionToolStripMenuItem
            // 
            resources.ApplyResources(this.cancelConvertionToolStripMenuItem, "cancelConvertionToolStripMenuItem");
            this.cancelConvertionToolStripMenuItem.Name = "cancelConvertionToolStripMenuItem";
            this.cancelConvertionToolStripMenuItem.Click += new System.EventHandler(this.cancelConvertionToolStripMenuItem_Click);
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPageSearchVideoFile);
            this.tabControl1.Controls.Add(this.tabPageSingleFile);
            this.tabControl1.Controls.Add(this.tabPageDownloadedFiles);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageSearchVideoFile
            // 
            resources.ApplyResources(this.tabPageSearchVideoFile, "tabPageSearchVideoFile");
            this.tabPageSearchVideoFile.Controls.Add(this.splitContainer1);
            this.tabPageSearchVideoFile.Controls.Add(this.panel1);
            this.tabPageSearchVideoFile.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSearchVideoFile.UseVisualStyleBackColor = true;
            this.tabPageSearchVideoFile.Name = "tabPageSearchVideoFile";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Panel1.Controls.Add(this.grpboxPreview);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.SplitterDistance = 390;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.lblKeyWords);
            this.panel1.Controls.Add(this.tbKeywords);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.numericUpDownStart);
            this.panel1.Controls.Add(this.lblMaxResults);
            this.panel1.Controls.Add(this.tbMaxResults);
            this.panel1.Controls.Add(this.btnSeePreview);
            this.panel1.Controls.Add(this.btnCancelDownload);
            this.panel1.Controls.Add(this.linkSupportedWebSite);
            this.panel1.Name = "panel1";
            // 
            // lblKeyWords
            // 
            resources.ApplyResources(this.lblKeyWords, "lblKeyWords");
            this.lblKeyWords.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblKeyWords.Name = "lblKeyWords";
            // 
            // tbKeywords
            // 
            resources.ApplyResources(this.tbKeywords, "tbKeywords");
            this.tbKeywords.Name = "tbKeywords";
            this.tbKeywords.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbKeywords_KeyPress);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Name = "label8";
            // 
            // numericUpDownStart
            // 
            resources.ApplyResources(this.numericUpDownStart, "numericUpDownStart");
            this.numericUpDownStart.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownStart.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownStart.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownStart.Name = "numericUpDownStart";
            this.numericUpDownStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownStart_KeyDown);
            // 
            // lblMaxResults
            // 
            resources.ApplyResources(this.lblMaxResults, "lblMaxResults");
            this.lblMaxResults.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMaxResults.Name = "lblMaxResults";
            // 
            // tbMaxResults
            // 
            resources.ApplyResources(this.tbMaxResults, "tbMaxResults");
            this.tbMaxResults.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.tbMaxResults.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.tbMaxResults.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.tbMaxResults.Name = "tbMaxResults";
            this.tbMaxResults.ValueChanged += new System.EventHandler(this.tbMaxResults_ValueChanged);
            // 
            // btnSeePreview
            // 
            resources.ApplyResources(this.btnSeePreview, "btnSeePreview");
            this.btnSeePreview.UseVisualStyleBackColor = true;
            this.btnSeePreview.Name = "btnSeePreview";
            this.btnSeePreview.Click += new System.EventHandler(this.btnSeePreview_Click);
            // 
            // btnCancelDownload
            // 
            resources.ApplyResources(this.btnCancelDownload, "btnCancelDownload");
            this.btnCancelDownload.Enabled = false;
            this.btnCancelDownload.UseVisualStyleBackColor = true;
            this.btnCancelDownload.Name = "btnCancelDownload";
            this.btnCancelDownload.Click += new System.EventHandler(this.btnCancelDownload_Click);
            // 
            // linkSupportedWebSite
            // 
            resources.ApplyResources(this.linkSupportedWebSite, "linkSupportedWebSite");
            this.linkSupportedWebSite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkSupportedWebSite.Name = "linkSupportedWebSite";
            this.linkSupportedWebSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSupportedWebSite_LinkClicked);
            // 
            // grpboxPreview
            // 
            resources.ApplyResources(this.grpboxPreview, "grpboxPreview");
            this.grpboxPreview.Controls.Add(this.previewPanel);
            this.grpboxPreview.Controls.Add(this.toolStripPreviewList);
            this.grpboxPreview.Name = "grpboxPreview";
            // 
            // previewPanel
            // 
            resources.ApplyResources(this.previewPanel, "previewPanel");
            this.previewPanel.AutoScroll = true;
            this.previewPanel.Name = "previewPanel";
            // 
            // toolStripPreviewList
            // 
            resources.ApplyResources(this.toolStripPreviewList, "toolStripPreviewList");
            this.toolStripPreviewList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDownloadSelected,
            this.btnDownloadAll,
            this.btnStoDwonloadingPreview});
            this.toolStripPreviewList.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripPreviewList.Name = "toolStripPreviewList";
            // 
            // btnDownloadSelected
            // 
            resources.ApplyResources(this.btnDownloadSelected, "btnDownloadSelected");
            this.btnDownloadSelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDownloadSelected.Enabled = false;
            this.btnDownloadSelected.Name = "btnDownloadSelected";
            this.btnDownloadSelected.Click += new System.EventHandler(this.btnDownloadSelected_Click);
            // 
            // btnDownloadAll
            // 
            resources.ApplyResources(this.btnDownloadAll, "btnDownloadAll");
            this.btnDownloadAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDownloadAll.Enabled = false;
            this.btnDownloadAll.Name = "btnDownloadAll";
            this.btnDownloadAll.Click += new System.EventHandler(this.btnDownloadAll_Click);
            // 
            // btnStoDwonloadingPreview
            // 
            resources.ApplyResources(this.btnStoDwonloadingPreview, "btnStoDwonloadingPreview");
            this.btnStoDwonloadingPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnStoDwonloadingPreview.Enabled = false;
            this.btnStoDwonloadingPreview.Name = "btnStoDwonloadingPreview";
            this.btnStoDwonloadingPreview.Click += new System.EventHandler(this.cancelToolStripButton_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.listViewFileToDownload);
            this.groupBox1.Controls.Add(this.panelBatchDownloader);
            this.groupBox1.Controls.Add(this.downloadlingListToolStrip);
            this.groupBox1.Name = "groupBox1";
            // 
            // listViewFileToDownload
            // 
            resources.ApplyResources(this.listViewFileToDownload, "listViewFileToDownload");
            this.listViewFileToDownload.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderTitle,
            this.columnHeaderURL,
            this.columnHeaderStatus});
            this.listViewFileToDownload.FullRowSelect = true;
            this.listViewFileToDownload.HideSelection = false;
            this.listViewFileToDownload.UseCompatibleStateImageBehavior = false;
            this.listViewFileToDownload.View = System.Windows.Forms.View.Details;
            this.listViewFileToDownload.Name = "listViewFileToDownload";
            this.listViewFileToDownload.DoubleClick += new System.EventHandler(this.listViewFileToDownload_DoubleClick);
            this.listViewFileToDownload.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewFileToDownload_KeyDown);
            this.listViewFileToDownload.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewFileToDownload_MouseDown);
            // 
            // columnHeaderTitle
            // 
            resources.ApplyResources(this.columnHeaderTitle, "columnHeaderTitle");
            this.columnHeaderTitle.Name = "columnHeaderTitle";
            // 
            // columnHeaderURL
            // 
            resources.ApplyResources(this.columnHeaderURL, "columnHeaderURL");
            this.columnHeaderURL.Name = "columnHeaderURL";
            // 
            // columnHeaderStatus
            // 
            resources.ApplyResources(this.columnHeaderStatus, "columnHeaderStatus");
            this.columnHeaderStatus.Name = "columnHeaderStatus";
            // 
            // panelBatchDownloader
            // 
            resources.ApplyResources(this.panelBatchDownloader, "panelBatchDownloader");
            this.panelBatchDownloader.Controls.Add(this.grpboxStatus);
            this.panelBatchDownloader.AutoSize = true;
            this.panelBatchDownloader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelBatchDownloader.Name = "panelBatchDownloader";
            // 
            // grpboxStatus
            // 
            resources.ApplyResources(this.grpboxStatus, "grpboxStatus");
            this.grpboxStatus.Controls.Add(this.lblCurrentFile);
            this.grpboxStatus.Controls.Add(this.pbarCurrentStatus);
            this.grpboxStatus.Controls.Add(this.lblCurrentStatus);
            this.grpboxStatus.Controls.Add(this.lblOverallProgress);
            this.grpboxStatus.Controls.Add(this.pbarOverallStatus);
            this.grpboxStatus.Controls.Add(this.lblOverallStatus);
            this.grpboxStatus.Controls.Add(this.pbCurrentFile);
            this.grpboxStatus.Visible = false;
            this.grpboxStatus.Name = "grpboxStatus";
            // 
            // lblCurrentFile
            // 
            resources.ApplyResources(this.lblCurrentFile, "lblCurrentFile");
            this.lblCurrentFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCurrentFile.Name = "lblCurrentFile";
            // 
            // pbarCurrentStatus
            // 
            resources.ApplyResources(this.pbarCurrentStatus, "pbarCurrentStatus");
            this.pbarCurrentStatus.Name = "pbarCurrentStatus";
            // 
            // lblCurrentStatus
            // 
            resources.ApplyResources(this.lblCurrentStatus, "lblCurrentStatus");
            this.lblCurrentStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCurrentStatus.Name = "lblCurrentStatus";
            // 
            // lblOverallProgress
            // 
            resources.ApplyResources(this.lblOverallProgress, "lblOverallProgress");
            this.lblOverallProgress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOverallProgress.Name = "lblOverallProgress";
            // 
            // pbarOverallStatus
            // 
            resources.ApplyResources(this.pbarOverallStatus, "pbarOverallStatus");
            this.pbarOverallStatus.Name = "pbarOverallStatus";
            // 
            // lblOverallStatus
            // 
            resources.ApplyResources(this.lblOverallStatus, "lblOverallStatus");
            this.lblOverallStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOverallStatus.Name = "lblOverallStatus";
            // 
            // pbCurrentFile
            // 
            resources.ApplyResources(this.pbCurrentFile, "pbCurrentFile");
            this.pbCurrentFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbCurrentFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCurrentFile.TabStop = false;
            this.pbCurrentFile.Name = "pbCurrentFile";
            this.pbCurrentFile.DoubleClick += new System.EventHandler(this.pbCurrentFile_DoubleClick);
            // 
            // downloadlingListToolStrip
            // 
            resources.ApplyResources(this.downloadlingListToolStrip, "downloadlingListToolStrip");
            this.downloadlingListToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.playSelectedDownloadListItem,
            this.startDownloadDownloadList,
            this.removeItemFromDownloadList,
            this.cancelToolStripButton});
            this.downloadlingListToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.downloadlingListToolStrip.Name = "downloadlingListToolStrip";
            // 
            // playSelectedDownloadListItem
            // 
            resources.ApplyResources(this.playSelectedDownloadListItem, "playSelectedDownloadListItem");
            this.playSelectedDownloadListItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.playSelectedDownloadListItem.Enabled = false;
            this.playSelectedDownloadListItem.Name = "playSelectedDownloadListItem";
            this.playSelectedDownloadListItem.Click += new System.EventHandler(this.playSelectedDownloadListItem_Click);
            // 
            // startDownloadDownloadList
            // 
            resources.ApplyResources(this.startDownloadDownloadList, "startDownloadDownloadList");
            this.startDownloadDownloadList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.startDownloadDownloadList.Enabled = false;
            this.startDownloadDownloadList.Name = "startDownloadDownloadList";
            this.startDownloadDownloadList.Click += new System.EventHandler(this.startDownloadDownloadList_Click);
            // 
            // removeItemFromDownloadList
            // 
            resources.ApplyResources(this.removeItemFromDownloadList, "removeItemFromDownloadList");
            this.removeItemFromDownloadList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.removeItemFromDownloadList.Enabled = false;
            this.removeItemFromDownloadList.Name = "removeItemFromDownloadList";
            this.removeItemFromDownloadList.Click += new System.EventHandler(this.removeItemFromDownloadList_Click);
            // 
            // cancelToolStripButton
            // 
            resources.ApplyResources(this.cancelToolStripButton, "cancelToolStripButton");
            this.cancelToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cancelToolStripButton.Enabled = false;
            this.cancelToolStripButton.Name = "cancelToolStripButton";
            this.cancelToolStripButton.Click += new System.EventHandler(this.cancelToolStripButton_Click);
            // 
            // tabPageSingleFile
            // 
            resources.ApplyResources(this.tabPageSingleFile, "tabPageSingleFile");
            this.tabPageSingleFile.Controls.Add(this.label2);
            this.tabPageSingleFile.Controls.Add(this.txtSingleVideoURL);
            this.tabPageSingleFile.Controls.Add(this.btnPasteSinbleURL);
            this.tabPageSingleFile.Controls.Add(this.btnGetSingleVideoInfo);
            this.tabPageSingleFile.Controls.Add(this.label1);
            this.tabPageSingleFile.Controls.Add(this.lblSibleVideoTitle);
            this.tabPageSingleFile.Controls.Add(this.lblSinbleTitle);
            this.tabPageSingleFile.Controls.Add(this.pictureBoxSingleVideo);
            this.tabPageSingleFile.Controls.Add(this.linkLabel1);
            this.tabPageSingleFile.Controls.Add(this.label6);
            this.tabPageSingleFile.Controls.Add(this.listViewSingleVideoFileInfo);
            this.tabPageSingleFile.Controls.Add(this.label4);
            this.tabPageSingleFile.Controls.Add(this.cbAvailableSingleFileFormat);
            this.tabPageSingleFile.Controls.Add(this.lblSaveFileAsSingle);
            this.tabPageSingleFile.Controls.Add(this.txtSaveSingleFileAs);
            this.tabPageSingleFile.Controls.Add(this.btnDownloadSingleFile);
            this.tabPageSingleFile.Controls.Add(this.label5);
            this.tabPageSingleFile.Controls.Add(this.progressBarSingleDownload);
            this.tabPageSingleFile.Controls.Add(this.labelSinleFileDownloadPercent);
            this.tabPageSingleFile.Controls.Add(this.btnPauseResume);
            this.tabPageSingleFile.Controls.Add(this.btnCancelSingleFileDownload);
            this.tabPageSingleFile.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSingleFile.UseVisualStyleBackColor = true;
            this.tabPageSingleFile.ContextMenuStrip = this.contextMenuStrip1;
            this.tabPageSingleFile.Name = "tabPageSingleFile";
            this.tabPageSingleFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabPageSingleFile_MouseDown);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Name = "label2";
            // 
            // txtSingleVideoURL
            // 
            resources.ApplyResources(this.txtSingleVideoURL, "txtSingleVideoURL");
            this.txtSingleVideoURL.Name = "txtSingleVideoURL";
            this.txtSingleVideoURL.TextChanged += new System.EventHandler(this.txtSingleVideoURL_TextChanged);
            // 
            // btnPasteSinbleURL
            // 
            resources.ApplyResources(this.btnPasteSinbleURL, "btnPasteSinbleURL");
            this.btnPasteSinbleURL.UseVisualStyleBackColor = true;
            this.btnPasteSinbleURL.Name = "btnPasteSinbleURL";
            this.btnPasteSinbleURL.Click += new System.EventHandler(this.btnPasteSinbleURL_Click);
            // 
            // btnGetSingleVideoInfo
            // 
            resources.ApplyResources(this.btnGetSingleVideoInfo, "btnGetSingleVideoInfo");
            this.btnGetSingleVideoInfo.Enabled = false;
            this.btnGetSingleVideoInfo.UseVisualStyleBackColor = true;
            this.btnGetSingleVideoInfo.Name = "btnGetSingleVideoInfo";
            this.btnGetSingleVideoInfo.Click += new System.EventHandler(this.btnGetSingleVideoInfo_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label1.Name = "label1";
            // 
            // lblSibleVideoTitle
            // 
            resources.ApplyResources(this.lblSibleVideoTitle, "lblSibleVideoTitle");
            this.lblSibleVideoTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSibleVideoTitle.Name = "lblSibleVideoTitle";
            // 
            // lblSinbleTitle
            // 
            resources.ApplyResources(this.lblSinbleTitle, "lblSinbleTitle");
            this.lblSinbleTitle.AutoEllipsis = true;
            this.lblSinbleTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSinbleTitle.Name = "lblSinbleTitle";
            // 
            // pictureBoxSingleVideo
            // 
            resources.ApplyResources(this.pictureBoxSingleVideo, "pictureBoxSingleVideo");
            this.pictureBoxSingleVideo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxSingleVideo.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBoxSingleVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxSingleVideo.TabStop = false;
            this.pictureBoxSingleVideo.Name = "pictureBoxSingleVideo";
            this.pictureBoxSingleVideo.Click += new System.EventHandler(this.pictureBoxSingleVideo_Click);
            this.pictureBoxSingleVideo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxSingleVideo_MouseDown);
            this.pictureBoxSingleVideo.MouseLeave += new System.EventHandler(this.pictureBoxSingleVideo_MouseLeave);
            this.pictureBoxSingleVideo.MouseHover += new System.EventHandler(this.pictureBoxSingleVideo_MouseHover);
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSupportedWebSite_LinkClicked);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label6.Name = "label6";
            // 
            // listViewSingleVideoFileInfo
            // 
            resources.ApplyResources(this.listViewSingleVideoFileInfo, "listViewSingleVideoFileInfo");
            this.listViewSingleVideoFileInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderInfoQuality,
            this.columnHeaderInfoType,
            this.columnHeaderInfoSound,
            this.columnHeaderInfoDownload,
            this.columnHeaderInfoAvailability});
            this.listViewSingleVideoFileInfo.FullRowSelect = true;
            this.listViewSingleVideoFileInfo.GridLines = true;
            this.listViewSingleVideoFileInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewSingleVideoFileInfo.UseCompatibleStateImageBehavior = false;
            this.listViewSingleVideoFileInfo.View = System.Windows.Forms.View.Details;
            this.listViewSingleVideoFileInfo.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9});
            this.listViewSingleVideoFileInfo.Name = "listViewSingleVideoFileInfo";
            // 
            // columnHeaderInfoQuality
            // 
            resources.ApplyResources(this.columnHeaderInfoQuality, "columnHeaderInfoQuality");
            this.columnHeaderInfoQuality.Name = "columnHeaderInfoQuality";
            // 
            // columnHeaderInfoType
            // 
            resources.ApplyResources(this.columnHeaderInfoType, "columnHeaderInfoType");
            this.columnHeaderInfoType.Name = "columnHeaderInfoType";
            // 
            // columnHeaderInfoSound
            // 
            resources.ApplyResources(this.columnHeaderInfoSound, "columnHeaderInfoSound");
            this.columnHeaderInfoSound.Name = "columnHeaderInfoSound";
            // 
            // columnHeaderInfoDownload
            // 
            resources.ApplyResources(this.columnHeaderInfoDownload, "columnHeaderInfoDownload");
            this.columnHeaderInfoDownload.Name = "columnHeaderInfoDownload";
            // 
            // columnHeaderInfoAvailability
            // 
            resources.ApplyResources(this.columnHeaderInfoAvailability, "columnHeaderInfoAvailability");
            this.columnHeaderInfoAvailability.Name = "columnHeaderInfoAvailability";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Name = "label4";
            // 
            // cbAvailableSingleFileFormat
            // 
            resources.ApplyResources(this.cbAvailableSingleFileFormat, "cbAvailableSingleFileFormat");
            this.cbAvailableSingleFileFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAvailableSingleFileFormat.Enabled = false;
            this.cbAvailableSingleFileFormat.Name = "cbAvailableSingleFileFormat";
            // 
            // lblSaveFileAsSingle
            // 
            resources.ApplyResources(this.lblSaveFileAsSingle, "lblSaveFileAsSingle");
            this.lblSaveFileAsSingle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSaveFileAsSingle.Visible = false;
            this.lblSaveFileAsSingle.Name = "lblSaveFileAsSingle";
            // 
            // txtSaveSingleFileAs
            // 
            resources.ApplyResources(this.txtSaveSingleFileAs, "txtSaveSingleFileAs");
            this.txtSaveSingleFileAs.Visible = false;
            this.txtSaveSingleFileAs.Name = "txtSaveSingleFileAs";
            // 
            // btnDownloadSingleFile
            // 
            resources.ApplyResources(this.btnDownloadSingleFile, "btnDownloadSingleFile");
            this.btnDownloadSingleFile.Enabled = false;
            this.btnDownloadSingleFile.UseVisualStyleBackColor = true;
            this.btnDownloadSingleFile.Name = "btnDownloadSingleFile";
            this.btnDownloadSingleFile.Click += new System.EventHandler(this.btnDownloadSingleFile_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.Visible = false;
            this.label5.Name = "label5";
            // 
            // progressBarSingleDownload
            // 
            resources.ApplyResources(this.progressBarSingleDownload, "progressBarSingleDownload");
            this.progressBarSingleDownload.Visible = false;
            this.progressBarSingleDownload.Name = "progressBarSingleDownload";
            // 
            // labelSinleFileDownloadPercent
            // 
            resources.ApplyResources(this.labelSinleFileDownloadPercent, "labelSinleFileDownloadPercent");
            this.labelSinleFileDownloadPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSinleFileDownloadPercent.Visible = false;
            this.labelSinleFileDownloadPercent.Name = "labelSinleFileDownloadPercent";
            // 
            // btnPauseResume
            // 
            resources.ApplyResources(this.btnPauseResume, "btnPauseResume");
            this.btnPauseResume.Enabled = false;
            this.btnPauseResume.Text = global::BraneLin.Properties.Resources.Pause;
            this.btnPauseResume.UseVisualStyleBackColor = true;
            this.btnPauseResume.Name = "btnPauseResume";
            this.btnPauseResume.Click += new System.EventHandler(this.btnPauseResume_Click);
            // 
            // btnCancelSingleFileDownload
            // 
            resources.ApplyResources(this.btnCancelSingleFileDownload, "btnCancelSingleFileDownload");
            this.btnCancelSingleFileDownload.UseVisualStyleBackColor = true;
            this.btnCancelSingleFileDownload.Visible = false;
            this.btnCancelSingleFileDownload.Name = "btnCancelSingleFileDownload";
            this.btnCancelSingleFileDownload.Click += new System.EventHandler(this.btnCancelSingleFileDownload_Click);
            // 
            // tabPageDownloadedFiles
            // 
            resources.ApplyResources(this.tabPageDownloadedFiles, "tabPageDownloadedFiles");
            this.tabPageDownloadedFiles.Controls.Add(this.listViewDownloadedList);
            this.tabPageDownloadedFiles.Controls.Add(this.toolStripDownloadedFiles);
            this.tabPageDownloadedFiles.Controls.Add(this.label9);
            this.tabPageDownloadedFiles.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDownloadedFiles.UseVisualStyleBackColor = true;
            this.tabPageDownloadedFiles.Name = "tabPageDownloadedFiles";
            // 
            // listViewDownloadedList
            // 
            resources.ApplyResources(this.listViewDownloadedList, "listViewDownloadedList");
            this.listViewDownloadedList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderQuality,
            this.columnHeaderType,
            this.columnHeaderSound,
            this.columnHeaderSize,
            this.columnHeaderVideoTitle,
            this.columnHeaderFileName});
            this.listViewDownloadedList.AllowDrop = true;
            this.listViewDownloadedList.ContextMenuStrip = this.contextMenuStrip1;
            this.listViewDownloadedList.FullRowSelect = true;
            this.listViewDownloadedList.HideSelection = false;
            this.listViewDownloadedList.UseCompatibleStateImageBehavior = false;
            this.listViewDownloadedList.View = System.Windows.Forms.View.Details;
            this.listViewDownloadedList.Name = "listViewDownloadedList";
            this.listViewDownloadedList.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView1_DragDrop);
            this.listViewDownloadedList.DragEnter += new System.Windows.Forms.DragEventHandler(this.listBoxFileToConvert_DragEnter);
            this.listViewDownloadedList.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            this.listViewDownloadedList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            // 
            // columnHeaderQuality
            // 
            resources.ApplyResources(this.columnHeaderQuality, "columnHeaderQuality");
            this.columnHeaderQuality.Name = "columnHeaderQuality";
            // 
            // columnHeaderType
            // 
            resources.ApplyResources(this.columnHeaderType, "columnHeaderType");
            this.columnHeaderType.Name = "columnHeaderType";
            // 
            // columnHeaderSound
            // 
            resources.ApplyResources(this.columnHeaderSound, "columnHeaderSound");
            this.columnHeaderSound.Name = "columnHeaderSound";
            // 
            // columnHeaderSize
            // 
            resources.ApplyResources(this.columnHeaderSize, "columnHeaderSize");
            this.columnHeaderSize.Name = "columnHeaderSize";
            // 
            // columnHeaderVideoTitle
            // 
            resources.ApplyResources(this.columnHeaderVideoTitle, "columnHeaderVideoTitle");
            this.columnHeaderVideoTitle.Name = "columnHeaderVideoTitle";
            // 
            // columnHeaderFileName
            // 
            resources.ApplyResources(this.columnHeaderFileName, "columnHeaderFileName");
            this.columnHeaderFileName.Name = "columnHeaderFileName";
            // 
            // toolStripDownloadedFiles
            // 
            resources.ApplyResources(this.toolStripDownloadedFiles, "toolStripDownloadedFiles");
            this.toolStripDownloadedFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel4,
            this.toolStripSeparator14,
            this.playDownloadedFiletoolStripButton,
            this.toolStripSeparator9,
            this.removeDownloadFiletoolStripButton,
            this.toolStripSeparator15,
            this.loadDownloadedFilestoolStripButton,
            this.toolStripSeparator10,
            this.SendToConverterToolStripButton});
            this.toolStripDownloadedFiles.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripDownloadedFiles.Name = "toolStripDownloadedFiles";
            // 
            // toolStripLabel4
            // 
            resources.ApplyResources(this.toolStripLabel4, "toolStripLabel4");
            this.toolStripLabel4.Name = "toolStripLabel4";
            // 
            // toolStripSeparator14
            // 
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            // 
            // playDownloadedFiletoolStripButton
            // 
            resources.ApplyResources(this.playDownloadedFiletoolStripButton, "playDownloadedFiletoolStripButton");
            this.playDownloadedFiletoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.playDownloadedFiletoolStripButton.Enabled = false;
            this.playDownloadedFiletoolStripButton.Name = "playDownloadedFiletoolStripButton";
            this.playDownloadedFiletoolStripButton.Click += new System.EventHandler(this.playDownloadedFiletoolStripButton_Click);
            // 
            // toolStripSeparator9
            // 
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // removeDownloadFiletoolStripButton
            // 
            resources.ApplyResources(this.removeDownloadFiletoolStripButton, "removeDownloadFiletoolStripButton");
            this.removeDownloadFiletoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.removeDownloadFiletoolStripButton.Enabled = false;
            this.removeDownloadFiletoolStripButton.Name = "removeDownloadFiletoolStripButton";
            this.removeDownloadFiletoolStripButton.Click += new System.EventHandler(this.removeDownloadFiletoolStripButton_Click);
            // 
            // toolStripSeparator15
            // 
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            // 
            // loadDownloadedFilestoolStripButton
            // 
            resources.ApplyResources(this.loadDownloadedFilestoolStripButton, "loadDownloadedFilestoolStripButton");
            this.loadDownloadedFilestoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.loadDownloadedFilestoolStripButton.Name = "loadDownloadedFilestoolStripButton";
            this.loadDownloadedFilestoolStripButton.Click += new System.EventHandler(this.loadDownloadedFilestoolStripButton_Click);
            // 
            // toolStripSeparator10
            // 
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            // 
            // SendToConverterToolStripButton
            // 
            resources.ApplyResources(this.SendToConverterToolStripButton, "SendToConverterToolStripButton");
            this.SendToConverterToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.SendToConverterToolStripButton.Enabled = false;
            this.SendToConverterToolStripButton.Name = "SendToConverterToolStripButton";
            this.SendToConverterToolStripButton.Click += new System.EventHandler(this.SendToConverterToolStripButton_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label9.Name = "label9";
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.Add(this.panel5);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Name = "tabPage1";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Controls.Add(this.panel4);
            this.panel5.Controls.Add(this.panel3);
            this.panel5.Name = "panel5";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.listBoxConvertedFile);
            this.panel4.Controls.Add(this.toolStripConvertedFiles);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.panel4.Name = "panel4";
            // 
            // listBoxConvertedFile
            // 
            resources.ApplyResources(this.listBoxConvertedFile, "listBoxConvertedFile");
            this.listBoxConvertedFile.AllowDrop = true;
            this.listBoxConvertedFile.ContextMenuStrip = this.contextMenuStrip1;
            this.listBoxConvertedFile.HorizontalScrollbar = true;
            this.listBoxConvertedFile.IntegralHeight = false;
            this.listBoxConvertedFile.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxConvertedFile.Name = "listBoxConvertedFile";
            this.listBoxConvertedFile.Click += new System.EventHandler(this.listBoxConvertedFile_Click);
            this.listBoxConvertedFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.listBoxConvertedFile_DragDrop);
            this.listBoxConvertedFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.listBoxFileToConvert_DragEnter);
            this.listBoxConvertedFile.DoubleClick += new System.EventHandler(this.listBoxConvertedFile_DoubleClick);
            this.listBoxConvertedFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxConvertedFile_KeyDown);
            this.listBoxConvertedFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxConvertedFile_MouseDown);
            // 
            // toolStripConvertedFiles
            // 
            resources.ApplyResources(this.toolStripConvertedFiles, "toolStripConvertedFiles");
            this.toolStripConvertedFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripSeparator5,
            this.toolStripButtonAddConvertedFiles,
            this.toolStripSeparator6,
            this.toolStripButton2});
            this.toolStripConvertedFiles.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripConvertedFiles.Name = "toolStripConvertedFiles";
            // 
            // toolStripButton1
            // 
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Enabled = false;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // toolStripButtonAddConvertedFiles
            // 
            resources.ApplyResources(this.toolStripButtonAddConvertedFiles, "toolStripButtonAddConvertedFiles");
            this.toolStripButtonAddConvertedFiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonAddConvertedFiles.Name = "toolStripButtonAddConvertedFiles";
            this.toolStripButtonAddConvertedFiles.Click += new System.EventHandler(this.toolStripButtonAddConvertedFiles_Click);
            // 
            // toolStripSeparator6
            // 
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // toolStripButton2
            // 
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Enabled = false;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.Name = "label7";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.listBoxFileToConvert);
            this.panel3.Controls.Add(this.toolStripFilesToConvert);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Name = "panel3";
            // 
            // listBoxFileToConvert
            // 
            resources.ApplyResources(this.listBoxFileToConvert, "listBoxFileToConvert");
            this.listBoxFileToConvert.AllowDrop = true;
            this.listBoxFileToConvert.ContextMenuStrip = this.contextMenuStrip1;
            this.listBoxFileToConvert.HorizontalScrollbar = true;
            this.listBoxFileToConvert.IntegralHeight = false;
            this.listBoxFileToConvert.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxFileToConvert.Name = "listBoxFileToConvert";
            this.listBoxFileToConvert.Click += new System.EventHandler(this.listBoxFileToConvert_Click);
            this.listBoxFileToConvert.DragDrop += new System.Windows.Forms.DragEventHandler(this.listBoxFileToConvert_DragDrop);
            this.listBoxFileToConvert.DragEnter += new System.Windows.Forms.DragEventHandler(this.listBoxFileToConvert_DragEnter);
            this.listBoxFileToConvert.DoubleClick += new System.EventHandler(this.listBoxFileToConvert_DoubleClick);
            this.listBoxFileToConvert.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxFileToConvert_KeyDown);
            this.listBoxFileToConvert.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxFileToConvert_MouseDown);
            // 
            // toolStripFilesToConvert
            // 
            resources.ApplyResources(this.toolStripFilesToConvert, "toolStripFilesToConvert");
            this.toolStripFilesToConvert.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.playFileToConverttoolStripButton,
            this.toolStripSeparator11,
            this.btnAddFileTOConvert,
            this.toolStripSeparator12,
            this.btnRemoveSelectedSourceToConvert,
            this.toolStripLabel3,
            this.toolStripSeparator13});
            this.toolStripFilesToConvert.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripFilesToConvert.Name = "toolStripFilesToConvert";
            // 
            // playFileToConverttoolStripButton
            // 
            resources.ApplyResources(this.playFileToConverttoolStripButton, "playFileToConverttoolStripButton");
            this.playFileToConverttoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.playFileToConverttoolStripButton.Enabled = false;
            this.playFileToConverttoolStripButton.Name = "playFileToConverttoolStripButton";
            this.playFileToConverttoolStripButton.Click += new System.EventHandler(this.playFileToConverttoolStripButton_Click);
            // 
            // toolStripSeparator11
            // 
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            // 
            // btnAddFileTOConvert
            // 
            resources.ApplyResources(this.btnAddFileTOConvert, "btnAddFileTOConvert");
            this.btnAddFileTOConvert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAddFileTOConvert.Name = "btnAddFileTOConvert";
            this.btnAddFileTOConvert.Click += new System.EventHandler(this.btnAddFileTOConvert_Click);
            // 
            // toolStripSeparator12
            // 
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            // 
            // btnRemoveSelectedSourceToConvert
            // 
            resources.ApplyResources(this.btnRemoveSelectedSourceToConvert, "btnRemoveSelectedSourceToConvert");
            this.btnRemoveSelectedSourceToConvert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnRemoveSelectedSourceToConvert.Enabled = false;
            this.btnRemoveSelectedSourceToConvert.Name = "btnRemoveSelectedSourceToConvert";
            this.btnRemoveSelectedSourceToConvert.Click += new System.EventHandler(this.btnRemoveSelectedSourceToConvert_Click);
            // 
            // toolStripLabel3
            // 
            resources.ApplyResources(this.toolStripLabel3, "toolStripLabel3");
            this.toolStripLabel3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.toolStripLabel3.Name = "toolStripLabel3";
            // 
            // toolStripSeparator13
            // 
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            this.toolStripSeparator13.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Name = "label3";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.cbConvertionOutputFormat);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.cbOuputFormatQuality);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.txtConvertedFileFolder);
            this.panel2.Controls.Add(this.btnConvertedFileFolder);
            this.panel2.Controls.Add(this.btnConvert);
            this.panel2.Name = "panel2";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label11.Name = "label11";
            // 
            // cbConvertionOutputFormat
            // 
            resources.ApplyResources(this.cbConvertionOutputFormat, "cbConvertionOutputFormat");
            this.cbConvertionOutputFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConvertionOutputFormat.Items.AddRange(new object[] {
            "3GP",
            "FLV",
            "iPhone MP4",
            "iPod touch MP4",
            "iPod MOV",
            global::BraneLin.Properties.Resources.MP3,
            "MP4",
            "PSP",
            "WMV",
            "XviD AVI",
            "Manual parameters..."});
            this.cbConvertionOutputFormat.Name = "cbConvertionOutputFormat";
            this.cbConvertionOutputFormat.SelectedIndexChanged += new System.EventHandler(this.cbConvertionOutputFormat_SelectedIndexChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label10.Name = "label10";
            // 
            // cbOuputFormatQuality
            // 
            resources.ApplyResources(this.cbOuputFormatQuality, "cbOuputFormatQuality");
            this.cbOuputFormatQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOuputFormatQuality.Name = "cbOuputFormatQuality";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label13.Name = "label13";
            // 
            // txtConvertedFileFolder
            // 
            resources.ApplyResources(this.txtConvertedFileFolder, "txtConvertedFileFolder");
            this.txtConvertedFileFolder.Name = "txtConvertedFileFolder";
            // 
            // btnConvertedFileFolder
            // 
            resources.ApplyResources(this.btnConvertedFileFolder, "btnConvertedFileFolder");
            this.btnConvertedFileFolder.UseVisualStyleBackColor = true;
            this.btnConvertedFileFolder.Name = "btnConvertedFileFolder";
            this.btnConvertedFileFolder.Click += new System.EventHandler(this.btnConvertedFileFolder_Click);
            // 
            // btnConvert
            // 
            resources.ApplyResources(this.btnConvert, "btnConvert");
            this.btnConvert.Enabled = false;
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.playWithDefaultPlayerToolStripMenuItem,
            this.downloadToolStripMenuItem,
            this.toolStripSeparator7,
            this.addToolStripMenuItem,
            this.toolStripSeparator8,
            this.removeSelectedFromTheListToolStripMenuItem,
            this.selectAllToolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // playWithDefaultPlayerToolStripMenuItem
            // 
            resources.ApplyResources(this.playWithDefaultPlayerToolStripMenuItem, "playWithDefaultPlayerToolStripMenuItem");
            this.playWithDefaultPlayerToolStripMenuItem.Name = "playWithDefaultPlayerToolStripMenuItem";
            this.playWithDefaultPlayerToolStripMenuItem.Click += new System.EventHandler(this.playWithDefaultPlayerToolStripMenuItem_Click);
            // 
            // downloadToolStripMenuItem
            // 
            resources.ApplyResources(this.downloadToolStripMenuItem, "downloadToolStripMenuItem");
            this.downloadToolStripMenuItem.Name = "downloadToolStripMenuItem";
            this.downloadToolStripMenuItem.Click += new System.EventHandler(this.downloadToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // addToolStripMenuItem
            // 
            resources.ApplyResources(this.addToolStripMenuItem, "addToolStripMenuItem");
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // removeSelectedFromTheListToolStripMenuItem
            // 
            resources.ApplyResources(this.removeSelectedFromTheListToolStripMenuItem, "removeSelectedFromTheListToolStripMenuItem");
            this.removeSelectedFromTheListToolStripMenuItem.Name = "removeSelectedFromTheListToolStripMenuItem";
            this.removeSelectedFromTheListToolStripMenuItem.Click += new System.EventHandler(this.removeSelectedFromTheListToolStripMenuItem_Click);
            // 
            // selectAllToolStripMenuItem1
            // 
            resources.ApplyResources(this.selectAllToolStripMenuItem1, "selectAllToolStripMenuItem1");
            this.selectAllToolStripMenuItem1.Name = "selectAllToolStripMenuItem1";
            this.selectAllToolStripMenuItem1.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // frmMain
            // 
            resources.ApplyResources(this, "$this");
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MyForm_FormClosing);
            this.Load += new System.EventHandler(this.MyForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMaxResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCurrentFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSingleVideo)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.toolStripFilesToConvert.ResumeLayout(false);
            this.toolStripFilesToConvert.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.toolStripConvertedFiles.ResumeLayout(false);
            this.toolStripConvertedFiles.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.toolStripDownloadedFiles.ResumeLayout(false);
            this.toolStripDownloadedFiles.PerformLayout();
            this.tabPageDownloadedFiles.ResumeLayout(false);
            this.tabPageDownloadedFiles.PerformLayout();
            this.tabPageSingleFile.ResumeLayout(false);
            this.tabPageSingleFile.PerformLayout();
            this.downloadlingListToolStrip.ResumeLayout(false);
            this.downloadlingListToolStrip.PerformLayout();
            this.grpboxStatus.ResumeLayout(false);
            this.grpboxStatus.PerformLayout();
            this.panelBatchDownloader.ResumeLayout(false);
            this.panelBatchDownloader.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStripPreviewList.ResumeLayout(false);
            this.toolStripPreviewList.PerformLayout();
            this.previewPanel.ResumeLayout(false);
            this.previewPanel.PerformLayout();
            this.grpboxPreview.ResumeLayout(false);
            this.grpboxPreview.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabPageSearchVideoFile.ResumeLayout(false);
            this.tabPageSearchVideoFile.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
