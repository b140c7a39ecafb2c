/*
 * Displays the progress of a device operation as rows of process text and status in a list, with
 * one bar for an overall percentage and a second bar for the current file's kilobytes. The
 * constructor picks the window title from the operation. Callers then report either a processing
 * stage, which the public Add maps to localized texts, or ready-made texts through the string
 * overload. Both public Add overloads funnel into the private Add, which moves onto the form's
 * thread, adds or rewrites a row and updates the bars; both may also append the texts to a log
 * file when logging is on. Complete turns the button into a close button, Clear resets the list
 * and bars for reuse, and lastStage and lastFilename carry state between reports to decide whether
 * a report rewrites the last row.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataFileManager.Globals.ResourceManagement;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Communications;
using DataFileManager.GUI;
using System.IO;

namespace DataFileManager.GUI
{
    public partial class DataFileProgressList : Form
    {

        /// <summary>
        /// Win32 PostMessage queues a message to a window and returns without waiting for it to be
        /// handled; btnClose_Click uses it to notify the process's main window.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// User-defined window messages start at WM_USER, 0x400, so WM_SHOW_CONNECTDLG is 0x401.
        /// </summary>
        private const uint WM_USER = 0x400;
        private const uint WM_SHOW_CONNECTDLG = WM_USER + 1;
        /// <summary>
        /// Filename of the last file-indication report; a different filename forces a new row even
        /// when the stage repeats.
        /// </summary>
        private string lastFilename = string.Empty;
        /// <summary>
        /// Stage of the previous stage report, starting at the enum's default value; a report of
        /// the same stage rewrites the last row instead of adding one.
        /// </summary>
        private PDProcessingStage lastStage;
        /// <summary>
        /// Logging happens only when Mode is nonzero, OutputLog is true and LogFilePath is not
        /// empty; all three must hold.
        /// </summary>
        private int Mode { get; set; }
        private bool OutputLog { get; set; }
        /// <summary>
        /// Set to an empty string after any IOException while writing, which turns logging off for
        /// the rest of this form's life.
        /// </summary>
        private string LogFilePath { get; set; }
        /// <summary>
        /// Only the first argument is required; the defaults for mode, outputlog and logFilePath
        /// give a setup in which nothing is logged.
        /// </summary>
        public DataFileProgressList(DataFileManagerOperation operation, int mode = 0, bool outputlog = false,string logFilePath = "")
        {
            InitializeComponent();

            // The operation switch below assigns this.Text after these calls, so for every listed
            // operation the title comes from the switch; operations not listed keep the title left
            // by these calls.
            MultiLanguage.Default.UpdateStrings(this);
            MultiLanguage.Default.UpdateStrings(this);
            // Hiding the control box removes the title-bar close button, leaving btnClose as the
            // only close or cancel control on the form.
            this.ControlBox = false;

            this.Mode = mode;
            this.OutputLog = outputlog;

            // A null path is normalised to an empty string, so the logging checks only ever see a
            // string.
            if (!string.IsNullOrEmpty(logFilePath))
            {
                LogFilePath = logFilePath;
            }
            else
            {
                LogFilePath = string.Empty;
            }

            // Picks a localized title per operation. Downloading project data, reading device data
            // and writing device data also start with the button disabled, so those operations
            // cannot be cancelled from here until Complete enables it; values not listed change
            // nothing.
            switch (operation)
            {
                case DataFileManagerOperation.PDDownloadProjectData:
                    this.Text = XMLResourceManager.Default.GetMLString("DOWNLOAD_0");
                    btnClose.Enabled = false;
                    break;
                // Project data upload and log upload share one title.
                case DataFileManagerOperation.PDUploadProjectData:
                case DataFileManagerOperation.PDUploadLog:
                    this.Text = XMLResourceManager.Default.GetMLString("UPLOAD_0");
                    break;
                case DataFileManagerOperation.PDUploadFileFromMemory:
                    this.Text = XMLResourceManager.Default.GetMLString("WNV_ONLINE_UPLOAD_FROM_EXTERNAL_MEMORY_PROGRESS_50");
                    break;
                case DataFileManagerOperation.PDDownloadFileToMemory:
                    this.Text = XMLResourceManager.Default.GetMLString("WNV_ONLINE_DOWNLOAD_TO_EXTERNAL_MEMORY_PROGRESS_50");
                    break;
                case DataFileManagerOperation.PDClearData_All:
                    this.Text = XMLResourceManager.Default.GetMLString("WNV_CLEAR_ALL_DATA_1_50");
                    break;
                case DataFileManagerOperation.PDClearData_Alarm:
                    this.Text = XMLResourceManager.Default.GetMLString("WNV_CLEAR_ALARM_LOG_DATA_50");
                    break;
                case DataFileManagerOperation.PDClearData_Data:
                    this.Text = XMLResourceManager.Default.GetMLString("WNV_CLEAR_DATA_LOG_DATA_50");
                    break;
                case DataFileManagerOperation.PDClearData_Operation:
                    this.Text = XMLResourceManager.Default.GetMLString("WNV_CLEAR_OPERATION_LOG_DATA_50");
                    break;
                case DataFileManagerOperation.PDClearData_LKRLK:
                    this.Text = XMLResourceManager.Default.GetMLString("WNV_CLEAR_LKR_AND_LK_50");
                    break;
                case DataFileManagerOperation.PDClearDataFromMemory:
                    this.Text = XMLResourceManager.Default.GetMLString("WNV_MEMORY_CARD_MAINTENANCE_CLEAR_50");
                    break;
                case DataFileManagerOperation.PDFormatMemory:
                    this.Text = XMLResourceManager.Default.GetMLString("WNV_MEMORY_CARD_MAINTENANCE_FORMAT_50");
                    break;
                case DataFileManagerOperation.PDReadDeviceData:
                    this.Text = XMLResourceManager.Default.GetMLString("READ_DEVICE_DATA_50");
                    btnClose.Enabled = false;
                    break;
                case DataFileManagerOperation.PDWriteDeviceData:
                    this.Text = XMLResourceManager.Default.GetMLString("WRITE_DEVICE_DATA_50");
                    btnClose.Enabled = false;
                    break;
                case DataFileManagerOperation.PDClearControlDevice:
                    this.Text = XMLResourceManager.Default.GetMLString("WNV_CONTEXT_MENU_CLEAR_VALUE_OF_CONTROL_DEVICES");
                    break;
                case DataFileManagerOperation.PDClearControlFunctionError:
                    this.Text = XMLResourceManager.Default.GetMLString("WNV_CONTEXT_MENU_CLEAR_CONTROL_FUNCATION_ERROR");
                    break;
                case DataFileManagerOperation.PDStartPLC:
                    this.Text = XMLResourceManager.Default.GetMLString("START_INNER_PLC_RESULT");
                    break;
                case DataFileManagerOperation.PDStopPLC:
                    this.Text = XMLResourceManager.Default.GetMLString("STOP_INNER_PLC_RESULT");
                    break;
            }
        }
        /// <summary>
        /// Maps a stage and result to localized process and status texts and shows them as a row.
        /// Example: reporting TRANSFERRING_DATA_240 with Running and then with OK gives one row
        /// whose status changes from in progress to OK. A percent of -1 leaves the overall bar as
        /// it is, and a filesize of -1 hides the file bar.
        /// </summary>
        public void Add(PDProcessingStage stage, ResultCode ret = ResultCode.Running, int percent = -1, string filename = "", int filesize = -1, int dlsize = -1)
        {
            var strStatus = string.Empty;
            var strProcess = string.Empty;
            bool update = false;
            // Comparing before lastStage is overwritten is what lets a repeated stage update the
            // last row in place.
            if (lastStage == stage)
            {
                update = true;
            }
            lastStage = stage;

            // For the four per-file stages the same stage repeats for each file, so a changed
            // filename overrides the update: a.bin then b.bin gives two rows, while a.bin reported
            // twice rewrites one row.
            if (stage == PDProcessingStage.HEX_DOWNLOAD_INDICATION_STAGE_240 || stage == PDProcessingStage.DATA_DOWNLOAD_INDICATION_STAGE_240 ||
               stage == PDProcessingStage.MICROCOMPUTER_DATA_WRITE_INDICATION_STAGE || stage == PDProcessingStage.OBJECT_PROGRAM_TRANSMISSION_240)
            {
                if (filename != lastFilename)
                {
                    update = false;
                }
                lastFilename = filename;
            }
            // Default status: OK and NG have their own texts, and every other result, CANCEL
            // included, reads as in progress unless a stage case below replaces it.
            switch (ret)
            {
                case ResultCode.OK:
                    strStatus = XMLResourceManager.Default.GetMLString("WNV_OK_1_50");
                    break;
                case ResultCode.NG:
                    strStatus = XMLResourceManager.Default.GetMLString("WNV_FAILED_50");
                    break;
                case ResultCode.Running:
                default:
                    strStatus = XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50");
                    break;
            }
            switch (stage)
            {
                case PDProcessingStage.PASSWORD_CHECK_CPU_PD_STAGE:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_CHECKING_THE_PASSWORD_50");
                    break;
                case PDProcessingStage.CPU_CHECK_CPU_PD_STAGE:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_CHECKING_CONNECTED_OI_UNIT_50");
                    break;
                case PDProcessingStage.RUNTIME_SYSTEM_CHECK_CPU_PD_STAGE:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_RUNTIME_SYSTEM_IN_CONNECTED_50");
                    // For the runtime check OK and NG get stage-specific wording; any other result
                    // keeps the in-progress text.
                    if (ret == ResultCode.OK)
                        strStatus = XMLResourceManager.Default.GetMLString("WNV_DETECTED_50");
                    else if (ret == ResultCode.NG)
                        strStatus = XMLResourceManager.Default.GetMLString("WNV_NOT_PRESENT_50");
                    break;
                case PDProcessingStage.PROJECT_CHECK_CPU_PD_STAGE:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_CHECKING_THE_PROJECT_50");
                    break;
                case PDProcessingStage.EXTERNAL_MEMORY_CHECK_PD_STAGE:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_READING_MEMORY_CARD_STATUS_50");
                    break;
                case PDProcessingStage.INFO_READ_STAGE:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_READING_INFORMATION_50");
                    // Only this stage gives CANCEL its own stopped text.
                    if (ret == ResultCode.CANCEL)
                        strStatus = XMLResourceManager.Default.GetMLString("WNV_STOPPED_50");
                    break;

                case PDProcessingStage.LOADING_PROJECT_INFO_240:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_LOADING_THE_PROJECT_INFORMATION_50");
                    break;
                case PDProcessingStage.CONNECTING_OI_UNIT_240:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_CONNECTING_TO_OPERATOR_INTERFACE_50");
                    break;
                case PDProcessingStage.TRANSFERRING_DATA_240:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_TRANSFERRING_THE_DATA_50");
                    break;
                case PDProcessingStage.CHECKING_SEND_RECEIVE_SIZE_240:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_CHECKING_THE_SEND_AND_RECEIVE_DATA_50");
                    break;
                case PDProcessingStage.DISCONNECTING_OI_UNIT_240:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_DISCONNECTING_THE_CONNECTION_50");
                    break;
                case PDProcessingStage.ERASING_DATA_240:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_ERASING_THE_DATA_50");
                    break;
                case PDProcessingStage.USER_DATA_INFO_READ_STAGE:
                case PDProcessingStage.USER_DATA_INFO_READ_EFORM_STAGE:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_READING_USER_DATA_INFORMATION_50");
                    break;

                case PDProcessingStage.ERROR_CHANGE_SYSTEM_MODE_STAGE:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_CHANGING_TO_SYSTEM_MODE_50");
                    break;
                case PDProcessingStage.ERROR_CHANGE_RUN_MODE_STAGE:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_CHANGING_TO_RUN_MODE_50");
                    break;
                case PDProcessingStage.ERROR_CHANGE_DATA_TRAN_MODE_STAGE:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_CHANGING_TO_DATA_TRANSMISSION_MODE_50");
                    break;
                case PDProcessingStage.SYSTEM_PROGRAM_DOWNLOADING_STAGE:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_START_SYSTEM_DOWNLOADING_50");
                    break;
                case PDProcessingStage.SYSTEM_PROGRAM_DATA_TRANSMISSION_STAGE:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_DOWNLOADING_SYSTEM_PROGRAM_50");
                    break;
                case PDProcessingStage.SEND_RESET_CMD_STAGE:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_RESETTING_THE_DEVICE_50");
                    break;
                case PDProcessingStage.CONVERTING_DATA_STAGE:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_CONVERT_IN_PROCESS");
                    break;
                case PDProcessingStage.DATA_INIT_STAGE:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_INITIALIZING_ALL_DATA_50");
                    break;


                case PDProcessingStage.DATA_DOWNLOADING_STAGE_240:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_DOWNLOADING_THE_DATA_TO_CONNECTED_OI_UNIT_50");
                    // For the download, upload and memory-card transfer stages, Running reads as
                    // started and OK as complete, replacing the generic texts; NG keeps the failed
                    // text.
                    if (ret == ResultCode.Running)
                        strStatus = XMLResourceManager.Default.GetMLString("WNV_STARTED_50");
                    else if (ret == ResultCode.OK)
                        strStatus = XMLResourceManager.Default.GetMLString("WNV_COMPLETE_50");
                    break;
                case PDProcessingStage.DATA_UPLOADING_STAGE_240:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_UPLOADING_THE_DATA_50");
                    if (ret == ResultCode.Running)
                        strStatus = XMLResourceManager.Default.GetMLString("WNV_STARTED_50");
                    else if (ret == ResultCode.OK)
                        strStatus = XMLResourceManager.Default.GetMLString("WNV_COMPLETE_50");
                    break;

                case PDProcessingStage.RETURN_TO_RUN_MODE_240:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_RETURNING_TO_RUN_MODE_50");
                    break;

                case PDProcessingStage.READ_CURRENT_MODE_240:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_READING_DEVICE_MODE_50");
                    break;

                case PDProcessingStage.DOWNLOAD_START_240:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_STARTING_USER_DATA_TRANSMISSION_50");
                    break;

                case PDProcessingStage.HEX_DOWNLOAD_INDICATION_STAGE_240:
                case PDProcessingStage.DATA_DOWNLOAD_INDICATION_STAGE_240:
                    // The filename is appended directly to the localized text, so any separator
                    // comes from the resource string itself.
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_DOWNLOADING_THE_FILE_50") + filename;
                    break;

                case PDProcessingStage.MICROCOMPUTER_DATA_WRITE_INDICATION_STAGE:
                case PDProcessingStage.OBJECT_PROGRAM_TRANSMISSION_240:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_UPLOADING_THE_FILE_50") + filename;
                    break;

                case PDProcessingStage.SPEED_CHECK_CPU_PD_STAGE:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_SETTING_UP_THE_TRANSMISSION_SPEED_50");
                    break;

                case PDProcessingStage.PROJECT_ALL_DATA_TRANSFER:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_DOWNLOADING_THE_DATA_TO_MEMORY_CARD_50");
                    if (ret == ResultCode.Running)
                        strStatus = XMLResourceManager.Default.GetMLString("WNV_STARTED_50");
                    else if (ret == ResultCode.OK)
                        strStatus = XMLResourceManager.Default.GetMLString("WNV_COMPLETE_50");
                    break;
                case PDProcessingStage.SCREENSHOT_INITIALIZING:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_INITIALIZING_SCREENSHOT_DATA_50");
                    break;

                case PDProcessingStage.DEL_OP_LOG_STAGE:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_CLEAR_OPERATION_LOG_DATA_1_50");
                    break;
                case PDProcessingStage.DEL_ALARM_LOG_STAGE:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_CLEAR_ALARM_LOG_DATA_1_50");
                    break;
                case PDProcessingStage.DEL_DATA_LOG_STAGE:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_CLEAR_DATA_LOG_DATA_1_50");
                    break;
                case PDProcessingStage.DEL_USER_DATA_STAGE:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_INITIALIZING_RECIPE_FILES_50");
                    break;
                case PDProcessingStage.DEL_DATA_IN_MEMORYCARD:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_INITIALIZING_MEMORY_CARD_DATA_50");
                    break;
                case PDProcessingStage.CHECK_MEMORYCARD:
                    strProcess = XMLResourceManager.Default.GetMLString("CHECKING_EXTERNAL_MEMORY");
                    break;
                case PDProcessingStage.FETCHING_DATA_MODE:
                    strProcess = XMLResourceManager.Default.GetMLString("READING_DEVICE_DATA_50");
                    break;
                case PDProcessingStage.WRITING_DATA_MODE:
                    strProcess = XMLResourceManager.Default.GetMLString("WRITING_DEVICE_DATA_50");
                    break;
                case PDProcessingStage.DEL_LOG_ALARM_LOG:
                    strProcess = XMLResourceManager.Default.GetMLString("CLEARING_ALARM_LOG_DATA");
                    break;
                case PDProcessingStage.DEL_LOG_DATA_LOG:
                    strProcess = XMLResourceManager.Default.GetMLString("CLEARING_DATA_LOG_DATA");
                    break;
                case PDProcessingStage.DEL_LOG_OP_LOG:
                    strProcess = XMLResourceManager.Default.GetMLString("CLEARING_OPERATION_LOG_DATA");
                    break;
                case PDProcessingStage.DEL_DM_LK:
                    strProcess = XMLResourceManager.Default.GetMLString("CLEARING_LKR_LK_DATA");
                    break;
                case PDProcessingStage.DEL_DATA_ALL:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_INITIALIZING_ALL_DATA_50");
                    break;
                // The cancelling message shows with an empty status column whatever result was
                // passed.
                case PDProcessingStage.USER_CANCELLING:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_PROGRESS_CANCELLING_MESSAGE_50");
                    strStatus = "";
                    break;
                case PDProcessingStage.RUNTIME_VERSION_CHECK_CPU_PD_STAGE:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_CHECKING_THE_VERSION_OF_THE_RUNTIME_SYSTEM_50");
                    break;
                case PDProcessingStage.ERROR_CHANGE_PROJECTSETTING:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_CHANGING_PROJECT_SETTING_50");
                    break;
                case PDProcessingStage.DOWNLOAD_LOADER_PROGRAM_STAGE:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_DOWNLOADING_LOADER_PROGRAM_50");
                    break;
                case PDProcessingStage.EXECUTE_LOADER_PROGRAM_STAGE:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_EXECUTING_LOADER_PROGRAM_50");
                    break;
                // This stage sets no process text, so its row is added with an empty first column
                // and only the status filled in.
                case PDProcessingStage.CONNECTING_PLC_MASTER_STAGE:
                    break;
                case PDProcessingStage.DISCONNECTING_PLC_MASTER_STAGE:
                    strProcess = XMLResourceManager.Default.GetMLString("WNV_EXCUTING_LADDER_PROGRAM_50");
                    break;
                case PDProcessingStage.DELETE_CLEAR_VALUE_CONTROL_DEVICE:
                    strProcess = XMLResourceManager.Default.GetMLString("CLEARING_VALUE_OF_CONTROL_DEVICES");
                    break;
                case PDProcessingStage.DELETE_CONTROL_FUNCATION_ERR:
                    strProcess = XMLResourceManager.Default.GetMLString("CLEARING_CONTROL_FUNCATION_ERROR");
                    break;
                case PDProcessingStage.SWITCHING_PORT:
                    strProcess = XMLResourceManager.Default.GetMLString("SWITCHING_PORT_0");
                    break;
                case PDProcessingStage.STARTING_INNER_PLC:
                    strProcess = XMLResourceManager.Default.GetMLString("START_INNER_PLC_IN_PROGRESS");
                    break;
                case PDProcessingStage.STOPPING_INNER_PLC:
                    strProcess = XMLResourceManager.Default.GetMLString("STOP_INNER_PLC_IN_PROGRESS");
                    break;
                // Unmapped stages are ignored entirely: no row, no bar change and no log entry.
                default:
                    return;
            }

            // The row is shown before the log is written, so a failure while logging never keeps
            // the list from updating.
            Add(strProcess, strStatus, percent, filesize, dlsize, update);
            if (Mode != 0 && OutputLog && !string.IsNullOrEmpty(LogFilePath))
            {
                try
                {
                    // I made it differecnt from GUI for understanding log
                    if (ret != ResultCode.Running)
                    {
                        // Opens the file in append mode for each entry and closes it at once, so
                        // entries accumulate across reports and the file is not held open between
                        // them; the status line is indented with a tab under its process line.
                        using (StreamWriter ws = new StreamWriter(LogFilePath, true))
                        {
                            ws.WriteLine(strProcess);
                            ws.WriteLine("\t" + strStatus);
                        }
                    }
                }
                catch (System.IO.IOException)
                {
                    // Only IOException is caught; it disables logging by emptying the path, and
                    // other exceptions propagate to the caller.
                    LogFilePath = string.Empty;
                }
            }
        }
        /// <summary>
        /// Reports ready-made texts. Unlike the stage overload it always adds a new row, hides the
        /// file bar, and logs every call, including ones whose status is still running. It leaves
        /// lastStage unchanged, so a later stage report that repeats the previous stage rewrites
        /// this row instead of adding its own.
        /// </summary>
        public void Add(string process, string status, int percent = -1)
        {
            Add(process, status, percent, -1, -1, false);
            if (Mode != 0 && OutputLog && !string.IsNullOrEmpty(LogFilePath))
            {
                try
                {
                    using (StreamWriter ws = new StreamWriter(LogFilePath, true))
                    {
                        ws.WriteLine(process);
                        ws.WriteLine("\t" + status);
                    }
                }
                catch (System.IO.IOException)
                {
                    LogFilePath = string.Empty;
                }
            }
        }

        public void Clear()
        {
            // All control changes are made in one delegate that runs on the form's thread, through
            // Invoke when called from another thread; Invoke waits for it to finish.
            Action act = () =>
            {
                lstProgress.Items.Clear();
                // The next report starts a new row, even of the stage reported last.
                lastStage = default(PDProcessingStage);
                // Both percentages go back to 0; the file bar keeps its visibility until the next
                // report decides it.
                progressBarX.Value = 0;
                progressBarFiles.Value = 0;
            };

            if (this.InvokeRequired)
            {
                this.Invoke(act);
            }
            else
            {
                act();
            }
        }

        /// <summary>
        /// Marks the operation as finished: the button is enabled even for operations that started
        /// with it disabled, and its text becomes the close text, which btnClose_Click checks to
        /// tell closing from cancelling.
        /// </summary>
        public void Complete()
        {
            Action act = () =>
            {
                btnClose.Enabled = true;
                btnClose.Text = XMLResourceManager.Default.GetMLString("WNV_CLOSE_50");
            };

            if (this.InvokeRequired)
            {
                this.Invoke(act);
            }
            else
            {
                act();
            }
        }

        /// <summary>
        /// The button's text decides its role. With the close text set by Complete the form closes;
        /// in every case the button is then disabled and WM_SHOW_CONNECTDLG is posted. Before
        /// Complete, a click works as a cancel request: the button cannot be pressed again and the
        /// form stays open.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Comparing against a fresh lookup matches because Complete set the text from the same
            // resource key.
            if (btnClose.Text == XMLResourceManager.Default.GetMLString("WNV_CLOSE_50"))
            {
                Close();
            }

            btnClose.Enabled = false;
            // MainWindowHandle is the process's main window, not this form; posting returns at
            // once, so the click handler does not wait for the receiver.
            PostMessage(Process.GetCurrentProcess().MainWindowHandle, WM_SHOW_CONNECTDLG, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Does the display work for both public Add overloads. With update true it rewrites the
        /// last row, so a row must already exist.
        /// </summary>
        private void Add(string process, string status, int percent = -1, int filesize = -1, int dlsize = -1, bool update = false)
        {
            Action act = () =>
            {
                if (update)
                {
                    ListViewItem last = lstProgress.Items[lstProgress.Items.Count - 1];
                    // Only texts that differ from the current ones are written.
                    if (last.SubItems[0].Text != process)
                    {
                        last.SubItems[0].Text = process;
                    }
                    if (last.SubItems[1].Text != status)
                    {
                        last.SubItems[1].Text = status;
                    }
                }
                else
                {
                    lstProgress.Items.Add(new ListViewItem(new string[] { process, status }));
                }
                // A value of -1 means no percentage; the bar's text is the same number with a
                // percent sign, so 42 shows as 42%.
                if (percent > -1)
                {
                    progressBarX.Value = percent;
                    progressBarX.Text = percent.ToString() + "%";
                }

                // Sizes arrive in bytes and are shown in whole kilobytes by integer division.
                // Example: filesize 5000 and dlsize 2600 become 4 and 2, so the bar shows 2 * 100
                // / 4 = 50. Any size under 1024 bytes is raised to 1, so a 500-byte file with 300
                // bytes sent shows 1 of 1 and 100.
                if (filesize > -1)
                {
                    filesize = filesize / 1024;
                    if (filesize == 0)
                        filesize = 1; // prevent division by 0
                    dlsize = dlsize / 1024;
                    if (dlsize == 0)
                        dlsize = 1; // prevent division by 0

                    progressBarFiles.Visible = true;
                    progressBarFiles.Value = dlsize * 100 / filesize;

                    // The two format arguments are the transferred and total kilobytes, in that
                    // order.
                    progressBarFiles.Text = string.Format(XMLResourceManager.Default.GetMLString("WNV_TRANSFERRING_50"), dlsize, filesize);
                }
                else
                {
                    // Without a file size the file bar is hidden and reset, so it only appears
                    // during reports that pass a size.
                    progressBarFiles.Visible = false;
                    progressBarFiles.Value = 0;
                    progressBarFiles.Text = string.Empty;
                }

                // Scrolls so the newest row is at the top of the view; this also reads the last
                // row and so needs a non-empty list.
                lstProgress.TopItem = lstProgress.Items[lstProgress.Items.Count - 1];
            };

            if (this.InvokeRequired)
            {
                this.Invoke(act);
            }
            else
            {
                act();
            }

            // Pumps pending window messages on the calling thread so the list and bars repaint
            // while a long operation keeps the UI thread busy between reports.
            Application.DoEvents();
        }
    }
}
