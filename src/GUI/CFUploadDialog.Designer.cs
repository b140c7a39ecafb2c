namespace DataFileManager.GUI
{
    partial class CFUploadDialog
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
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.cbAlarmLog = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbDataLog = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbRecipeFiles = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbScreenHardCopyData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbOperationLogData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbPictureFiles = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbSoundData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbPLCProgramData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbMediaFileList = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbMovieFileList = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblMessage = new DevComponents.DotNetBar.LabelX();
            this.lblPath = new DevComponents.DotNetBar.LabelX();
            this.txtPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(278, 225);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 12;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(364, 225);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // cbAlarmLog
            // 
            this.cbAlarmLog.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbAlarmLog.Location = new System.Drawing.Point(28, 59);
            this.cbAlarmLog.Name = "cbAlarmLog";
            this.cbAlarmLog.Size = new System.Drawing.Size(213, 16);
            this.cbAlarmLog.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbAlarmLog.TabIndex = 1;
            this.cbAlarmLog.Tag = "TXT=WNV_ALARM_LOG_50";
            this.cbAlarmLog.Text = "&Alarm Log Files";
            // 
            // cbDataLog
            // 
            this.cbDataLog.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbDataLog.Location = new System.Drawing.Point(28, 81);
            this.cbDataLog.Name = "cbDataLog";
            this.cbDataLog.Size = new System.Drawing.Size(213, 16);
            this.cbDataLog.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbDataLog.TabIndex = 2;
            this.cbDataLog.Tag = "TXT=WNV_DATA_LOG_DATA_1_50";
            this.cbDataLog.Text = "&Data Log Data Files";
            // 
            // cbRecipeFiles
            // 
            this.cbRecipeFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbRecipeFiles.Location = new System.Drawing.Point(28, 125);
            this.cbRecipeFiles.Name = "cbRecipeFiles";
            this.cbRecipeFiles.Size = new System.Drawing.Size(213, 16);
            this.cbRecipeFiles.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbRecipeFiles.TabIndex = 4;
            this.cbRecipeFiles.Tag = "TXT=WNV_RECIPE_FILES_50";
            this.cbRecipeFiles.Text = "&Recipe Files";
            // 
            // cbScreenHardCopyData
            // 
            this.cbScreenHardCopyData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbScreenHardCopyData.Location = new System.Drawing.Point(28, 37);
            this.cbScreenHardCopyData.Name = "cbScreenHardCopyData";
            this.cbScreenHardCopyData.Size = new System.Drawing.Size(213, 16);
            this.cbScreenHardCopyData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbScreenHardCopyData.TabIndex = 0;
            this.cbScreenHardCopyData.Tag = "TXT=WNV_SCREEN_HARDCOPY_DATA_50";
            this.cbScreenHardCopyData.Text = "&Screen Hardcopy Data";
            // 
            // cbOperationLogData
            // 
            this.cbOperationLogData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbOperationLogData.Location = new System.Drawing.Point(28, 103);
            this.cbOperationLogData.Name = "cbOperationLogData";
            this.cbOperationLogData.Size = new System.Drawing.Size(213, 16);
            this.cbOperationLogData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbOperationLogData.TabIndex = 3;
            this.cbOperationLogData.Tag = "TXT=WNV_OPERATION_LOG_DATA_50";
            this.cbOperationLogData.Text = "&Operation Log Data Files";
            // 
            // cbPictureFiles
            // 
            this.cbPictureFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbPictureFiles.Location = new System.Drawing.Point(28, 147);
            this.cbPictureFiles.Name = "cbPictureFiles";
            this.cbPictureFiles.Size = new System.Drawing.Size(213, 16);
            this.cbPictureFiles.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbPictureFiles.TabIndex = 5;
            this.cbPictureFiles.Tag = "TXT=WNV_PICTURE_FILES_1_50";
            this.cbPictureFiles.Text = "Pic&ture Files";
            // 
            // cbSoundData
            // 
            this.cbSoundData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbSoundData.Location = new System.Drawing.Point(247, 37);
            this.cbSoundData.Name = "cbSoundData";
            this.cbSoundData.Size = new System.Drawing.Size(197, 16);
            this.cbSoundData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbSoundData.TabIndex = 6;
            this.cbSoundData.Tag = "TXT=WNV_SOUND_DATA_50";
            this.cbSoundData.Text = "&Sound Files";
            // 
            // cbPLCProgramData
            // 
            this.cbPLCProgramData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbPLCProgramData.Location = new System.Drawing.Point(247, 103);
            this.cbPLCProgramData.Name = "cbPLCProgramData";
            this.cbPLCProgramData.Size = new System.Drawing.Size(204, 16);
            this.cbPLCProgramData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbPLCProgramData.TabIndex = 9;
            this.cbPLCProgramData.Tag = "TXT=WNV_PLC_PROGRAM_DATA_50";
            this.cbPLCProgramData.Text = "ZLD &amp;Project Files";
            // 
            // cbMediaFileList
            // 
            this.cbMediaFileList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbMediaFileList.Location = new System.Drawing.Point(247, 59);
            this.cbMediaFileList.Name = "cbMediaFileList";
            this.cbMediaFileList.Size = new System.Drawing.Size(197, 16);
            this.cbMediaFileList.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbMediaFileList.TabIndex = 7;
            this.cbMediaFileList.Tag = "TXT=WNV_MEDIA_FILE_LIST_50";
            this.cbMediaFileList.Text = "&Movie File List";
            // 
            // cbMovieFileList
            // 
            this.cbMovieFileList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbMovieFileList.Location = new System.Drawing.Point(247, 81);
            this.cbMovieFileList.Name = "cbMovieFileList";
            this.cbMovieFileList.Size = new System.Drawing.Size(197, 16);
            this.cbMovieFileList.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbMovieFileList.TabIndex = 8;
            this.cbMovieFileList.Tag = "TXT=WNV_MOVIE_FILES_50";
            this.cbMovieFileList.Text = "Mo&vie Files";
            // 
            // lblMessage
            // 
            this.lblMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(439, 19);
            this.lblMessage.TabIndex = 14;
            this.lblMessage.Tag = "TXT=WNV_UPLOAD_THE_FOLLOWING_DATA_FROM_EXTERNAL_MEMORY_50";
            this.lblMessage.Text = "Upload the following data from External Memory of running project";
            // 
            // lblPath
            // 
            this.lblPath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPath.Location = new System.Drawing.Point(12, 195);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(53, 19);
            this.lblPath.TabIndex = 15;
            this.lblPath.Tag = "TXT=WNV_PATH_1_50";
            this.lblPath.Text = "&Path:";
            // 
            // txtPath
            // 
            this.txtPath.Border.Class = "TextBoxBorder";
            this.txtPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPath.Location = new System.Drawing.Point(71, 194);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(354, 21);
            this.txtPath.TabIndex = 10;
            // 
            // btnBrowse
            // 
            this.btnBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBrowse.Location = new System.Drawing.Point(424, 194);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(20, 21);
            this.btnBrowse.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBrowse.TabIndex = 11;
            this.btnBrowse.Text = "...";
            this.btnBrowse.ThemeAware = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Metro;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(163)))), ((int)(((byte)(26))))));
            // 
            // CFUploadDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(456, 261);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.cbMovieFileList);
            this.Controls.Add(this.cbMediaFileList);
            this.Controls.Add(this.cbPLCProgramData);
            this.Controls.Add(this.cbSoundData);
            this.Controls.Add(this.cbPictureFiles);
            this.Controls.Add(this.cbOperationLogData);
            this.Controls.Add(this.cbRecipeFiles);
            this.Controls.Add(this.cbDataLog);
            this.Controls.Add(this.cbAlarmLog);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbScreenHardCopyData);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFUploadDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_UPLOAD_DATA_FROM_EXTERNAL_MEMORY_50";
            this.Text = "Upload Data from External Memory Device";
            this.Load += new System.EventHandler(this.CFUploadDialog_Load);
            this.ResumeLayout(false);

        }

        #endregion

        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbAlarmLog;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbDataLog;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbRecipeFiles;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbScreenHardCopyData;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbOperationLogData;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbPictureFiles;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbSoundData;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbPLCProgramData;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbMediaFileList;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbMovieFileList;
        private DevComponents.DotNetBar.LabelX lblMessage;
        private DevComponents.DotNetBar.LabelX lblPath;
        public DevComponents.DotNetBar.Controls.TextBoxX txtPath;
        public DevComponents.DotNetBar.ButtonX btnBrowse;
        private DevComponents.DotNetBar.StyleManager styleManager1;
    }
}
