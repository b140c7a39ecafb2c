using System;
using System.Reflection;
using System.Windows.Forms;

namespace DataFileManager
{
    public partial class DataFileManager : Form
    {
        private void ShowProgressBarDialog(DataFileManagerOperation operationType, string folderName)
        {
            this.CloseProgressBarDialog();
            progressBar = new global::DataFileManager.GUI.DataFileProgressBox(operationType, folderName, (int)Mode, OutputRunHistory, RunHistoryFilePath);
            progressBar.StartPosition = FormStartPosition.CenterParent;
            progressBar.StartPosition = FormStartPosition.Manual;
            progressBar.Left = this.Left + (this.Width - progressBar.Width) / 2;
            progressBar.Top = this.Top + (this.Height - progressBar.Height) / 2;
            if (Mode == global::DataFileManager.DataFileManager.ActiveMode.Silent) { progressBar.Opacity = 0; }
            this.Invoke(new MethodInvoker(() =>
            {
                progressBar.Show(this);
                this.Enabled = false;
                return;
            }));
            System.Windows.Forms.Application.DoEvents();
        }

        private void CloseProgressBarDialog()
        {
            this.Invoke(new MethodInvoker(() =>
            {
                this.Enabled = true;
                this.Activate();
                return;
            }));
            if (progressBar != null)
            {
                progressBar.Invoke(new MethodInvoker(() =>
                {
                    progressBar.Close();
                    return;
                }));
                progressBar = null;
            }
        }

        private void ShowProgressBar(DataFileManagerOperation operationType)
        {
            this.CloseProgressBarDialog();
            progressBar = new global::DataFileManager.GUI.DataFileProgressBox(operationType, (int)Mode, OutputRunHistory, RunHistoryFilePath);
            if (global::DataFileManager.Globals.Objects.GlobalObjects.MachineType == global::DataFileManager.Globals.Enums.MachineType.PLC)
            {
                progressBar.PLCCommunication = this.PLCCommunication;
                progressBar.PDCommunication = null; 
            }
            else
            {
                progressBar.PDCommunication = this.PDCommunication;
                progressBar.PLCCommunication = null;
            }
            progressBar.StartPosition = FormStartPosition.Manual;
            progressBar.Left = this.Left + (this.Width - progressBar.Width) / 2;
            progressBar.Top = this.Top + (this.Height - progressBar.Height) / 2;
            if (Mode == global::DataFileManager.DataFileManager.ActiveMode.Silent) { progressBar.Opacity = 0; }
            Action showProgressBar = new Action(() =>
            {
                progressBar.Owner = this;
                progressBar.Show();
                this.Enabled = false;
                return;
            });
            // ダイアログを表示する
            if (this.InvokeRequired)
            {
                this.Invoke(showProgressBar);
            }
            else
            {
                showProgressBar();
            }

            System.Windows.Forms.Application.DoEvents();
        }

        private void ShowProgressList(DataFileManagerOperation operationType)
        {
            progressList = new global::DataFileManager.GUI.DataFileProgressList(operationType, (int)Mode, OutputRunHistory, RunHistoryFilePath);
            progressList.StartPosition = FormStartPosition.Manual;
            progressList.Left = this.Left + (this.Width - progressList.Width) / 2;
            progressList.Top = this.Top + (this.Height - progressList.Height) / 2;
            if (Mode == global::DataFileManager.DataFileManager.ActiveMode.Silent) { progressList.Opacity = 0; }
            Action showProgressList = new Action(() =>
            {
                progressList.FormClosed += this.ProgressList_Closed;
                progressList.btnClose.Click += this.ProgressList_Cancel;
                progressList.Owner = this;
                progressList.Show();
                this.Enabled = false;
                return;
            });

            if (this.InvokeRequired)
            {
                this.Invoke(showProgressList);
            }
            else
            {
                showProgressList();
            }

            System.Windows.Forms.Application.DoEvents();
        }

        private void CompleteProgressList()
        {
            // Form Closeコントロールの変更
            progressList.btnClose.Click -= ProgressList_Cancel;
            if (Mode == global::DataFileManager.DataFileManager.ActiveMode.Normal)
            {
                progressList.btnClose.Click += this.ProgressList_Close;
            }

            progressList.Complete();
        }

        private void ProgressList_Close(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ProgressList_Cancel(object sender, EventArgs e)
        {
            PDCommunication.Cancel();
        }

        void ProgressList_Closed(object sender, EventArgs e)
        {
            Action setFocus = new Action(() =>
            {
                this.Enabled = true;
                this.TopMost = true;
                this.TopMost = false;
                return;
            });
            if (this.InvokeRequired)
            {
                this.Invoke(setFocus);
                return;
            }
            setFocus();
        }

        private void InitWindLDROptionData(string selectedLanguage)
        {
            global::DataFileManager.Globals.WindLDROptions.WindLDROptionsData windLDROptions = global::DataFileManager.Globals.WindLDROptions.WindLDROptionsData.Instance;
            windLDROptions.LoadWNVResources = true;

            #region ナビゲーションログファイルExport時の設定
            global::DataFileManager.CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.ReadValuesFromIniFile();

            object[] attribute = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
            string AssemblyDescription = string.Empty;
            if (attribute.Length == 1)
            {
                AssemblyDescription = ((AssemblyDescriptionAttribute)attribute[0]).Description;
            }
            Globals.Functions.GlobalFunctions.GetAssemblyDescription = AssemblyDescription;
            #endregion


            windLDROptions.StartupLanguage = selectedLanguage;
            windLDROptions.SelectedLanguage = selectedLanguage;
        }


        private void InitMultilanguageStrings()
        {
            global::DataFileManager.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(this);
            InitMenuMultilanguageStrings();
            InitToolTipMultilanguageStrings();
            InitTreViewColumnText();
        }

        private void InitToolTipMultilanguageStrings()
        {
            global::DataFileManager.Globals.ResourceManagement.XMLResourceManager xmlResourceManager = global::DataFileManager.Globals.ResourceManagement.XMLResourceManager.Default;
            this.btnPLCConnection.Tooltip = xmlResourceManager.GetMLString("CONNECT_0", "Connect");
            this.btnPLCStart.Tooltip = xmlResourceManager.GetMLString("START_0", "Start");
            this.btnPLCStop.Tooltip = xmlResourceManager.GetMLString("STOP_0", "Stop");
            this.btnPLCUserProgramDownload.Tooltip = global::DataFileManager.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DOWNLOAD_0", "Download");
            this.btnPLCUserProgramUpload.Tooltip = global::DataFileManager.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("UPLOAD_0", "Upload");
            this.btnPLCClear.Tooltip = xmlResourceManager.GetMLString("CLEAR_3", "Clear");
            this.btnPLCRefresh.Tooltip = xmlResourceManager.GetMLString("IDS_ToolTipRefresh", "Refresh");
            this.btnPLCFormatSDCard.Tooltip = xmlResourceManager.GetMLString("IDS_ToolTipFormatSDCard", "Format SD Memory Card");
            this.btnPLCDFMOption.Tooltip = xmlResourceManager.GetMLString("IDS_ToolTipOPTIONDLG", "Option");
            this.btnPLCOption.Tooltip = xmlResourceManager.GetMLString("HELP_0", "Help");
            this.btnPLCWriteDeviceData.Tooltip = xmlResourceManager.GetMLString("IDS_ToolTipWriteDeviceData", "Download Data of Device Address(*.csv)");
            this.btnPLCReadDeviceData.Tooltip = xmlResourceManager.GetMLString("IDS_ToolTipReadDeviceData", "Upload Data of Device Address(*.csv)");

            this.btnPDConnection.Tooltip = xmlResourceManager.GetMLString("CONNECT_0", "Connect");
            this.btnPDProjectDataDownload.Tooltip = global::DataFileManager.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DOWNLOAD_0", "Download");
            this.btnPDProjectDataUpload.Tooltip = global::DataFileManager.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("UPLOAD_0", "Upload");
            this.btnPDRefresh.Tooltip = xmlResourceManager.GetMLString("IDS_ToolTipRefresh", "Refresh");
            this.btnPDWriteDeviceData.Tooltip = xmlResourceManager.GetMLString("IDS_ToolTipWriteDeviceData", "Download Data of Device Address(*.csv)");
            this.btnPDReadDeviceData.Tooltip = xmlResourceManager.GetMLString("IDS_ToolTipReadDeviceData", "Upload Data of Device Address(*.csv)");
            this.btnPDClear.Tooltip = xmlResourceManager.GetMLString("CLEAR_3", "Clear");
            this.btnPDFormat.Tooltip = xmlResourceManager.GetMLString("IDS_ToolTipFormatExternal", "Format External Memory Device");
            this.btnPDDFMOption.Tooltip = xmlResourceManager.GetMLString("IDS_ToolTipOPTIONDLG", "Option");
            this.btnPDOption.Tooltip = xmlResourceManager.GetMLString("HELP_0", "Help");
            this.btnPDStart.Tooltip =xmlResourceManager.GetMLString("START_0", "Start");
            this.btnPDStop.Tooltip =xmlResourceManager.GetMLString("STOP_0", "Stop");
        }

        /// <summary>
        /// 言語のメニュー項目の文字列を初期化
        /// </summary>
        private void InitMenuMultilanguageStrings()
        {
            global::DataFileManager.Globals.ResourceManagement.XMLResourceManager xmlResourceManager = global::DataFileManager.Globals.ResourceManagement.XMLResourceManager.Default;
            //PLCファイル操作用コンテキストメニュー
            this.toolStripMenuItemPLCNodeUpdate.Text = xmlResourceManager.GetMLString("REFRESH_0", "&Refresh");
            this.btnPLCProgramdownload.Text = xmlResourceManager.GetMLString("CONTEXT_MENU_DOWNLOAD_PROGRAM", "Download ZLD Project File(.zld)");
            this.btnPLCFirmwareDownload.Text = xmlResourceManager.GetMLString("CONTEXT_MENU_DOWNLOAD_SYSTEMSOFTWARE", "Download System Software");
            this.btnPLCFileDownload.Text= xmlResourceManager.GetMLString("DOWNLOAD_FILE_0", "Download files");
            this.btnPLCFolderDownload.Text= xmlResourceManager.GetMLString("DOWNLOAD_FOLDER_0", "Download folders");
            this.toolStripMenuItemPLCNodeULUserProgram.Text = xmlResourceManager.GetMLString("CONTEXT_MENU_UPLOAD_PROGRAM_1", "Upload ZLD Project File");
            this.toolStripMenuItemPLCNodeDLUserProgram.Text = xmlResourceManager.GetMLString("CONTEXT_MENU_DOWNLOAD_PROGRAM_1", "Download ZLD Project File");
            this.btnPLCProgramupload.Text = xmlResourceManager.GetMLString("CONTEXT_MENU_UPLOAD_PROGRAM", "Upload ZLD Project File(.zld)");
            this.btnPLCFileupload.Text = xmlResourceManager.GetMLString("CONTEXT_MENU_UPLOAD_FILES_FOLDERS", "Upload Files and Folders");
            this.btnPLCClearData.Text = xmlResourceManager.GetMLString("WNV_CLEAR_LKR_AND_LK_50", "Clear Values of All Device Addresses");
            this.btnPLCClearError.Text = xmlResourceManager.GetMLString("CONTEXT_MENU_CLEAR_ERROR", "Clear Error");
            this.btnPLCHelp.Text = xmlResourceManager.GetMLString("HELP_F1_0", "&Help");
            this.btnPLCRevisonHistory.Text = xmlResourceManager.GetMLString("WNV_REVISION_HISTORY", "Rev&ision History");
            this.btnPLCAbout.Text = xmlResourceManager.GetMLString("WNV_ABOUTWNV_50", "&amp;About Data File Manager");

            // PD本体操作用コンテキストメニュー
            this.toolStripMenuItemPDNodeUpdate.Text = xmlResourceManager.GetMLString("REFRESH_0", "&Refresh");
            this.btnPDProjectdownload.Text= xmlResourceManager.GetMLString("CONTEXT_MENU_DOWNLOAD_PD_PROJECT", "Download ZNV Project File");
            this.btnPDDownloadExternal.Text = xmlResourceManager.GetMLString("CONTEXT_MENU_DOWNLOAD_FILE", "Download Files to External Memory Device");
            this.btnPDDownloadExternalRunmode.Text= xmlResourceManager.GetMLString("CONTEXT_MENU_DOWNLOAD_FILE_RUNNING", "Download Files to External Memory Device while running");
            this.toolStripMenuItemPDNodeULUserProgram.Text = xmlResourceManager.GetMLString("CONTEXT_MENU_UPLOAD_PD_PROJECT", "Upload ZNV Project File");
            this.toolStripMenuItemPDNodeDLUserProgram.Text = xmlResourceManager.GetMLString("CONTEXT_MENU_DOWNLOAD_PD_PROJECT", "Download ZNV Project File");
            this.btnPDProjectupload.Text= xmlResourceManager.GetMLString("CONTEXT_MENU_UPLOAD_PD_PROJECT", "Upload ZNV Project File");
            this.btnPDUploadAllLog.Text= xmlResourceManager.GetMLString("WNV_RIBBON_UPLOAD_ALL_50", "All Log Data");
            this.btnPDUploadAlarmLog.Text= xmlResourceManager.GetMLString("WNV_RIBBON_UPLOAD_ALARM_LOG_50", "Alarm Log Data");
            this.btnPDUploadDataLog.Text= xmlResourceManager.GetMLString("WNV_RIBBON_UPLOAD_DATA_LOG_50", "Data Log Data");
            this.btnPDUploadOperationLog.Text= xmlResourceManager.GetMLString("WNV_RIBBON_UPLOAD_OPERATION_LOG_50", "Operation Log Data");
            this.btnPDExternalupload.Text = xmlResourceManager.GetMLString("CONTEXT_MENU_UPLOAD_EXTERNAL_MEMORY", "Upload Files from External Memory Device");
            this.btnPDClearAll.Text= xmlResourceManager.GetMLString("WNV_RIBBON_CLEAR_ALL_50", "All");
            this.btnPDClearAlarm.Text = xmlResourceManager.GetMLString("WNV_RIBBON_CLEAR_ALARM_LOG_50", "Alarm Log Data");
            this.btnPDClearData.Text = xmlResourceManager.GetMLString("WNV_RIBBON_CLEAR_DATA_LOG_50", "Data Log Data");
            this.btnPDClearOperation.Text = xmlResourceManager.GetMLString("WNV_RIBBON_CLEAR_OPERATION_LOG_50", "Operation Log Data");
            this.btnPDClearAllDevice.Text= xmlResourceManager.GetMLString("WNV_RIBBON_CLEAR_DEVICE_50", "Values of All Device Addresses");
            this.btnPDClearExternal.Text= xmlResourceManager.GetMLString("WNV_RIBBON_CLEAR_EXTERNAL_MEMORY_50", "Clear Files stored in External Memory Device");
            this.btnPDControlDevice.Text = xmlResourceManager.GetMLString("WNV_CONTEXT_MENU_CLEAR_VALUE_OF_CONTROL_DEVICES", "Clear Values of Control devices");
            this.btnPDControlFunction.Text= xmlResourceManager.GetMLString("WNV_CONTEXT_MENU_CLEAR_CONTROL_FUNCATION_ERROR", "Clear Control function’s error");
            this.btnPDHelp.Text = xmlResourceManager.GetMLString("HELP_F1_0", "&Help");
            this.btnPDRevisionHistory.Text = xmlResourceManager.GetMLString("WNV_REVISION_HISTORY", "Rev&ision History");
            this.btnPDAbout.Text = xmlResourceManager.GetMLString("WNV_ABOUTWNV_50", "&amp;About Data File Manager");

            // ストレージ操作用コンテキストメニューのメニュー文字列
            this.toolStripMenuItemStrageNodeUpdate.Text = xmlResourceManager.GetMLString("REFRESH_0", "&Refresh");
            this.toolStripMenuItemStrageNodeMakeFolder.Text = xmlResourceManager.GetMLString("CREATE_NEW_FOLDER_0", "&Create new Folder");
            this.toolStripMenuItemStrageNodeFormat.Text = xmlResourceManager.GetMLString("FORMAT_SD_MEMORY_CARD_1", "&Format SD Memory Card");
            this.toolStripMenuItemStrageNodeFolderUL.Text = xmlResourceManager.GetMLString("UPLOAD_FOLDER_0", "&Upload Files or Folder");
            this.toolStripMenuItemStrageNodeFolderDL.Text = xmlResourceManager.GetMLString("DOWNLOAD_FOLDER_1", "Download Fo&lder");
            this.toolStripMenuItemStrageNodeFileDL.Text = xmlResourceManager.GetMLString("DOWNLOAD_FILE_1", "Download F&ile");

            // UBS操作用コンテキストメニューのメニュー文字列
            this.toolStripMenuItemStrageNodeUpdateForUSB.Text = xmlResourceManager.GetMLString("REFRESH_0", "&Refresh");
            this.toolStripMenuItemStrageNodeMakeFolderForUSB.Text = xmlResourceManager.GetMLString("CREATE_NEW_FOLDER_0", "&Create new Folder");
            this.toolStripMenuItemStrageNodeFormatForUSB.Text = xmlResourceManager.GetMLString("FORMAT_USB_MEMORY_CARD_1", "F&ormat USB Memory");
            this.toolStripMenuItemStrageNodeFolderULForUSB.Text = xmlResourceManager.GetMLString("UPLOAD_FOLDER_0", "&Upload Files or Folder");
            this.toolStripMenuItemStrageNodeFolderDLForUSB.Text = xmlResourceManager.GetMLString("DOWNLOAD_FOLDER_1", "Download Fo&lder");
            this.toolStripMenuItemStrageNodeFileDLForUSB.Text = xmlResourceManager.GetMLString("DOWNLOAD_FILE_1", "Download F&ile");

            // フォルダ操作用コンテキストメニューのメニュー文字列
            this.toolStripMenuItemFolderNodeUpdate.Text = xmlResourceManager.GetMLString("REFRESH_0", "&Refresh");
            this.toolStripMenuItemFolderNodeMakeFolder.Text = xmlResourceManager.GetMLString("CREATE_NEW_FOLDER_0", "&Create new Folder");
            this.toolStripMenuItemFolderNodeRename.Text = xmlResourceManager.GetMLString("RENAME_2", "Re&name");
            this.toolStripMenuItemFolderNodeDelete.Text = xmlResourceManager.GetMLString("DELETE_2", "D&elete");
            this.toolStripMenuItemFolderNodeFolderUL.Text = xmlResourceManager.GetMLString("UPLOAD_FOLDER_0", "&Upload Files or Folder");
            this.toolStripMenuItemFolderNodeFolderDL.Text = xmlResourceManager.GetMLString("DOWNLOAD_FOLDER_1", "Download Fo&lder");
            this.toolStripMenuItemFolderNodeFileDL.Text = xmlResourceManager.GetMLString("DOWNLOAD_FILE_1", "Download F&ile");

            //ファイル操作用コンテキスト
            this.deleteToolStripMenuItem.Text = xmlResourceManager.GetMLString("DELETE_2", "D&elete");
            this.uploadToolStripMenuItem.Text = xmlResourceManager.GetMLString("UPLOAD_FILE_OR_FOLDER_1", "&Upload File or Folder");
            this.renameToolStripMenuItem.Text = xmlResourceManager.GetMLString("RENAME_2", "Re&name");
            this.makeFolderToolStripMenuItem.Text = xmlResourceManager.GetMLString("CREATE_NEW_FOLDER_0", "&Create new Folder");
            this.updateToolStripMenuItem.Text = xmlResourceManager.GetMLString("REFRESH_0", "&Refresh");
         }


        private void InitTreViewColumnText()
        {
            global::DataFileManager.Globals.ResourceManagement.XMLResourceManager xmlResourceManager = global::DataFileManager.Globals.ResourceManagement.XMLResourceManager.Default;
            //ファイル一覧ツリービュー
            this.colName.Text = xmlResourceManager.GetMLString("NAME_2", "Name");
            this.colModifiedDate.Text = xmlResourceManager.GetMLString("DATE_MODIFYED_0", "Date Modified");
            this.colSize.Text = xmlResourceManager.GetMLString("SIZE__(BYTE)_0", "Size  (Byte)");
            this.colType.Text = xmlResourceManager.GetMLString("TYPE_0", "Type");

            //ファイル操作用リストビュー
            this.colContents.HeaderText = xmlResourceManager.GetMLString("CONTENTS_0", "Contents");
            this.colStatus.HeaderText = xmlResourceManager.GetMLString("CURRENT_STATUS", "Current Status");
        }

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
