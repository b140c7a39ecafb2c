/*
 * Shows progress for a file or device operation. The constructor the caller chooses sets the label
 * text from the operation type, and decides whether the circular ring or the marquee bar is
 * visible. It may also append that text to a log file. While the work runs, UpdateDisplayText
 * formats the completed count over TotalFiles and passes it to the label through Invoke, then
 * appends it to the same log. For deletes it also moves the ring through UpdateProgress. The
 * Cancel button forwards to PDCommunication when that is set, otherwise to PLCCommunication.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace DataFileManager.GUI
{
    public partial class DataFileProgressBox : Form
    {
        /// <summary>
        /// Denominator for the (x/y) texts and the delete percentage. It stays 0 until TotalFiles
        /// is set, and the percentage step is then skipped.
        /// </summary>
        private int totalFiles;
        /// <summary>
        /// Set only by the two operation constructors. With the first constructor it keeps the
        /// enum's default value, and UpdateDisplayText switches on that value.
        /// </summary>
        private DataFileManagerOperation operationType;

        /// <summary>
        /// A log line is appended only when Mode is non-zero, OutputLog is true and LogFilePath is
        /// non-empty. All three are checked before each write.
        /// </summary>
        private int Mode { get; set; }

        private bool OutputLog { get; set; }

        /// <summary>
        /// Never null after construction, because a null or empty argument becomes string.Empty. An
        /// IOException during an append also resets it to empty, which turns logging off for the
        /// rest of this box's life.
        /// </summary>
        private string LogFilePath { get; set; }

        /// <summary>
        /// Used only for the window title; every other lookup goes through
        /// XMLResourceManager.Default directly.
        /// </summary>
        private Globals.ResourceManagement.XMLResourceManager xmlResourceManager = Globals.ResourceManagement.XMLResourceManager.Default;

        /// <summary>
        /// Generic box with no operation. The label, ring and marquee bar keep their designer
        /// state, so both progress controls stay visible, and nothing is written to the log.
        /// </summary>
        public DataFileProgressBox(int mode = 0, bool outputlog = false, string logFilePath = "")
        {
            InitializeComponent();

            Mode = mode;
            OutputLog = outputlog;
            if (!string.IsNullOrEmpty(logFilePath))
            {
                LogFilePath = logFilePath;
            }
            else
            {
                LogFilePath = string.Empty;
            }

            Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(this);
            Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(this);

            // Assigned after UpdateStrings, so this lookup is the title the window ends up with.
            this.Text = xmlResourceManager.GetMLString("DATA_FILE_MANAGER_0", "Data File Manager");
        }

        /// <summary>
        /// Chooses the label text and progress style from the operation. Formatting, clearing,
        /// several uploads and the device reads and writes hide the ring, show the marquee bar and
        /// auto-size the label. Other operations keep the ring and hide the bar. For the operations
        /// UpdateDisplayText handles, its count text later replaces the label set here.
        /// </summary>
        public DataFileProgressBox(DataFileManagerOperation operation, int mode = 0, bool outputlog = false, string logFilePath = "")
        {
            InitializeComponent();

            Mode = mode;
            OutputLog = outputlog;
            if (!string.IsNullOrEmpty(logFilePath))
            {
                LogFilePath = logFilePath;
            }
            else
            {
                LogFilePath = string.Empty;
            }

            this.operationType = operation;
            // FormatSDCard is handled apart from the chain below and matches none of its branches.
            // The else hides the bar for every other operation, and the chain then shows it again
            // only where a branch sets it visible.
            if (this.operationType == DataFileManagerOperation.FormatSDCard)
            {
                this.circularProgress1.Visible = false;

                //Change the label autosize
                label1.AutoSize = true;
                this.progressBar1.Visible = true;

                string totalfiletext = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("NOW_FORMATTING..._0", "Now formatting...");
                this.label1.Text = totalfiletext;
            }
            else
            {
                this.progressBar1.Visible = false;
            }

            if (operationType == DataFileManagerOperation.UploadDataFile)
            {
                this.label1.Text = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("UPLOAD_0", "Upload");

                // Cancel appears here for data file uploads and below for data file downloads. A
                // click reaches whichever communication property the caller has assigned.
                this.btnCancel.Visible = true;
            }
            else if (operationType == DataFileManagerOperation.DeleteDataFile)
            {

                this.label1.Text = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DELETE_0", "Delete");
            }
            else if (operationType == DataFileManagerOperation.DownloadDataFile)
            {
                this.label1.Text = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DOWNLOAD_0", "Download");

                this.btnCancel.Visible = true;
            }
            else if (operationType == DataFileManagerOperation.DownloadSystemProgram)
            {
                this.label1.Text = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DOWNLOADING_SYSTEM_PROGRAM_50", "Downloading System program...");
            }
            else if (operationType == DataFileManagerOperation.UploadUserProgram)
            {
                this.label1.Text = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("UPLOAD_USER_PROGRAM_0", "Upload user program");
            }
            else if (operationType == DataFileManagerOperation.DownloadUserProgram)
            {
                this.label1.Text = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DOWNLOAD_USER_PROGRAM_0", "Dwonload user program");
            }
            else if (operationType == DataFileManagerOperation.MakeFolder)
            {
                this.label1.Text = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("CREATE_NEW_FOLDER_1", "Create new Folder");
            }
            else if (operationType == DataFileManagerOperation.RenameFolder)
            {
                this.label1.Text = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("RENAME_3", "Rename");
            }
            else if (operationType == DataFileManagerOperation.PDClearData)
            {
                this.circularProgress1.Visible = false;

                //Change the label autosize
                this.label1.AutoSize = true;
                this.progressBar1.Visible = true;

                this.label1.Text = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NOW_CLEARING", "Now clearing...");
            }
            else if (operationType == DataFileManagerOperation.PDUploadProjectData)
            {
                this.circularProgress1.Visible = false;

                //Change the label autosize
                this.label1.AutoSize = true;
                this.progressBar1.Visible = true;

                this.label1.Text = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NOW_UPLOADING", "Now uploading...");
            }
            else if (operationType == DataFileManagerOperation.PDDownloadProjectData)
            {
                this.label1.Text = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NOW_DOWNLOADING", "Now downloading...");
            }
            else if (operationType == DataFileManagerOperation.PDDownloadFileToMemory)
            {
                this.label1.Text = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NOW_DOWNLOADING", "Now downloading...");
            }
            else if (operationType == DataFileManagerOperation.PDUploadFileFromMemory)
            {
                this.circularProgress1.Visible = false;

                //Change the label autosize
                this.label1.AutoSize = true;
                this.progressBar1.Visible = true;

                this.label1.Text = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NOW_UPLOADING", "Now uploading...");
            }
            else if (operationType == DataFileManagerOperation.PDReadDeviceData
                    || operationType == DataFileManagerOperation.ReadDeviceData)
            {
                this.circularProgress1.Visible = false;

                //Change the label autosize
                label1.AutoSize = true;
                this.progressBar1.Visible = true;

                this.label1.Text = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NOW_READING", "Now reading...");
            }
            else if (operationType == DataFileManagerOperation.PDWriteDeviceData
                    || operationType == DataFileManagerOperation.WriteDeviceData)
            {
                this.circularProgress1.Visible = false;

                //Change the label autosize
                label1.AutoSize = true;
                this.progressBar1.Visible = true;

                this.label1.Text = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NOW_WRITING", "Now writing...");
            }
            else if (operationType == DataFileManagerOperation.PDUploadLog)
            {
                this.circularProgress1.Visible = false;

                //Change the label autosize
                this.label1.AutoSize = true;
                this.progressBar1.Visible = true;

                this.label1.Text = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NOW_UPLOADING", "Now uploading...");
            }
            else if (operationType == DataFileManagerOperation.PDFormatMemory)
            {
                this.circularProgress1.Visible = false;

                //Change the label autosize
                this.label1.AutoSize = true;
                this.progressBar1.Visible = true;

                this.label1.Text = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NOW_FORMATING", "Now formatting...");
            }
            else if (operationType == DataFileManagerOperation.PLCClearDeviceData)
            {
                this.circularProgress1.Visible = false;

                //Change the label autosize
                this.label1.AutoSize = true;
                this.progressBar1.Visible = true;

                this.label1.Text = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("PLC_CLEAR_DEVICE_DATA_OPERATION", "Now Clearing Values of All Device Addresses...");
            }
            else if (operationType == DataFileManagerOperation.PLCClearErrorData)
            {
                this.circularProgress1.Visible = false;

                //Change the label autosize
                this.label1.AutoSize = true;
                this.progressBar1.Visible = true;

                this.label1.Text = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("PLC_CLEAR_ERR_INFO_OPERATION", "Now Clearing Error...");
            }

            Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(this);

            this.Text = xmlResourceManager.GetMLString("DATA_FILE_MANAGER_0", "Data File Manager");

            // Logs the starting label text as the first line for this operation. The true argument
            // opens the file for appending, so lines from earlier runs are kept.
            if (Mode != 0 && OutputLog && !string.IsNullOrEmpty(LogFilePath))
            {
                //Try writing to file, if not then reset to empty
                try
                {
                    using (StreamWriter w = new StreamWriter(LogFilePath, true))
                        w.WriteLine(label1.Text);
                }
                catch (IOException)
                {
                    // Emptying the path makes every later log check fail. One failed write
                    // therefore switches logging off instead of retrying on each update.
                    LogFilePath = string.Empty;
                }
            }
        }

        /// <summary>
        /// Folder-loading box. The ring is hidden, the label is auto-sized and filled with the
        /// folder name, and the marquee bar keeps its designer visibility. For example, folderName
        /// "DATA" gives "Loading folder DATA." when the lookup returns the English text.
        /// </summary>
        public DataFileProgressBox(DataFileManagerOperation operation, string folderName, int mode = 0, bool outputlog = false, string logFilePath = "")
        {
            InitializeComponent();

            Mode = mode;
            OutputLog = outputlog;
            if (!string.IsNullOrEmpty(logFilePath))
            {
                LogFilePath = logFilePath;
            }
            else
            {
                LogFilePath = string.Empty;
            }

            this.operationType = operation;
            this.circularProgress1.Visible = false;

            //Change the label autosize
            label1.AutoSize = true;

            string totalfiletext = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("LOADING_FOLDER_{0}._0", "Loading folder {0}.");
            // The folder name fills {0} in the looked-up template.
            totalfiletext = string.Format(totalfiletext, folderName);
            this.label1.Text = totalfiletext;

            Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(this);

            this.Text = xmlResourceManager.GetMLString("DATA_FILE_MANAGER_0", "Data File Manager");

            if (Mode != 0 && OutputLog && !string.IsNullOrEmpty(LogFilePath))
            {
                //Try writing to file, if not then reset to empty
                try
                {
                    using (StreamWriter w = new StreamWriter(LogFilePath, true))
                        w.WriteLine(label1.Text);
                }
                catch (IOException)
                {
                    LogFilePath = string.Empty;
                }
            }
        }

        /// <summary>
        /// Called with the number of files finished so far. Each case looks up a template, fills
        /// {0} with completedFile and {1} with totalFiles, and shows the result. Operations without
        /// a case leave the text empty, so the label is blanked and, if logging is on, an empty
        /// line is appended.
        /// </summary>
        public void UpdateDisplayText(int completedFile)
        {
            string totalfiletext = string.Empty;

            switch (operationType)
            {
                case DataFileManagerOperation.DeleteDataFile:
                    totalfiletext = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("NOW_DELETING...({0}/{1})_0", "Now deleting...({0}/{1})");
                    totalfiletext = string.Format(totalfiletext, completedFile, totalFiles);
                    // The guard avoids dividing by zero when TotalFiles was never set. Example: 3
                    // of 8 files gives 3 * 100 / 8 = 37 by integer division. Multiplying first
                    // keeps partial progress from truncating to 0, as 3 / 8 * 100 would.
                    if (totalFiles > 0)
                    {
                        int progress = completedFile * 100 / totalFiles;
                        // Only the delete case moves the ring; the other operations change text
                        // only.
                        UpdateProgress(progress);
                    }
                    break;
                case DataFileManagerOperation.UploadDataFile:
                    totalfiletext = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("NOW_UPLOADING...({0}/{1})_0", "Now uploading...({0}/{1})");
                    totalfiletext = string.Format(totalfiletext, completedFile, totalFiles);
                    break;
                case DataFileManagerOperation.DownloadDataFile:
                    totalfiletext = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("NOW_DOWNLOADING...({0}/{1})_0", "Now downloading...({0}/{1})");
                    totalfiletext = string.Format(totalfiletext, completedFile, totalFiles);
                    break;
                case DataFileManagerOperation.FormatSDCard:
                    totalfiletext = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("NOW_FORMATTING..._0", "Now formatting...");
                    // The English template has no placeholders, so the counts passed to Format
                    // leave the text unchanged.
                    totalfiletext = string.Format(totalfiletext, completedFile, totalFiles);
                    break;
                case DataFileManagerOperation.DownloadUserProgram:
                    totalfiletext = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("NOW_DOWNLOADING_USER_PROGRAM...({0}/{1})_0", "Now downloading user program...({0}/{1})");
                    totalfiletext = string.Format(totalfiletext, completedFile, totalFiles);
                    break;
                case DataFileManagerOperation.UploadUserProgram:
                    totalfiletext = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("NOW_UPLOADING_USER_PROGRAM...({0}/{1})_0", "Now uploading user program...({0}/{1})");
                    totalfiletext = string.Format(totalfiletext, completedFile, totalFiles);
                    break;

                case DataFileManagerOperation.PDDownloadProjectData:
                    totalfiletext = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("NOW_DOWNLOADING...({0}/{1})_0", "Now downloading...({0}/{1})");
                    totalfiletext = string.Format(totalfiletext, completedFile, totalFiles);
                    break;

                case DataFileManagerOperation.PDDownloadFileToMemory:
                    totalfiletext = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("NOW_DOWNLOADING...({0}/{1})_0", "Now downloading...({0}/{1})");
                    totalfiletext = string.Format(totalfiletext, completedFile, totalFiles);
                    break;

                case DataFileManagerOperation.DownloadSystemProgram:
                    totalfiletext = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("NOW_DOWNLOADING_SYSTEM_PROGRAM...({0}/{1})_0", "Now downloading system program...({0}/{1})");
                    totalfiletext = string.Format(totalfiletext, completedFile, totalFiles);
                    break;

            }
            // Passes through Invoke, so this method may be called from a worker thread. It waits
            // until the UI thread has applied the text.
            UpdateLabelText(totalfiletext);

            // Logs the same text the label now shows, under the same three conditions as the
            // constructors.
            if (Mode != 0 && OutputLog && !string.IsNullOrEmpty(LogFilePath))
            {
                //Try writing to file, if not then reset to empty
                try
                {
                    using (StreamWriter w = new StreamWriter(LogFilePath, true))
                        w.WriteLine(totalfiletext);
                }
                catch (IOException)
                {
                    LogFilePath = string.Empty;
                }
            }
        }

        /// <summary>
        /// Control.Invoke runs the delegate synchronously on the thread that owns the window.
        /// Invoke throws if the form's handle has not been created yet, so this must not run before
        /// then.
        /// </summary>
        private void UpdateLabelText(string message)
        {
            // Invoke the method on the UI thread
            this.Invoke(new MethodInvoker(() =>
            {
                label1.Text = message;
            }));
        }

        /// <summary>
        /// Also public, so callers can set the ring directly. From UpdateDisplayText it receives a
        /// percentage, which runs from 0 to 100 while completedFile does not exceed the total.
        /// DoEvents inside the delegate processes pending window messages, so the ring repaints
        /// while the UI thread is busy.
        /// </summary>
        public void UpdateProgress(int progress)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                circularProgress1.Value = progress;
                Application.DoEvents();
            }));
        }
        /// <summary>
        /// Plain storage with no validation or refresh. Set it before reporting counts, because a
        /// change only affects texts formatted afterwards.
        /// </summary>
        public int TotalFiles
        {
            get { return totalFiles; }
            set { totalFiles = value; }
        }

        /// <summary>
        /// PDCommunication takes priority over PLCCommunication when both are set.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if(PDCommunication != null)
                PDCommunication.Cancel();
            else
                PLCCommunication.Cancel();

            // Disabling the button after the first click keeps further clicks from sending more
            // cancel requests to the same communication object.
            btnCancel.Enabled = false;
        }

        /// <summary>
        /// Assigned by the caller that runs the operation. The cancel handler uses PDCommunication
        /// when set and falls back to this one otherwise.
        /// </summary>
        public Communications.PLCCommunication PLCCommunication { get; set; }

        public Communications.PDCommunication PDCommunication { get; set; }
    }
}
