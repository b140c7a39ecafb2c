/*
 * Turns communication result codes and connection settings into user-facing messages and dialogs
 * for the main DataFileManager form, and builds the register ranges offered for the connected
 * target. ShowPDErrorMessage and the help methods send their text through ShowMessageBox, which
 * follows the active mode: outside GUI mode it can append each message to a run-history file, and
 * in Silent mode it returns a fixed answer instead of showing a box.
 * GetDeviceInfoFromConnectedTarget reads PLC tag ranges from configuration data for PLC targets
 * and uses a fixed register table for HMI targets. The progress box and modal dialogs are centered
 * on the main form by hand, and they are shown on its UI thread through Invoke so that worker
 * threads can call these methods.
 */
#region using directives

using System;
using System.Threading;
using System.Windows.Forms;
using Communications;
using System.Diagnostics;
using System.Collections.Generic;

using System.IO;
using System.Reflection;
using Microsoft.Win32;

using DataFileManager.GUI;
using DataFileManager.Globals;
using DataFileManager.Properties;
using System.Security.Cryptography.X509Certificates;
using DataFileManager.ConfigurationManagement;
using DataFileManager.Globals.Functions;
using DataFileManager.Globals.Objects;
using DataFileManager.Globals.Communication;
using DataFileManager.Globals.Configuration;
using System.Linq;
using ResourceManagement = DataFileManager.Globals.ResourceManagement;
using WindLDROptions = DataFileManager.Globals.WindLDROptions;
using Enums = DataFileManager.Globals.Enums;

#endregion using directives

namespace DataFileManager
{
    public partial class DataFileManager : Form
    {
        #region Method

        /// <summary>
        /// Picks one localized message for a communication result code and shows it in an error
        /// box. For some codes the text also depends on the operation in progress. option1 carries
        /// a value formatted into some of the messages: a file name for file read and write errors,
        /// text placed after "ZNV" for an HMI type mismatch, and the item named in the ZNV download
        /// message. Each lookup passes a resource key and, in most cases, an English default text.
        /// </summary>
        public void ShowPDErrorMessage(Communications.ResultCode result, DataFileManagerOperation operation = DataFileManagerOperation.None, string option1 = "", string option2 = "")
        {
            // Every branch below assigns resultString, so it is always set before the message box
            // call at the end.
            string resultString;

            // ConnectionTimeoutError is a different code from the plain Timeout handled near the
            // end. Here the message is chosen by the selected connection type rather than by the
            // operation.
            if (result == Communications.ResultCode.ConnectionTimeoutError)
            {
                // For Ethernet, the currently selected IP address fills the {0} placeholder so the
                // user sees which address failed. Any other connection type gets the USB text.
                if (GlobalObjects.PDCommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
                {
                    // IP address is not found. Confirm that the target HMI device and IP address are
                    // connected appropriately. Also, confirm that Forbid Maintenance Server Communication setting
                    // is set.
                    resultString = string.Format(ResourceManagement.XMLResourceManager.Default.GetMLString("CONNECTION_ERROR_ETHERNET_0", "IP Address {0} is not available.&#xA;The reason is as follows.&#xA;1) Target IP Address is incorrect or it is not connected properly.&#xA;2) Forbid Maintenance communication is checked. (HMI)&#xA;3) Maintenance communication server is not configured. (PLC)"), GlobalObjects.PDCommSettings.EthernetComm.SelectedIPAddress);
                }
                else
                {
                    // USB device is not found. Confirm that the communication cable is connected and configure device settings such as the communication settings for the HMI unit to enable the USB device.
                    resultString = ResourceManagement.XMLResourceManager.Default.GetMLString("CONNECTION_ERROR_USB_0", "USB devices are not found or USB port is not functioning. Try the following:&#xA;- Disconnect and reconnect the USB cable.&#xA;- Turn off and on the connected USB device.&#xA;- Refer to the troubleshooting for USB communication in online help.&#xA;- USB driver for the connected USB device may not be installed on the PC. Install the driver by referring to the procedure that can be found in Start menu.");
                }
            }
            else if (result == Communications.ResultCode.USBPortBusy)
            {
                resultString = ResourceManagement.XMLResourceManager.Default.GetMLString("CONNECTION_ERROR_USB_1", "USB port of the target device is in use.");
            }
            else if (result == Communications.ResultCode.MoreThan2USBConnected)
            {
                // Two or more USB devices are connected.
                resultString = ResourceManagement.XMLResourceManager.Default.GetMLString("CONNECTION_ERROR_USB_2", "2 or more USB devices are connected to your computer.");
            }
            else if (result == Communications.ResultCode.UnsupportedPDType)
            {
                // The type of the connected HMI device is not supported.
                resultString = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_UPLOAD_OI_TYPE_ERROR_50", "The connected device is not supported by this software.");
            }
            else if (result == Communications.ResultCode.Fail_NotSupport)
            {
                // The ZNV Project File format is not supported by the current version of Data File Manager.
                resultString = ResourceManagement.XMLResourceManager.Default.GetMLString("PROJECT_NOT_SUPPORTED", "The project file is created with an older version of WindO/I-NV. Data File Manager can open the project file created with WindO/I-NV4 only.");
            }
            else if (result == Communications.ResultCode.Fail_Capacity)
            {
                // The ZNV Project File size is larger than the available space of the Data Storage Area of the HMI device.
                resultString = ResourceManagement.XMLResourceManager.Default.GetMLString("FREE_SPACE_ERROR_MSG_50", "There are no Free Space of Data Storage Area.");
            }
            else if (result == Communications.ResultCode.DataFormatError)
            {
                // DataFormatError is shared by several operations. The operation decides whether
                // the message blames the chosen Device Data file, writing to the PC, or reading
                // the project file, or simply reports failure. The default operation None lands in
                // the final "Failed." branch.
                if (operation == DataFileManagerOperation.PDWriteDeviceData)
                {
                    // The target file is not a Device Data file.
                    resultString = ResourceManagement.XMLResourceManager.Default.GetMLString("DEVICE_DATA_FORMAT_ERROR", "Invalid Device Data file." + Environment.NewLine + "The format of the file selected by you is different from Device Data file.");
                }
                else if (operation == DataFileManagerOperation.PDUploadLog ||
                         operation == DataFileManagerOperation.PDUploadFileFromMemory ||
                         operation == DataFileManagerOperation.PDUploadProjectData ||
                         operation == DataFileManagerOperation.PDReadDeviceData)
                {
                    // Error occured while writting file to the PC.
                    resultString = string.Format(ResourceManagement.XMLResourceManager.Default.GetMLString("ERROR_WRITING_FILE", "Error writing file '{0}'"), option1);
                }
                else if (operation == DataFileManagerOperation.PDDownloadProjectData &&
                         !string.IsNullOrEmpty(option1))
                {
                    // Error occured while reading the file.
                    resultString = string.Format(
                        ResourceManagement.XMLResourceManager.Default.GetMLString("ERROR_READING_FILE_01",
                            "Error reading file '{0}'" + Environment.NewLine + "Invalid Data"), option1);
                }
                else
                {

                    // Operation failed
                    resultString = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_FAILED_50", "Failed.");
                }
            }
            else if (result == Communications.ResultCode.AuthenticationFail)
            {
                // User name or password invalid.
                resultString = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ERROR_INCORRECT_PASSWORD_50", "The User name or password is incorrect. Please retype your password.");
            }
            else if (result == Communications.ResultCode.UserNameConfigError)
            {
                // User name must be specified in the command line.
                resultString = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_USERNAME_NECESSARY", "The user name must be specified in a command line since version 2.5.0. Refer to the \"Data File Manager User's Manual\" for detail.");
            }
            else if (result == Communications.ResultCode.Fail_External_Memory_Device_NA)
            {
                // The same unavailable-device code maps to four messages. Any operation other than
                // download-to-memory, upload-from-memory or format, including the default None,
                // gets the clear-device text.
                if (operation == DataFileManagerOperation.PDDownloadFileToMemory)
                {
                    // Can't download the selected file because External Memory Device is not available.
                    resultString = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CANT_DOWNLOAD_THE_SELECTED_DATA_50", "Can't download the selected file because the External Memory Device is not available.");
                }
                else if (operation == DataFileManagerOperation.PDUploadFileFromMemory)
                {
                    // Can't upload because External Memory Device is not available.
                    resultString = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CANT_UPLOAD_DATA_FROM_MEMORY_CARD_50", "Can't upload the selected file because the External Memory Device is not available.");
                }
                else if (operation == DataFileManagerOperation.PDFormatMemory)
                {
                    // Can't Format the External Memory Device becuase Device is not available.
                    resultString = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CANT_FORMAT_MEMORY_CARD_50", "Can't format External Memory Device because the device is not available.");
                }
                else
                {
                    // Can't Clear the External Memory Device becuase Device is not available.
                    resultString = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CANT_CLEAR_MEMORY_CARD_50", "Can't clear External Memory Device because the device is not available.");
                }
            }
            else if (result == Communications.ResultCode.Fail_No_Project)
            {
                // Upload is aborted as Project is not present.
                resultString = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_UPLOAD_NOT_PRESENT_PORJECT_ERROR_50", "Project isn't present in the connected MICRO/I.&#xA;Upload is aborted.");
            }
            else if (result == Communications.ResultCode.Warning_No_Runtime)
            {
                // Upload is aborted as Runtime System is not present.
                resultString = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RUNTIME_SYSTEM_IS_NOT_PRESENT_50", "Runtime system is not present in the connected MICRO/I.&#xA;The Runtime System will automatically be transferred on downloading a ZNV Project File.&#xA;Do you want to download a ZNV Project File?");
            }
            else if (result == Communications.ResultCode.Fail_HMIType_Diff)
            {
                // option1 is inserted directly after "ZNV" in the default text, so the caller's
                // value completes the project-file name shown to the user.
                resultString = string.Format(ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_NG_DL_HMITYPE_DIFFERENT", "ZNV{0} Project File cannot be downloaded because HMI type is different."), option1);
            }
            else if (result == Communications.ResultCode.FWNotSupported_HG)
            {
                resultString = ResourceManagement.XMLResourceManager.Default.GetMLString("FW_NOT_SUPPORTED_HG", "Cannot access to the Operator interface.&#xA;Downloading the system software of version 4.55 or higher is required for access.");
            }
            else if (result == Communications.ResultCode.ZNV_NotSupported)
            {
                // Only a project download names the item in its message, through option1. Every
                // other operation gets the fixed upload text.
                if (operation == DataFileManagerOperation.PDDownloadProjectData)
                {
                    resultString = string.Format(ResourceManagement.XMLResourceManager.Default.GetMLString("ZNV_NOT_SUPPORT_DOWNLOAD", "This runtime system is not supported by the current version of Data File Manager to download {0}.&#xA;Please upgrade to latest Data File Manager."), option1);
                }
                else
                {
                    resultString = ResourceManagement.XMLResourceManager.Default.GetMLString("ZNV_NOT_SUPPORT_UPLOAD", "This runtime system is not supported by the current version of Data File Manager to upload ZNV project file.&#xA;Please upgrade to latest Data File Manager.");
                }
            }
            else if (result == Communications.ResultCode.RuntimeSystemIsObsolete)
            {
                // Show Obsolete Runtime System Error Dialog.
                resultString = downloadProjectDlg.cbDownloadRuntimeSystem.Checked ? ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RUNTIME_SYSTEM_IN_THE_SOFTWARE_IS_OBSOLETE_FORCELY", "The download will be canceled because the system software to be downloaded is not compatible with the connected Operator Interface.&#xA;Please upgrade WindO/I-NV4.") : ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RUNTIME_SYSTEM_IN_THE_SOFTWARE_IS_OBSOLETE_50", "The download will stop because the WindO/I-NV4 you are using is not compatible with the system software of the connected Operator Interface.&#xA;Please upgrade WindO/I-NV4.");
                // The base text was chosen by whether the download dialog's runtime-system
                // checkbox is ticked, so downloadProjectDlg must already exist when this code
                // arrives. That text is then passed to GetIPAddressErrorMsg along with the
                // Ethernet flag, the selected IP address and an IP-address label, and its return
                // value replaces the text.
                resultString = GlobalFunctions.GetIPAddressErrorMsg(GlobalObjects.PDCommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet, resultString
                                                                            , GlobalObjects.PDCommSettings.EthernetComm.SelectedIPAddress, ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_1_50"));
            }
            else if (result == Communications.ResultCode.Timeout)
            {
                // Timeout goes through the same helper as the obsolete-runtime case, with the
                // online-timeout text as its base message. Neither lookup here passes a default
                // text.
                resultString = GlobalFunctions.GetIPAddressErrorMsg(GlobalObjects.PDCommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet, ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ONLINE_TIMEOUT_ERROR_MESSAGE"),
                    GlobalObjects.PDCommSettings.EthernetComm.SelectedIPAddress, ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_1_50"));
            }
            else
            {
                // Fallback for every result code not matched above, including any codes added to
                // ResultCode later.
                resultString = ResourceManagement.XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs.");
            }

            // Routed through ShowMessageBox so the active mode is respected: Silent mode shows
            // nothing, and the non-GUI modes may log the text to the run-history file.
            ShowMessageBox(resultString, messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Builds the confirmation text shown before a project download that will change the HMI's
        /// network settings. It returns null when the connection is not Ethernet or when no setting
        /// is flagged for change, so null means there is nothing to confirm.
        /// </summary>
        private string GetPDDownloadConfirmationMessageForChanginNetworkSettings()
        {
            if (GlobalObjects.PDCommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
            {
                var strTitle = ResourceManagement.XMLResourceManager.Default.GetMLString("DATA_FILE_MANAGER_0", DATA_FILE_MANAGER_TITLE);
                var strMessage1 = ResourceManagement.XMLResourceManager.Default.GetMLString("DOWNLOAD_CONFIRM_01", "Change the network settings to following after downloading the ZNV Project File");
                // The {0} in the first line receives "/ZNX" for Linux-series targets and an empty
                // string otherwise. The default text has no placeholder, and Format returns such a
                // string unchanged.
                if (Communications.Helper.IsLinuxSeries)
                {
                    strMessage1 = string.Format(strMessage1, "/ZNX");
                }
                else
                {
                    strMessage1 = string.Format(strMessage1, string.Empty);
                }

                var strMessage2 = ResourceManagement.XMLResourceManager.Default.GetMLString("DOWNLOAD_CONFIRM_02",
                    "Do you want to proceed with the download?");

                var strIP = ResourceManagement.XMLResourceManager.Default.GetMLString("DOWNLOAD_CONFIRM_IP", "IP Address:");
                var strSubnetMask = ResourceManagement.XMLResourceManager.Default.GetMLString("DOWNLOAD_CONFIRM_SUBNETMASK", "Subnet Mask:");
                var strDefaultGateway = ResourceManagement.XMLResourceManager.Default.GetMLString("DOWNLOAD_CONFIRM_DEFAULTGATEWAY", "Default Gateway:");
                var strPortNo = ResourceManagement.XMLResourceManager.Default.GetMLString("DOWNLOAD_CONFIRM_PORTNO", "Port Number:");

                // Each flagged setting adds a "label + value" line. The CRLF separator is added
                // only when something already precedes it, so the list never starts with a blank
                // line. For example, if only the subnet mask and port are flagged, the result is
                // "Subnet Mask:x\r\nPort Number:y".
                var strSetingInfo = string.Empty;

                if (GlobalObjects.PDCommSettings.EthernetComm.IsChangeIPAddress)
                {
                    strSetingInfo += strIP;
                    strSetingInfo += GlobalObjects.PDCommSettings.EthernetComm.SetIPAddress;
                }

                if (GlobalObjects.PDCommSettings.EthernetComm.IsChangeSubnetMask)
                {
                    if (strSetingInfo != "")
                    {
                        strSetingInfo += "\r\n";
                    }
                    strSetingInfo += strSubnetMask;
                    strSetingInfo += GlobalObjects.PDCommSettings.EthernetComm.SetSubnetMask;
                }

                if (GlobalObjects.PDCommSettings.EthernetComm.IsChangeDefaultGateway)
                {
                    if (strSetingInfo != "")
                    {
                        strSetingInfo += "\r\n";
                    }
                    strSetingInfo += strDefaultGateway;
                    strSetingInfo += GlobalObjects.PDCommSettings.EthernetComm.SetDefaultGateway;
                }

                if (GlobalObjects.PDCommSettings.EthernetComm.IsChangePortNo)
                {
                    if (strSetingInfo != "")
                    {
                        strSetingInfo += "\r\n";
                    }
                    strSetingInfo += strPortNo;
                    strSetingInfo += GlobalObjects.PDCommSettings.EthernetComm.SetPortNo;
                }

                // The assembled message is the first line, then the settings lines, then the
                // proceed question, joined by CRLF. With no flags set, this check fails and
                // control falls through to return null.
                if (strSetingInfo != "")
                {
                    return strMessage1 + "\r\n" + strSetingInfo + "\r\n" + strMessage2;
                }
            }

            return null;
        }
        #endregion Method

        #region Properties

        /// <summary>
        /// Gets or sets PLCCommunication.
        /// </summary>
        private PLCCommunication PLCCommunication { get; set; }

        /// <summary>
        /// Gets or sets PDCommunication.
        /// </summary>
        private PDCommunication PDCommunication { get; set; }

        /// <summary>
        /// Gets or sets PDSystemInfo.
        /// </summary>
        private PDSystemInfo PDSystemInfo { get; set; }

        /// <summary>
        /// Gets or sets Mode.
        /// </summary>
        private ActiveMode Mode { get; set; }

        /// <summary>
        /// Gets or sets CommandFunction.
        /// </summary>
        private string CommandFunction { get; set; }

        /// <summary>
        /// Gets or sets CommandConnection.
        /// </summary>
        private string CommandConnection { get; set; }

        /// <summary>
        /// Gets or sets CommandOptions.
        /// </summary>
        private string[] CommandOptions { get; set; }

        /// <summary>
        /// Gets or sets CommandPath.
        /// </summary>
        private string CommandPath { get; set; }

        /// <summary>
        /// Gets or sets SourcePath.
        /// </summary>
        private string SourcePath { get; set; }

        /// <summary>
        /// Gets or sets CommandUser.
        /// </summary>
        private string CommandUser { get; set; }

        /// <summary>
        /// Gets or sets CommandPassword.
        /// </summary>
        private string CommandPassword { get; set; }

        /// <summary>
        /// Gets or sets PDDataBrowseUser.
        /// </summary>
        private string PDDataBrowseUser { get; set; }

        /// <summary>
        /// Gets or sets PDDataBrowsePassword.
        /// </summary>
        private string PDDataBrowsePassword { get; set; }

        /// <summary>
        /// Gets or sets DebugMode.
        /// </summary>
        private bool DebugMode { get; set; }

        /// <summary>
        /// Gets or sets OutputRunHistory
        /// </summary>
        private bool OutputRunHistory { get; set; }

        /// <summary>
        /// Gets or sets RunHistoryFilePath
        /// </summary>
        private string RunHistoryFilePath { get; set; }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Shows the Help.
        /// </summary>
        private void ShowHelp()
        {
            // The help-folder string is appended to the executable's directory with no separator
            // added, so that string must supply its own separators for the PDF names below to form
            // a valid path.
            var fileName = Path.GetDirectoryName(Application.ExecutablePath) + ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_HELP_FOLDER");

            // The selected language is compared with enum names as strings. Chinese and Japanese
            // each get their own manual, and every other value, including unrecognized ones, gets
            // the English manual.
            if (WindLDROptions.WindLDROptionsData.Instance.SelectedLanguage == Enums.Languages.Chinese.ToString())
            {
                fileName = fileName + @"B1926_DFMUsersCS.pdf";
            }
            else if (WindLDROptions.WindLDROptionsData.Instance.SelectedLanguage == Enums.Languages.Japanese.ToString())
            {
                fileName = fileName + @"B1924_DFMUsersJP.pdf";
            }
            else
            {
                fileName = fileName + @"B1925_DFMUsersEN.pdf";
            }

            // The manual is opened only if the file exists. Otherwise an information box is shown,
            // and both of its lookups use the product title as their fallback text.
            if (File.Exists(fileName))
            {
                Help.ShowHelp(this, fileName);
            }
            else
            {
                var strTitle = ResourceManagement.XMLResourceManager.Default.GetMLString("DATA_FILE_MANAGER_0", DATA_FILE_MANAGER_TITLE);
                var strMessage = ResourceManagement.XMLResourceManager.Default.GetMLString("HELP_FILE_NOT_EXIST_0", DATA_FILE_MANAGER_TITLE);

                this.ShowMessageBox(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// F5 triggers the refresh button for the current machine type through PerformClick, so the
        /// same handler runs as for a mouse click. F1 opens the manual, and all other keys are
        /// ignored here.
        /// </summary>
        private void DataFileManager_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                if (GlobalObjects.MachineType == Enums.MachineType.PLC)
                {
                    this.btnPLCRefresh.PerformClick();
                }
                else
                {
                    this.btnPDRefresh.PerformClick();
                }
            }
            else if (e.KeyCode == Keys.F1)
            {
                ShowHelp();
            }
        }

        #endregion

        private void ShowRevisionHistoryHelp()
        {
            var selectedLanguage = WindLDROptions.WindLDROptionsData.Instance.SelectedLanguage;

            // The selected language string is used directly as the key into
            // RevisionHistoryFileName. The lookup result is joined to the executable's folder
            // below.
            var revisionHistoryFileName = RevisionHistoryFileName[selectedLanguage];

            var path = Path.GetDirectoryName(Application.ExecutablePath);
            // Unlike in ShowHelp, a directory separator is inserted explicitly between the folder
            // and the file name.
            var filePath = path + Path.DirectorySeparatorChar + revisionHistoryFileName;

            if (File.Exists(filePath))
            {
                // Process.Start on a document path opens it with the application associated with
                // its file type.
                Process.Start(filePath);
            }
            else
            {
                ShowMessageBox(ResourceManagement.XMLResourceManager.Default.GetMLString("REVISION_HISTORY_FILE_NOT_EXIST_0", DATA_FILE_MANAGER_TITLE), ResourceManagement.XMLResourceManager.Default.GetMLString("DATA_FILE_MANAGER_0", DATA_FILE_MANAGER_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Shows form as a modal dialog centered over parent and returns its result, and it can be
        /// called from any thread. Worked example: with the parent at Left 100 and Width 800, a
        /// 400-wide form gets Left 100 + (800 - 400) / 2 = 300. Integer division drops an odd
        /// pixel, and a form larger than its parent is offset to the left and upward.
        /// </summary>
        private DialogResult ShowDialogOnParent(Form form, Form parent)
        {
            form.StartPosition = FormStartPosition.Manual;
            form.Left = parent.Left + (parent.Width - form.Width) / 2;
            form.Top = parent.Top + (parent.Height - form.Height) / 2;

            // Owner is assigned inside the delegate, so the owner assignment and ShowDialog both
            // run on the parent's UI thread.
            Func<DialogResult> callDialog = () => {
                form.Owner = parent;
                return form.ShowDialog();
            };

            // From a worker thread, BeginInvoke queues the delegate on the parent's thread.
            // EndInvoke then blocks the caller until the dialog closes and returns the boxed
            // DialogResult, which is cast back.
            if (parent.InvokeRequired)
            {
                var res = parent.BeginInvoke(callDialog);
                return (DialogResult)parent.EndInvoke(res);
            }
            else
            {
                return callDialog();
            }
        }

        /// <summary>
        /// Displays the message box based on the activemode.
        /// </summary>
        /// <param name="message">message</param>
        /// <param name="title">title</param>
        /// <param name="button">button</param>
        /// <param name="icon">icon</param>
        /// <returns></returns>
        private DialogResult ShowMessageBox(string message, string title, MessageBoxButtons button, MessageBoxIcon icon)
        {
            // None is returned only for button sets that Silent mode does not map. Every other
            // path overwrites this value.
            var result = DialogResult.None;
            // Every mode except GUI may log. Silent mode still logs here even though it shows no
            // dialog.
            if (this.Mode != ActiveMode.GUI)
            {
                // Logging requires both the history flag and a non-empty file path.
                if (this.OutputRunHistory &&
                    !string.IsNullOrEmpty(this.RunHistoryFilePath))
                {
                    try
                    {
                        // Each message is appended as its own line, and the file is opened and
                        // closed again for every message.
                        using (var sw = new StreamWriter(RunHistoryFilePath, append: true))
                        {
                            sw.Write(message + Environment.NewLine);
                        }
                    }
                    catch
                    {
                        // A failed write clears the path. The empty-path check above then skips
                        // logging for every later message, so the error is not repeated on each
                        // call.
                        this.RunHistoryFilePath = string.Empty;
                    }
                }
            }

            if (this.Mode != ActiveMode.Silent)
            {
                // From a worker thread, the box is shown on the form's thread with the form as
                // owner. Invoke waits for it to close, so result is set before the method returns.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        result = MessageBox.Show(this, message, title, button, icon);
                    }));
                }
                else
                {
                    result = MessageBox.Show(message, title, button, icon);
                }
            }
            else
            {
                // Silent mode answers without asking anyone. OK and OKCancel yield OK, and YesNo
                // and YesNoCancel yield Yes, so a silent run takes a Yes/No confirmation as Yes.
                // Any other button set, such as RetryCancel, yields None.
                switch (button)
                {
                    case MessageBoxButtons.OK:
                    case MessageBoxButtons.OKCancel:
                        result = DialogResult.OK;
                        break;

                    case MessageBoxButtons.YesNo:
                    case MessageBoxButtons.YesNoCancel:
                        result = DialogResult.Yes;
                        break;

                    default:
                        result = DialogResult.None;
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Lists the register ranges offered for the connected target type. For a PLC, the ranges
        /// come from the tag-range XML in configuration data, and each entry is taken from a fixed
        /// row of its table only if that row exists. For an HMI, a fixed table is used. Any
        /// exception clears the list, so callers get either every entry or none.
        /// </summary>
        List<DeviceInfo> GetDeviceInfoFromConnectedTarget()
        {
            var deviceInfo = new List<DeviceInfo>();
            try
            {
                if (GlobalObjects.MachineType == Enums.MachineType.PLC)
                {
                    var deviceInfoStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(Enums.ConfigurationFolder.Tag, GlobalFunctions.PLCTagRangeFileName);
                    // A missing tag-range resource yields an empty list rather than an error.
                    if (deviceInfoStream == null)
                    {
                        return deviceInfo;
                    }

                    DSTagRangeList plcRange = new DSTagRangeList();
                    plcRange.ReadXml(new StreamReader(deviceInfoStream));

                    // Every data-register entry except the extra data register uses this id: 12
                    // normally, or 16 when IsFC6ABookStandard holds for the current PLC type.
                    var dataRegisterResourceId = 12;
                    if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                    {
                        dataRegisterResourceId = 16;
                    }

                    // Each Count check guards the row index read next. For example, an
                    // InternalRelay table with a single row adds only the first M entry.
                    // InternalRelay and DataRegister contribute up to two entries each, from rows
                    // 0 and 1.
                    if (plcRange.InternalRelay.Count > 0)
                    {
                        var internalRelay0 = new PLCRange(plcRange.InternalRelay.Rows[0]);
                        deviceInfo.Add(new DeviceInfo(internalRelay0.ResourceID, (int)internalRelay0.StartRange, (int)internalRelay0.EndRange, 2, DeviceDataType.Bit, DeviceInfo.ReadWrite.ReadWrite,"M",null));
                    }
                    if (plcRange.InternalRelay.Count > 1)
                    {
                        var internalRelay1 = new PLCRange(plcRange.InternalRelay.Rows[1]);
                        deviceInfo.Add(new DeviceInfo(internalRelay1.ResourceID, (int)internalRelay1.StartRange, (int)internalRelay1.EndRange, 2, DeviceDataType.Bit, DeviceInfo.ReadWrite.ReadWrite, "M", null));
                    }
                    if (plcRange.SpecialInternalRelay.Count > 0)
                    {
                        var specialInternalRelay0 =
                            new PLCRange(plcRange.SpecialInternalRelay.Rows[0]);
                        deviceInfo.Add(new DeviceInfo(specialInternalRelay0.ResourceID, (int)specialInternalRelay0.StartRange, (int)specialInternalRelay0.EndRange, 2, DeviceDataType.Bit, DeviceInfo.ReadWrite.ReadWrite, "M", null));
                    }
                    if (plcRange.ShiftRegister.Count > 0)
                    {
                        var shiftRegister0 = new PLCRange(plcRange.ShiftRegister.Rows[0]);
                        deviceInfo.Add(new DeviceInfo(shiftRegister0.ResourceID, (int)shiftRegister0.StartRange, (int)shiftRegister0.EndRange, 7, DeviceDataType.Bit, DeviceInfo.ReadWrite.ReadWrite, "R", null));
                    }
                    // Timer and Counter take their third row (index 2), so a table needs at least
                    // three rows before its TP or CP entry is added.
                    if (plcRange.Timer.Count > 2)
                    {
                        var timerPreset = new PLCRange(plcRange.Timer.Rows[2]);
                        deviceInfo.Add(new DeviceInfo(timerPreset.ResourceID, (int)timerPreset.StartRange, (int)timerPreset.EndRange, 8, DeviceDataType.Word, DeviceInfo.ReadWrite.ReadWrite, "TP", null));
                    }
                    if (plcRange.Counter.Count > 2)
                    {
                        var counterPreset = new PLCRange(plcRange.Counter.Rows[2]);
                        deviceInfo.Add(new DeviceInfo(counterPreset.ResourceID, (int)counterPreset.StartRange, (int)counterPreset.EndRange, 10, DeviceDataType.Word, DeviceInfo.ReadWrite.ReadWrite, "CP", null));
                    }
                    if (plcRange.DataRegister.Count > 0)
                    {
                        var dataRegister0 = new PLCRange(plcRange.DataRegister.Rows[0]);
                        deviceInfo.Add(new DeviceInfo(dataRegister0.ResourceID, (int)dataRegister0.StartRange, (int)dataRegister0.EndRange, dataRegisterResourceId, DeviceDataType.Word, DeviceInfo.ReadWrite.ReadWrite, "D", null));
                    }
                    if (plcRange.DataRegister.Count > 1)
                    {
                        var dataRegister1 = new PLCRange(plcRange.DataRegister.Rows[1]);
                        deviceInfo.Add(new DeviceInfo(dataRegister1.ResourceID, (int)dataRegister1.StartRange, (int)dataRegister1.EndRange, dataRegisterResourceId, DeviceDataType.Word, DeviceInfo.ReadWrite.ReadWrite, "D", null));
                    }
                    if (plcRange.ExtendedDataRegister.Count > 0)
                    {
                        var extendedDataRegister0 =
                            new PLCRange(plcRange.ExtendedDataRegister.Rows[0]);
                        deviceInfo.Add(new DeviceInfo(extendedDataRegister0.ResourceID, (int)extendedDataRegister0.StartRange, (int)extendedDataRegister0.EndRange, dataRegisterResourceId, DeviceDataType.Word, DeviceInfo.ReadWrite.ReadWrite, "D", null));
                    }
                    if (plcRange.SpecialDataRegister.Count > 0)
                    {
                        var specialDataRegister0 =
                            new PLCRange(plcRange.SpecialDataRegister.Rows[0]);
                        deviceInfo.Add(new DeviceInfo(specialDataRegister0.ResourceID, (int)specialDataRegister0.StartRange, (int)specialDataRegister0.EndRange, dataRegisterResourceId, DeviceDataType.Word, DeviceInfo.ReadWrite.ReadWrite, "D", null));
                    }
                    if (plcRange.ExtraDataRegister.Count > 0)
                    {
                        var extraDataRegister0 = new PLCRange(plcRange.ExtraDataRegister.Rows[0]);
                        // The extra data register uses the fixed id 15 instead of
                        // dataRegisterResourceId, so the FC6A check does not affect it.
                        deviceInfo.Add(new DeviceInfo(extraDataRegister0.ResourceID, (int)extraDataRegister0.StartRange, (int)extraDataRegister0.EndRange, 15, DeviceDataType.Word, DeviceInfo.ReadWrite.ReadWrite, "D", null));
                    }
                    if (plcRange.NonRetentiveDataRegister.Count > 0)
                    {
                        var nonRetentiveDataRegister0 =
                            new PLCRange(plcRange.NonRetentiveDataRegister.Rows[0]);
                        deviceInfo.Add(new DeviceInfo(nonRetentiveDataRegister0.ResourceID, (int)nonRetentiveDataRegister0.StartRange, (int)nonRetentiveDataRegister0.EndRange, dataRegisterResourceId, DeviceDataType.Word, DeviceInfo.ReadWrite.ReadWrite, "D", null));
                    }
                }
                else
                {
                    int ldrSize = 0;
                    int lkrSize = 0;
                    
                    // The HMI LDR range is inclusive from 0. It ends at 16383 on Linux-series
                    // targets and at 8191 otherwise.
                    if (Communications.Helper.IsLinuxSeries)
                    {
                        ldrSize = 16383;
                    }
                    else
                    {
                        ldrSize = 8191;
                    }

                    // The LKR end address is one below LKRcap, so the range runs from 0 to LKRcap
                    // - 1 inclusive, like the other end addresses.
                    lkrSize = LKRcap - 1;

                    var resourceManager = ResourceManagement.XMLResourceManager.Default;
                    var strDeviceInfo = resourceManager.GetMLString("WNV_LDR_HMI_REGISTER", "LDR: HMI Register");

                    deviceInfo.Add(new DeviceInfo(strDeviceInfo, 0, ldrSize, 240, DeviceDataType.Word, DeviceInfo.ReadWrite.ReadWrite,"LDR",null));
                    strDeviceInfo = resourceManager.GetMLString("WNV_LKR_HMI_KEEPREGISTER", "LKR: HMI Keep Register");
                    deviceInfo.Add(new DeviceInfo(strDeviceInfo, 0, lkrSize, 247, DeviceDataType.Word, DeviceInfo.ReadWrite.ReadWrite,"LKR",null));
                    // Inner-PLC series targets also get fixed M, R, TP, CP and D ranges. The
                    // special relays and special data registers start at 8000 as separate entries
                    // that share the M and D prefixes.
                    if (Communications.Helper.IsInnerPLCSeries)
                    {
                        strDeviceInfo = resourceManager.GetMLString("WNV_M_INTETNAL_RELAY", "M: Internal relay");
                        deviceInfo.Add(new DeviceInfo(strDeviceInfo, 0, 7997, 3, DeviceDataType.Bit, DeviceInfo.ReadWrite.ReadWrite, "M", null));
                        strDeviceInfo = resourceManager.GetMLString("WNV_M_SPECIAL_INTERNALRELAY", "M: Special InternalRelay");
                        deviceInfo.Add(new DeviceInfo(strDeviceInfo, 8000, 8177, 3, DeviceDataType.Bit, DeviceInfo.ReadWrite.ReadWrite, "M",null));
                        strDeviceInfo = resourceManager.GetMLString("WNV_R_SHIFT_REGISTER", "R: Shift Register");
                        deviceInfo.Add(new DeviceInfo(strDeviceInfo, 0, 127, 15, DeviceDataType.Bit, DeviceInfo.ReadWrite.ReadWrite, "R",null));
                        strDeviceInfo = resourceManager.GetMLString("WNV_TP_COUNTER", "TP: Timer Preset");
                        deviceInfo.Add(new DeviceInfo(strDeviceInfo, 0, 199, 140, DeviceDataType.Word, DeviceInfo.ReadWrite.ReadWrite, "TP",null));
                        strDeviceInfo = resourceManager.GetMLString("WNV_CP_COUNTER", "CP: Counter Preset");
                        deviceInfo.Add(new DeviceInfo(strDeviceInfo, 0, 199, 141, DeviceDataType.Word, DeviceInfo.ReadWrite.ReadWrite, "CP",null));
                        strDeviceInfo = resourceManager.GetMLString("WNV_D_DATA_REGISTER", "D: Data Register");
                        deviceInfo.Add(new DeviceInfo(strDeviceInfo, 0, 3999, 144, DeviceDataType.Word, DeviceInfo.ReadWrite.ReadWrite, "D",null));
                        strDeviceInfo = resourceManager.GetMLString("WNV_D_SPECIAL_DATA_REGISTER", "D: Special Data Register");
                        deviceInfo.Add(new DeviceInfo(strDeviceInfo, 8000, 8199, 144, DeviceDataType.Word, DeviceInfo.ReadWrite.ReadWrite, "D", null));
                    }

                }
            }
            catch
            {
                // Entries added before the failure are discarded, so a partial list is never
                // returned.
                deviceInfo.Clear();
            }

            return deviceInfo;
        }

        /// <summary>
        /// Replaces any open progress box with a new one for operationType, passing it the mode as
        /// an int and the run-history settings. It shows the box modeless over the main form and
        /// disables the form. Only the communication object that matches the machine type is handed
        /// over, and the other one is set to null.
        /// </summary>
        private void ShowProgressBarDialog(DataFileManagerOperation operationType)
        {
            // Closing first means progressBar refers to at most one open box at a time.
            this.CloseProgressBarDialog();
            this.progressBar = new DataFileProgressBox(operationType, (int)this.Mode, this.OutputRunHistory, this.RunHistoryFilePath);

            if (GlobalObjects.MachineType == Enums.MachineType.PLC)
            {
                progressBar.PLCCommunication = this.PLCCommunication;
                progressBar.PDCommunication = null;
            }
            else
            {
                this.progressBar.PDCommunication = this.PDCommunication;
                this.progressBar.PLCCommunication = null;
            }

            this.progressBar.StartPosition = FormStartPosition.CenterParent;
            // The box is placed manually and centered with the same integer arithmetic as
            // ShowDialogOnParent.
            this.progressBar.StartPosition = FormStartPosition.Manual;
            this.progressBar.Left = this.Left + (this.Width - this.progressBar.Width) / 2;
            this.progressBar.Top = this.Top + (this.Height - this.progressBar.Height) / 2;

            // In Silent mode the box is still created and shown, only fully transparent.
            if (this.Mode == ActiveMode.Silent)
            {
                this.progressBar.Opacity = 0;
            }

            // Disabling the form and showing the box run on the form's thread through Invoke, so
            // this method can be called from a worker. Show(this) makes the main form the box's
            // owner.
            this.Invoke(new MethodInvoker(() =>
            {
                this.Enabled = false;
                this.progressBar.Show(this);
            }));

            // DoEvents processes pending window messages so the new box is drawn before the caller
            // continues with its work.
            Application.DoEvents();
        }
    }
}
