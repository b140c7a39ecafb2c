/*
 * Builds the address box text, the summary in the log box, and the start, stop and device-data
 * commands for the connected PD or PLC. Work that runs on thread-pool tasks reaches controls
 * through Invoke. Each long operation waits on semOperation before it starts and releases it in a
 * finally block, so these operations run one at a time against each other and against other
 * holders of that semaphore. The ladder start and stop reports its stages into progressList
 * through a callback; device reads and writes show a progress bar dialog instead. Device data goes
 * between the PLC and CSV files as ushort arrays.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AdvTreeNamespace = DevComponents.AdvTree;
using DataFileManager.CommonClasses.DataClasses;
using DataFileManager.Globals.Communication;
using DataFileManager.Globals.Constants;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Functions;
using DataFileManager.Globals.Objects;
using DataFileManager.Globals.ResourceManagement;
using DataFileManager.GUI;
using DataFileManager.CommonClasses.DataClasses.ErrorLogHandler;


namespace DataFileManager
{
    public partial class DataFileManager : Form
    {
        /// <summary>
        /// Sets the address box to a connection prefix, a storage root and the path, joined with no
        /// separator added between them. For an Ethernet link the text is the selected IP address,
        /// a colon, the port, the root and the path. Any other connection type gives only the root
        /// and the path. The PLC settings supply the prefix when MachineType is PLC, and the PD
        /// settings supply it otherwise.
        /// </summary>
        private void UpdateAddressCombo(string path)
        {
            if (cmbAddressBox.InvokeRequired)
            {
                // Invoke blocks until the UI thread has run the same method. The return keeps the
                // body from also running on the calling thread.
                cmbAddressBox.Invoke(new MethodInvoker(() => UpdateAddressCombo(path)));
                return;
            }

            // When nothing is selected (-1) or index 0 is selected, the root is empty and the box
            // shows only the prefix and the path. Any other selection starts from storagePathName,
            // which the checks below may replace.
            string currentPath = (advDirTreeView.SelectedIndex == -1 || advDirTreeView.SelectedIndex == 0) ? string.Empty : storagePathName;
            if (currentPath != "")
            {
                AdvTreeNamespace.Node node = advDirTreeView.SelectedNode;
                // When the node's Tag is not a FileFolderInfo, the root stays storagePathName.
                Communications.FileFolderInfo fileFolderInfo = node.Tag as Communications.FileFolderInfo;
                if (fileFolderInfo != null)
                {
                    if (Communications.Helper.IsLinuxSeries == false)
                    {
                        // Off Linux, only USB memory switches the root to storagePathNameUSB. A
                        // node whose storage type is Undefined counts as USB when its text equals
                        // the localized USB flash drive name.
                        if (fileFolderInfo.StorageType == Communications.PDStorageType.ExtendedMemoryU
                            || (fileFolderInfo.StorageType == Communications.PDStorageType.Undefined
                                && node.Text == XMLResourceManager.Default.GetMLString("USB_MEMORY", "USB Flash Drive")))
                        {
                            currentPath = storagePathNameUSB;
                        }
                    }
                    else
                    {
                        // An empty FolderPath clears the path, so the box shows only the prefix
                        // and the root of the selected drive.
                        if (string.IsNullOrEmpty(fileFolderInfo.FolderPath))
                        {
                            path = string.Empty;
                        }
                        // The storage type is checked first. The node's localized USB1 or USB2
                        // text is the fallback for other types. When none of these match, the root
                        // stays storagePathName.
                        if (fileFolderInfo.StorageType == Communications.PDStorageType.USB1)
                        {

                            currentPath = storagePathNameForLinuxUSB1;
                        }
                        else if (fileFolderInfo.StorageType == Communications.PDStorageType.USB2)
                        {
                            currentPath = storagePathNameForLinuxUSB2;
                        }
                        else if (node.Text == XMLResourceManager.Default.GetMLString("USB1_HG2J_0", "USB1"))
                        {
                            currentPath = storagePathNameForLinuxUSB1;
                        }
                        else if (node.Text == XMLResourceManager.Default.GetMLString("USB2_HG2J_0", "USB2"))
                        {
                            currentPath = storagePathNameForLinuxUSB2;
                        }
                    }
                }

            }

            if (GlobalObjects.MachineType == MachineType.PLC)
            {
                if (GlobalObjects.PLCCommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
                {
                    path = GlobalObjects.PLCCommSettings.EthernetComm.SelectedIPAddress + ":" + GlobalObjects.PLCCommSettings.EthernetComm.Port.ToString() + currentPath + path;
                }
                else
                {
                    path = currentPath + path;
                }
            }
            else
            {
                if (GlobalObjects.PDCommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
                {
                    path = GlobalObjects.PDCommSettings.EthernetComm.SelectedIPAddress + ":" + GlobalObjects.PDCommSettings.EthernetComm.Port.ToString() + currentPath + path;
                }
                else
                {
                    path = currentPath + path;
                }
            }
            // Both labels are set again on every address update, with the ZNV/ZNX wording when
            // IsLinuxSeries is true and the ZNV-only wording otherwise.
            btnPDProjectdownload.Text = Communications.Helper.IsLinuxSeries ? XMLResourceManager.Default.GetMLString("CONTEXT_MENU_DOWNLOAD_PD_PROJECT_ZNV_ZNX", "Download ZNV/ZNX Project File") : XMLResourceManager.Default.GetMLString("CONTEXT_MENU_DOWNLOAD_PD_PROJECT", "Download ZNV Project File");
            toolStripMenuItemPDNodeDLUserProgram.Text = Communications.Helper.IsLinuxSeries ? XMLResourceManager.Default.GetMLString("CONTEXT_MENU_DOWNLOAD_PD_PROJECT_ZNV_ZNX", "Download ZNV/ZNX Project File") : XMLResourceManager.Default.GetMLString("CONTEXT_MENU_DOWNLOAD_PD_PROJECT", "Download ZNV Project File");
            cmbAddressBox.Text = path;
        }

        /// <summary>
        /// Maps the Linux device roots "/exmem/A" and "/exmem/B" to the localized USB1 and USB2
        /// names. For example, "/exmem/A/log/a.csv" becomes "/USB1/log/a.csv" when the name is
        /// "USB1". Other paths are returned unchanged.
        /// </summary>
        string ConvertPathForLinux(string path)
        {
            string tempPath = path;
            // Paths shorter than the eight-character root skip the mapping and come back
            // unchanged, and this check also keeps the Substring below in range.
            if (path.Length >= "/exmem/A".Length)
            {
                string sysRoot = path.Substring(0, "/exmem/A".Length);
                if (sysRoot.Equals("/exmem/A"))
                {
                    tempPath = "/" + XMLResourceManager.Default.GetMLString("USB1_HG2J_0", "USB1");
                }
                else if (sysRoot.Equals("/exmem/B"))
                {
                    tempPath = "/" + XMLResourceManager.Default.GetMLString("USB2_HG2J_0", "USB2");
                }
                else
                {
                    // A path whose first eight characters match neither root is returned as given.
                    return tempPath;
                }

                // Appends whatever follows the eight-character root. "/exmem/B" alone has an empty
                // remainder and becomes "/USB2" with the default name.
                tempPath = tempPath + path.Substring("/exmem/A".Length);
            }

            return tempPath;
        }

        /// <summary>
        /// Form.Invoke runs the add on the UI thread and waits for it, so worker threads can call
        /// this while the combo box is being refilled.
        /// </summary>
        private void AddTextItemToAddressCombo(string folderPath)
        {
            this.Invoke(new MethodInvoker(delegate()
            {
                this.cmbAddressBox.Items.Add(folderPath);
            }));
        }

        /// <summary>
        /// Clears the combo box items on the UI thread and waits for the clear to finish. Callers
        /// refilling the list call this before AddTextItemToAddressCombo.
        /// </summary>
        private void ClearComboBox()
        {
            this.Invoke(new MethodInvoker(delegate()
            {
                this.cmbAddressBox.Items.Clear();
            }));
        }

        /// <summary>
        /// Writes a summary into the log box, replacing its text, for upload, download-user-program
        /// and delete. Any other operation returns before the log box changes. For example, Delete
        /// with 3 succeeded, 1 failed and failedPaths {"a.csv"} gives, with the default strings,
        /// "[Delete]", then "Successeded: 3 files, Failed: 1 files", then "The following files
        /// could not be deleted." with "a.csv" on the next line.
        /// </summary>
        private void UpdateLogWindow(DataFileManagerOperation operation, int succeededCount, int failedCount, string[] failedPaths)
        {
            StringBuilder logMessage = new StringBuilder();

            if (operation == DataFileManagerOperation.UploadDataFile)
            {
                logMessage.Append(XMLResourceManager.Default.GetMLString("UPLOAD_DF_0", "[Upload]"));
            }
            else if (operation == DataFileManagerOperation.DownloadUserProgram)
            {
                logMessage.Append(XMLResourceManager.Default.GetMLString("DOWNLOAD_DF_0", "[Download]"));
            }
            else if (operation == DataFileManagerOperation.DeleteDataFile)
            {
                logMessage.Append(XMLResourceManager.Default.GetMLString("DELETE_DF_0", "[Delete]"));
            }
            else
            {
                return;
            }

            logMessage.Append(Environment.NewLine);
            logMessage.Append(String.Format(XMLResourceManager.Default.GetMLString("SUCCESSED:_{0]_FILES,_FAILED:__0", "Successeded: {0} files, Failed: {1} files"), succeededCount, failedCount));
            logMessage.Append(Environment.NewLine);

            // For the three handled operations failedPaths must not be null, because its Length is
            // read. An empty array adds no failure list.
            if (operation == DataFileManagerOperation.UploadDataFile && failedPaths.Length > 0)
            {
                logMessage.Append(String.Format(XMLResourceManager.Default.GetMLString("THE_FOLLOWING_FILES_COULD_NOT__1", "The following files could not be uploaded.{0}"), Environment.NewLine + string.Join(Environment.NewLine, failedPaths)));
            }
            else if (operation == DataFileManagerOperation.DownloadUserProgram && failedPaths.Length > 0)
            {
                logMessage.Append(String.Format(XMLResourceManager.Default.GetMLString("THE_FOLLOWING_FILES_COULD_NOT__2", "The following files could not be download.{0}"), Environment.NewLine + string.Join(Environment.NewLine, failedPaths)));
            }
            else if (operation == DataFileManagerOperation.DeleteDataFile && failedPaths.Length > 0)
            {
                logMessage.Append(String.Format(XMLResourceManager.Default.GetMLString("THE_FOLLOWING_FILES_COULD_NOT__0", "The following files could not be deleted.{0}"), Environment.NewLine + string.Join(Environment.NewLine, failedPaths)));
            }

            UpdateLogtextBoxText(logMessage.ToString());
        }

        /// <summary>
        /// Replaces the whole text of the log box rather than appending to it, and waits until the
        /// UI thread has set it.
        /// </summary>
        private void UpdateLogtextBoxText(string logMessage)
        {
            logTextBox.Invoke(new MethodInvoker(() => logTextBox.Text = logMessage.ToString()));
        }

        /// <summary>
        /// Asks for confirmation, then starts PDStartOrStop and returns without waiting for its
        /// Task. This catch only covers the prompt and the message building; the task logs its own
        /// exceptions.
        /// </summary>
        private void btnPDStart_Click(object sender, EventArgs e)
        {
            try
            {
                string msgAsk = XMLResourceManager.Default.GetMLString("WNV_START_LADDER_PROGRAM_MESSAGE", "Do you want to run the ladder program?");
                if (ShowMessageBox(msgAsk, this.messageBoxTitile, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == System.Windows.Forms.DialogResult.Yes)
                {
                    // The error text is built here on the UI thread but is shown by the task only
                    // when the result is not Succeeded.
                    string msg = String.Format(XMLResourceManager.Default.GetMLString("PLC_START_ERROR_2", "{0} cannot be started.\n"), XMLResourceManager.Default.GetMLString("LADDER_PROGRAM"));
                    PDStartOrStop(true, msg);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void btnPDStop_Click(object sender, EventArgs e)
        {
            // 所有例外處理寫在 PDStartOrStart 內
            string msgAsk = XMLResourceManager.Default.GetMLString("WNV_STOP_LADDER_PROGRAM_MESSAGE", "Do you want to stop the ladder program?");
            if (ShowMessageBox(msgAsk, this.messageBoxTitile, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == System.Windows.Forms.DialogResult.Yes)
            {
                // This stop text is handed to PDStartOrStop and is shown for any non-success
                // result, Cancel included, even when the Stop Input setting is not the cause.
                string msg = String.Format(XMLResourceManager.Default.GetMLString("PLC_STOP_ERROR_0", "{0} cannot be stopped. Stop Input setting is enabled and the input is turned OFF.\nPlease check Function Area Settings and status for inputs of PLC.\n"), XMLResourceManager.Default.GetMLString("LADDER_PROGRAM"));
                PDStartOrStop(false, msg);
            }
        }

        /// <summary>
        /// Runs the inner ladder start or stop on a thread-pool task. The task holds semOperation
        /// for the whole call and fills progressList with stage reports and one final entry. The
        /// returned Task is not awaited by the click handlers.
        /// </summary>
        private Task PDStartOrStop(bool isStart, string message)
        {
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    // Sets the culture of the worker thread to the one ConvertCurrentCulture
                    // returns, so text and formats produced on this thread follow it.
                    Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);
                    // This Wait is paired with the Release in the finally block. Any early exit
                    // added between them must still go through that finally, or later operations
                    // block forever.
                    this.semOperation.Wait();

                    if (isStart)
                    {
                        ShowProgressList(DataFileManagerOperation.PDStartPLC);
                    }
                    else
                    {
                        ShowProgressList(DataFileManagerOperation.PDStopPLC);
                    }

                    // Forwards each stage report from the communication layer into progressList.
                    Action<Communications.PDProcessingStage, Communications.ResultCode, int, string, int, int> progress = (stage, ret, percent, filename, filesize, dlsize) =>
                        {
                            this.progressList.Add(stage, ret, percent, filename, filesize, dlsize);
                        };

                    Communications.ResultCode result;
                    string progressName = isStart ? XMLResourceManager.Default.GetMLString("START_INNER_PLC_RESULT", "Run laddar program") : XMLResourceManager.Default.GetMLString("STOP_INNER_PLC_RESULT", "Stop laddar program");

                    // Clears progressList each time PasswordWrapper calls this, so entries from an
                    // earlier call are dropped before StartOrStopInnerPLC reports new stages.
                    Func<string, string, Communications.ResultCode> func = (user, password) =>
                        {
                            this.progressList.Clear();
                            return PDCommunication.StartOrStopInnerPLC(isStart, user, password, progress);
                        };

                    result = PasswordWrapper(func, DataFileManagerOperation.None);
                    if (result == Communications.ResultCode.Succeeded)
                    {
                        // 代表すべて転送完了リストに上げる
                        this.progressList.Add(progressName, XMLResourceManager.Default.GetMLString("WNV_SUCCEEDED_50", "Succeeded."), 100);
                    }
                    else if (result == Communications.ResultCode.Cancel)
                    {
                        // DFM終了時にキャンセルした場合を考慮する
                        this.progressList.Add(progressName, XMLResourceManager.Default.GetMLString("WNV_PROGRESS_CANCELLED_50", "Cancelled."), 100);
                    }
                    else
                    {
                        // 代表のみに失敗を上げて終了する
                        this.progressList.Add(progressName, XMLResourceManager.Default.GetMLString("WNV_FAILED_50", "Failed."), 100);
                        // An access-denied result shows no error dialog in normal use, because
                        // PasswordWrapper is expected to have dealt with it, but it still shows
                        // one in Silent mode. All other failures always show one.
                        if (result != Communications.ResultCode.PDAccesssDenied || Mode == ActiveMode.Silent)
                        {
                            ShowPDErrorMessage(result, DataFileManagerOperation.None, "", "");
                        }
                    }

                    // This runs in addition to the dialog above. A failed start can therefore show
                    // two messages, and a cancelled one shows only the caller's text.
                    if (result != Communications.ResultCode.Succeeded)
                    {
                        ShowMessageBox(message, this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                }
                finally
				{
                    // Runs on success, on failure and on exceptions alike, so the progress list is
                    // always completed and the semaphore is always freed.
                    CompleteProgressList();
                    this.semOperation.Release();
                }
            });
        }

        /// <summary>
        /// After confirmation, PLCStart runs on the UI thread. It does not take semOperation.
        /// </summary>
        private void btnPLCStart_Click(object sender, EventArgs e)
        {
            string msgAsk = XMLResourceManager.Default.GetMLString("PLC_START_CONFIRMATION_0", "Do you want to start the connected PLC?");
            if (ShowMessageBox(msgAsk, this.messageBoxTitile, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == System.Windows.Forms.DialogResult.Yes)
            {
                PLCStart();
            }
        }

        /// <summary>
        /// Sends StartPLC(2000), refreshes the PLC status on success and maps some failure codes to
        /// error dialogs. Result codes not listed here end silently.
        /// </summary>
        private void PLCStart()
        {
            Communications.ResultCode result = this.PLCCommunication.StartPLC(2000);
            // The IP address is read here but is used only in the NetworkHost messages below.
            string plcIPAddress = GlobalObjects.PLCCommSettings.EthernetComm.SelectedIPAddress;
            if (result == Communications.ResultCode.Succeeded)
            {
                UpdatePLCStatus();
            }
            else if (result == Communications.ResultCode.FunctionSwitchPlcAccessRequired)
            {
                ShowMessageBox(XMLResourceManager.Default.GetMLString("PLC_START_ERROR_0", "PLC cannot be started.\nFunction Switch setting is enabled and '0' is selected. \nPlease check Function Area Settings and Function Switch of PLC.\n"), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (result == Communications.ResultCode.PowerSupplyBusPowerError)
            {
                ShowMessageBox(XMLResourceManager.Default.GetMLString("PLC_START_ERROR_1", "PLC cannot be started.\nPLC is running with USB bus power. \nPlease check power supply of PLC.\n"), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (result == Communications.ResultCode.MemoryProtectionState)
            {
                string msg = String.Format(XMLResourceManager.Default.GetMLString("PLC_START_ERROR_2", "{0} cannot be started.\n"), XMLResourceManager.Default.GetMLString("PLCS_0"));
                ShowMessageBox(msg, this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (result == Communications.ResultCode.ErrorRecieve)
            {
                if (Communications.ConnectionType.Serial == this.PLCCommunication.GetConnectionType())
                {
                    ShowMessageBox(XMLResourceManager.Default.GetMLString("DFM_SERIAL_CONNECTION_ERROR_0", "The PLC is not responding. Please check the serial cable connection."), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Communications.ConnectionType.NetworkHost == this.PLCCommunication.GetConnectionType())
                {
                    string MessageError = String.Format(XMLResourceManager.Default.GetMLString("DFM_ETHERNET_CONNECTION_ERROR_0", "Data File Manager failed to make a connection to the device with the IP address {0}."), plcIPAddress);
                    ShowMessageBox(MessageError, this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    ShowMessageBox(XMLResourceManager.Default.GetMLString("IDS_NoUSBDeviceConnected", "USB devices are not found or USB port is not functioning. Try the following:\n1. Disconnect and reconnect the USB cable.\n2. Turn off and on the connected USB device.\n3. Refer to the troubleshooting for USB communication in online help.\n4. USB driver for the connected USB device may not be installed on the PC.\nInstall the driver by referring to the procedure that can be found in Start menu."), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (result == Communications.ResultCode.TimeoutError)
            {
                if (Communications.ConnectionType.SerialUSB == this.PLCCommunication.GetConnectionType())
                {
                    ShowMessageBox(XMLResourceManager.Default.GetMLString("IDS_NoUSBDeviceConnected", "USB devices are not found or USB port is not functioning. Try the following:\n1. Disconnect and reconnect the USB cable.\n2. Turn off and on the connected USB device.\n3. Refer to the troubleshooting for USB communication in online help.\n4. USB driver for the connected USB device may not be installed on the PC.\nInstall the driver by referring to the procedure that can be found in Start menu."), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Communications.ConnectionType.NetworkHost == this.PLCCommunication.GetConnectionType())
                {
                    string MessageError = String.Format(XMLResourceManager.Default.GetMLString("DFM_ETHERNET_CONNECTION_ERROR_0", "Data File Manager failed to make a connection to the device with the IP address {0}."), plcIPAddress);
                    ShowMessageBox(MessageError, this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    ShowMessageBox(XMLResourceManager.Default.GetMLString("DFM_SERIAL_CONNECTION_ERROR_0", "The PLC is not responding. Please check the serial cable connection."), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnPLCStop_Click(object sender, EventArgs e)
        {
            string msgAsk = XMLResourceManager.Default.GetMLString("PLC_STOP_CONFIRMATION_0", "Do you want to stop the connected PLC?");
            if (ShowMessageBox(msgAsk, this.messageBoxTitile, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == System.Windows.Forms.DialogResult.Yes)
            {
                PLCStop();
            }
        }

        /// <summary>
        /// Works like PLCStart but calls StopPLC(2000) and treats only StopInputOff as a special
        /// error. Other failures fall through to the same connection-type messages.
        /// </summary>
        private void PLCStop()
        {
            Communications.ResultCode result = this.PLCCommunication.StopPLC(2000);
            string plcIPAddress = GlobalObjects.PLCCommSettings.EthernetComm.SelectedIPAddress;
            if (result == Communications.ResultCode.Succeeded)
            {
                UpdatePLCStatus();
            }
            else if (result == Communications.ResultCode.StopInputOff)
            {
                string msg = String.Format(XMLResourceManager.Default.GetMLString("PLC_STOP_ERROR_0", "{0} cannot be stopped. Stop Input setting is enabled and the input is turned OFF.\nPlease check Function Area Settings and status for inputs of PLC.\n"), XMLResourceManager.Default.GetMLString("PLCS_0"));
                ShowMessageBox(msg, this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (result == Communications.ResultCode.ErrorRecieve)
            {
                if (Communications.ConnectionType.Serial == this.PLCCommunication.GetConnectionType())
                {
                    ShowMessageBox(XMLResourceManager.Default.GetMLString("DFM_SERIAL_CONNECTION_ERROR_0", "The PLC is not responding. Please check the serial cable connection."), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Communications.ConnectionType.NetworkHost == this.PLCCommunication.GetConnectionType())
                {
                    string MessageError = String.Format(XMLResourceManager.Default.GetMLString("DFM_ETHERNET_CONNECTION_ERROR_0", "Data File Manager failed to make a connection to the device with the IP address {0}."), plcIPAddress);
                    ShowMessageBox(MessageError, this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    ShowMessageBox(XMLResourceManager.Default.GetMLString("IDS_NoUSBDeviceConnected", "USB devices are not found or USB port is not functioning. Try the following:\n1. Disconnect and reconnect the USB cable.\n2. Turn off and on the connected USB device.\n3. Refer to the troubleshooting for USB communication in online help.\n4. USB driver for the connected USB device may not be installed on the PC.\nInstall the driver by referring to the procedure that can be found in Start menu."), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (result == Communications.ResultCode.TimeoutError)
            {
                if (Communications.ConnectionType.SerialUSB == this.PLCCommunication.GetConnectionType())
                {
                    ShowMessageBox(XMLResourceManager.Default.GetMLString("IDS_NoUSBDeviceConnected", "USB devices are not found or USB port is not functioning. Try the following:\n1. Disconnect and reconnect the USB cable.\n2. Turn off and on the connected USB device.\n3. Refer to the troubleshooting for USB communication in online help.\n4. USB driver for the connected USB device may not be installed on the PC.\nInstall the driver by referring to the procedure that can be found in Start menu."), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Communications.ConnectionType.NetworkHost == this.PLCCommunication.GetConnectionType())
                {
                    string MessageError = String.Format(XMLResourceManager.Default.GetMLString("DFM_ETHERNET_CONNECTION_ERROR_0", "Data File Manager failed to make a connection to the device with the IP address {0}."), plcIPAddress);
                    ShowMessageBox(MessageError, this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    ShowMessageBox(XMLResourceManager.Default.GetMLString("DFM_SERIAL_CONNECTION_ERROR_0", "The PLC is not responding. Please check the serial cable connection."), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Gets device, address and count from the dialog, then a CSV file name. If either dialog
        /// is cancelled, nothing is read. The default file name joins the device abbreviation and
        /// the address, so "AB" and 100 give "AB100". The read runs on the UI thread.
        /// </summary>
        private void btnPLCReadDeviceData_Click(object sender, EventArgs e)
        {
            DeviceDataDialog dialog = new DeviceDataDialog(DataFileManagerOperation.ReadDeviceData);
            dialog.DeviceList = GetDeviceInfoFromConnectedTarget();
            if (DialogResult.OK == dialog.ShowDialog())
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.CheckFileExists = false;
                saveFileDialog.Filter = XMLResourceManager.Default.GetMLString("DEVICE_DATA_FILTER", "Device Data File (*.csv)") + "|*.csv;*.CSV";
                saveFileDialog.FileName = dialog.SelectedDevice.Abbreviation + dialog.SelectedAddress.ToString();
                if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ReadDeviceData(dialog.SelectedDevice, dialog.SelectedAddress, dialog.SelectedDataCount, saveFileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Reads count items from the PLC and writes them to a CSV file, showing an error dialog on
        /// any failure. It returns the final result code. The progress dialog and the semaphore are
        /// held until the finally block runs.
        /// </summary>
        private Communications.ResultCode ReadDeviceData(DeviceInfo device, int address, int count, string filename)
        {
            try
            {
                this.semOperation.Wait();
                ShowProgressBarDialog(DataFileManagerOperation.ReadDeviceData);

                if (device.DataType == Communications.DeviceDataType.WORD)
                {
                    // Word devices have their count doubled, so 10 words ask for 20 bytes. Bit
                    // devices pass the count through unchanged.
                    count *= 2;
                }

                byte[] dataBytes;
                // Enum.ToObject converts device.Type by its underlying value into the read/write
                // operand type, so the two enums must agree in their numbers.
                Communications.ResultCode result = this.PLCCommunication.ReadDeviceData((Communications.OperandTypeReadWriteNBytes)Enum.ToObject(typeof(Communications.OperandTypeReadWriteNBytes), device.Type), address, count, out dataBytes);
                if (result == Communications.ResultCode.Succeeded)
                {
                    ushort[] dataWords = null;
                    // Bit data goes through CopyByteToUshort and word data through
                    // ConvertByteToUshort, matching the CopyUshortToByte and ConvertUshortToByte
                    // pair used when writing.
                    if (device.DataType == Communications.DeviceDataType.BIT)
                    {
                        dataWords = Communications.Helper.CopyByteToUshort(dataBytes);
                    }
                    else
                    {
                        dataWords = Communications.Helper.ConvertByteToUshort(dataBytes);
                    }

                    // The result of creating the file replaces the communication result, so
                    // FailOpenFile here means the data was read but the file could not be written.
                    result = CreateDeviceDataFile(dataWords, filename);
                }

                if (result != Communications.ResultCode.Succeeded)
                {
                    // FailOpenFile shows a file-write message with only the file name. Every other
                    // failure, from the PLC read or from the file, shows the generic communication
                    // message.
                    if (result == Communications.ResultCode.FailOpenFile)
                    {
                        ShowMessageBox(string.Format(XMLResourceManager.Default.GetMLString("ERROR_WRITING_FILE", "Error writing file '{0}'"), Path.GetFileName(filename)), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        ShowMessageBox(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                return result;
            }
            finally
            {
                CloseProgressBarDialog();
                this.semOperation.Release();
            }
        }

        /// <summary>
        /// The dialog supplies device, address and count. The overload that takes a count then asks
        /// for the CSV file and starts the write.
        /// </summary>
        private void btnPLCWriteDeviceData_Click(object sender, EventArgs e)
        {
            DeviceDataDialog dialog = new DeviceDataDialog(DataFileManagerOperation.WriteDeviceData);
            dialog.DeviceList = GetDeviceInfoFromConnectedTarget();
            if (DialogResult.OK == dialog.ShowDialog())
            {
                WriteDeviceDataPLC(dialog.SelectedDevice, dialog.SelectedAddress, dialog.SelectedDataCount);
            }
        }

        /// <summary>
        /// Converts data to bytes and writes it on a thread-pool task. The task yields the result
        /// code, and the returned Task can be cast to Task&lt;ResultCode&gt;. The semaphore and the
        /// progress dialog are released in finally even when the write throws.
        /// </summary>
        private Task WriteDeviceDataPLC(DeviceInfo device, int address, ushort[] data)
        {
            return Task.Factory.StartNew<Communications.ResultCode>(() =>
            {
                try
                {
                    Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);
                    this.semOperation.Wait();
                    ShowProgressBarDialog(DataFileManagerOperation.WriteDeviceData);
 
                    byte[] dataBytes;
                    // Bits are packed with CopyUshortToByte and words with ConvertUshortToByte,
                    // the reverse of the pair used in ReadDeviceData.
                    if (device.DataType == Communications.DeviceDataType.BIT)
                    {
                        dataBytes = Communications.Helper.CopyUshortToByte(data);
                    }
                    else
                    {
                        dataBytes = Communications.Helper.ConvertUshortToByte(data);
                    }

                    Communications.ResultCode result = this.PLCCommunication.WriteDeviceData((Communications.OperandTypeReadWriteNBytes)Enum.ToObject(typeof(Communications.OperandTypeReadWriteNBytes), device.Type), address, dataBytes);
                    if (result != Communications.ResultCode.Succeeded)
                    {
                        ShowMessageBox(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return result;
                }
                finally
                {
                    CloseProgressBarDialog();
                    this.semOperation.Release();
                }
            });
        }

        /// <summary>
        /// Asks for a CSV file until the user cancels, a write starts, or a format error ends the
        /// loop outside Normal mode. It returns the write Task, or null when no write was started.
        /// </summary>
        private Task WriteDeviceDataPLC(DeviceInfo device, int address, int count)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = XMLResourceManager.Default.GetMLString("DEVICE_DATA_FILTER", "Device Data File (*.csv)") + "|*.csv;*.CSV";
            // With CheckFileExists off the dialog accepts any name, and the File.Exists check
            // below shows the program's own warning before the dialog opens again.
            ofd.CheckFileExists = false;

            string fileName, title;
            string message;
            ushort[] data;
            while (true)
            {
                // Reset to the default on every pass, so device "AB" at address 100 always
                // proposes "AB100.csv".
                ofd.FileName = device.Abbreviation + address.ToString() + ".csv";
                if (DialogResult.OK != ofd.ShowDialog())
                {
                    break;
                }

                if (!File.Exists(ofd.FileName))
                {
                    fileName = Path.GetFileName(ofd.FileName);
                    title = XMLResourceManager.Default.GetMLString("FILE_OPEN_1", "File Open");
                    message = XMLResourceManager.Default.GetMLString("FILE_OPEN_FILE_NOT_FOUND_0", "{0}&#xA;File not found.&#xA;Check the file name and try again.");
                    message = string.Format(message, fileName);
                    ShowMessageBox(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }

                // The file must hold at least count values. Extra values are cut off, so 12 values
                // with count 10 writes the first 10, while 8 values fails as a format error.
                if (ReadDeviceDataFile(out data, ofd.FileName) == Communications.ResultCode.Succeeded
                    && data.Length >= count)
                {
                    Array.Resize(ref data, count);
                    return WriteDeviceDataPLC(device, address, data);
                }
                else
                {
                    ShowMessageBox(XMLResourceManager.Default.GetMLString("DEVICE_DATA_FORMAT_ERROR", "Invalid Device Data file." + Environment.NewLine + "The format of the file selected by you is different from Device Data file."), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // In Normal mode the file dialog opens again after a format error. In any
                    // other mode the loop ends and the method returns null.
                    if (Mode != ActiveMode.Normal)
                    {
                        break;
                    }
                }
            }

            return null;
        }
    }
}
