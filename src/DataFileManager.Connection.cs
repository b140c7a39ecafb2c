/*
 * Connects the form to a PLC or a PD target and fills the views that depend on that link. Clicking
 * the connection button reloads the saved communication settings and shows the settings dialog. On
 * OK, InitializeConnection picks the PLC or PD path, applies transport settings through
 * InitializePLCConnectionSettings or SetConnectionSettings, and then reads target state. On
 * success the directory tree gets a root node and, for a PLC, the status grid is filled by
 * UpdatePLCStatus and the helpers that turn codes into localized text. The remaining handlers keep
 * the address box, the directory tree, the file tree and the context menu in step with each other.
 */
using DataFileManager.Globals;
using DataFileManager.Globals.Communication;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Functions;
using DataFileManager.Globals.Objects;
using DataFileManager.Globals.ResourceManagement;
using DataFileManager.GUI;
using DataFileManager.Serialization;
using Communications;
using DevComponents.AdvTree;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DataFileManager
{
    public partial class DataFileManager : Form
    {
        #region Events

        /// <summary>
        /// Handles the connect button from settings load to the first directory listing.
        /// IsAutoDownload may be set to true inside InitializeConnection, when the user agrees to
        /// download a project to a target in boot mode. On a failed connection that flag starts
        /// DownloadProjectData, and it is cleared on every exit path, including Cancel.
        /// </summary>
        private void btnConnection_Click(object sender, EventArgs e)
        {
            // Settings are read again from the ini file on every click, so the dialog always opens
            // on the stored values rather than on whatever is still held in memory.
            CommunicationDataSerializer communicationDataSerializer = new CommunicationDataSerializer(GlobalObjects.IniFilePath);
            GlobalObjects.PLCCommSettings = communicationDataSerializer.Read(new CommunicationSettings());

            //read IP Address from file
            GlobalObjects.PLCCommSettings.EthernetComm = communicationDataSerializer.ReadIPAddress(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/Talvinia/DataFileManager/PLCIPAddress.ini", GlobalObjects.PLCCommSettings.EthernetComm, false);

            // The dialog is expected to store the user's choices in GlobalObjects, since nothing
            // is read back from it here apart from the result.
            CommunicationSettingsDialog commSetDlg = new CommunicationSettingsDialog();

            DialogResult result = commSetDlg.ShowDialog();

            // Cancel leaves the current connection state and the UI untouched, apart from clearing
            // IsAutoDownload.
            if (DialogResult.OK == result)
            {
                //Change the component as per device type.
                ChangeUsedControl(GlobalObjects.MachineType);

                // The controls are switched to the chosen machine type before connecting, so the
                // UI already fits that type whether the connection succeeds or fails.
                if (InitializeConnection())
                {
                    this.EnableButton(true);
                    this.advDirTreeView.Nodes.Clear();
                    this.UpdateLogtextBoxText(string.Empty);
                    // Tab index 1 is the tab that btnPLCRefresh_Click treats as the PLC status
                    // tab, so the status grid is in view right after connecting.
                    this.tabControlInfo.SelectedTabIndex = 1;
                    this.UpdateAddressCombo("/");
                    // A PLC connection gets its status grid filled, and its controls are narrowed
                    // to the PLC type that InitializeConnection detected.
                    if (GlobalObjects.MachineType == MachineType.PLC)
                    {
                        //Initilize the PLC Node.
                        this.advDirTreeView.Nodes.Add(MakePLCNode());

                        // This must run after InitializeConnection, because it depends on the link
                        // that call set up and on GlobalFunctions.PLCType, which that call sets.
                        this.UpdatePLCStatus();

                        // Change components as per the PLC Type
                        this.ChangeUsedControl(GlobalFunctions.PLCType);

                        // This condition checks whether PLC type supports SD card and also the connection type and serial bluetooth settings. Then call the method.
                        if (this.IsSupportedSDCard(GlobalFunctions.PLCType) && (!this.IsRemoteIOSlave(true)) &&
                            (!(this.PLCCommunication.GetConnectionType() == Communications.ConnectionType.Serial &&
                             !GlobalObjects.PLCCommSettings.SerialComm.IsUseBlueTooth)))
                        {
                            // The SD card tree is loaded only when the PLC type supports a card,
                            // the PLC is not a remote I/O slave, and the link is not plain serial.
                            // Serial over Bluetooth is allowed.
                            this.LoadRootDirectory();
                        }

                    }
                    else
                    {
                        //Initilize the PD Node.
                        this.advDirTreeView.Nodes.Add(MakePDNode());

                        // PD targets always load their root directory. The controls follow the
                        // series ID that InitializeConnection stored from the system information.
                        this.UpdatePDStatus(false);

                        this.ChangeUsedControl(PDSystemInfo.SeriesID);

                        this.LoadRootDirectory();
                    }
                }
                else
                {
                    // On failure, everything tied to the old link is cleared: buttons, both trees,
                    // the address box and the status grid. No stale data from an earlier target
                    // stays on screen.
                    this.EnableButton(false);

                    this.advDirTreeView.Nodes.Clear();

                    this.advFilesTreeView.Nodes.Clear();

                    //Reset address box on connection fail.
                    cmbAddressBox.Text = string.Empty;

                    //Clear the PLCStatus Grid data.
                    this.dataGridViewXPLCStatus.Rows.Clear();
                    // The flag is true only when InitializeConnection found a PD in boot mode and
                    // the user chose Yes, so the download begins straight after the failed
                    // connection.
                    if (IsAutoDownload)
                    {
                        DownloadProjectData();
                    }
                }
            }
            // Clearing the flag here means an answer given to one connection attempt never carries
            // over to the next click.
            IsAutoDownload = false;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Opens the link to the selected machine and reads its identity, returning true only if
        /// every step succeeds. On any failure on the PLC side, and most on the PD side, an error
        /// message is shown on the UI thread through Invoke before false is returned. The PD
        /// boot-mode case is different: it can show a download prompt instead, or show nothing when
        /// started with the \download command.
        /// </summary>
        private bool InitializeConnection()
        {
            // Browse credentials from an earlier PD session are cleared, so a new target never
            // inherits them.
            PDDataBrowseUser = "";
            PDDataBrowsePassword = "";

            //When reconnecting to other connection, execute TerminateBluetoothCommunication once.
            //Cautionにこのせん余計な追加をしないください。
            Communications.PLCState plcState = new Communications.PLCState();
            int version;
            int subVersion;

            // Bluetooth is shut down before every attempt, whatever the new connection type, so a
            // Bluetooth session from an earlier connection does not stay open while the new one is
            // built.
            this.PLCCommunication.TerminateBluetoothCommunication();

            // PLC sequence: apply the transport settings, read the PLC state to learn the type,
            // read the firmware version, then pass both to SetPLCSettings. Each step runs only if
            // the one before it succeeded.
            if (GlobalObjects.MachineType == MachineType.PLC)
            {
                // If InitializePLCConnectionSettings fails, result is never assigned and the error
                // message receives this default value.
                ResultCode result = default(ResultCode);

                // If we are able to initialize  plc connection settings then only we will be able to communicate with PLC
                if (InitializePLCConnectionSettings())
                {
                    result = this.PLCCommunication.GetPLCState(ref plcState);
                    if (result == ResultCode.Success)
                    {
                        // The detected PLC type is stored globally before the firmware read,
                        // because the later UI calls in btnConnection_Click and UpdatePLCStatus
                        // read it from GlobalFunctions.
                        GlobalFunctions.PLCType = GlobalFunctions.GetEnumPLCFromPLCTypeCharacter((int)plcState.PLCType);

                        result = this.PLCCommunication.GetFirmwareVersion(out version, out subVersion);
                        if (result == ResultCode.Success)
                        {
                            if (this.SetPLCSettings(plcState.PLCType, version))
                            {
                                return true;
                            }
                        }
                    }
                }

                // This point is reached only when some step failed. The message shows the last
                // ResultCode that was received.
                this.Invoke(new MethodInvoker(() =>
                {
                    ShowPLCErrorMessage(result, DataFileManagerOperation.None, string.Empty, string.Empty);
                }));
            }
            else
            {
                // PD sequence: apply the transport settings, then read target information in a
                // single call that returns system, user data, driver and memory card details.
                ResultCode result = default(ResultCode);
                //Read Target Information
                if (this.SetConnectionSettings())
                {
                    PDSystemInfo systemInfo = new Communications.PDSystemInfo();
                    PDUserDataInfo userInfo = new Communications.PDUserDataInfo();
                    Communications.PDDriverVersion driverInfo = new Communications.PDDriverVersion();
                    Communications.PDMemoryCardStatus sdCardStatus = new Communications.PDMemoryCardStatus();

                    result = PDCommunication.ReadTargetInformation(out systemInfo, out userInfo, out driverInfo, out sdCardStatus);
                    // LKRcap is copied before the result is checked, so it is updated even when
                    // the read fails.
                    LKRcap = userInfo.LKRCapacity;

                    if (result == ResultCode.Success)
                    {
                        // A normal connection: boot mode is off, and the series ID is handed to
                        // the download dialog so it can use the right target family.
                        HMIBootMode = false;
                        this.PDSystemInfo = systemInfo;
                        this.downloadProjectDlg.currentSeriesID = systemInfo.SeriesID;
                        return true;
                    }
                    else if (result == ResultCode.UnableToGetSystemSoftwareDriverVersion || userInfo.CurrentOS == (short)CurrentOS.Micro_I)
                    {
                        HMIBootMode = true;
                        PDSystemInfo systemInfo1 = new Communications.PDSystemInfo();
                        ResultCode result1 = PDCommunication.ReadSystemInformation(out systemInfo1);
                        if (result1 == ResultCode.Success)
                        {
                            this.PDSystemInfo = systemInfo1;
                        }
                    }
                    else
                    {
                        // If SetConnectionSettings fails, none of these branches run and
                        // HMIBootMode keeps the value it had before.
                        HMIBootMode = false;
                    }
                }

                // The only case with no message at all is boot mode combined with the \download
                // command (compared case-insensitively). That case returns false silently and
                // leaves the download to the command-line flow.
                if (!HMIBootMode ||
                    string.Compare(this.CommandFunction, "\\download", true) != 0)
                {
                    // The download prompt is shown only in boot mode with no command function at
                    // all. Any other combination shows the error for the last result.
                    if (HMIBootMode && string.IsNullOrEmpty(this.CommandFunction))
                    {
                        string messageBoxText = XMLResourceManager.Default.GetMLString("WNV_RUNTIME_SYSTEM_IS_NOT_PRESENT_50", "Runtime system is not present in the connected MICRO/I. &#xA;Please download a project.&#xA;The Runtime System will automatically be transferred on downloading a project.");

                        //Make Text as result of resource key.
                        if (Communications.Helper.IsLinuxSeries)
                        {
                            // Linux-series targets get a different prompt text, which covers both
                            // system software and OS.
                            messageBoxText = XMLResourceManager.Default.GetMLString("WNV_SYSTEM_SOFTWARE_AND_OS_ARE_NOT_PRESENT_50", "System software and OS are not present in the connected operator interface.&#xA;System software and OS will automatically be transferred on downloading a ZNX project file.&#xA;When downloading the OS, the contents set in the \"Target List\" dialog box opened from the \"Connection Settings\" dialog box are ignored. Also, it may take some time to be able to connect with the operator interface after download. Please wait for a moment before connecting.&#xA;&#xA;Do you want to download a ZNX project file?");
                        }

                        // This answer only sets IsAutoDownload. The caller, btnConnection_Click,
                        // acts on it after this method returns false.
                        if (DialogResult.Yes == this.ShowMessageBox(messageBoxText, this.messageBoxTitile, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                        {
                            IsAutoDownload = true;
                        }
                        else
                        {
                            IsAutoDownload = false;
                        }
                    }
                    else
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            ShowPDErrorMessage(result, DataFileManagerOperation.None, string.Empty, string.Empty);
                        }));
                    }
                }
            }

            // The PD boot-mode path always ends here too, so a target in boot mode counts as not
            // connected even when the download prompt was shown.
            return false;
        }

        /// <summary>
        /// Applies the stored PLC transport settings. Ethernet wins first, then USB CDC if the
        /// serial settings ask for it, otherwise plain serial. Each branch calls
        /// InitializeConnection with the device number before the transport-specific setter, and
        /// copies the retry count last. The method returns false on the first call that fails,
        /// leaving Retry unchanged.
        /// </summary>
        public bool InitializePLCConnectionSettings()
        {
            long deviceNumber = GlobalObjects.PLCCommSettings.GetDeviceNumber();
            if (GlobalObjects.PLCCommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
            {
                ResultCode result = ResultCode.Success;
                // The connection type must be set before the Ethernet parameters, since
                // SetEthernetSetting configures the link this call selects.
                result = this.PLCCommunication.InitializeConnection(Communications.ConnectionType.Ethernet, deviceNumber);
                if (result != ResultCode.Success)
                {
                    return false;
                }

                //Set Ethernet settings.
                result = this.PLCCommunication.SetEthernetSetting(GlobalObjects.PLCCommSettings.EthernetComm.SelectedIPAddress, (ushort)GlobalObjects.PLCCommSettings.EthernetComm.Port, 
                                                                    GlobalObjects.PLCCommSettings.EthernetComm.TimeOut, GlobalObjects.PLCCommSettings.EthernetComm.PacketSizeInBytes,
                                                                    GlobalObjects.PLCCommSettings.EthernetComm.PacketDelay);
                if (result != ResultCode.Success)
                {
                    return false;
                }

                // Retry is copied from the settings of the branch that was taken, so each
                // transport keeps its own retry count.
                this.PLCCommunication.Retry = GlobalObjects.PLCCommSettings.EthernetComm.Retry;
            }
            else if (GlobalObjects.PLCCommSettings.SerialComm.IsUSBCdcUsed)
            {
                ResultCode result = ResultCode.Success;
                // The USB CDC path reuses the serial timeout, packet size and packet delay from
                // the serial settings.
                result = this.PLCCommunication.InitializeConnection(Communications.ConnectionType.USBCDC, deviceNumber);
                if (result != ResultCode.Success)
                {
                    return false;
                }

                //Set USB CDC settings.
                result = this.PLCCommunication.SetUSBSetting("TALVINIA PLC USB Port", GlobalObjects.PLCCommSettings.SerialComm.TimeOut, GlobalObjects.PLCCommSettings.SerialComm.PacketSizeNormalInBytes, (int)GlobalObjects.PLCCommSettings.SerialComm.TimeDelayBetweenPackets_Normal);
                if (result != ResultCode.Success)
                {
                    return false;
                }

                this.PLCCommunication.Retry = GlobalObjects.PLCCommSettings.SerialComm.Retry;
            }
            else
            {
                // Plain serial path. The setting enums are translated into System.IO.Ports values
                // before they are passed on.
                CommunicationSettings.Serial serial = GlobalObjects.PLCCommSettings.SerialComm;

                Parity parity;
                // Any parity other than Even or Odd is sent as Parity.None.
                if (serial.ParitySelected == CommunicationSettings.Parity.Even)
                {
                    parity = Parity.Even;
                }
                else if (serial.ParitySelected == CommunicationSettings.Parity.Odd)
                {
                    parity = Parity.Odd;
                }
                else
                {
                    parity = Parity.None;
                }

                ResultCode result = ResultCode.Success;

                // The serial port parameters below belong to the link type selected here, so this
                // call has to come first.
                result = this.PLCCommunication.InitializeConnection(Communications.ConnectionType.Serial, deviceNumber);
                if (result != ResultCode.Success)
                {
                    return false;
                }

                //Set serial settings.
                result = this.PLCCommunication.SetSerialSetting(serial.COMPort,
                                                     (Communications.BaudRate)serial.BaudRate,
                                                     (Communications.DataBits)(serial.DataBits == 7 ? serial.DataBits : 8),
                                                     parity,
                                                     serial.StopBits == 1 ? System.IO.Ports.StopBits.One : StopBits.Two,
                                                     serial.TimeOut + 5000,
                                                     GlobalObjects.PLCCommSettings.SerialComm.PacketSizeNormalInBytes,
                                                     (int)GlobalObjects.PLCCommSettings.SerialComm.TimeDelayBetweenPackets_Normal,
                                                     GlobalObjects.PLCCommSettings.SerialComm.IsUseBlueTooth);
                // Data bits stay 7 only when set to exactly 7; any other value is sent as 8. Stop
                // bits 1 map to One, and anything else maps to Two. The timeout gets 5000 added,
                // so a stored 1000 becomes 6000. Bluetooth is just a flag on this serial call.
                if (result != ResultCode.Success)
                {
                    return false;
                }

                this.PLCCommunication.Retry = GlobalObjects.PLCCommSettings.SerialComm.Retry;
            }

            return true;
        }

        /// <summary>
        /// Passes the detected PLC type, the device number and an optional firmware version to the
        /// communication layer, and turns its ResultCode into a bool. InitializeConnection passes
        /// the version it just read; the default of null leaves the version out.
        /// </summary>
        public bool SetPLCSettings(PLCType plcType, int? version = null)
        {
            //Set PLC settings.
            ResultCode result = this.PLCCommunication.SetPLCSetting(plcType, GlobalObjects.PLCCommSettings.GetDeviceNumber(), version);
            if (result != ResultCode.Success)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Applies the PD transport settings. Ethernet is used when selected, and every other
        /// choice goes through USB CDC. Both branches set the link type with device number 0, then
        /// the transport parameters, then a fixed data transfer profile and the retry count. The
        /// method returns false if either of the first two calls fails.
        /// </summary>
        private bool SetConnectionSettings()
        {
            if (GlobalObjects.PDCommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
            {
                ResultCode result = PDCommunication.SetPDSetting(Communications.ConnectionType.Ethernet, 0);
                if (result != ResultCode.Success)
                {
                    return false;
                }

                // A stored timeout of 0 becomes 5000. Any other value is multiplied by 60000, so 2
                // gives 120000.
                result = PDCommunication.SetEthernetSetting(GlobalObjects.PDCommSettings.EthernetComm.SelectedIPAddress, (ushort)GlobalObjects.PDCommSettings.EthernetComm.Port, (GlobalObjects.PDCommSettings.EthernetComm.TimeOut == 0) ? 5000 : GlobalObjects.PDCommSettings.EthernetComm.TimeOut * 60000);
                if (result != ResultCode.Success)
                {
                    return false;
                }

                // The result of SetDataTransferSetting is not checked, so this step cannot make
                // the method return false.
                PDCommunication.SetDataTransferSetting(PDDataTransferRate.Ethernet100, DataBits.Seven, Parity.Even, StopBits.One);

                PDCommunication.Retry = GlobalObjects.PDCommSettings.EthernetComm.Retry;
            }
            else
            {
                ResultCode result = PDCommunication.SetPDSetting(Communications.ConnectionType.USBCDC, 0);
                if (result != ResultCode.Success)
                {
                    return false;
                }

                // On the USB path the serial timeout is passed through unchanged, unlike the
                // Ethernet path above.
                result = PDCommunication.SetUSBSetting("TALVINIA USB CDC ACM.", GlobalObjects.PDCommSettings.SerialComm.TimeOut);
                if (result != ResultCode.Success)
                {
                    return false;
                }

                // USB uses eight data bits here, while Ethernet above uses seven. Both use even
                // parity and one stop bit.
                PDCommunication.SetDataTransferSetting(PDDataTransferRate.USBFS, DataBits.Eight, Parity.Even, StopBits.One);

                PDCommunication.Retry = GlobalObjects.PDCommSettings.SerialComm.Retry;
            }

            return true;
        }

        /// <summary>
        /// Removes the focus rectangle from each status row as it is painted, because the grid is
        /// for display only.
        /// </summary>
        private void dataGridViewXPLCStatus_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            e.PaintParts &= ~DataGridViewPaintParts.Focus;
        }

        private void dataGridViewXPLCStatus_CellStateChanged(object sender, DataGridViewCellStateChangedEventArgs e)
        {
            // Works with the RowPrePaint handler: any change of cell state clears the selection at
            // once, so no row or cell ever looks selected.
            this.dataGridViewXPLCStatus.ClearSelection();
        }

        /// <summary>
        /// Rebuilds the status grid from a live read of the PLC. The state, firmware version and
        /// scan time reads must all succeed. The calendar read only has to avoid UnsupportFunction,
        /// so other calendar errors still go ahead with a default date. The grid is cleared only
        /// once the reads pass; on failure the old rows stay and an error box is shown.
        /// </summary>
        private void UpdatePLCStatus()
        {
            Communications.PLCState plcInformation = new Communications.PLCState();
            int version;
            int subVersion;
            int currentScanTime;
            int maxScanTime;
            DateTime calendar;

            if (this.PLCCommunication.GetPLCState(ref plcInformation) == ResultCode.Success
                && this.PLCCommunication.GetFirmwareVersion(out version, out subVersion) == ResultCode.Success
                && this.PLCCommunication.GetScanTime(out currentScanTime, out maxScanTime) == ResultCode.Success
                && this.PLCCommunication.GetCalender(out calendar) != ResultCode.UnsupportFunction)
            {
                this.dataGridViewXPLCStatus.Rows.Clear();

                // Rows are added in a fixed order that sets their display order: type, version,
                // run state, scan times, timer/counter change, calendar, protection and error
                // codes, then the battery for FC6A.
                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("PLC_TYPE_0", "PLC Type:"), GlobalFunctions.CurrentPLC);

                // For FC6A and FT1A, a separator is inserted after the first digit. A version of
                // 110 with a subversion of 3 shows as 1.10.03. A subversion of 0 leaves the suffix
                // off, giving 1.10. With German selected the separator is a comma, giving 1,10,03.
                if(GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                {
					if (Globals.WindLDROptions.WindLDROptionsData.Instance.SelectedLanguage == Globals.Enums.Languages.German.ToString())
					{
                        this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("SYSTEM_PROGRAM_VERSION_0", "System Software Version:"), version.ToString().Insert(1, ",") +
                        (subVersion > 0 ? "," + subVersion.ToString("00") : ""));
                    }
					else
					{
                        this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("SYSTEM_PROGRAM_VERSION_0", "System Software Version:"), version.ToString().Insert(1, ".") +
                        (subVersion > 0 ? "." + subVersion.ToString("00") : ""));
                    }
                }
				else
				{
                    // Every other PLC type shows the raw version number with no separators.
                    this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("SYSTEM_PROGRAM_VERSION_0", "System Software Version:"), version.ToString());
                }
                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("RUN_STOP_STATUS_0", "Run/Stop Status:"), this.ConvertTextforPLCOperatingStatus(plcInformation.PLCOperatingStatus));
                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("SCAN_TIME_CURRENT_0", "Scan Time (Current):"), currentScanTime.ToString() + " "
                                    + XMLResourceManager.Default.GetMLString("MS_0", "ms"));
                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("SCAN_TIME_MAX_0", "Scan Time (Maximum):"), maxScanTime.ToString() + " "
                                    + XMLResourceManager.Default.GetMLString("MS_0", "ms"));
                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("TIM_CNT_CHANGE_STATUS_0", "TIM/CNT Change Status:"), ConvertTextforTimerCounterPresetValueChange(plcInformation.TimerCounterPresetValueChange));

                // A calendar that still holds default(DateTime), for example after a failed read
                // that was not UnsupportFunction, shows as a zeroed date instead of 01/01/0001.
                if (default(DateTime) == calendar)
                {
                    this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("CALENDAR_0", "Calendar:"), "0000/00/00 00:00:00");
                }
                else
                {
                    this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("CALENDAR_0", "Calendar:"), calendar.ToString());
                }

                // The same protection value produces both the write and the read rows, through two
                // different mappings below.
                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("WRITE_PROTECTION_0", "Write Protection:"), ConvertTextforUserProgramProtectionWrite(plcInformation.Protection));
                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("READ_PROTECTION_0", "Read Protection:"), ConvertTextforUserProgramProtectionRead(plcInformation.Protection));
                // The error status shows the word Error when either error code is non-zero;
                // otherwise the cell is left blank.
                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("ERROR_STATUS_0", "Error Status:"), (plcInformation.GeneralErrorCodes != 0 || plcInformation.UserProgramExecutionErrorCodes != 0) ? XMLResourceManager.Default.GetMLString("IDS_MESSAGE_102", "Error") : string.Empty);
                // The codes are shown in decimal, and a code of 0 shows as an empty cell rather
                // than 0.
                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("DFM_GENERAL_ERROR_CODES_0", "Error Code (General Error Codes: D8005)"), (plcInformation.GeneralErrorCodes != 0 ? Convert.ToString(plcInformation.GeneralErrorCodes, 10) : string.Empty));
                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("DFM_USER_PROGRAM_EXECUTION_ERROR_CODE_0", "Error Code (User Program Execution Error Codes: D8006)"), (plcInformation.UserProgramExecutionErrorCodes != 0 ? Convert.ToString(plcInformation.UserProgramExecutionErrorCodes, 10) : string.Empty));

                // This condition is for FC6A PLC Checks whether PLC is FC6A then only the battery voltage will be displayed.
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    // This condition checks if GetBatteryVoltage function is executed successfully only then battery voltage will be gettting displayed otherwise the grid will keep showing previous data which will be wrong. 
                    ushort batteryVoltage = 0;
                    // The battery row is added only when the read succeeds. On failure the row is
                    // left out entirely instead of showing a wrong value.
                    if (this.PLCCommunication.GetBatteryVoltage(Globals.Constants.FC6AParamteres.BatteryVoltageAddress, ref batteryVoltage) == ResultCode.Success)
                    {
                        this.SetBatteryVoltage((uint)batteryVoltage);
                    }
                }

                //To avoid Grid Entire data get selected automatically on clicking of plc status tab.
                dataGridViewXPLCStatus.ClearSelection();
            }
            else
            {
                // The previous rows are left in the grid, since Clear only runs on the success
                // path.
                this.ShowMessageBox(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This function is to get battery voltage and set the proper text according to given rules
        /// </summary>
        /// <param name="value">Battery voltage</param>
        private void SetBatteryVoltage(uint value)
        {
            // The checks below run in falling order, so each range rules out the ones above it.
            // The value comes from a ushort, so 65535 is the largest it can be.
            string batteryVoltageStatusLabel = XMLResourceManager.Default.GetMLString("PLC_STATUS_BATTERY_VOLTAGE_0", "Battery Voltage:");
            string result = string.Empty;
        
            // If value is 65535 that means battery is not present or battery voltage status is not set on PLC.
            if (value >= 65535)
            {
                // At 65535 the row is still added, with an empty status.
                AddPLCStatusList(batteryVoltageStatusLabel, result);
                return;
            }
        
            // This condition checks if value is greater than 2300mV that means battery is normal.
            if (value > 2300)
            {
                // A value of 2301 or more reads as Normal. For 2500, the text is 2500 [mV]
                // (Normal).
                result = string.Format(XMLResourceManager.Default.GetMLString("PLC_STATUS_BATTERY_NORMAL_0", "{0} [mV] (Normal)"), value);
                AddPLCStatusList(batteryVoltageStatusLabel, result);
                return;
            }
        
            // This condition checks if value is greater than 2000mV that means battery warning.
            if (value > 2000)
            {
                // A value from 2001 to 2300 reads as Warning.
                result = string.Format(XMLResourceManager.Default.GetMLString("PLC_STATUS_BATTERY_WARNING_0", "{0} [mV] (Warning)"), value);
                AddPLCStatusList(batteryVoltageStatusLabel, result);
                return;
            }
        
            // This condition checks if value is greater than 0mV that means dead battery.
            if (value > 0)
            {
                // A value from 1 to 2000 reads as Dead battery and is the only status drawn in
                // red. For 1800, the text is 1800 [mV] (Dead battery).
                result = string.Format(XMLResourceManager.Default.GetMLString("PLC_STATUS_BATTERY_DEAD_BATTERY_0", "{0} [mV] (Dead battery)"), value);
                AddPLCStatusList(batteryVoltageStatusLabel, result, Color.Red);
                return;
            }
        
            // This checks if battery voltage value is 0mV that means battery is not inserted.
            if (value == 0)
            {
                // Exactly 0 gets a message with no number in it. Since value is unsigned, this is
                // the last possible case.
                result = XMLResourceManager.Default.GetMLString("PLC_STATUS_BATTERY_NOT_INSERTED_0", "Battery is not inserted or dead battery.");
                AddPLCStatusList(batteryVoltageStatusLabel, result);
                return;
            }
        }
        /// <summary>
        /// Adds one two-column row of label and status to the status grid. The default color is
        /// Color.Empty, which leaves the cell on the grid's inherited text color, so only callers
        /// passing a color, such as the dead-battery case, change it.
        /// </summary>
        private void AddPLCStatusList(string item, string status, Color color = new Color())
        {
            int index = this.dataGridViewXPLCStatus.Rows.Add();
            this.dataGridViewXPLCStatus.Rows[index].Cells[0].Value = item;
            this.dataGridViewXPLCStatus.Rows[index].Cells[1].Value = status;
            this.dataGridViewXPLCStatus.Rows[index].Cells[1].Style.ForeColor = color;
        }

        /// <summary>
        /// Turns the timer/counter preset-change flag into localized Changed or Unchanged text.
        /// </summary>
        private string ConvertTextforTimerCounterPresetValueChange(bool value)
        {
            string result;

            if (value == true)
            {
                result = XMLResourceManager.Default.GetMLString("IDS_CHANGED", "Changed");
            }
            else
            {
                result = XMLResourceManager.Default.GetMLString("IDS_UNCHANGED", "Unchanged");
            }

            return result;
        }

        /// <summary>
        /// Turns the run/stop state into localized text. Any state not listed, including new enum
        /// values, shows as Unknown.
        /// </summary>
        private string ConvertTextforPLCOperatingStatus(Communications.PLCState.RunStopState state)
        {
            string result;

            switch (state)
            {
                case Communications.PLCState.RunStopState.Run:
                    result = XMLResourceManager.Default.GetMLString("IDS_RUNNING", "Running");
                    break;

                case Communications.PLCState.RunStopState.Stop:
                    result = XMLResourceManager.Default.GetMLString("IDS_STOPPED", "Stopped");
                    break;

                case Communications.PLCState.RunStopState.USBBoot:
                    result = XMLResourceManager.Default.GetMLString("IDS_USB_BOOT", "USB boot");
                    break;

                default:
                    result = XMLResourceManager.Default.GetMLString("IDS_UNKNOWN", "Unknown");
                    break;
            }

            return result;
        }
        /// <summary>
        /// Maps the protection setting to its write-protection text. The two plain power-up modes
        /// and AllError show as Unprotected, and the three password modes show as Password. Any
        /// other value shows as Unknown.
        /// </summary>
        private string ConvertTextforUserProgramProtectionWrite(Communications.PLCState.UserProgramProtection protection)
        {
            string result;

            switch (protection)
            {
                case Communications.PLCState.UserProgramProtection.AllUnprotectedPowerUp:
                case Communications.PLCState.UserProgramProtection.WriteProtectionPowerUp:
                case Communications.PLCState.UserProgramProtection.AllError:
                    result = XMLResourceManager.Default.GetMLString("IDS_UNPROTECTED", "Unprotected");
                    break;
                case Communications.PLCState.UserProgramProtection.AllUnprotectedWithPasswordPowerUp:
                case Communications.PLCState.UserProgramProtection.WriteProtectionWithPasswordPowerUp:
                case Communications.PLCState.UserProgramProtection.WriteProtectionWithPasswordPowerUp2:
                    result = XMLResourceManager.Default.GetMLString("IDS_PASSWORD", "Password");
                    break;              
                default:
                    result = XMLResourceManager.Default.GetMLString("IDS_UNKNOWN", "Unknown");
                    break;
            }

            return result;
        }
        /// <summary>
        /// Maps the same protection setting to its read-protection text, with a different grouping
        /// from the write mapping. For example, WriteProtectionPowerUp reads as Prohibited here but
        /// as Unprotected there, and AllError reads as Password here but as Unprotected there.
        /// </summary>
        private string ConvertTextforUserProgramProtectionRead(Communications.PLCState.UserProgramProtection protection)
        {
            string result;

            switch (protection)
            {
                case Communications.PLCState.UserProgramProtection.AllUnprotectedPowerUp:
                case Communications.PLCState.UserProgramProtection.AllUnprotectedWithPasswordPowerUp:
                    result = XMLResourceManager.Default.GetMLString("IDS_UNPROTECTED", "Unprotected");
                    break;
                case Communications.PLCState.UserProgramProtection.WriteProtectionPowerUp:
                case Communications.PLCState.UserProgramProtection.WriteProtectionWithPasswordPowerUp:
                    result = XMLResourceManager.Default.GetMLString("PROHIBITED", "Prohibited");
                    break;
                case Communications.PLCState.UserProgramProtection.AllError:
                case Communications.PLCState.UserProgramProtection.WriteProtectionWithPasswordPowerUp2:
                    result = XMLResourceManager.Default.GetMLString("IDS_PASSWORD", "Password");
                    break;
                default:
                    result = XMLResourceManager.Default.GetMLString("IDS_UNKNOWN", "Unknown");
                    break;
            }

            return result;
        }
        /// <summary>
        /// Sets the file context menu to match the selection. With no selected files, delete,
        /// upload and rename are all off. With one or more, delete and upload are on. Rename is on
        /// only for exactly one.
        /// </summary>
        private void contextMenuStrip1_Opened(object sender, EventArgs e)
        {
            if (this.advFilesTreeView.SelectedNodes.Count == 0)
            {
                this.deleteToolStripMenuItem.Enabled = false;
                this.uploadToolStripMenuItem.Enabled = false;
                this.renameToolStripMenuItem.Enabled = false;
            }
            else
            {
                this.deleteToolStripMenuItem.Enabled = true;
                this.uploadToolStripMenuItem.Enabled = true;

                if (this.advFilesTreeView.SelectedNodes.Count > 1)
                {
                    this.renameToolStripMenuItem.Enabled = false;
                }
                else
                {
                    this.renameToolStripMenuItem.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Opening a folder in the file list moves the address to it. Files and untagged nodes are
        /// ignored. Outside the Linux series, the USB or default storage prefix is chosen by
        /// storage type; Linux series use the slot-aware helper below.
        /// </summary>
        private void advFilesTreeView_NodeDoubleClick(object sender, TreeNodeMouseEventArgs e)
        {
            FileFolderInfo fileFolderInfo = e.Node.Tag as FileFolderInfo;
            if (fileFolderInfo != null)
            {
                if (fileFolderInfo.Type == FileFolderType.Folder)
                {
                    if (!Communications.Helper.IsLinuxSeries)
                    {
                        if (fileFolderInfo.StorageType == PDStorageType.Usb)
                        {
                            this.UpdateFolderFileTreeViewAsPerAddress(this.storagePathNameUSB + fileFolderInfo.FolderPath + fileFolderInfo.Name);
                        }
                        else
                        {
                            this.UpdateFolderFileTreeViewAsPerAddress(this.storagePathName + fileFolderInfo.FolderPath + fileFolderInfo.Name);
                        }
                    }
                    else
                    {
                        this.UpdateFolderFileTreeViewAsPerAddressForLinux(fileFolderInfo, fileFolderInfo.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Method to create complete file path(including the USB) and set that to Address Box and show file folder structure.
        /// </summary>
        /// <param name="folder">Information of the directory</param>
        /// <param name="name">folder path</param>
        private void UpdateFolderFileTreeViewAsPerAddressForLinux(FileFolderInfo folder, string name)
        {
            // Only UsbSlot1 and UsbSlot2 get a prefix. Any other storage type uses the folder path
            // as it stands. A folder path of /data/ with the name logs on slot 1 becomes
            // storagePathNameForLinuxUSB1 + /data/logs.
            string fileFolderPath = folder.FolderPath;
            if (folder.StorageType == PDStorageType.UsbSlot1)
            {
                fileFolderPath = this.storagePathNameForLinuxUSB1 + fileFolderPath;
            }
            else if (folder.StorageType == PDStorageType.UsbSlot2)
            {
                fileFolderPath = this.storagePathNameForLinuxUSB2 + fileFolderPath;
            }

            this.UpdateFolderFileTreeViewAsPerAddress(fileFolderPath + name);
        }

        /// <summary>
        /// Tab index 1 is the status tab, which re-reads the PLC. Any other tab reloads the file
        /// list for the current address, but only when CanReadWriteSDCard allows it.
        /// </summary>
        private void btnPLCRefresh_Click(object sender, EventArgs e)
        {
            if (this.tabControlInfo.SelectedTabIndex == 1)
            {
                this.UpdatePLCStatus();
            }
            else if (this.CanReadWriteSDCard())
            {
                this.LoadFileFolderList(this.GetAddressComboText(), this.advDirTreeView.SelectedNode);
            }
        }

        /// <summary>
        /// Enter navigates to the typed address. Two or more periods in a row anywhere in it, as in
        /// /a..b, are rejected with a message, and the view is left unchanged.
        /// </summary>
        private void cmbAddressBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter || e.KeyChar == (char)Keys.Return)
            {
                if (!Regex.IsMatch(cmbAddressBox.Text, "[.]{2,}"))
                {
                    this.UpdateFolderFileTreeViewAsPerAddress(cmbAddressBox.Text);
                }
                else
                {
                    this.ShowMessageBox(XMLResourceManager.Default.GetMLString("WNV_TWO_OR_MORE_PERIOD_CANT_BE_USED_CONTINUOSLY_50", "Two or more . (period) cannot be used continuously."), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// On Linux-series targets, characters that Helper.IsVaildAddress rejects are removed one
        /// at a time as the user types. The local combo box comes from sender, not from the field
        /// of the same name.
        /// </summary>
        private void CmbAddressBox_TextChanged(object sender, EventArgs e)
        {
            int numRemoved = 0;
            int selPos = 0;
            string FilterText = string.Empty;
            if (Communications.Helper.IsLinuxSeries)
            {
                ComboBox cmbAddressBox = sender as ComboBox;

                for (int i = 0; i < cmbAddressBox.Text.Length; i++)
                {
                    string s = cmbAddressBox.Text[i].ToString();
                    if (Communications.Helper.IsVaildAddress(s))
                    {
                        FilterText += s;
                    }
                }

                // Only a focused box is rewritten, so text set by code is left alone. Setting Text
                // fires this handler again, but the second pass finds nothing to remove and stops.
                if (FilterText != cmbAddressBox.Text && cmbAddressBox.Focused)
                {
                    numRemoved = cmbAddressBox.Text.Length - FilterText.Length;
                    // The caret moves back by the number of characters removed. Typing * into ab*c
                    // with the caret at 3 leaves abc with the caret at 2.
                    selPos = cmbAddressBox.SelectionStart - numRemoved;
                    cmbAddressBox.Text = FilterText;
                    cmbAddressBox.SelectionStart = selPos;
                }
            }
        }

        /// <summary>
        /// Reloads whatever text is in the address box, without the period check that the Enter key
        /// applies.
        /// </summary>
        private void btnAddressBoxRefresh_Click(object sender, EventArgs e)
        {
            this.UpdateFolderFileTreeViewAsPerAddress(this.cmbAddressBox.Text);
        }

        /// <summary>
        /// The sub node pane shows the sub directory under current directory node at left pane.
        /// </summary>
        /// <param name="sender">The host control</param>
        /// <param name="e">Node double-click event argument</param>
        private void advDirTree_NodeDoubleClick(object sender, TreeNodeMouseEventArgs e)
        {
            // The node is selected first, so the address box and the listing both follow the node
            // that was double-clicked.
            this.advDirTreeView.SelectedNode = e.Node;
            this.cmbAddressBox.Text = advDirTreeView.SelectedNode.FullPathName;
            LoadFileFolderList(GetAddressComboText(), e.Node);
        }

        /// <summary>
        /// Update the directory shown in Address combo box as per user selection in TreeView. 
        /// </summary>
        /// <param name="sender">The host control</param>
        /// <param name="e">Node selection event argument</param>
        private void advDirTree_AfterSelect(object sender, AdvTreeNodeEventArgs e)
        {
            // Selection can be set to null elsewhere, for example by the mouse-down handler, and
            // then this event carries no node.
            if (e.Node == null)
            {
                return;
            }


            // no need to check whether node is same as before in order to refresh the grid
            if (string.Compare(this.cmbAddressBox.Text, e.Node.FullPathName) != 0)
            {
                // The address box is rewritten only when it differs from the node's path. The file
                // list below is reloaded either way, so selecting the same node again still
                // refreshes it.
                this.UpdateAddressCombo(e.Node.FullPathName);
                advDirTreeView.SelectedNode = advDirTreeView.SelectedNodes[0];
            }


            LoadFileFolderList(GetAddressComboText(), e.Node);
        }

        private void advDirTree_BeforeNodeCollapse(object sender, TreeNodeMouseEventArgs e)
        {
            Node node = e.Node;
            FileFolderInfo folderInfo = node.Tag as FileFolderInfo;

            // Nodes without a FileFolderInfo tag cannot be collapsed, so they stay expanded.
            if (folderInfo == null)
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// A click on a node selects it at once, whatever the button. A right-click on empty space
        /// clears the selection, the address box and the file list, and updates the buttons, unless
        /// Shift or Ctrl is held while a node is already selected.
        /// </summary>
        private void advDirTree_MouseDown(object sender, MouseEventArgs e)
        {
            // This compares sender with null, since default(AdvTree) is null for a class.
            if (default(AdvTree) == sender)
            {
                return;
            }

            AdvTree advTree = sender as AdvTree;
            Node selectedNode = GetNodeAtPoint(advTree, e.Location);

            if (selectedNode != null)
            {
                advTree.SelectedNode = selectedNode;
                return;
            }

            if (e.Button == MouseButtons.Right)
            {
                if ((((ModifierKeys & Keys.Shift) == Keys.Shift) ||
                    ((ModifierKeys & Keys.Control) == Keys.Control)) &&
                    advTree.SelectedNode != null)
                {
                    return;
                }

                // The rectangle spans 3 pixels on each side of the press point. A release inside
                // it counts as the same spot.
                Rectangle downPoint = new Rectangle(e.X - 3, e.Y - 3, 6, 6);
                // Selection changes imminent on mouse up...
                MouseEventHandler upHandler = delegate(Object toolTipSender, MouseEventArgs args)
                {
                    if (downPoint.Contains(args.X, args.Y))
                    {
                        advTree.SelectedNode = null;
                    }
                };
                advTree.MouseUp += upHandler;
                // After clearing the selection there is no current folder, so UpdateButtons turns
                // the PLC transfer buttons off.
                this.advDirTreeView.SelectedNode = null;
                this.cmbAddressBox.Text = string.Empty;
                this.advFilesTreeView.Nodes.Clear();
                this.UpdateButtons();

                advTree.MouseUp -= upHandler;
            }

        }
        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Refreshes the directory node that is currently selected, which may be null after a
            // right-click on empty space.
            this.RefreshNode(this.advDirTreeView.SelectedNode);
        }

        /// <summary>
        /// The node under a point of the tree's client area, or null over empty space.
        /// </summary>
        private Node GetNodeAtPoint(AdvTree tree, Point p)
        {
            return tree.GetNodeAt(p);
        }

        /// <summary>
        /// The file and folder transfer buttons act on the selected storage or folder node, so
        /// they are on only while one is selected, and then as the target allows.
        /// </summary>
        private void UpdateButtons()
        {
            // The is check is false for a null Tag and for any Tag that is not a FileFolderInfo,
            // so only real storage or folder nodes count.
            bool folderSelected = this.advDirTreeView.SelectedNode != null &&
                                  this.advDirTreeView.SelectedNode.Tag is FileFolderInfo;
            if (GlobalObjects.MachineType == MachineType.PLC)
            {
                if (folderSelected)
                {
                    // With a folder selected, the PLC-type rules of ChangeUsedControl decide which
                    // buttons are on. On PD connections this method changes nothing.
                    this.ChangeUsedControl(GlobalFunctions.PLCType);
                }
                else
                {
                    this.btnPLCFileupload.Enabled = false;
                    this.btnPLCFileDownload.Enabled = false;
                    this.btnPLCFolderDownload.Enabled = false;
                }
            }
        }
        #endregion

    }
}
