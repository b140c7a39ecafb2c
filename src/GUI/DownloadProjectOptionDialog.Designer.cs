namespace DataFileManager.GUI
{
    partial class DownloadProjectOptionDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DevComponents.DotNetBar.Controls.CheckBoxX cbDownloadRuntimeSystem;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbDownloadFonts;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbClearKeepDevices;
        public DevComponents.DotNetBar.ButtonX btnDownload;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.StyleManager styleManager1;
        public DevComponents.DotNetBar.LabelX lblClearData;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbClearAlarmLogData;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbClearDataLogData;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbClearOperationLogData;
        public DevComponents.DotNetBar.LabelX lblDownloadOSDiscription;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbExecuteLadder;
        #region プロパティ定義
        private bool isSupportSaveLogDataInZNVFile = false;
        public bool IsSupportSaveLogDataInZNVFile
        {
            set
            {
                this.isSupportSaveLogDataInZNVFile = value;
            }
            get
            {
                return this.isSupportSaveLogDataInZNVFile;
            }
        }

        private bool isDownloadZNX = false;
        public bool IsDownloadZNX
        {
            set
            {
                this.isDownloadZNX = value;
            }
            get
            {
                return this.isDownloadZNX;
            }
        }

        public Communications.PDSeriesID currentSeriesID { get; set; }
        #endregion

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbDownloadRuntimeSystem = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbDownloadFonts = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbClearKeepDevices = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnDownload = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.lblClearData = new DevComponents.DotNetBar.LabelX();
            this.cbClearAlarmLogData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbClearDataLogData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbClearOperationLogData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblDownloadOSDiscription = new DevComponents.DotNetBar.LabelX();
            this.cbExecuteLadder = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.SuspendLayout();
            // 
            // cbDownloadRuntimeSystem
            // 
            this.cbDownloadRuntimeSystem.AutoSize = true;
            // 
            // 
            // 
            this.cbDownloadRuntimeSystem.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbDownloadRuntimeSystem.Location = new System.Drawing.Point(12, 12);
            this.cbDownloadRuntimeSystem.Name = "cbDownloadRuntimeSystem";
            this.cbDownloadRuntimeSystem.Size = new System.Drawing.Size(159, 17);
            this.cbDownloadRuntimeSystem.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbDownloadRuntimeSystem.TabIndex = 0;
            this.cbDownloadRuntimeSystem.Tag = "TXT=DOWNLOAD_RUNTIME_SYSTEM_CHK";
            this.cbDownloadRuntimeSystem.Text = "Download Run&time system";
            // 
            // cbDownloadFonts
            // 
            // 
            // 
            // 
            this.cbDownloadFonts.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbDownloadFonts.Location = new System.Drawing.Point(12, 34);
            this.cbDownloadFonts.Name = "cbDownloadFonts";
            this.cbDownloadFonts.Size = new System.Drawing.Size(276, 16);
            this.cbDownloadFonts.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbDownloadFonts.TabIndex = 1;
            this.cbDownloadFonts.Tag = "TXT=DOWNLOAD_FONTS_CHK";
            this.cbDownloadFonts.Text = "Download Standard Fonts and &Optional Fonts";
            // 
            // cbClearKeepDevices
            // 
            // 
            // 
            // 
            this.cbClearKeepDevices.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbClearKeepDevices.Location = new System.Drawing.Point(28, 113);
            this.cbClearKeepDevices.Name = "cbClearKeepDevices";
            this.cbClearKeepDevices.Size = new System.Drawing.Size(276, 16);
            this.cbClearKeepDevices.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbClearKeepDevices.TabIndex = 4;
            this.cbClearKeepDevices.Tag = "TXT=CLEAR_KEEP_REGISTER_VALUE_CHK";
            this.cbClearKeepDevices.Text = "&Keep Devices Value";
            // 
            // btnDownload
            // 
            this.btnDownload.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownload.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDownload.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDownload.Enabled = false;
            this.btnDownload.Location = new System.Drawing.Point(546, 204);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(80, 24);
            this.btnDownload.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDownload.TabIndex = 8;
            this.btnDownload.Tag = "TXT=WNV_DOWNLOAD_50";
            this.btnDownload.Text = "&Download";
            this.btnDownload.ThemeAware = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(632, 204);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2016;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(163)))), ((int)(((byte)(26))))));
            // 
            // lblClearData
            // 
            // 
            // 
            // 
            this.lblClearData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblClearData.Location = new System.Drawing.Point(12, 90);
            this.lblClearData.Name = "lblClearData";
            this.lblClearData.Size = new System.Drawing.Size(289, 19);
            this.lblClearData.TabIndex = 3;
            this.lblClearData.Tag = "TXT=CLEAR_DATA_LABLE";
            this.lblClearData.Text = "Clear the following data";
            // 
            // cbClearAlarmLogData
            // 
            // 
            // 
            // 
            this.cbClearAlarmLogData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbClearAlarmLogData.Location = new System.Drawing.Point(28, 135);
            this.cbClearAlarmLogData.Name = "cbClearAlarmLogData";
            this.cbClearAlarmLogData.Size = new System.Drawing.Size(276, 16);
            this.cbClearAlarmLogData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbClearAlarmLogData.TabIndex = 5;
            this.cbClearAlarmLogData.Tag = "TXT=CLEAR_AlARM_LOG_CHK";
            this.cbClearAlarmLogData.Text = "A&larm Log Data";
            // 
            // cbClearDataLogData
            // 
            // 
            // 
            // 
            this.cbClearDataLogData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbClearDataLogData.Location = new System.Drawing.Point(28, 158);
            this.cbClearDataLogData.Name = "cbClearDataLogData";
            this.cbClearDataLogData.Size = new System.Drawing.Size(276, 16);
            this.cbClearDataLogData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbClearDataLogData.TabIndex = 6;
            this.cbClearDataLogData.Tag = "TXT=CLEAR_DATA_LOG_CHK";
            this.cbClearDataLogData.Text = "&Data Log Data";
            // 
            // cbClearOperationLogData
            // 
            // 
            // 
            // 
            this.cbClearOperationLogData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbClearOperationLogData.Location = new System.Drawing.Point(28, 180);
            this.cbClearOperationLogData.Name = "cbClearOperationLogData";
            this.cbClearOperationLogData.Size = new System.Drawing.Size(276, 16);
            this.cbClearOperationLogData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbClearOperationLogData.TabIndex = 7;
            this.cbClearOperationLogData.Tag = "TXT=CLEAR_OPERATION_LOG_CHK";
            this.cbClearOperationLogData.Text = "Op&eration Log Data";
            // 
            // lblDownloadOSDiscription
            // 
            // 
            // 
            // 
            this.lblDownloadOSDiscription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDownloadOSDiscription.Location = new System.Drawing.Point(12, 32);
            this.lblDownloadOSDiscription.Name = "lblDownloadOSDiscription";
            this.lblDownloadOSDiscription.Size = new System.Drawing.Size(716, 24);
            this.lblDownloadOSDiscription.TabIndex = 10;
            this.lblDownloadOSDiscription.Tag = "TXT=WNV_DOWNLOAD_OS_DISCRIPTION_50";
            this.lblDownloadOSDiscription.Text = "When downloading the OS, the contents set in the \"Target List\" dialog box opened" +
    " from the \"Connection Settings\" dialog box are ignored.";
            this.lblDownloadOSDiscription.Visible = false;
            // 
            // cbExecuteLadder
            // 
            this.cbExecuteLadder.AutoSize = true;
            // 
            // 
            // 
            this.cbExecuteLadder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbExecuteLadder.Location = new System.Drawing.Point(12, 59);
            this.cbExecuteLadder.Name = "cbExecuteLadder";
            this.cbExecuteLadder.Size = new System.Drawing.Size(338, 17);
            this.cbExecuteLadder.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbExecuteLadder.TabIndex = 2;
            this.cbExecuteLadder.Tag = "TXT=WNV_EXECUTE_LADDER_FT2J7U_GUI_50";
            this.cbExecuteLadder.Text = "After dow&nloading, execute the ladder programs automatically";
            // 
            // DownloadProjectOptionDialog
            // 
            this.AcceptButton = this.btnDownload;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(731, 238);
            this.Controls.Add(this.cbExecuteLadder);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.lblDownloadOSDiscription);
            this.Controls.Add(this.cbClearOperationLogData);
            this.Controls.Add(this.cbClearDataLogData);
            this.Controls.Add(this.cbClearAlarmLogData);
            this.Controls.Add(this.lblClearData);
            this.Controls.Add(this.cbClearKeepDevices);
            this.Controls.Add(this.cbDownloadFonts);
            this.Controls.Add(this.cbDownloadRuntimeSystem);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadProjectOptionDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=DOWNLOAD_PROJECT_OPTION_TITLE";
            this.Text = "Download";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DownloadProjectOptionDialog_FormClosed);
            this.Load += new System.EventHandler(this.DownloadProjectOptionDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
