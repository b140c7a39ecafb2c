namespace DataFileManager
{
    partial class DataFileManager
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナにより生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataFileManager));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.pnlPLCButtons = new System.Windows.Forms.Panel();
            this.btnPLCReadDeviceData = new DevComponents.DotNetBar.ButtonX();
            this.btnPLCWriteDeviceData = new DevComponents.DotNetBar.ButtonX();
            this.btnPLCClear = new DevComponents.DotNetBar.ButtonX();
            this.btnPLCClearData = new DevComponents.DotNetBar.ButtonItem();
            this.btnPLCClearError = new DevComponents.DotNetBar.ButtonItem();
            this.btnPLCDFMOption = new DevComponents.DotNetBar.ButtonX();
            this.btnPLCFormatSDCard = new DevComponents.DotNetBar.ButtonX();
            this.btnPLCStart = new DevComponents.DotNetBar.ButtonX();
            this.btnPLCUserProgramDownload = new DevComponents.DotNetBar.ButtonX();
            this.btnPLCProgramdownload = new DevComponents.DotNetBar.ButtonItem();
            this.btnPLCFirmwareDownload = new DevComponents.DotNetBar.ButtonItem();
            this.btnPLCFileDownload = new DevComponents.DotNetBar.ButtonItem();
            this.btnPLCFolderDownload = new DevComponents.DotNetBar.ButtonItem();
            this.btnPLCStop = new DevComponents.DotNetBar.ButtonX();
            this.btnPLCOption = new DevComponents.DotNetBar.ButtonX();
            this.btnPLCHelp = new DevComponents.DotNetBar.ButtonItem();
            this.btnPLCRevisonHistory = new DevComponents.DotNetBar.ButtonItem();
            this.btnPLCAbout = new DevComponents.DotNetBar.ButtonItem();
            this.btnPLCConnection = new DevComponents.DotNetBar.ButtonX();
            this.btnPLCRefresh = new DevComponents.DotNetBar.ButtonX();
            this.btnPLCUserProgramUpload = new DevComponents.DotNetBar.ButtonX();
            this.btnPLCProgramupload = new DevComponents.DotNetBar.ButtonItem();
            this.btnPLCFileupload = new DevComponents.DotNetBar.ButtonItem();
            this.pnlPDButtons = new System.Windows.Forms.Panel();
            this.btnPDDFMOption = new DevComponents.DotNetBar.ButtonX();
            this.btnPDFormat = new DevComponents.DotNetBar.ButtonX();
            this.btnPDConnection = new DevComponents.DotNetBar.ButtonX();
            this.btnPDStart = new DevComponents.DotNetBar.ButtonX();
            this.btnPDStop = new DevComponents.DotNetBar.ButtonX();
            this.btnPDOption = new DevComponents.DotNetBar.ButtonX();
            this.btnPDHelp = new DevComponents.DotNetBar.ButtonItem();
            this.btnPDRevisionHistory = new DevComponents.DotNetBar.ButtonItem();
            this.btnPDAbout = new DevComponents.DotNetBar.ButtonItem();
            this.btnPDClear = new DevComponents.DotNetBar.ButtonX();
            this.btnPDClearAll = new DevComponents.DotNetBar.ButtonItem();
            this.btnPDClearAlarm = new DevComponents.DotNetBar.ButtonItem();
            this.btnPDClearData = new DevComponents.DotNetBar.ButtonItem();
            this.btnPDClearOperation = new DevComponents.DotNetBar.ButtonItem();
            this.btnPDClearAllDevice = new DevComponents.DotNetBar.ButtonItem();
            this.btnPDClearExternal = new DevComponents.DotNetBar.ButtonItem();
            this.btnPDReadDeviceData = new DevComponents.DotNetBar.ButtonX();
            this.btnPDWriteDeviceData = new DevComponents.DotNetBar.ButtonX();
            this.btnPDProjectDataDownload = new DevComponents.DotNetBar.ButtonX();
            this.btnPDProjectdownload = new DevComponents.DotNetBar.ButtonItem();
            this.btnPDDownloadExternal = new DevComponents.DotNetBar.ButtonItem();
            this.btnPDDownloadExternalRunmode = new DevComponents.DotNetBar.ButtonItem();
            this.btnPDProjectDataUpload = new DevComponents.DotNetBar.ButtonX();
            this.btnPDProjectupload = new DevComponents.DotNetBar.ButtonItem();
            this.btnPDUploadAllLog = new DevComponents.DotNetBar.ButtonItem();
            this.btnPDUploadAlarmLog = new DevComponents.DotNetBar.ButtonItem();
            this.btnPDUploadDataLog = new DevComponents.DotNetBar.ButtonItem();
            this.btnPDUploadOperationLog = new DevComponents.DotNetBar.ButtonItem();
            this.btnPDExternalupload = new DevComponents.DotNetBar.ButtonItem();
            this.btnPDRefresh = new DevComponents.DotNetBar.ButtonX();
            this.cmbAddressBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxItem1 = new DevComponents.DotNetBar.ComboBoxItem();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.advDirTreeView = new DevComponents.AdvTree.AdvTree();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.tabControlInfo = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.advFilesTreeView = new DevComponents.AdvTree.AdvTree();
            this.colName = new DevComponents.AdvTree.ColumnHeader();
            this.colModifiedDate = new DevComponents.AdvTree.ColumnHeader();
            this.colSize = new DevComponents.AdvTree.ColumnHeader();
            this.colType = new DevComponents.AdvTree.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makeFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.tabStorageFiles = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.dataGridViewXPLCStatus = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colContents = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPLCStatus = new DevComponents.DotNetBar.TabItem(this.components);
            this.logTextBox = new System.Windows.Forms.RichTextBox();
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.contextMenuStripPLCNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemPLCNodeDLUserProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPLCNodeULUserProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPLCNodeUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripPDNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemPDNodeDLUserProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPDNodeULUserProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPDNodeUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripStrageNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemStrageNodeFileDL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStrageNodeFolderDL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStrageNodeFolderUL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStrageNodeUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStrageNodeFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStrageNodeMakeFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripUSBNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemStrageNodeFileDLForUSB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStrageNodeFolderDLForUSB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStrageNodeFolderULForUSB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStrageNodeUpdateForUSB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStrageNodeFormatForUSB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStrageNodeMakeFolderForUSB = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripFolderNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemFolderNodeFileDL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFolderNodeFolderDL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFolderNodeFolderUL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFolderNodeUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFolderNodeMakeFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFolderNodeDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFolderNodeRename = new System.Windows.Forms.ToolStripMenuItem();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.btnPDControlDevice = new DevComponents.DotNetBar.ButtonItem();
            this.btnPDControlFunction = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx1.SuspendLayout();
            this.pnlPLCButtons.SuspendLayout();
            this.pnlPDButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advDirTreeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlInfo)).BeginInit();
            this.tabControlInfo.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advFilesTreeView)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.itemPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewXPLCStatus)).BeginInit();
            this.contextMenuStripPLCNode.SuspendLayout();
            this.contextMenuStripPDNode.SuspendLayout();
            this.contextMenuStripStrageNode.SuspendLayout();
            this.contextMenuStripUSBNode.SuspendLayout();
            this.contextMenuStripFolderNode.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.pnlPLCButtons);
            this.panelEx1.Controls.Add(this.pnlPDButtons);
            this.panelEx1.Controls.Add(this.cmbAddressBox);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(795, 32);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // pnlPLCButtons
            // 
            this.pnlPLCButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPLCButtons.Controls.Add(this.btnPLCReadDeviceData);
            this.pnlPLCButtons.Controls.Add(this.btnPLCWriteDeviceData);
            this.pnlPLCButtons.Controls.Add(this.btnPLCClear);
            this.pnlPLCButtons.Controls.Add(this.btnPLCDFMOption);
            this.pnlPLCButtons.Controls.Add(this.btnPLCFormatSDCard);
            this.pnlPLCButtons.Controls.Add(this.btnPLCStart);
            this.pnlPLCButtons.Controls.Add(this.btnPLCUserProgramDownload);
            this.pnlPLCButtons.Controls.Add(this.btnPLCStop);
            this.pnlPLCButtons.Controls.Add(this.btnPLCOption);
            this.pnlPLCButtons.Controls.Add(this.btnPLCConnection);
            this.pnlPLCButtons.Controls.Add(this.btnPLCRefresh);
            this.pnlPLCButtons.Controls.Add(this.btnPLCUserProgramUpload);
            this.pnlPLCButtons.Location = new System.Drawing.Point(341, 4);
            this.pnlPLCButtons.Name = "pnlPLCButtons";
            this.pnlPLCButtons.Size = new System.Drawing.Size(451, 26);
            this.pnlPLCButtons.TabIndex = 15;
            // 
            // btnPLCReadDeviceData
            // 
            this.btnPLCReadDeviceData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPLCReadDeviceData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPLCReadDeviceData.AutoExpandOnClick = true;
            this.btnPLCReadDeviceData.Image = global::DataFileManager.Properties.Resources.Upload16;
            this.btnPLCReadDeviceData.Location = new System.Drawing.Point(266, 1);
            this.btnPLCReadDeviceData.Name = "btnPLCReadDeviceData";
            this.btnPLCReadDeviceData.Size = new System.Drawing.Size(31, 24);
            this.btnPLCReadDeviceData.TabIndex = 7;
            this.btnPLCReadDeviceData.Click += new System.EventHandler(this.btnPLCReadDeviceData_Click);
            // 
            // btnPLCWriteDeviceData
            // 
            this.btnPLCWriteDeviceData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPLCWriteDeviceData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPLCWriteDeviceData.AutoExpandOnClick = true;
            this.btnPLCWriteDeviceData.Image = global::DataFileManager.Properties.Resources.Download16;
            this.btnPLCWriteDeviceData.Location = new System.Drawing.Point(232, 1);
            this.btnPLCWriteDeviceData.Name = "btnPLCWriteDeviceData";
            this.btnPLCWriteDeviceData.Size = new System.Drawing.Size(31, 24);
            this.btnPLCWriteDeviceData.TabIndex = 6;
            this.btnPLCWriteDeviceData.Click += new System.EventHandler(this.btnPLCWriteDeviceData_Click);
            // 
            // btnPLCClear
            // 
            this.btnPLCClear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPLCClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPLCClear.AutoExpandOnClick = true;
            this.btnPLCClear.Image = global::DataFileManager.Properties.Resources.btnClearAllData_Image;
            this.btnPLCClear.Location = new System.Drawing.Point(300, 1);
            this.btnPLCClear.Name = "btnPLCClear";
            this.btnPLCClear.Size = new System.Drawing.Size(40, 24);
            this.btnPLCClear.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPLCClearData,
            this.btnPLCClearError});
            this.btnPLCClear.TabIndex = 8;
            // 
            // btnPLCClearData
            // 
            this.btnPLCClearData.GlobalItem = false;
            this.btnPLCClearData.Name = "btnPLCClearData";
            this.btnPLCClearData.Text = "Clear Data";
            this.btnPLCClearData.Click += new System.EventHandler(this.btnPLCClearData_Click);
            // 
            // btnPLCClearError
            // 
            this.btnPLCClearError.GlobalItem = false;
            this.btnPLCClearError.Name = "btnPLCClearError";
            this.btnPLCClearError.Text = "Clear Error";
            this.btnPLCClearError.Click += new System.EventHandler(this.btnPLCClearError_Click);
            // 
            // btnPLCDFMOption
            // 
            this.btnPLCDFMOption.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPLCDFMOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPLCDFMOption.AutoExpandOnClick = true;
            this.btnPLCDFMOption.Image = global::DataFileManager.Properties.Resources.ApplicationOptions16;
            this.btnPLCDFMOption.Location = new System.Drawing.Point(377, 1);
            this.btnPLCDFMOption.Name = "btnPLCDFMOption";
            this.btnPLCDFMOption.Size = new System.Drawing.Size(31, 24);
            this.btnPLCDFMOption.TabIndex = 10;
            this.btnPLCDFMOption.Click += new System.EventHandler(this.btnPLCDFMOption_Click);
            // 
            // btnPLCFormatSDCard
            // 
            this.btnPLCFormatSDCard.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPLCFormatSDCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPLCFormatSDCard.AutoExpandOnClick = true;
            this.btnPLCFormatSDCard.Image = global::DataFileManager.Properties.Resources.btnFormatMemoryCard_Image;
            this.btnPLCFormatSDCard.Location = new System.Drawing.Point(343, 1);
            this.btnPLCFormatSDCard.Name = "btnPLCFormatSDCard";
            this.btnPLCFormatSDCard.Size = new System.Drawing.Size(31, 24);
            this.btnPLCFormatSDCard.TabIndex = 9;
            this.btnPLCFormatSDCard.Click += new System.EventHandler(this.btnPLCFormatSDCard_Click);
            // 
            // btnPLCStart
            // 
            this.btnPLCStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPLCStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPLCStart.Image = global::DataFileManager.Properties.Resources.Start_16;
            this.btnPLCStart.Location = new System.Drawing.Point(44, 1);
            this.btnPLCStart.Name = "btnPLCStart";
            this.btnPLCStart.Size = new System.Drawing.Size(31, 24);
            this.btnPLCStart.TabIndex = 1;
            this.btnPLCStart.Click += new System.EventHandler(this.btnPLCStart_Click);
            // 
            // btnPLCUserProgramDownload
            // 
            this.btnPLCUserProgramDownload.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPLCUserProgramDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPLCUserProgramDownload.Image = global::DataFileManager.Properties.Resources.ProgramDownload16;
            this.btnPLCUserProgramDownload.Location = new System.Drawing.Point(112, 1);
            this.btnPLCUserProgramDownload.Name = "btnPLCUserProgramDownload";
            this.btnPLCUserProgramDownload.Size = new System.Drawing.Size(40, 24);
            this.btnPLCUserProgramDownload.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPLCProgramdownload,
            this.btnPLCFirmwareDownload,
            this.btnPLCFileDownload,
            this.btnPLCFolderDownload});
            this.btnPLCUserProgramDownload.TabIndex = 3;
            this.btnPLCUserProgramDownload.Click += new System.EventHandler(this.btnPLCUserProgramDownload_Click);
            // 
            // btnPLCProgramdownload
            // 
            this.btnPLCProgramdownload.GlobalItem = false;
            this.btnPLCProgramdownload.Name = "btnPLCProgramdownload";
            this.btnPLCProgramdownload.Text = "PLCプログラム(*.ZLD)ダウンロード";
            this.btnPLCProgramdownload.Click += new System.EventHandler(this.btnPLCProgramdownload_Click);
            // 
            // btnPLCFirmwareDownload
            // 
            this.btnPLCFirmwareDownload.GlobalItem = false;
            this.btnPLCFirmwareDownload.Name = "btnPLCFirmwareDownload";
            this.btnPLCFirmwareDownload.Tag = "TXT=SYSTEM_PROGRAM_DOWNLOAD_TITLE;";
            this.btnPLCFirmwareDownload.Text = "System Software Download";
            this.btnPLCFirmwareDownload.Click += new System.EventHandler(this.btnPLCFirmwareDownload_Click);
            // 
            // btnPLCFileDownload
            // 
            this.btnPLCFileDownload.GlobalItem = false;
            this.btnPLCFileDownload.Name = "btnPLCFileDownload";
            this.btnPLCFileDownload.Text = "ファイルダウンロード";
            this.btnPLCFileDownload.Click += new System.EventHandler(this.btnPLCFileDownload_Click);
            // 
            // btnPLCFolderDownload
            // 
            this.btnPLCFolderDownload.GlobalItem = false;
            this.btnPLCFolderDownload.Name = "btnPLCFolderDownload";
            this.btnPLCFolderDownload.Text = "フォルダーダウンロード";
            this.btnPLCFolderDownload.Click += new System.EventHandler(this.btnFolderDownload_Click);
            // 
            // btnPLCStop
            // 
            this.btnPLCStop.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPLCStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPLCStop.Image = global::DataFileManager.Properties.Resources.Stop_16;
            this.btnPLCStop.Location = new System.Drawing.Point(78, 1);
            this.btnPLCStop.Name = "btnPLCStop";
            this.btnPLCStop.Size = new System.Drawing.Size(31, 24);
            this.btnPLCStop.TabIndex = 2;
            this.btnPLCStop.Click += new System.EventHandler(this.btnPLCStop_Click);
            // 
            // btnPLCOption
            // 
            this.btnPLCOption.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPLCOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPLCOption.Image = global::DataFileManager.Properties.Resources.Help16;
            this.btnPLCOption.Location = new System.Drawing.Point(411, 1);
            this.btnPLCOption.Name = "btnPLCOption";
            this.btnPLCOption.Size = new System.Drawing.Size(40, 24);
            this.btnPLCOption.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPLCHelp,
            this.btnPLCRevisonHistory,
            this.btnPLCAbout});
            this.btnPLCOption.TabIndex = 11;
            this.btnPLCOption.Click += new System.EventHandler(this.btnPLCOption_Click);
            // 
            // btnPLCHelp
            // 
            this.btnPLCHelp.GlobalItem = false;
            this.btnPLCHelp.Image = global::DataFileManager.Properties.Resources.Help16;
            this.btnPLCHelp.Name = "btnPLCHelp";
            this.btnPLCHelp.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.btnPLCHelp.Tag = "TXT=HELP_F1_0";
            this.btnPLCHelp.Text = "&Help";
            this.btnPLCHelp.Click += new System.EventHandler(this.btnPLCHelp_Click);
            // 
            // btnPLCRevisonHistory
            // 
            this.btnPLCRevisonHistory.BeginGroup = true;
            this.btnPLCRevisonHistory.GlobalItem = false;
            this.btnPLCRevisonHistory.Name = "btnPLCRevisonHistory";
            this.btnPLCRevisonHistory.Tag = "TXT=WNV_REVISION_HISTORY";
            this.btnPLCRevisonHistory.Text = "Rev&ision History";
            this.btnPLCRevisonHistory.Click += new System.EventHandler(this.BtnPLCRevisonHistory_Click);
            // 
            // btnPLCAbout
            // 
            this.btnPLCAbout.BeginGroup = true;
            this.btnPLCAbout.GlobalItem = false;
            this.btnPLCAbout.Name = "btnPLCAbout";
            this.btnPLCAbout.Tag = "TXT=WNV_ABOUTWNV_50";
            this.btnPLCAbout.Text = "&About Data File Manager";
            this.btnPLCAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // btnPLCConnection
            // 
            this.btnPLCConnection.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPLCConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPLCConnection.Image = global::DataFileManager.Properties.Resources.Quick_16;
            this.btnPLCConnection.Location = new System.Drawing.Point(10, 1);
            this.btnPLCConnection.Name = "btnPLCConnection";
            this.btnPLCConnection.Size = new System.Drawing.Size(31, 24);
            this.btnPLCConnection.TabIndex = 0;
            this.btnPLCConnection.Click += new System.EventHandler(this.btnConnection_Click);
            // 
            // btnPLCRefresh
            // 
            this.btnPLCRefresh.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPLCRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPLCRefresh.Image = global::DataFileManager.Properties.Resources.Refresh_16;
            this.btnPLCRefresh.Location = new System.Drawing.Point(198, 1);
            this.btnPLCRefresh.Name = "btnPLCRefresh";
            this.btnPLCRefresh.Size = new System.Drawing.Size(31, 24);
            this.btnPLCRefresh.TabIndex = 5;
            this.btnPLCRefresh.Click += new System.EventHandler(this.btnPLCRefresh_Click);
            // 
            // btnPLCUserProgramUpload
            // 
            this.btnPLCUserProgramUpload.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPLCUserProgramUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPLCUserProgramUpload.Image = global::DataFileManager.Properties.Resources.ProgramUpload16;
            this.btnPLCUserProgramUpload.Location = new System.Drawing.Point(155, 1);
            this.btnPLCUserProgramUpload.Name = "btnPLCUserProgramUpload";
            this.btnPLCUserProgramUpload.Size = new System.Drawing.Size(40, 24);
            this.btnPLCUserProgramUpload.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPLCProgramupload,
            this.btnPLCFileupload});
            this.btnPLCUserProgramUpload.TabIndex = 4;
            this.btnPLCUserProgramUpload.Click += new System.EventHandler(this.btnPLCProgramupload_Click);
            // 
            // btnPLCProgramupload
            // 
            this.btnPLCProgramupload.GlobalItem = false;
            this.btnPLCProgramupload.Name = "btnPLCProgramupload";
            this.btnPLCProgramupload.Text = "PLCプログラム(*.ZLD)アップロード";
            this.btnPLCProgramupload.Click += new System.EventHandler(this.btnPLCProgramupload_Click);
            // 
            // btnPLCFileupload
            // 
            this.btnPLCFileupload.GlobalItem = false;
            this.btnPLCFileupload.Name = "btnPLCFileupload";
            this.btnPLCFileupload.Text = "ファイル／フォルダーのアップロード";
            this.btnPLCFileupload.Click += new System.EventHandler(this.btnPLCFileupload_Click);
            // 
            // pnlPDButtons
            // 
            this.pnlPDButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPDButtons.Controls.Add(this.btnPDDFMOption);
            this.pnlPDButtons.Controls.Add(this.btnPDFormat);
            this.pnlPDButtons.Controls.Add(this.btnPDConnection);
            this.pnlPDButtons.Controls.Add(this.btnPDStart);
            this.pnlPDButtons.Controls.Add(this.btnPDStop);
            this.pnlPDButtons.Controls.Add(this.btnPDOption);
            this.pnlPDButtons.Controls.Add(this.btnPDClear);
            this.pnlPDButtons.Controls.Add(this.btnPDReadDeviceData);
            this.pnlPDButtons.Controls.Add(this.btnPDWriteDeviceData);
            this.pnlPDButtons.Controls.Add(this.btnPDProjectDataDownload);
            this.pnlPDButtons.Controls.Add(this.btnPDProjectDataUpload);
            this.pnlPDButtons.Controls.Add(this.btnPDRefresh);
            this.pnlPDButtons.Location = new System.Drawing.Point(341, 4);
            this.pnlPDButtons.Name = "pnlPDButtons";
            this.pnlPDButtons.Size = new System.Drawing.Size(451, 26);
            this.pnlPDButtons.TabIndex = 21;
            // 
            // btnPDDFMOption
            // 
            this.btnPDDFMOption.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPDDFMOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPDDFMOption.AutoExpandOnClick = true;
            this.btnPDDFMOption.Image = global::DataFileManager.Properties.Resources.ApplicationOptions16;
            this.btnPDDFMOption.Location = new System.Drawing.Point(377, 1);
            this.btnPDDFMOption.Name = "btnPDDFMOption";
            this.btnPDDFMOption.Size = new System.Drawing.Size(31, 24);
            this.btnPDDFMOption.TabIndex = 8;
            this.btnPDDFMOption.Click += new System.EventHandler(this.btnPDDFMOption_Click);
            // 
            // btnPDFormat
            // 
            this.btnPDFormat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPDFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPDFormat.AutoExpandOnClick = true;
            this.btnPDFormat.Image = global::DataFileManager.Properties.Resources.btnFormatMemoryCard_Image;
            this.btnPDFormat.Location = new System.Drawing.Point(343, 1);
            this.btnPDFormat.Name = "btnPDFormat";
            this.btnPDFormat.Size = new System.Drawing.Size(31, 24);
            this.btnPDFormat.TabIndex = 7;
            this.btnPDFormat.Click += new System.EventHandler(this.btnPDFormat_Click);
            // 
            // btnPDConnection
            // 
            this.btnPDConnection.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPDConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPDConnection.Image = global::DataFileManager.Properties.Resources.Quick_16;
            this.btnPDConnection.Location = new System.Drawing.Point(10, 1);
            this.btnPDConnection.Name = "btnPDConnection";
            this.btnPDConnection.Size = new System.Drawing.Size(31, 24);
            this.btnPDConnection.TabIndex = 0;
            this.btnPDConnection.Click += new System.EventHandler(this.btnConnection_Click);
            // 
            // btnPDStart
            // 
            this.btnPDStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPDStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPDStart.Image = global::DataFileManager.Properties.Resources.Start_16;
            this.btnPDStart.Location = new System.Drawing.Point(44, 1);
            this.btnPDStart.Name = "btnPDStart";
            this.btnPDStart.Size = new System.Drawing.Size(31, 24);
            this.btnPDStart.TabIndex = 1;
            this.btnPDStart.Click += new System.EventHandler(this.btnPDStart_Click);
            // 
            // btnPDStop
            // 
            this.btnPDStop.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPDStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPDStop.Image = global::DataFileManager.Properties.Resources.Stop_16;
            this.btnPDStop.Location = new System.Drawing.Point(78, 1);
            this.btnPDStop.Name = "btnPDStop";
            this.btnPDStop.Size = new System.Drawing.Size(31, 24);
            this.btnPDStop.TabIndex = 2;
            this.btnPDStop.Click += new System.EventHandler(this.btnPDStop_Click);
            // 
            // btnPDOption
            // 
            this.btnPDOption.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPDOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPDOption.Image = global::DataFileManager.Properties.Resources.Help16;
            this.btnPDOption.Location = new System.Drawing.Point(411, 1);
            this.btnPDOption.Name = "btnPDOption";
            this.btnPDOption.Size = new System.Drawing.Size(40, 24);
            this.btnPDOption.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPDHelp,
            this.btnPDRevisionHistory,
            this.btnPDAbout});
            this.btnPDOption.TabIndex = 9;
            this.btnPDOption.Click += new System.EventHandler(this.btnPDOption_Click);
            // 
            // btnPDHelp
            // 
            this.btnPDHelp.GlobalItem = false;
            this.btnPDHelp.Image = global::DataFileManager.Properties.Resources.Help16;
            this.btnPDHelp.Name = "btnPDHelp";
            this.btnPDHelp.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.btnPDHelp.Tag = "TXT=HELP_F1_0";
            this.btnPDHelp.Text = "&Help";
            this.btnPDHelp.Click += new System.EventHandler(this.btnPDHelp_Click);
            // 
            // btnPDRevisionHistory
            // 
            this.btnPDRevisionHistory.BeginGroup = true;
            this.btnPDRevisionHistory.GlobalItem = false;
            this.btnPDRevisionHistory.Name = "btnPDRevisionHistory";
            this.btnPDRevisionHistory.Tag = "TXT=WNV_REVISION_HISTORY";
            this.btnPDRevisionHistory.Text = "Rev&ision History";
            this.btnPDRevisionHistory.Click += new System.EventHandler(this.BtnPDRevisonHistory_Click);
            // 
            // btnPDAbout
            // 
            this.btnPDAbout.BeginGroup = true;
            this.btnPDAbout.GlobalItem = false;
            this.btnPDAbout.Name = "btnPDAbout";
            this.btnPDAbout.Tag = "TXT=WNV_ABOUTWNV_50";
            this.btnPDAbout.Text = "&About Data File Manager";
            this.btnPDAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // btnPDClear
            // 
            this.btnPDClear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPDClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPDClear.AutoExpandOnClick = true;
            this.btnPDClear.Image = global::DataFileManager.Properties.Resources.btnClearAllData_Image;
            this.btnPDClear.Location = new System.Drawing.Point(300, 1);
            this.btnPDClear.Name = "btnPDClear";
            this.btnPDClear.Size = new System.Drawing.Size(40, 24);
            this.btnPDClear.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPDClearAll,
            this.btnPDClearAlarm,
            this.btnPDClearData,
            this.btnPDClearOperation,
            this.btnPDClearAllDevice,
            this.btnPDControlDevice,
            this.btnPDControlFunction,
            this.btnPDClearExternal});
            this.btnPDClear.TabIndex = 6;
            // 
            // btnPDClearAll
            // 
            this.btnPDClearAll.GlobalItem = false;
            this.btnPDClearAll.Image = global::DataFileManager.Properties.Resources.btnClearAllData_Image;
            this.btnPDClearAll.Name = "btnPDClearAll";
            this.btnPDClearAll.Text = "All";
            this.btnPDClearAll.Click += new System.EventHandler(this.btnPDClearAll_Click);
            // 
            // btnPDClearAlarm
            // 
            this.btnPDClearAlarm.BeginGroup = true;
            this.btnPDClearAlarm.GlobalItem = false;
            this.btnPDClearAlarm.Image = global::DataFileManager.Properties.Resources.btnClearAlarmLogData_Image;
            this.btnPDClearAlarm.Name = "btnPDClearAlarm";
            this.btnPDClearAlarm.Text = "Alarm Log Data";
            this.btnPDClearAlarm.Click += new System.EventHandler(this.btnPDClearAlarm_Click);
            // 
            // btnPDClearData
            // 
            this.btnPDClearData.GlobalItem = false;
            this.btnPDClearData.Image = global::DataFileManager.Properties.Resources.btnClearDataLogData_Image;
            this.btnPDClearData.Name = "btnPDClearData";
            this.btnPDClearData.Text = "Data Log Data";
            this.btnPDClearData.Click += new System.EventHandler(this.btnPDClearData_Click);
            // 
            // btnPDClearOperation
            // 
            this.btnPDClearOperation.GlobalItem = false;
            this.btnPDClearOperation.Image = global::DataFileManager.Properties.Resources.btnClearOperationLogData_Image;
            this.btnPDClearOperation.Name = "btnPDClearOperation";
            this.btnPDClearOperation.Text = "Operation Log Data";
            this.btnPDClearOperation.Click += new System.EventHandler(this.btnPDClearOperation_Click);
            // 
            // btnPDClearAllDevice
            // 
            this.btnPDClearAllDevice.GlobalItem = false;
            this.btnPDClearAllDevice.Name = "btnPDClearAllDevice";
            this.btnPDClearAllDevice.Text = "Values of All Device Adresses";
            this.btnPDClearAllDevice.Click += new System.EventHandler(this.btnPDClearAllDeviceValue_Click);
            // 
            // btnPDClearExternal
            // 
            this.btnPDClearExternal.BeginGroup = true;
            this.btnPDClearExternal.GlobalItem = false;
            this.btnPDClearExternal.Image = global::DataFileManager.Properties.Resources.btnClearMemoryCardData_Image;
            this.btnPDClearExternal.Name = "btnPDClearExternal";
            this.btnPDClearExternal.Text = "Clear Files stored in External Memory Device";
            this.btnPDClearExternal.Click += new System.EventHandler(this.btnClearExternal_Click);
            // 
            // btnPDReadDeviceData
            // 
            this.btnPDReadDeviceData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPDReadDeviceData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPDReadDeviceData.AutoExpandOnClick = true;
            this.btnPDReadDeviceData.Image = global::DataFileManager.Properties.Resources.Upload16;
            this.btnPDReadDeviceData.Location = new System.Drawing.Point(266, 1);
            this.btnPDReadDeviceData.Name = "btnPDReadDeviceData";
            this.btnPDReadDeviceData.Size = new System.Drawing.Size(31, 24);
            this.btnPDReadDeviceData.TabIndex = 5;
            this.btnPDReadDeviceData.Click += new System.EventHandler(this.btnPDReadDeviceData_Click);
            // 
            // btnPDWriteDeviceData
            // 
            this.btnPDWriteDeviceData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPDWriteDeviceData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPDWriteDeviceData.AutoExpandOnClick = true;
            this.btnPDWriteDeviceData.Image = global::DataFileManager.Properties.Resources.Download16;
            this.btnPDWriteDeviceData.Location = new System.Drawing.Point(232, 1);
            this.btnPDWriteDeviceData.Name = "btnPDWriteDeviceData";
            this.btnPDWriteDeviceData.Size = new System.Drawing.Size(31, 24);
            this.btnPDWriteDeviceData.TabIndex = 4;
            this.btnPDWriteDeviceData.Click += new System.EventHandler(this.btnPDWriteDeviceData_Click);
            // 
            // btnPDProjectDataDownload
            // 
            this.btnPDProjectDataDownload.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPDProjectDataDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPDProjectDataDownload.Image = global::DataFileManager.Properties.Resources.ProgramDownload16;
            this.btnPDProjectDataDownload.Location = new System.Drawing.Point(112, 1);
            this.btnPDProjectDataDownload.Name = "btnPDProjectDataDownload";
            this.btnPDProjectDataDownload.Size = new System.Drawing.Size(40, 24);
            this.btnPDProjectDataDownload.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPDProjectdownload,
            this.btnPDDownloadExternal,
            this.btnPDDownloadExternalRunmode});
            this.btnPDProjectDataDownload.TabIndex = 1;
            this.btnPDProjectDataDownload.Click += new System.EventHandler(this.btnPDProjectdownload_Click);
            // 
            // btnPDProjectdownload
            // 
            this.btnPDProjectdownload.GlobalItem = false;
            this.btnPDProjectdownload.Name = "btnPDProjectdownload";
            this.btnPDProjectdownload.Text = "Project Data (*.ZNV)";
            this.btnPDProjectdownload.Click += new System.EventHandler(this.btnPDProjectdownload_Click);
            // 
            // btnPDDownloadExternal
            // 
            this.btnPDDownloadExternal.GlobalItem = false;
            this.btnPDDownloadExternal.Name = "btnPDDownloadExternal";
            this.btnPDDownloadExternal.Text = "ファイルを外部メモリへダウンロード";
            this.btnPDDownloadExternal.Click += new System.EventHandler(this.btnPDDownloadExternal_Click);
            // 
            // btnPDDownloadExternalRunmode
            // 
            this.btnPDDownloadExternalRunmode.GlobalItem = false;
            this.btnPDDownloadExternalRunmode.Name = "btnPDDownloadExternalRunmode";
            this.btnPDDownloadExternalRunmode.Text = "運転中にファイルを外部メモリへダウンロード";
            this.btnPDDownloadExternalRunmode.Click += new System.EventHandler(this.btnPDDownloadExternalRunmode_Click);
            // 
            // btnPDProjectDataUpload
            // 
            this.btnPDProjectDataUpload.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPDProjectDataUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPDProjectDataUpload.Image = global::DataFileManager.Properties.Resources.ProgramUpload16;
            this.btnPDProjectDataUpload.Location = new System.Drawing.Point(155, 1);
            this.btnPDProjectDataUpload.Name = "btnPDProjectDataUpload";
            this.btnPDProjectDataUpload.Size = new System.Drawing.Size(40, 24);
            this.btnPDProjectDataUpload.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPDProjectupload,
            this.btnPDUploadAllLog,
            this.btnPDUploadAlarmLog,
            this.btnPDUploadDataLog,
            this.btnPDUploadOperationLog,
            this.btnPDExternalupload});
            this.btnPDProjectDataUpload.TabIndex = 2;
            this.btnPDProjectDataUpload.Click += new System.EventHandler(this.btnPDProjectupload_Click);
            // 
            // btnPDProjectupload
            // 
            this.btnPDProjectupload.GlobalItem = false;
            this.btnPDProjectupload.Name = "btnPDProjectupload";
            this.btnPDProjectupload.Text = "プロジェクト データ(*.ZNV)アップロード";
            this.btnPDProjectupload.Click += new System.EventHandler(this.btnPDProjectupload_Click);
            // 
            // btnPDUploadAllLog
            // 
            this.btnPDUploadAllLog.Name = "btnPDUploadAllLog";
            this.btnPDUploadAllLog.Text = "All Log Data";
            this.btnPDUploadAllLog.Click += new System.EventHandler(this.btnPDUploadAllLog_Click);
            // 
            // btnPDUploadAlarmLog
            // 
            this.btnPDUploadAlarmLog.Name = "btnPDUploadAlarmLog";
            this.btnPDUploadAlarmLog.Text = "Alarm Log Data";
            this.btnPDUploadAlarmLog.Click += new System.EventHandler(this.btnPDUploadAlarmLog_Click);
            // 
            // btnPDUploadDataLog
            // 
            this.btnPDUploadDataLog.Name = "btnPDUploadDataLog";
            this.btnPDUploadDataLog.Text = "Data Log Data";
            this.btnPDUploadDataLog.Click += new System.EventHandler(this.btnPDUploadDataLog_Click);
            // 
            // btnPDUploadOperationLog
            // 
            this.btnPDUploadOperationLog.Name = "btnPDUploadOperationLog";
            this.btnPDUploadOperationLog.Text = "Operation Log Data";
            this.btnPDUploadOperationLog.Click += new System.EventHandler(this.btnPDUploadOperationLog_Click);
            // 
            // btnPDExternalupload
            // 
            this.btnPDExternalupload.BeginGroup = true;
            this.btnPDExternalupload.GlobalItem = false;
            this.btnPDExternalupload.Image = global::DataFileManager.Properties.Resources.btnClearMemoryCardData_Image;
            this.btnPDExternalupload.Name = "btnPDExternalupload";
            this.btnPDExternalupload.Text = "Upload Files in External Memory Device";
            this.btnPDExternalupload.Click += new System.EventHandler(this.btnPDExternalupload_Click);
            // 
            // btnPDRefresh
            // 
            this.btnPDRefresh.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPDRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPDRefresh.Image = global::DataFileManager.Properties.Resources.Refresh_16;
            this.btnPDRefresh.Location = new System.Drawing.Point(198, 1);
            this.btnPDRefresh.Name = "btnPDRefresh";
            this.btnPDRefresh.Size = new System.Drawing.Size(31, 24);
            this.btnPDRefresh.TabIndex = 3;
            this.btnPDRefresh.Click += new System.EventHandler(this.btnPDRefresh_Click);
            // 
            // cmbAddressBox
            // 
            this.cmbAddressBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAddressBox.FormattingEnabled = true;
            this.cmbAddressBox.Location = new System.Drawing.Point(62, 6);
            this.cmbAddressBox.MaxDropDownItems = 15;
            this.cmbAddressBox.Name = "cmbAddressBox";
            this.cmbAddressBox.Size = new System.Drawing.Size(279, 15);
            this.cmbAddressBox.TabIndex = 1;
            this.cmbAddressBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbAddressBox_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 12);
            this.label1.TabIndex = 0;
            this.label1.Tag = "TXT=ADDRESS_1";
            this.label1.Text = "Address:";
            // 
            // comboBoxItem1
            // 
            this.comboBoxItem1.ComboWidth = 500;
            this.comboBoxItem1.DropDownHeight = 106;
            this.comboBoxItem1.ItemHeight = 17;
            this.comboBoxItem1.Name = "comboBoxItem1";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 32);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.logTextBox);
            this.splitContainer1.Size = new System.Drawing.Size(795, 370);
            this.splitContainer1.SplitterDistance = 300;
            this.splitContainer1.TabIndex = 6;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.advDirTreeView);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tabControlInfo);
            this.splitContainer2.Size = new System.Drawing.Size(795, 300);
            this.splitContainer2.SplitterDistance = 212;
            this.splitContainer2.TabIndex = 5;
            // 
            // advDirTreeView
            // 
            this.advDirTreeView.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advDirTreeView.AllowDrop = true;
            this.advDirTreeView.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.advDirTreeView.BackgroundStyle.Class = "TreeBorderKey";
            this.advDirTreeView.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advDirTreeView.CellEdit = true;
            this.advDirTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advDirTreeView.DragDropEnabled = false;
            this.advDirTreeView.DragDropNodeCopyEnabled = false;
            this.advDirTreeView.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.advDirTreeView.GridColumnLines = false;
            this.advDirTreeView.HotTracking = true;
            this.advDirTreeView.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.advDirTreeView.Location = new System.Drawing.Point(0, 0);
            this.advDirTreeView.Name = "advDirTreeView";
            this.advDirTreeView.NodeSpacing = 0;
            this.advDirTreeView.NodeStyle = this.elementStyle1;
            this.advDirTreeView.PathSeparator = ";";
            this.advDirTreeView.Size = new System.Drawing.Size(212, 300);
            this.advDirTreeView.Styles.Add(this.elementStyle1);
            this.advDirTreeView.TabIndex = 0;
            this.advDirTreeView.TabStop = false;
            this.advDirTreeView.Text = "advTree1";
            this.advDirTreeView.BeforeCellEdit += new DevComponents.AdvTree.CellEditEventHandler(this.advDirTreeView_BeforeCellEdit);
            this.advDirTreeView.AfterCellEdit += new DevComponents.AdvTree.CellEditEventHandler(this.advDirTreeView_AfterCellEdit);
            this.advDirTreeView.AfterCellEditComplete += new DevComponents.AdvTree.CellEditEventHandler(this.advDirTreeView_AfterCellEditComplete);
            this.advDirTreeView.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advDirTreeView_NodeClick);
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // tabControlInfo
            // 
            this.tabControlInfo.CanReorderTabs = true;
            this.tabControlInfo.Controls.Add(this.tabControlPanel1);
            this.tabControlInfo.Controls.Add(this.tabControlPanel2);
            this.tabControlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlInfo.Location = new System.Drawing.Point(0, 0);
            this.tabControlInfo.Name = "tabControlInfo";
            this.tabControlInfo.SelectedTabFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold);
            this.tabControlInfo.SelectedTabIndex = 1;
            this.tabControlInfo.Size = new System.Drawing.Size(579, 300);
            this.tabControlInfo.TabIndex = 0;
            this.tabControlInfo.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControlInfo.Tabs.Add(this.tabStorageFiles);
            this.tabControlInfo.Tabs.Add(this.tabPLCStatus);
            this.tabControlInfo.TabsVisible = false;
            this.tabControlInfo.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.advFilesTreeView);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(579, 274);
            // 
            // 
            // 
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabStorageFiles;
            // 
            // advFilesTreeView
            // 
            this.advFilesTreeView.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advFilesTreeView.AllowDrop = true;
            this.advFilesTreeView.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.advFilesTreeView.BackgroundStyle.Class = "TreeBorderKey";
            this.advFilesTreeView.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advFilesTreeView.CellEdit = true;
            // 
            // 
            // 
            this.advFilesTreeView.Columns.Add(this.colName);
            this.advFilesTreeView.Columns.Add(this.colModifiedDate);
            this.advFilesTreeView.Columns.Add(this.colSize);
            this.advFilesTreeView.Columns.Add(this.colType);
            this.advFilesTreeView.ContextMenuStrip = this.contextMenuStrip1;
            this.advFilesTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advFilesTreeView.DragDropNodeCopyEnabled = false;
            this.advFilesTreeView.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.advFilesTreeView.GridColumnLines = false;
            this.advFilesTreeView.HotTracking = true;
            this.advFilesTreeView.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.advFilesTreeView.Location = new System.Drawing.Point(1, 1);
            this.advFilesTreeView.MultiSelect = true;
            this.advFilesTreeView.Name = "advFilesTreeView";
            this.advFilesTreeView.NodeStyle = this.elementStyle2;
            this.advFilesTreeView.PathSeparator = ";";
            this.advFilesTreeView.Size = new System.Drawing.Size(577, 272);
            this.advFilesTreeView.Styles.Add(this.elementStyle2);
            this.advFilesTreeView.TabIndex = 1;
            this.advFilesTreeView.TabStop = false;
            this.advFilesTreeView.Text = "advTree2";
            this.advFilesTreeView.AfterCellEdit += new DevComponents.AdvTree.CellEditEventHandler(this.advFilesTreeView_AfterCellEdit);
            this.advFilesTreeView.AfterCellEditComplete += new DevComponents.AdvTree.CellEditEventHandler(this.advFilesTreeView_AfterCellEditComplete);
            this.advFilesTreeView.NodeDragStart += new System.EventHandler(this.advFilesTreeView_NodeDragStart);
            this.advFilesTreeView.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advFilesTreeView_NodeClick);
            this.advFilesTreeView.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advFilesTreeView_NodeDoubleClick);
            this.advFilesTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.advFilesTreeView_DragDrop);
            this.advFilesTreeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.advFilesTreeView_DragEnter);
            this.advFilesTreeView.DragOver += new System.Windows.Forms.DragEventHandler(this.advFilesTreeView_DragOver);
            this.advFilesTreeView.DragLeave += new System.EventHandler(this.advFilesTreeView_DragLeave);
            this.advFilesTreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.advFilesTreeView_KeyDown);
            // 
            // colName
            // 
            this.colName.DisplayIndex = 0;
            this.colName.Name = "colName";
            this.colName.Text = "Name";
            this.colName.Width.Absolute = 150;
            // 
            // colModifiedDate
            // 
            this.colModifiedDate.DisplayIndex = 1;
            this.colModifiedDate.Editable = false;
            this.colModifiedDate.Name = "colModifiedDate";
            this.colModifiedDate.Text = "Date Modified";
            this.colModifiedDate.Width.Absolute = 150;
            // 
            // colSize
            // 
            this.colSize.DisplayIndex = 2;
            this.colSize.Editable = false;
            this.colSize.Name = "colSize";
            this.colSize.Text = "Size (Bytes)";
            this.colSize.Width.Absolute = 150;
            // 
            // colType
            // 
            this.colType.DisplayIndex = 3;
            this.colType.Editable = false;
            this.colType.Name = "colType";
            this.colType.Text = "Type";
            this.colType.Width.Absolute = 150;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uploadToolStripMenuItem,
            this.updateToolStripMenuItem,
            this.makeFolderToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.renameToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(184, 114);
            this.contextMenuStrip1.Opened += new System.EventHandler(this.contextMenuStrip1_Opened);
            // 
            // uploadToolStripMenuItem
            // 
            this.uploadToolStripMenuItem.Name = "uploadToolStripMenuItem";
            this.uploadToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.uploadToolStripMenuItem.Tag = "TXT=UPLOAD_1";
            this.uploadToolStripMenuItem.Text = "&Upload File or Folder";
            this.uploadToolStripMenuItem.Click += new System.EventHandler(this.uploadToolStripMenuItem_Click);
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.updateToolStripMenuItem.Text = "&Refresh";
            this.updateToolStripMenuItem.Click += new System.EventHandler(this.updateToolStripMenuItem_Click);
            // 
            // makeFolderToolStripMenuItem
            // 
            this.makeFolderToolStripMenuItem.Name = "makeFolderToolStripMenuItem";
            this.makeFolderToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.makeFolderToolStripMenuItem.Text = "&Create new Folder";
            this.makeFolderToolStripMenuItem.Click += new System.EventHandler(this.makeFolderToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.deleteToolStripMenuItem.Tag = "TXT=DELETE_1";
            this.deleteToolStripMenuItem.Text = "D&elete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.renameToolStripMenuItem.Text = "Re&name";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // elementStyle2
            // 
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // tabStorageFiles
            // 
            this.tabStorageFiles.AttachedControl = this.tabControlPanel1;
            this.tabStorageFiles.Name = "tabStorageFiles";
            this.tabStorageFiles.Text = "tabItem1";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.itemPanel1);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(579, 274);
            // 
            // 
            // 
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabPLCStatus;
            // 
            // itemPanel1
            // 
            // 
            // 
            // 
            this.itemPanel1.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel1.ContainerControlProcessDialogKey = true;
            this.itemPanel1.Controls.Add(this.dataGridViewXPLCStatus);
            this.itemPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel1.Location = new System.Drawing.Point(1, 1);
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.Size = new System.Drawing.Size(577, 272);
            this.itemPanel1.TabIndex = 0;
            this.itemPanel1.Text = "itemPanel1";
            // 
            // dataGridViewXPLCStatus
            // 
            this.dataGridViewXPLCStatus.AllowUserToAddRows = false;
            this.dataGridViewXPLCStatus.AllowUserToDeleteRows = false;
            this.dataGridViewXPLCStatus.AllowUserToResizeColumns = false;
            this.dataGridViewXPLCStatus.AllowUserToResizeRows = false;
            this.dataGridViewXPLCStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewXPLCStatus.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewXPLCStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewXPLCStatus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colContents,
            this.colStatus});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewXPLCStatus.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewXPLCStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewXPLCStatus.EnableHeadersVisualStyles = false;
            this.dataGridViewXPLCStatus.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewXPLCStatus.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewXPLCStatus.MultiSelect = false;
            this.dataGridViewXPLCStatus.Name = "dataGridViewXPLCStatus";
            this.dataGridViewXPLCStatus.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewXPLCStatus.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewXPLCStatus.RowHeadersVisible = false;
            this.dataGridViewXPLCStatus.RowTemplate.Height = 21;
            this.dataGridViewXPLCStatus.ScrollBarAppearance = DevComponents.DotNetBar.eScrollBarAppearance.Default;
            this.dataGridViewXPLCStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewXPLCStatus.ShowCellErrors = false;
            this.dataGridViewXPLCStatus.ShowCellToolTips = false;
            this.dataGridViewXPLCStatus.ShowEditingIcon = false;
            this.dataGridViewXPLCStatus.ShowRowErrors = false;
            this.dataGridViewXPLCStatus.Size = new System.Drawing.Size(577, 272);
            this.dataGridViewXPLCStatus.TabIndex = 0;
            this.dataGridViewXPLCStatus.CellStateChanged += new System.Windows.Forms.DataGridViewCellStateChangedEventHandler(this.dataGridViewXPLCStatus_CellStateChanged);
            this.dataGridViewXPLCStatus.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dataGridViewXPLCStatus_RowPrePaint);
            // 
            // colContents
            // 
            this.colContents.HeaderText = "Contents";
            this.colContents.Name = "colContents";
            this.colContents.ReadOnly = true;
            this.colContents.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colContents.Width = 325;
            // 
            // colStatus
            // 
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStatus.Width = 245;
            // 
            // tabPLCStatus
            // 
            this.tabPLCStatus.AttachedControl = this.tabControlPanel2;
            this.tabPLCStatus.Name = "tabPLCStatus";
            this.tabPLCStatus.Text = "tabItem2";
            // 
            // logTextBox
            // 
            this.logTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.logTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logTextBox.Location = new System.Drawing.Point(0, 0);
            this.logTextBox.Name = "logTextBox";
            this.logTextBox.ReadOnly = true;
            this.logTextBox.Size = new System.Drawing.Size(795, 66);
            this.logTextBox.TabIndex = 0;
            this.logTextBox.TabStop = false;
            this.logTextBox.Text = "";
            // 
            // nodeConnector2
            // 
            this.nodeConnector2.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "labelItem1";
            // 
            // contextMenuStripPLCNode
            // 
            this.contextMenuStripPLCNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemPLCNodeDLUserProgram,
            this.toolStripMenuItemPLCNodeULUserProgram,
            this.toolStripMenuItemPLCNodeUpdate});
            this.contextMenuStripPLCNode.Name = "contextMenuStripPLCNode";
            this.contextMenuStripPLCNode.Size = new System.Drawing.Size(202, 70);
            // 
            // toolStripMenuItemPLCNodeDLUserProgram
            // 
            this.toolStripMenuItemPLCNodeDLUserProgram.Name = "toolStripMenuItemPLCNodeDLUserProgram";
            this.toolStripMenuItemPLCNodeDLUserProgram.Size = new System.Drawing.Size(201, 22);
            this.toolStripMenuItemPLCNodeDLUserProgram.Text = "Download user program";
            this.toolStripMenuItemPLCNodeDLUserProgram.Click += new System.EventHandler(this.toolStripMenuItemPLCNodeDLUserProgram_Click);
            // 
            // toolStripMenuItemPLCNodeULUserProgram
            // 
            this.toolStripMenuItemPLCNodeULUserProgram.Name = "toolStripMenuItemPLCNodeULUserProgram";
            this.toolStripMenuItemPLCNodeULUserProgram.Size = new System.Drawing.Size(201, 22);
            this.toolStripMenuItemPLCNodeULUserProgram.Text = "Upload user program";
            this.toolStripMenuItemPLCNodeULUserProgram.Click += new System.EventHandler(this.toolStripMenuItemPLCNodeULUserProgram_Click);
            // 
            // toolStripMenuItemPLCNodeUpdate
            // 
            this.toolStripMenuItemPLCNodeUpdate.Name = "toolStripMenuItemPLCNodeUpdate";
            this.toolStripMenuItemPLCNodeUpdate.Size = new System.Drawing.Size(201, 22);
            this.toolStripMenuItemPLCNodeUpdate.Tag = "";
            this.toolStripMenuItemPLCNodeUpdate.Text = "&Refresh";
            this.toolStripMenuItemPLCNodeUpdate.Click += new System.EventHandler(this.toolStripMenuItemPLCNodeUpdate_Click);
            // 
            // contextMenuStripPDNode
            // 
            this.contextMenuStripPDNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemPDNodeDLUserProgram,
            this.toolStripMenuItemPDNodeULUserProgram,
            this.toolStripMenuItemPDNodeUpdate});
            this.contextMenuStripPDNode.Name = "contextMenuStripPDNode";
            this.contextMenuStripPDNode.Size = new System.Drawing.Size(203, 70);
            // 
            // toolStripMenuItemPDNodeDLUserProgram
            // 
            this.toolStripMenuItemPDNodeDLUserProgram.Name = "toolStripMenuItemPDNodeDLUserProgram";
            this.toolStripMenuItemPDNodeDLUserProgram.Size = new System.Drawing.Size(202, 22);
            this.toolStripMenuItemPDNodeDLUserProgram.Text = "Download User Program";
            this.toolStripMenuItemPDNodeDLUserProgram.Click += new System.EventHandler(this.toolStripMenuItemPDNodeDLUserProgram_Click);
            // 
            // toolStripMenuItemPDNodeULUserProgram
            // 
            this.toolStripMenuItemPDNodeULUserProgram.Name = "toolStripMenuItemPDNodeULUserProgram";
            this.toolStripMenuItemPDNodeULUserProgram.Size = new System.Drawing.Size(202, 22);
            this.toolStripMenuItemPDNodeULUserProgram.Text = "Upload User Program";
            this.toolStripMenuItemPDNodeULUserProgram.Click += new System.EventHandler(this.toolStripMenuItemPDNodeULUserProgram_Click);
            // 
            // toolStripMenuItemPDNodeUpdate
            // 
            this.toolStripMenuItemPDNodeUpdate.Name = "toolStripMenuItemPDNodeUpdate";
            this.toolStripMenuItemPDNodeUpdate.Size = new System.Drawing.Size(202, 22);
            this.toolStripMenuItemPDNodeUpdate.Tag = "";
            this.toolStripMenuItemPDNodeUpdate.Text = "&Refresh";
            this.toolStripMenuItemPDNodeUpdate.Click += new System.EventHandler(this.toolStripMenuItemPDNodeUpdate_Click);
            // 
            // contextMenuStripStrageNode
            // 
            this.contextMenuStripStrageNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemStrageNodeFileDL,
            this.toolStripMenuItemStrageNodeFolderDL,
            this.toolStripMenuItemStrageNodeFolderUL,
            this.toolStripMenuItemStrageNodeUpdate,
            this.toolStripMenuItemStrageNodeFormat,
            this.toolStripMenuItemStrageNodeMakeFolder});
            this.contextMenuStripStrageNode.Name = "contextMenuStripStrageNode";
            this.contextMenuStripStrageNode.Size = new System.Drawing.Size(203, 136);
            // 
            // toolStripMenuItemStrageNodeFileDL
            // 
            this.toolStripMenuItemStrageNodeFileDL.Name = "toolStripMenuItemStrageNodeFileDL";
            this.toolStripMenuItemStrageNodeFileDL.Size = new System.Drawing.Size(202, 22);
            this.toolStripMenuItemStrageNodeFileDL.Text = "Download F&ile";
            this.toolStripMenuItemStrageNodeFileDL.Click += new System.EventHandler(this.toolStripMenuItemStrageNodeFileDL_Click);
            // 
            // toolStripMenuItemStrageNodeFolderDL
            // 
            this.toolStripMenuItemStrageNodeFolderDL.Name = "toolStripMenuItemStrageNodeFolderDL";
            this.toolStripMenuItemStrageNodeFolderDL.Size = new System.Drawing.Size(202, 22);
            this.toolStripMenuItemStrageNodeFolderDL.Text = "Download Fo&lder";
            this.toolStripMenuItemStrageNodeFolderDL.Click += new System.EventHandler(this.toolStripMenuItemStrageNodeFolderDL_Click);
            // 
            // toolStripMenuItemStrageNodeFolderUL
            // 
            this.toolStripMenuItemStrageNodeFolderUL.Name = "toolStripMenuItemStrageNodeFolderUL";
            this.toolStripMenuItemStrageNodeFolderUL.Size = new System.Drawing.Size(202, 22);
            this.toolStripMenuItemStrageNodeFolderUL.Text = "&Upload Files or Folder";
            this.toolStripMenuItemStrageNodeFolderUL.Click += new System.EventHandler(this.toolStripMenuItemStrageNodeFolderUL_Click);
            // 
            // toolStripMenuItemStrageNodeUpdate
            // 
            this.toolStripMenuItemStrageNodeUpdate.Name = "toolStripMenuItemStrageNodeUpdate";
            this.toolStripMenuItemStrageNodeUpdate.Size = new System.Drawing.Size(202, 22);
            this.toolStripMenuItemStrageNodeUpdate.Text = "&Refresh";
            this.toolStripMenuItemStrageNodeUpdate.Click += new System.EventHandler(this.toolStripMenuItemStrageNodeUpdate_Click);
            // 
            // toolStripMenuItemStrageNodeFormat
            // 
            this.toolStripMenuItemStrageNodeFormat.Name = "toolStripMenuItemStrageNodeFormat";
            this.toolStripMenuItemStrageNodeFormat.Size = new System.Drawing.Size(202, 22);
            this.toolStripMenuItemStrageNodeFormat.Text = "&Format SD Memory Card";
            this.toolStripMenuItemStrageNodeFormat.Click += new System.EventHandler(this.toolStripMenuItemStrageNodeFormat_Click);
            // 
            // toolStripMenuItemStrageNodeMakeFolder
            // 
            this.toolStripMenuItemStrageNodeMakeFolder.Name = "toolStripMenuItemStrageNodeMakeFolder";
            this.toolStripMenuItemStrageNodeMakeFolder.Size = new System.Drawing.Size(202, 22);
            this.toolStripMenuItemStrageNodeMakeFolder.Text = "&Create new Folder";
            this.toolStripMenuItemStrageNodeMakeFolder.Click += new System.EventHandler(this.toolStripMenuItemStrageNodeMakeFolder_Click);
            // 
            // contextMenuStripUSBNode
            // 
            this.contextMenuStripUSBNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemStrageNodeFileDLForUSB,
            this.toolStripMenuItemStrageNodeFolderDLForUSB,
            this.toolStripMenuItemStrageNodeFolderULForUSB,
            this.toolStripMenuItemStrageNodeUpdateForUSB,
            this.toolStripMenuItemStrageNodeFormatForUSB,
            this.toolStripMenuItemStrageNodeMakeFolderForUSB});
            this.contextMenuStripUSBNode.Name = "contextMenuStripUSBNode";
            this.contextMenuStripUSBNode.Size = new System.Drawing.Size(189, 136);
            // 
            // toolStripMenuItemStrageNodeFileDLForUSB
            // 
            this.toolStripMenuItemStrageNodeFileDLForUSB.Name = "toolStripMenuItemStrageNodeFileDLForUSB";
            this.toolStripMenuItemStrageNodeFileDLForUSB.Size = new System.Drawing.Size(188, 22);
            this.toolStripMenuItemStrageNodeFileDLForUSB.Text = "Download F&ile";
            this.toolStripMenuItemStrageNodeFileDLForUSB.Click += new System.EventHandler(this.toolStripMenuItemStrageNodeFileDL_Click);
            // 
            // toolStripMenuItemStrageNodeFolderDLForUSB
            // 
            this.toolStripMenuItemStrageNodeFolderDLForUSB.Name = "toolStripMenuItemStrageNodeFolderDLForUSB";
            this.toolStripMenuItemStrageNodeFolderDLForUSB.Size = new System.Drawing.Size(188, 22);
            this.toolStripMenuItemStrageNodeFolderDLForUSB.Text = "Download Fo&lder";
            this.toolStripMenuItemStrageNodeFolderDLForUSB.Click += new System.EventHandler(this.toolStripMenuItemStrageNodeFolderDL_Click);
            // 
            // toolStripMenuItemStrageNodeFolderULForUSB
            // 
            this.toolStripMenuItemStrageNodeFolderULForUSB.Name = "toolStripMenuItemStrageNodeFolderULForUSB";
            this.toolStripMenuItemStrageNodeFolderULForUSB.Size = new System.Drawing.Size(188, 22);
            this.toolStripMenuItemStrageNodeFolderULForUSB.Text = "&Upload Files or Folder";
            this.toolStripMenuItemStrageNodeFolderULForUSB.Click += new System.EventHandler(this.toolStripMenuItemStrageNodeFolderUL_Click);
            // 
            // toolStripMenuItemStrageNodeUpdateForUSB
            // 
            this.toolStripMenuItemStrageNodeUpdateForUSB.Name = "toolStripMenuItemStrageNodeUpdateForUSB";
            this.toolStripMenuItemStrageNodeUpdateForUSB.Size = new System.Drawing.Size(188, 22);
            this.toolStripMenuItemStrageNodeUpdateForUSB.Text = "&Refresh";
            this.toolStripMenuItemStrageNodeUpdateForUSB.Click += new System.EventHandler(this.toolStripMenuItemStrageNodeUpdate_Click);
            // 
            // toolStripMenuItemStrageNodeFormatForUSB
            // 
            this.toolStripMenuItemStrageNodeFormatForUSB.Name = "toolStripMenuItemStrageNodeFormatForUSB";
            this.toolStripMenuItemStrageNodeFormatForUSB.Size = new System.Drawing.Size(188, 22);
            this.toolStripMenuItemStrageNodeFormatForUSB.Text = "F&ormat USB Memory";
            this.toolStripMenuItemStrageNodeFormatForUSB.Click += new System.EventHandler(this.toolStripMenuItemStrageNodeUSBFormat_Click);
            // 
            // toolStripMenuItemStrageNodeMakeFolderForUSB
            // 
            this.toolStripMenuItemStrageNodeMakeFolderForUSB.Name = "toolStripMenuItemStrageNodeMakeFolderForUSB";
            this.toolStripMenuItemStrageNodeMakeFolderForUSB.Size = new System.Drawing.Size(188, 22);
            this.toolStripMenuItemStrageNodeMakeFolderForUSB.Text = "&Create new Folder";
            this.toolStripMenuItemStrageNodeMakeFolderForUSB.Click += new System.EventHandler(this.toolStripMenuItemStrageNodeMakeFolder_Click);
            // 
            // contextMenuStripFolderNode
            // 
            this.contextMenuStripFolderNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFolderNodeFileDL,
            this.toolStripMenuItemFolderNodeFolderDL,
            this.toolStripMenuItemFolderNodeFolderUL,
            this.toolStripMenuItemFolderNodeUpdate,
            this.toolStripMenuItemFolderNodeMakeFolder,
            this.toolStripMenuItemFolderNodeDelete,
            this.toolStripMenuItemFolderNodeRename});
            this.contextMenuStripFolderNode.Name = "contextMenuStripFolderNode";
            this.contextMenuStripFolderNode.Size = new System.Drawing.Size(189, 158);
            // 
            // toolStripMenuItemFolderNodeFileDL
            // 
            this.toolStripMenuItemFolderNodeFileDL.Name = "toolStripMenuItemFolderNodeFileDL";
            this.toolStripMenuItemFolderNodeFileDL.Size = new System.Drawing.Size(188, 22);
            this.toolStripMenuItemFolderNodeFileDL.Text = "Download F&ile";
            this.toolStripMenuItemFolderNodeFileDL.Click += new System.EventHandler(this.toolStripMenuItemFolderNodeFileDL_Click);
            // 
            // toolStripMenuItemFolderNodeFolderDL
            // 
            this.toolStripMenuItemFolderNodeFolderDL.Name = "toolStripMenuItemFolderNodeFolderDL";
            this.toolStripMenuItemFolderNodeFolderDL.Size = new System.Drawing.Size(188, 22);
            this.toolStripMenuItemFolderNodeFolderDL.Text = "Download Fo&lder";
            this.toolStripMenuItemFolderNodeFolderDL.Click += new System.EventHandler(this.toolStripMenuItemFolderNodeFolderDL_Click);
            // 
            // toolStripMenuItemFolderNodeFolderUL
            // 
            this.toolStripMenuItemFolderNodeFolderUL.Name = "toolStripMenuItemFolderNodeFolderUL";
            this.toolStripMenuItemFolderNodeFolderUL.Size = new System.Drawing.Size(188, 22);
            this.toolStripMenuItemFolderNodeFolderUL.Text = "&Upload Files or Folder";
            this.toolStripMenuItemFolderNodeFolderUL.Click += new System.EventHandler(this.toolStripMenuItemFolderNodeFolderUL_Click);
            // 
            // toolStripMenuItemFolderNodeUpdate
            // 
            this.toolStripMenuItemFolderNodeUpdate.Name = "toolStripMenuItemFolderNodeUpdate";
            this.toolStripMenuItemFolderNodeUpdate.Size = new System.Drawing.Size(188, 22);
            this.toolStripMenuItemFolderNodeUpdate.Text = "&Refresh";
            this.toolStripMenuItemFolderNodeUpdate.Click += new System.EventHandler(this.toolStripMenuItemFolderNodeUpdate_Click);
            // 
            // toolStripMenuItemFolderNodeMakeFolder
            // 
            this.toolStripMenuItemFolderNodeMakeFolder.Name = "toolStripMenuItemFolderNodeMakeFolder";
            this.toolStripMenuItemFolderNodeMakeFolder.Size = new System.Drawing.Size(188, 22);
            this.toolStripMenuItemFolderNodeMakeFolder.Text = "&Create new Folder";
            this.toolStripMenuItemFolderNodeMakeFolder.Click += new System.EventHandler(this.toolStripMenuItemFolderNodeMakeFolder_Click);
            // 
            // toolStripMenuItemFolderNodeDelete
            // 
            this.toolStripMenuItemFolderNodeDelete.Name = "toolStripMenuItemFolderNodeDelete";
            this.toolStripMenuItemFolderNodeDelete.Size = new System.Drawing.Size(188, 22);
            this.toolStripMenuItemFolderNodeDelete.Text = "D&elete";
            this.toolStripMenuItemFolderNodeDelete.Click += new System.EventHandler(this.toolStripMenuItemFolderNodeDelete_Click);
            // 
            // toolStripMenuItemFolderNodeRename
            // 
            this.toolStripMenuItemFolderNodeRename.Name = "toolStripMenuItemFolderNodeRename";
            this.toolStripMenuItemFolderNodeRename.Size = new System.Drawing.Size(188, 22);
            this.toolStripMenuItemFolderNodeRename.Text = "Re&name";
            this.toolStripMenuItemFolderNodeRename.Click += new System.EventHandler(this.toolStripMenuItemFolderNodeRename_Click);
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2007Black;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(163)))), ((int)(((byte)(26))))));
            // 
            // btnPDControlDevice
            // 
            this.btnPDControlDevice.GlobalItem = false;
            this.btnPDControlDevice.Name = "btnPDControlDevice";
            this.btnPDControlDevice.Text = "Clear Values of Control devices";
            this.btnPDControlDevice.Click += new System.EventHandler(this.btnPDClearControlDevice_Click);
            // 
            // btnPDControlFunction
            // 
            this.btnPDControlFunction.GlobalItem = false;
            this.btnPDControlFunction.Name = "btnPDControlFunction";
            this.btnPDControlFunction.Text = "Clear Control function’s error";
            this.btnPDControlFunction.Click += new System.EventHandler(this.btnPDClearControlFunction_Click);
            // 
            // DataFileManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(795, 402);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "DataFileManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=DATA_FILE_MANAGER_0";
            this.Text = DATA_FILE_MANAGER_TITLE;
            this.Load += new System.EventHandler(this.DataFileManager_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataFileManager_KeyDown);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.pnlPLCButtons.ResumeLayout(false);
            this.pnlPDButtons.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advDirTreeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlInfo)).EndInit();
            this.tabControlInfo.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advFilesTreeView)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.itemPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewXPLCStatus)).EndInit();
            this.contextMenuStripPLCNode.ResumeLayout(false);
            this.contextMenuStripPDNode.ResumeLayout(false);
            this.contextMenuStripStrageNode.ResumeLayout(false);
            this.contextMenuStripUSBNode.ResumeLayout(false);
            this.contextMenuStripFolderNode.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
