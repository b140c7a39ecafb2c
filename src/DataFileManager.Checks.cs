/*
 * Decides whether the connected device's storage can be read and written, and keeps the directory
 * tree in step with what each probe finds. CanReadWriteSDCard branches on
 * GlobalObjects.MachineType. For a PD it probes internal memory and then a USB drive. For a PLC it
 * checks the SD card, rejects an FT1A remote I/O slave and, unless the type is FC6A, asks to stop
 * a running PLC. When Mode is GUI, the probes retag and re-icon the matching child of the first
 * root node, or call MakeNotInsertExternalMemNode and reset the view to the root. The file also
 * holds button handlers, result-code message mapping, model support tables and recursive walks
 * over FileFolderInfo trees.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using Communications;

using DataFileManager.GUI;
using DataFileManager.Globals;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Communication;
using DataFileManager.Globals.Functions;
using DataFileManager.Globals.Objects;
using DataFileManager.Globals.ResourceManagement;
using DataFileManager.CommonClasses.DataClasses.ErrorLogHandler;
using DataFileManager.Properties;

using DevComponents.AdvTree;


namespace DataFileManager
{
    public partial class DataFileManager : Form
    {
        #region Event Handler
        /// <summary>
        /// The Option button opens the same help as the Help button below, since both handlers only
        /// call ShowHelp.
        /// </summary>
        private void btnPLCOption_Click(object sender, EventArgs e)
        {
            // Event is changed (Event for Help displaying)
            this.ShowHelp();
        }

        private void btnPLCHelp_Click(object sender, EventArgs e)
        {
            // Event is changed (Event for Help displaying)
            this.ShowHelp();
        }

        /// <summary>
        /// Shows an individual url depending upon the PLC type 
        /// when Revison History button is clicked which is 
        /// located at the near option button inside the 
        /// Application's Help Menu 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPLCRevisonHistory_Click(object sender, EventArgs e)
        {
            // Any exception from the help lookup is written to ErrorLogHandler and not rethrown,
            // so the click ends quietly and shows the user no message.
            try
            {
                this.ShowRevisionHistoryHelp();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void btnPLCDFMOption_Click(object sender, EventArgs e)
        {
            DataFileManagerOption dlg = new DataFileManagerOption();
            // ShowDialog is modal, so this handler returns only after the options dialog closes.
            dlg.ShowDialog();
        }
        #endregion

        #region Error Handling
        /// <summary>
        /// Shows the Error message to the User through the Message Box if the 
        /// Communication fails
        /// </summary>
        /// <param name="result">Result Code</param>
        /// <param name="operation">Data File Manager Operation</param>
        /// <param name="option1"></param>
        /// <param name="option2"></param>
        private void ShowPLCErrorMessage(ResultCode result, DataFileManagerOperation operation = DataFileManagerOperation.None, string option1 = "", string option2 = "")
        {
            string sErrorMessage;
            // The connection-error text depends on the active link. Ethernet formats the selected
            // IP address into the {0} slot. A serial link reporting IsUSBCdcUsed gets the USB
            // advice, and any other serial link gets the COM port text.
            if (result == ResultCode.ConnectionError)
            {
                if (GlobalObjects.PLCCommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
                {
                    sErrorMessage = String.Format(XMLResourceManager.Default.GetMLString("CONNECTION_ERROR_ETHERNET_0", @"IP Address {0} is not available.&#xA;The reason is as follows.&#xA;1) Target IP Address is incorrect or it is not connected properly.&#xA;2) Forbid Maintenance communication is checked. (HMI)&#xA;3) Maintenance communication server is not configured. (PLC)"), GlobalObjects.PLCCommSettings.EthernetComm.SelectedIPAddress);
                }
                else if (GlobalObjects.PLCCommSettings.SerialComm.IsUSBCdcUsed)
                {
                    sErrorMessage = XMLResourceManager.Default.GetMLString("CONNECTION_ERROR_USB_0", @"USB devices are not found or USB port is not functioning. Try the following:&#xA;- Disconnect and reconnect the USB cable.&#xA;- Turn off and on the connected USB device.&#xA;- Refer to the troubleshooting for USB communication in online help.&#xA;- USB driver for the connected USB device may not be installed on the PC. Install the driver by referring to the procedure that can be found in Start menu.");
                }
                else
                {
                    sErrorMessage = XMLResourceManager.Default.GetMLString("CONNECTION_ERROR_SERIAL_0", @"Unable to open COM Port");
                }
            }
            else if (result == ResultCode.ConnCommPortError)
            {
                sErrorMessage = XMLResourceManager.Default.GetMLString("CONNECTION_ERROR_USB_1", "USB port of the target device is in use.");
            }
            else if (result == ResultCode.TooManyConnectedUsbCdcDevices)
            {
                sErrorMessage = XMLResourceManager.Default.GetMLString("CONNECTION_ERROR_USB_2", @"2 or more USB devices are connected to your computer.");
            }
            else if (result == ResultCode.PLCTypeDifferent)
            {
                sErrorMessage = XMLResourceManager.Default.GetMLString("IDS_NG_DL_PLCTYPE_DIFFERENT", "ZLD Project File cannot be downloaded because PLC type is different.");
            }
            else
            {
                sErrorMessage = XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs.");
            }

            // Every branch above assigns sErrorMessage, and the method ends with exactly one OK
            // box carrying the error icon and the shared messageBoxTitile title.
            ShowMessageBox(sErrorMessage, messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        /// <summary>
        /// Returns true when the file list may be accessed. For a PD, either medium being present
        /// is enough. For a PLC, all of these must hold: a card is present, the FT1A remote I/O
        /// slave check fails, and either the type is FC6A or IsPLCRunning reports false. For
        /// example, an FC6B with a card that is running, where the user answers Yes and the stop
        /// succeeds, makes IsPLCRunning return false, so this returns true.
        /// </summary>
        private bool CanReadWriteSDCard()
        {
            if (GlobalObjects.MachineType == MachineType.PD)
            {
                bool isFatalErrorOccurred;

                bool isConnected = false;
                // The internal-memory probe has to run first because its out flag decides whether
                // the USB probe is attempted at all.
                bool isSDCard = IsSDCardPD(out isFatalErrorOccurred);
                // After a communication failure the USB probe is skipped, so at most one error box
                // appears. A NoSDCard result is not fatal, so the USB drive is still tried.
                if (!isFatalErrorOccurred)
                {
                    isConnected = IsUSBCardPD();
                }

                return isSDCard || isConnected;
            }
            else
            {
                if (IsSDCardPLC())
                {
                    // The slave check comes before the run-state check, so a slave is refused with
                    // its own message and no stop prompt is shown.
                    if (IsRemoteIOSlave())
                        return false;

                    // The || short-circuits, so for FC6A types IsPLCRunning is never called and
                    // the PLC is not queried or prompted.
                    if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) || !IsPLCRunning())
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Determine Checks whether FT1A is configured 
        /// as a remote I/O slave or as a remote I/O master
        /// </summary>
        /// <param name="showMessage"></param>
        /// <returns>returns True if FT1A is configured as a remote I/O slave else false</returns>
        private bool IsRemoteIOSlave(bool showMessage = true)
        {
            // A non-FT1A PLC counts as not a slave without any communication.
            if (!GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                return false;
            
            PLCState plcState = new PLCState();
            ResultCode result = PLCCommunication.GetPLCState(ref plcState);

            // A failed state query counts as not a slave. The caller then goes on to IsPLCRunning,
            // which queries the state again.
            if(result != ResultCode.OK)
            {
                // With showMessage false, both boxes are suppressed but the return values are
                // unchanged.
                if(showMessage)
                    ShowMessageBox(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), 
                        messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            
            // Any RemoteIoCondition other than NotRemoteIoSlave is treated as a slave here.
            if (plcState.RemoteIoCondition != PLCState.RemoteIOCondition.NotRemoteIoSlave)
            {
                if(showMessage)
                    ShowMessageBox(XMLResourceManager.Default.GetMLString("DATA_FILE_MANAGER_REMOTE_IO_SLAVE_ERROR", 
                        "Data file manager cannot show files/folders in the SD memory card when FT1A is configured as a remote I/O slave."), 
                        messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }

            return false;
        }

        /// <summary>
        /// A true result means the PLC stays in RUN and SD access must be refused. A false result
        /// means it was stopped, was already stopped, or could not be queried; a failed query shows
        /// the error box first.
        /// </summary>
        private bool IsPLCRunning()
        {
            PLCState plcState = new PLCState();
            ResultCode result = PLCCommunication.GetPLCState(ref plcState);
            if (result != ResultCode.OK)
            {
                ShowMessageBox(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."),
                        messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (plcState.PLCOperatingStatus == PLCState.RunStopState.RUN)
            {
                string stopRunMessage = XMLResourceManager.Default.GetMLString("WHILE_PLC_IS_RUNNING_THE_DATA_0", "While PLC is running, the Data File Manager cannnot access the SD card. Do you want to stop the PLC?");
                // Answering No keeps the PLC running and returns true. Answering Yes sends StopPLC
                // with the argument 2000.
                if (ShowMessageBox(stopRunMessage, messageBoxTitile, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    ResultCode stopResult = PLCCommunication.StopPLC(2000);
                    if (stopResult != ResultCode.OK)
                    {
                        // Only a Timeout from the stop shows the communication error. Other failed
                        // stops return true without a message.
                        if (stopResult == ResultCode.Timeout)
                        {
                            ShowMessageBox(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."),
                                messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return true;
                    }
                    // After a successful stop, the status display is refreshed and false is
                    // returned, so the caller permits access.
                    UpdatePLCStatus();
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
            
        }

        /// <summary>
        /// Communication failure shows the error box and returns false. With no card inserted, GUI
        /// mode marks the medium as not inserted and returns false. With a card present, GUI mode
        /// retags the SD Card node.
        /// </summary>
        private bool IsSDCardPLC()
        {
            bool result;
            if (PLCCommunication.IsSDCard(out result) != ResultCode.OK)
            {
                ShowMessageBox(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."),
                    messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (!result)
            {
                // Outside GUI mode the tree is never touched, only the result is returned.
                if(Mode == ActiveMode.GUI)
                {
                    bool foundSDCard = false;
                    MakeNotInsertExternalMemNode(GlobalObjects.MachineType, out foundSDCard);
                    // When MakeNotInsertExternalMemNode reports no card, the root node is
                    // selected, the info tab switches to index 1 and the address resets to "/".
                    if (!foundSDCard)
                    {
                        advDirTreeView.SelectedNode = advDirTreeView.Nodes[0];
                        tabControlInfo.SelectedTabIndex = 1;
                        UpdateAddressCombo("/");
                    }
                }                
                return false;
            }
            else if (Mode == ActiveMode.GUI)
            {
                // Only the direct children of the first root node are searched, by their localized
                // text. The break stops at the first match.
                int nodeCnt = advDirTreeView.Nodes[0].Nodes.Count;
                for (int i = 0; i < nodeCnt; i++)
                {
                    Node target = advDirTreeView.Nodes[0].Nodes[i];
                    if (target.Text == XMLResourceManager.Default.GetMLString("SD_CARD_0", @"SD Card"))
                    {
                        FileFolderInfo ffi = target.Tag as FileFolderInfo;
                        if (ffi != null)
                        {
                            // On a PLC, the SD card node is tagged INTERNALMEM, the same storage
                            // type the PD internal-memory probe uses.
                            ffi.StorageType = PDStorageType.INTERNALMEM;
                        }

                        target.Image = Resources.SD_Card_16;

                        // Storage menu items are enabled only when a matching node exists; if none
                        // matches, the card is reported present but the menu is left as it was.
                        EnabletoolStripMenuItemStrageNode(true);
                        break;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Convenience overload that discards the fatal-error flag, used where only presence
        /// matters.
        /// </summary>
        private bool IsSDCardPD()
        {
            bool dummy;
            return IsSDCardPD(out dummy);
        }

        private bool IsSDCardPD(out bool isFatalErrorOccurred)
        {
            // The flag starts false, so every early return and the NoSDCard path report a
            // non-fatal outcome.
            isFatalErrorOccurred = false;

            if (GlobalObjects.MachineType != MachineType.PD)
            {
                return false;
            }

            // No communication happens when CheckFileListDisplayVersion rejects PDSystemInfo or
            // the series is missing from IsSupportedSDCard; the result is then simply false.
            if (!CheckFileListDisplayVersion(PDSystemInfo) || !IsSupportedSDCard(PDSystemInfo.SeriesID))
            {
                return false;
            }

            const int timeoutMS = 10;
            bool result = false;

            // The outcome has three branches: OK means present, NoSDCard means absent, and
            // anything else is a communication failure.
            ResultCode ret = PDCommunication.IsSDCard(PDStorageType.INTERNALMEM, timeoutMS);
            if (ret == ResultCode.OK)
            {
                result = true;
                if (Mode == ActiveMode.GUI)
                {
                    int nodeCnt = advDirTreeView.Nodes[0].Nodes.Count;
                    for (int i = 0; i < nodeCnt; i++)
                    {
                        Node target = advDirTreeView.Nodes[0].Nodes[i];
                        // Internal memory may appear under either the SD Card label or the USB1
                        // label. Both are tagged INTERNALMEM.
                        if (target.Text == XMLResourceManager.Default.GetMLString("SD_CARD_0", @"SD Card")
                            || target.Text == XMLResourceManager.Default.GetMLString("USB1_HG2J_0", @"USB1"))
                        {
                            FileFolderInfo ffi = target.Tag as FileFolderInfo;
                            if (ffi != null)
                            {
                                ffi.StorageType = PDStorageType.INTERNALMEM;
                            }

                            // The icon follows the series rather than the label: non-Linux series
                            // show the SD card icon and Linux series show the USB memory icon.
                            if (Communications.Helper.IsLinuxSeries == false)
                            {
                                target.Image = Resources.SD_Card_16;
                            }
                            else
                            {
                                target.Image = Resources.USBmemory_16;
                            }

                            EnabletoolStripMenuItemStrageNode(true);
                            break;
                        }
                    }
                }
            }
            else if (ret == ResultCode.NoSDCard)
            {
                if (Mode == ActiveMode.GUI)
                {
                    bool foundSDCard = false;
                    MakeNotInsertExternalMemNode(GlobalObjects.MachineType, out foundSDCard, PDStorageType.INTERNALMEM);
                    if (!foundSDCard)
                    {
                        advDirTreeView.SelectedNode = advDirTreeView.Nodes[0];
                        tabControlInfo.SelectedTabIndex = 1;
                        UpdateAddressCombo("/");
                    }
                }
            }
            else
            {
                ShowMessageBox(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."),
                    messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Only this branch sets the fatal flag, which stops CanReadWriteSDCard from
                // probing USB afterwards.
                isFatalErrorOccurred = true;
            }

            return result;
        }

        /// <summary>
        /// Mirrors IsSDCardPD for the USB medium. It probes PDStorageType.USB, matches the USB
        /// Flash Drive or USB2 label, always uses the USB icon and enables the USB-specific menu
        /// items. It has no fatal flag; a failure only shows the error box and returns false.
        /// </summary>
        private bool IsUSBCardPD()
        {
            if (GlobalObjects.MachineType != MachineType.PD)
            {
                return false;
            }

            // IsSupportedUSBFlashDrive returns true for every series, so only the version check
            // can skip this probe.
            if (!CheckFileListDisplayVersion(PDSystemInfo) || !IsSupportedUSBFlashDrive(PDSystemInfo.SeriesID))
            {
                return false;
            }

            const int timeoutMS = 10;
            bool result = false;

            ResultCode ret = PDCommunication.IsSDCard(PDStorageType.USB, timeoutMS);
            if (ret == ResultCode.OK)
            {
                result = true;
                if (Mode == ActiveMode.GUI)
                {
                    int nodeCnt = advDirTreeView.Nodes[0].Nodes.Count;
                    for (int i = 0; i < nodeCnt; i++)
                    {
                        Node target = advDirTreeView.Nodes[0].Nodes[i];
                        if (target.Text == XMLResourceManager.Default.GetMLString("USB_MEMORY", @"USB Flash Drive")
                            || target.Text == XMLResourceManager.Default.GetMLString("USB2_HG2J_0", @"USB2"))
                        {
                            FileFolderInfo ffi = target.Tag as FileFolderInfo;
                            if (ffi != null)
                            {
                                ffi.StorageType = PDStorageType.USB;
                            }

                            target.Image = Resources.USBmemory_16;

                            EnabletoolStripMenuItemStrageNodeForUSB(true);
                            break;
                        }
                    }
                }
            }
            else if (ret == ResultCode.NoSDCard)
            {
                if (Mode == ActiveMode.GUI)
                {
                    bool foundSDCard = false;
                    // Passing PDStorageType.USB makes the not-inserted marking apply to the USB
                    // node and not the internal one.
                    MakeNotInsertExternalMemNode(GlobalObjects.MachineType, out foundSDCard, PDStorageType.USB);
                    if (!foundSDCard)
                    {
                        advDirTreeView.SelectedNode = advDirTreeView.Nodes[0];
                        tabControlInfo.SelectedTabIndex = 1;
                        UpdateAddressCombo("/");
                    }
                }
            }
            else
            {
                ShowMessageBox(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."),
                    messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return result;
        }

        /// <summary>
        /// The PLC-type overload of IsSupportedSDCard, chosen over the PDSeriesID overload by
        /// argument type. It lists FT1A X40/X48 and the FC6A/FC6B models; any other type, including
        /// FT1A X12/X24, gives false.
        /// </summary>
        private bool IsSupportedSDCard(EnumPLCTypes plcType)
        {
            switch (plcType)
            {
                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                case EnumPLCTypes.FC6A_C16XXXE:
                case EnumPLCTypes.FC6A_C24XXXE:
                case EnumPLCTypes.FC6A_C40XXXE:
                case EnumPLCTypes.FC6B_C16XXX:
                case EnumPLCTypes.FC6B_C24XXX:
                case EnumPLCTypes.FC6B_C40XXX:
                case EnumPLCTypes.FC6A_C40XXXEJ:
                case EnumPLCTypes.FC6A_D16XXCEE:
                case EnumPLCTypes.FC6A_D32XXCEE:
                case EnumPLCTypes.FC6B_D16XXC:
                case EnumPLCTypes.FC6B_D32XXC:
                    return true;
                default:
                    return false;
            }
            
        }

        /// <summary>
        /// Lists the PD series whose internal medium is probed by IsSDCardPD; any other series
        /// returns false before any communication.
        /// </summary>
        public bool IsSupportedSDCard(PDSeriesID seriesID)
        {
            switch (seriesID)
            {
                case PDSeriesID.MICROSMART:
                case PDSeriesID.HG1F:
                case PDSeriesID.HG2E:
                case PDSeriesID.HG5x:
                case PDSeriesID.HG83:
                case PDSeriesID.xGT_Series:
                case PDSeriesID.xGT_Series_XP:
                case PDSeriesID.HG6Z:
                case PDSeriesID.HG6AB:
                    return true;
                default:
                    return false;
            }
        }

         /// <summary>
         /// Only HG6Z and HG6AB qualify; every other series gives false.
         /// </summary>
         public bool IsSupportControlDevice(PDSeriesID seriesID)
         {
             switch (seriesID)
             {
                 case PDSeriesID.HG6Z:
                 case PDSeriesID.HG6AB:
                    return true;
                 default:
                    return false;
             }
         }

        /// <summary>
        /// Ignores seriesID and accepts every series.
        /// </summary>
        public bool IsSupportedUSBFlashDrive(PDSeriesID seriesID)
        {
            return true;
        }

        /// <summary>
        /// The supported set depends on the connection type. Ethernet allows only FT1A and FC6B
        /// models, while other connections also allow the FC6A models. For example, FC6A_C16XXXE
        /// gives false over Ethernet but true over serial or USB.
        /// </summary>
        private bool IsSupportedDownloadFormware(EnumPLCTypes plcType)
        {
            if (GlobalObjects.PLCCommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
            {
                switch (plcType)
                {
                    case EnumPLCTypes.FT1A_X12:
                    case EnumPLCTypes.FT1A_X24:
                    case EnumPLCTypes.FT1A_X40:
                    case EnumPLCTypes.FT1A_X48:
                    case EnumPLCTypes.FC6B_C16XXX:
                    case EnumPLCTypes.FC6B_C24XXX:
                    case EnumPLCTypes.FC6B_C40XXX:
                    case EnumPLCTypes.FC6B_D16XXC:
                    case EnumPLCTypes.FC6B_D32XXC:
                        return true;
                    default:
                        return false;
                }
            }
            else
            {
                switch (plcType)
                {
                    case EnumPLCTypes.FT1A_X12:
                    case EnumPLCTypes.FT1A_X24:
                    case EnumPLCTypes.FT1A_X40:
                    case EnumPLCTypes.FT1A_X48:
                    case EnumPLCTypes.FC6A_C16XXXE:
                    case EnumPLCTypes.FC6A_C24XXXE:
                    case EnumPLCTypes.FC6A_C40XXXE:
                    case EnumPLCTypes.FC6B_C16XXX:
                    case EnumPLCTypes.FC6B_C24XXX:
                    case EnumPLCTypes.FC6B_C40XXX:
                    case EnumPLCTypes.FC6A_C40XXXEJ:
                    case EnumPLCTypes.FC6A_D16XXCEE:
                    case EnumPLCTypes.FC6A_D32XXCEE:
                    case EnumPLCTypes.FC6B_D16XXC:
                    case EnumPLCTypes.FC6B_D32XXC:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Fetches all file path from the Directory tree 
        /// view if there is any file inside a particular 
        /// directory (including sub-files that may exist 
        /// in its sub-directories)
        /// </summary>
        /// <param name="filefolderList"></param>
        /// <param name="includeFolder">
        /// Flag to include folders in the output list
        /// </param>
        /// <returns></returns>
        private string[] GetFilePath(FileFolderInfo[] filefolderList, bool includeFolder = false)
        {
            // Walks the tree depth-first. Each path is FolderPath and Name joined with no
            // separator added, so it is a full path only if FolderPath already ends with one. For
            // example, a folder with FolderPath "/" and Name "A", holding file "x" with FolderPath
            // "/A/", gives "/A" (with includeFolder) and then "/A/x".
            List<string> retVal = new List<string>();

            for (int i = 0; i < filefolderList.Length; i++)
            {
                if (filefolderList[i].Type == FileFolderType.File)
                {
                    retVal.Add(filefolderList[i].FolderPath + filefolderList[i].Name);
                }
                else
                {
                    // A folder's own path is added before its contents, so in the output each
                    // folder precedes its descendants.
                    if (includeFolder)
                    {
                        retVal.Add(filefolderList[i].FolderPath + filefolderList[i].Name);
                    }
                    
                    // A folder whose FileList is null contributes no children, and neither does an
                    // empty one.
                    if (filefolderList[i].FileList != null)
                    {
                        retVal.AddRange(GetFilePath(filefolderList[i].FileList, includeFolder));
                    }
                }
            }

            return retVal.ToArray();
        }

        /// <summary>
        /// Counts files at every depth. Folders add nothing themselves, and an empty array gives 0.
        /// </summary>
        private int CountFile(FileFolderInfo[] filefolderList)
        {
            int retVal = 0;
            foreach (FileFolderInfo item in filefolderList)
            {
                if (item.Type == FileFolderType.File)
                {
                    retVal++;
                }
                else
                {
                    if (item.FileList != null)
                    {
                        retVal += CountFile(item.FileList);
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Counts folders at every depth and recurses only through folders, ignoring files. For
        /// example, folder A holding folder B and one file gives 2.
        /// </summary>
        private int CountFolder(FileFolderInfo[] filefolderList)
        {
            int retVal = 0;
            foreach (FileFolderInfo item in filefolderList)
            {
                if (item.Type == FileFolderType.Folder)
                {
                    retVal++;
                    if (item.FileList != null)
                    {
                        retVal += CountFolder(item.FileList);
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Depth-first search of the tree for a node whose FolderPath plus Name equals path,
        /// compared case-insensitively through ToUpper. The first match becomes the selected node.
        /// From a worker thread, the call is rerun on the UI thread through Invoke, and the result
        /// comes back through exist.
        /// </summary>
        private bool SelectFolder(Node rootNode, string path)
        {
            bool exist = false;
            if (advDirTreeView.InvokeRequired)
            {
                advDirTreeView.Invoke(new MethodInvoker(() =>
                {
                    exist = SelectFolder(rootNode, path);
                }));
            }
            else
            {
                FileFolderInfo currentFfi = rootNode.Tag as FileFolderInfo;
                // ExpandNode runs on every node the search visits, before comparison, so nodes
                // that do not match are also left expanded.
                ExpandNode(rootNode);
                if ((currentFfi.FolderPath + currentFfi.Name).ToUpper() == path.ToUpper())
                {
                    advDirTreeView.SelectedNode = rootNode;
                    return true;
                }

                foreach (Node node in rootNode.Nodes)
                {
                    FileFolderInfo ffi = node.Tag as FileFolderInfo;
                    // Each child is compared here and compared again when the recursion uses it as
                    // the root; both give the same answer.
                    if ((ffi.FolderPath + ffi.Name).ToUpper() == path.ToUpper())
                    {
                        advDirTreeView.SelectedNode = node;
                        return true;
                    }

                    if (SelectFolder(node, path))
                    {
                        return true;
                    }
                }
            }
            
            // On the UI thread, reaching here means no match and exist is still false. On a worker
            // thread, it carries the UI-thread result.
            return exist;
        }       

        /// <summary>
        /// Selects the folder of path in the storage of the last address (UseSDCard), or else in
        /// the other storage. path is relative to the storage, as FolderPath plus Name.
        /// </summary>
        private bool SelectFolder(string path)
        {
            Node first = this.GetStorageNode(this.UseSDCard);
            Node second = this.GetStorageNode(!this.UseSDCard);
            // The second storage is searched only when the first node is null or its search found
            // nothing. A null storage node is skipped rather than searched.
            return (first != null && this.SelectFolder(first, path)) ||
                   (second != null && this.SelectFolder(second, path));
        }

        private void btnPDRefresh_Click(object sender, EventArgs e)
        {
            // Tab index 1 only refreshes the PD status with false and returns, without reloading
            // the file list.
            if (tabControlInfo.SelectedTabIndex == 1)
            {
                UpdatePDStatus(false);
                return;
            }

            // This gate can show error boxes, prompt to stop a PLC and retag tree nodes before any
            // reload happens.
            if (CanReadWriteSDCard())
            {
                string folderPath = string.Empty;
                FileFolderInfo ffi = advDirTreeView.SelectedNode.Tag as FileFolderInfo;
                // Non-Linux series take the path from the address combo text, while Linux series
                // rebuild it from the selected node's FolderPath and Name.
                if (Communications.Helper.IsLinuxSeries == false)
                {
                    folderPath = this.GetAddressComboText();
                }
                else
                {
                    folderPath = ffi.FolderPath + ffi.Name; 
                }
                // The device lists a path that names no medium from the medium probed last, so the
                // selected folder's own medium is probed again, as a node click does.
                _ = (ffi.StorageType == PDStorageType.SDCard) ? IsSDCardPD() : IsUSBCardPD();
                // The list is reloaded into the currently selected node using the path chosen
                // above.
                LoadFileFolderList(folderPath, advDirTreeView.SelectedNode);
            }
        }
    }
}
