/*
 * Starts the form: reads the per-user preference and debug INI files and a language INI beside the
 * executable into GlobalObjects and GlobalFunctions state, builds the PLC and PD communication
 * settings and objects, then either runs a command-line operation with the window transparent or
 * prepares the GUI. For the GUI it picks how the connection is configured (a preset for
 * double-click downloads, a settings file for auto connect, or the settings dialog), connects,
 * fills the tree and may start a download. Helpers read a PD series ID from a project file header,
 * unpacking a .ZNX container first, and set button and menu states by machine type, PLC type and
 * series.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.IO;

using Communications;


using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Functions;
using DataFileManager.Globals.Objects;

using DataFileManager.Globals.ResourceManagement;

using DataFileManager.Globals.INIFileHandler;
using DataFileManager.Globals.Communication;
using DataFileManager.GUI;

using DataFileManager.Serialization;

using Globals = DataFileManager.Globals;
using CommonClasses = DataFileManager.CommonClasses;

namespace DataFileManager
{
    public partial class DataFileManager : Form
    {
        /// <summary>
        /// Everything runs inside one try: an exception anywhere is written to the error log and
        /// the remaining steps are skipped, so the form stays open in whatever partly initialised
        /// state it had reached.
        /// </summary>
        private void DataFileManager_Load(object sender, EventArgs e)
        {
            try
            {
                Helper.DecodeMethod = Globals.Functions.ObfuscatorLib.Instance.Decode;

				// Set INI File Path and ObfusLib Class Instance
                GlobalObjects.IniFilePath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/Talvinia/DataFileManager/Preference.ini";
                // The preference INI object is obtained whether or not the file exists; its
                // existence is only checked further down, for the run-history settings, while
                // later reads such as MachineType and the PD keys go through this same object
                // regardless.
                GlobalFunctions.PreferenceIni = INICollection.Instance.GetINIFile(GlobalObjects.IniFilePath);

                string debugFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "/Talvinia/DataFileManager/Debug.ini";
                // Debug mode is on only when Debug.ini exists and its Mode/DebugMode value is
                // non-zero; a missing file, or a missing key read as 0, leaves it off.
                if (File.Exists(debugFilePath))
                {
                    INIFile debugIni = INICollection.Instance.GetINIFile(debugFilePath);

                    if (debugIni.ReadValue("Mode", "DebugMode", 0) == 0)
                        DebugMode = false;
                    else
                        DebugMode = true;
                }
                else
                    DebugMode = false;

                // Read debug log setting
                if (File.Exists(GlobalObjects.IniFilePath))
                {
                    // The history file name carries the current local date as eight digits, year
                    // then month then day, so each day gets its own file: DFMLog, those digits,
                    // then .txt.
                    string runHistoryFileName = "DFMLog" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                    // Any non-zero CommandLineLog Enable value turns history output on; 0 or a
                    // missing key turns it off.
                    if (GlobalFunctions.PreferenceIni.ReadValue("Common", "CommandLineLog Enable", 0) == 0)
                        OutputRunHistory = false;
                    else
                        OutputRunHistory = true;

                    // A missing SavedFolderPath key yields an empty string, which takes the branch
                    // that clears RunHistoryFilePath.
                    string Path = GlobalFunctions.PreferenceIni.ReadValue("Common", "CommandLineLog SavedFolderPath", "");
                    if (string.IsNullOrEmpty(Path))
                    {
                        RunHistoryFilePath = string.Empty;  /// 関数等でログファイルへの書込み要否判定用の為、ここでクリアしてる。
                    }
                    else
                    {
                        // The folder and file name are joined with a backslash, giving a path of
                        // the form folder\DFMLog<date>.txt.
                        RunHistoryFilePath = Path + "\\" + runHistoryFileName;
                    }
                }
                else
                    OutputRunHistory = false;

                //
                // multi-language support functions
                //

                // language configuration file
                string language = Languages.English.ToString();
                // The language comes from DataFileManager.ini in the executable's folder, not the
                // per-user folder; without that file or its Common/Language key the English name
                // is kept.
                if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "/DataFileManager.ini"))
                {
                    INIFile configurationIni = INICollection.Instance.GetINIFile(Path.GetDirectoryName(Application.ExecutablePath) + "/DataFileManager.ini");
                    language = configurationIni.ReadValue("Common", "Language", Languages.English.ToString());
                }
                InitWindLDROptionData(language);
                InitMultilanguageStrings();

                // The title lookup runs after both language initialisers above, with
                // DATA_FILE_MANAGER_TITLE passed as its default text.
                messageBoxTitile = XMLResourceManager.Default.GetMLString("DATA_FILE_MANAGER_0", DATA_FILE_MANAGER_TITLE);

                // A MachineType of 0, or a missing key, selects PLC; any other number, such as 1
                // or 2, selects PD.
                GlobalObjects.MachineType = ((GlobalFunctions.PreferenceIni.ReadValue("Common", "MachineType", 0) == 0) ? MachineType.PLC : MachineType.PD);
                #region PLC settings read
                CommunicationDataSerializer communicationDataSerializer =
                    new CommunicationDataSerializer(GlobalObjects.IniFilePath);

                // PLC settings are filled from the preference INI by the serializer, starting from
                // a fresh CommunicationSettings, and then their Ethernet part is replaced by
                // whatever ReadIPAddress returns for the separate PLCIPAddress.ini.
                GlobalObjects.PLCCommSettings = communicationDataSerializer.Read(new Globals.Communication.CommunicationSettings());
                String ipaddressiniPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "/Talvinia/DataFileManager/PLCIPAddress.ini";
                GlobalObjects.PLCCommSettings.EthernetComm = communicationDataSerializer.ReadIPAddress(ipaddressiniPath, GlobalObjects.PLCCommSettings.EthernetComm, false);
                PLCCommunication = new PLCCommunication();
                // DebugMode is copied into the communication object here, which is why the debug
                // INI is read before this point; later changes to DebugMode are not passed on by
                // this code.
                PLCCommunication.DebugMode = DebugMode;
                #endregion
                #region PD settings read

                // PD settings are assembled key by key rather than through Read: EtherType
                // (default 0) is cast straight to the connection type enum, USB CDC defaults to
                // true and the Ethernet timeout to 0.
                GlobalObjects.PDCommSettings = new Globals.Communication.CommunicationSettings();
                GlobalObjects.PDCommSettings.SelectedConnectionType = (Globals.Communication.CommunicationSettings.ConnectionType)GlobalFunctions.PreferenceIni.ReadValue("HMI Ethernet", "EtherType", 0);
                GlobalObjects.PDCommSettings.SerialComm.IsUSBCdcUsed = GlobalFunctions.PreferenceIni.ReadValue("HMI USB", "IsUsbCdcUsed", true);
                GlobalObjects.PDCommSettings.EthernetComm.TimeOut = GlobalFunctions.PreferenceIni.ReadValue("HMI Ethernet", "TimeOut", 0);
                // TimeOut is set on the EthernetComm object before that object is passed to
                // ReadIPAddress, whose return value then replaces it; the last argument is true
                // here and false for the PLC call.
                ipaddressiniPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "/Talvinia/DataFileManager/PDIPAddress.ini";
                GlobalObjects.PDCommSettings.EthernetComm = communicationDataSerializer.ReadIPAddress(ipaddressiniPath, GlobalObjects.PDCommSettings.EthernetComm, true);
                PDCommunication = new PDCommunication();
                PDCommunication.DebugMode = DebugMode;
                #endregion


                #region Dialog setting

                // The dialogs are created once at load and held in form fields.
                uploadProjectDlg = new UploadProjectDialog();
                downloadProjectDlg = new DownloadProjectOptionDialog();
                cfud = new CFUploadDialog();

                passwordDlg = new EnterPasswordDialog();

                #endregion

                // for command line parameter
                if (!CommandAnalyze())
                {
                    // An invalid command line shows an error and closes the form; the return is
                    // needed because Close does not stop the rest of this method.
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_ARGUMENT_INCORRECT", "Argument is incorrect."),
                                    messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return;
                }

				// Check Operation Mode
                if (Mode != ActiveMode.GUI)
                {
					// Output command line parameters to the debug log file.
					if (OutputRunHistory && !string.IsNullOrEmpty(RunHistoryFilePath))
                    {
                        // Each history entry is one line: the time in brackets, the executable's
                        // file name without its folder, then every remaining argument as given,
                        // each followed by a space, e.g. "[09:15:02] DataFileManager.exe arg1 arg2
                        // ".
                        string strDate = "[" + DateTime.Now.ToString("HH:mm:ss") + "]";
                        string[] commandArgs = System.Environment.GetCommandLineArgs();
                        string strMessage = strDate + " ";
                        for (int i = 0; i < commandArgs.Length; i++)
                        {
                            if (i == 0)
                            {
                                strMessage += Path.GetFileName(commandArgs[i]);
                            }
                            else
                            {
                                strMessage += commandArgs[i];
                            }
                            strMessage += " ";
                        }
                        try
                        {
                            // The file is opened in append mode and a newline is written before
                            // each entry, so successive runs are separated by a blank line in the
                            // day's file.
                            using (StreamWriter sw = new StreamWriter(RunHistoryFilePath, true))
                            {
                                sw.Write(Environment.NewLine + strMessage + Environment.NewLine);
                            }
                        }
                        catch
                        {
                            // If writing fails the path is cleared, which makes the non-empty path
                            // check above false, so history output is not attempted again with
                            // this path.
                            RunHistoryFilePath = string.Empty;
                        }
                    }
                    // Command-line mode keeps the form transparent while ExecuteCommand runs, and
                    // the return skips all GUI setup below.
                    Opacity = 0;
                    ExecuteCommand();
                    return;
                }
                // An auto download needs a command path; for PD the series ID is read from the
                // file header first, because the USB connection choice further down depends on it.
                if (IsAutoDownload && !string.IsNullOrEmpty(CommandPath))
                {
                    // for PD project data
                    if (GlobalObjects.MachineType == MachineType.PD)
                    {
                        PDSeriesID sid = PDSeriesID.NONE;
                        // On a failed header check the method returns right after the message,
                        // which also skips the UI setup, the TextChanged hookup and the reset of
                        // IsAutoDownload at the end.
                        if (!GetProjectInfoFromZNVFile(ref sid))
                        {
                            string title = XMLResourceManager.Default.GetMLString("DATA_FILE_MANAGER_0", DATA_FILE_MANAGER_TITLE);
                            string message = String.Format(XMLResourceManager.Default.GetMLString("ERROR_READING_FILE_01",
                                                                        "Error reading file '{0}'" + Environment.NewLine + "Invalid Data"),
                                                                        Path.GetFileName(CommandPath));
                            ShowMessageBox(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);

                            return;
                        }
                        // Only a file that passed the header check sets the shared series ID.
                        GlobalObjects.SeriesID = sid;
                    }
                    GlobalObjects.IsDoubleClickStarting = true;
                }

                #region UI init

                // All action buttons start disabled and are enabled again only after
                // InitializeConnection succeeds.
                EnableButton(false);

                // The size column gets two comparer instances, one per sort direction, differing
                // only in the bool passed to SizeComapre.
                advFilesTreeView.Columns["colSize"].SortComparer = new SizeComapre(true);
                advFilesTreeView.Columns["colSize"].SortComparerReverse = new SizeComapre(false);
                // Workaround the AdvTree WinForms control drawing glitch
                this.WindowState = FormWindowState.Minimized;
                this.WindowState = FormWindowState.Normal;

                #endregion
                // The result starts as OK so the branches that show no dialog still go on to
                // connect.
                DialogResult result = DialogResult.OK;
                // The double-click key defaults to "ConnectionSetting", so only an explicit "USB"
                // value takes this branch; a PLC then uses serial over USB CDC without asking.
                if (IsAutoDownload && GlobalObjects.MachineType == MachineType.PLC
                    && ("USB" == GlobalFunctions.PreferenceIni.ReadValue("PLC ZLD", "doubleclick", "ConnectionSetting")))
                {
                    GlobalObjects.PLCCommSettings.SelectedConnectionType = Globals.Communication.CommunicationSettings.ConnectionType.Serial;
                    GlobalObjects.PLCCommSettings.SerialComm.IsUSBCdcUsed = true;
                }
                else if (IsAutoDownload && GlobalObjects.MachineType == MachineType.PD
                    && ("USB" == GlobalFunctions.PreferenceIni.ReadValue("HMI ZNV", "doubleclick", "ConnectionSetting")))
                {
                    // For the WV, WP, XV and XP series a USB double-click setting still ends in
                    // Ethernet and the settings dialog, whose result decides whether to connect;
                    // other series use serial over USB CDC with no dialog.
                    if (GlobalObjects.SeriesID == PDSeriesID.WV || GlobalObjects.SeriesID == PDSeriesID.WP
                       || GlobalObjects.SeriesID == PDSeriesID.XV || GlobalObjects.SeriesID == PDSeriesID.XP)
                    {
                        GlobalObjects.PDCommSettings.SelectedConnectionType = Globals.Communication.CommunicationSettings.ConnectionType.Ethernet;
                        GlobalObjects.PDCommSettings.SerialComm.IsUSBCdcUsed = false;

                        CommunicationSettingsDialog commSettingDlg = new CommunicationSettingsDialog();
                        result = commSettingDlg.ShowDialog();
                    }
                    else
                    {
                        GlobalObjects.PDCommSettings.SelectedConnectionType = Globals.Communication.CommunicationSettings.ConnectionType.Serial;
                        GlobalObjects.PDCommSettings.SerialComm.IsUSBCdcUsed = true;
                    }
                }
                else if (IsAutoConnect)
                {
                    // Auto connect replaces the PLC settings with those read from the command-path
                    // file and shows no dialog, so result stays OK.
                    WndLDRCommunicationDataSerializer wndLDRCommunicationDataSerializer =
                        new WndLDRCommunicationDataSerializer(CommandPath);

                    GlobalObjects.PLCCommSettings =
                        wndLDRCommunicationDataSerializer.Read(new Globals.Communication.CommunicationSettings());
                }
                else
                {
                    // In the default case a command path ending in .ZNX, compared without case,
                    // preselects Ethernet in the PD settings before the dialog opens; the PD
                    // settings change even when the machine type is PLC.
                    if (!String.IsNullOrEmpty(CommandPath) && String.Compare(Path.GetExtension(CommandPath), ".ZNX", true) == 0)
                    {
                        GlobalObjects.PDCommSettings.SelectedConnectionType = Globals.Communication.CommunicationSettings.ConnectionType.Ethernet;
                    }
                    // Show communication settings dialog
                    CommunicationSettingsDialog commSettingDlg = new CommunicationSettingsDialog();
                    result = commSettingDlg.ShowDialog();
                }

                // Any result other than OK skips connecting altogether; the handler hookup and
                // flag reset below still run.
                if (result == DialogResult.OK)
                {
                    // Set UI
                    ChangeUsedControl(GlobalObjects.MachineType);

                    // Initialize the PLC/PD Connection
                    if (InitializeConnection())
                    {
                        // After a successful connection the buttons are enabled, the tree and log
                        // are cleared and the second tab is selected before the device node is
                        // added.
                        EnableButton(true);
                        this.advDirTreeView.Nodes.Clear();

                        this.UpdateLogtextBoxText(String.Empty);

                        this.tabControlInfo.SelectedTabIndex = 1;
                        this.UpdateAddressCombo("/");
                        if (GlobalObjects.MachineType == MachineType.PLC)
                        {
                            this.advDirTreeView.Nodes.Add(this.MakePLCNode());
                            this.UpdatePLCStatus();
                            // The PLC-type overload runs after the machine-type one above and
                            // adjusts single buttons inside the now visible PLC panel, using the
                            // PLC type held in GlobalFunctions.
                            ChangeUsedControl(GlobalFunctions.PLCType);

                            if (IsSupportedSDCard(GlobalFunctions.PLCType)
                                && !IsRemoteIOSlave(true))
                            {
                                // The root directory is loaded only for PLC types with SD card
                                // support that are not remote I/O slaves; for those, a USB
                                // connection loads it only when the Bluetooth flag is set, and any
                                // other connection type loads it.
                                if (PLCCommunication.GetConnectionType() != ConnectionType.USB ||
                                    GlobalObjects.PLCCommSettings.SerialComm.IsUseBlueTooth)
                                {
                                    LoadRootDirectory();
                                }
                            }
                        }
                        else
                        {
                            this.advDirTreeView.Nodes.Add(this.MakePDNode());
                            this.UpdatePDStatus(false);
                            // The PD series overload uses PDSystemInfo.SeriesID, not the ID taken
                            // from the project file, and the PD root directory is loaded with no
                            // further condition.
                            ChangeUsedControl(PDSystemInfo.SeriesID);
                            this.LoadRootDirectory();
                        }

                        // With a connection made, an auto download sends the command-path file as
                        // project data for PD or as a user program for PLC.
                        if (IsAutoDownload)
                        {
                            if (GlobalObjects.MachineType == MachineType.PD)
                            {
                                DownloadProjectDataEx(CommandPath);
                            }
                            else if (GlobalObjects.MachineType == MachineType.PLC)
                            {
                                DownloadUserProgramEx(CommandPath);
                            }
                        }
                    }
                    else
                    {
                        EnableButton(false);

                        // If connecting fails, an auto download in HMI boot mode is still
                        // attempted, through DownloadProjectData when no path was given or
                        // DownloadProjectDataEx with the path.
                        if (IsAutoDownload && HMIBootMode)
                        {
                            if (String.IsNullOrEmpty(CommandPath))
                            {
                                DownloadProjectData();
                            }
                            else
                            {
                                DownloadProjectDataEx(CommandPath);
                            }
                        }
                    }
                }
                // The handler is attached only at the end, so combo changes during load, such as
                // UpdateAddressCombo("/") above, do not raise it.
                this.cmbAddressBox.TextChanged += new EventHandler(this.CmbAddressBox_TextChanged);
                // Clearing the flag makes later checks of IsAutoDownload treat the session as a
                // normal one.
                IsAutoDownload = false;
            }
            catch (Exception exception)
            {
                CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(exception.Message,
                                                    exception.StackTrace, Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// The header is read in BinaryReader's little-endian order: bytes 0-1 file ID, 2-3
        /// version, 4-5 series ID, 6 OS ID, 7 OS revision. The method returns true only when both
        /// the file ID and the OS revision are 0; a missing or too short file throws, which is
        /// logged and gives false.
        /// </summary>
        private bool GetProjectInfoFromZNVFile(ref PDSeriesID seriesID)
        {
            bool status = true;

            try
            {
                string projectFilePath = CommandPath;
                // Resetting to NONE first means a bad file ID leaves NONE, while a bad OS revision
                // still leaves the series read from the file.
                seriesID = PDSeriesID.NONE;

                // A .ZNX suffix, matched without case, makes the data come from an in-memory copy
                // cut out of the container; any other path is opened directly for reading.
                using (Stream readStream = projectFilePath.EndsWith(".ZNX", true, CultureInfo.CurrentCulture) ? ExtractZNVDataFromZNX(projectFilePath): new FileStream(projectFilePath, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader binaryReader = new BinaryReader(readStream))
                    {
                        // file ID code (must be 0x0000)
                        UInt16 fileIdCode = binaryReader.ReadUInt16();
                        if (fileIdCode != (UInt16)0)
                        {
                            status = false;
                        }
                        if (status)
                        {
                            // version
                            binaryReader.ReadInt16();
                            // series ID
                            UInt16 sid = binaryReader.ReadUInt16();
                            // The cast does not check the value, so an ID with no named member is
                            // kept as its raw number.
                            seriesID = (PDSeriesID)sid;

                            // os id
                            binaryReader.ReadByte();
                            // os revision
                            byte osRev = binaryReader.ReadByte();
                            if (osRev != (byte)0)
                            {
                                status = false;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                status = false;

                CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(exception.Message,
                                                    exception.StackTrace, Globals.Enums.ErrorType.Exception));
            }

            return status;
        }

        /// <summary>
        /// At byte offset 72 the container holds a 32-bit offset and a 32-bit size; the data is
        /// read from offset plus 28 for size bytes, e.g. offset 100 and size 5000 return bytes 128
        /// to 5127. The bytes are copied into a MemoryStream, so the file can be closed before the
        /// stream is returned; near the end of the file ReadBytes returns fewer bytes rather than
        /// failing.
        /// </summary>
        private Stream ExtractZNVDataFromZNX(string projectName)
        {
            Stream returnStream;
            using (BinaryReader reader = new BinaryReader(new FileStream(projectName, FileMode.Open, FileAccess.Read)))
            {
                // The header size is used twice: in the fixed position of the offset/size pair and
                // again added to the stored offset, which therefore counts from the end of the
                // header.
                int zpfHeaderSize = 28;
                // The OS name field length is 20 plus the padded byte length of
                // "os_update.tar.gz". That name is 16 bytes in an ASCII-compatible encoding, and
                // the padding rule below adds a full 4, so it counts as 20.
                int osFileSize = 20 + Get4nAlignedTextLength("os_update.tar.gz");
                int remainByteSize = 4;
                // So znvOffset = 28 + 20 + 20 + 4, which is 72.
                int znvOffset = zpfHeaderSize + osFileSize + remainByteSize;

                reader.BaseStream.Position = znvOffset;
                int foundOffset = reader.ReadInt32();
                int znvSize = reader.ReadInt32();
                int dataOffset = foundOffset + zpfHeaderSize;
                reader.BaseStream.Position = dataOffset;
                returnStream = new MemoryStream(reader.ReadBytes(znvSize));
                reader.Close();
            }
            return returnStream;
        }

        /// <summary>
        /// The pad is 4 minus the byte count modulo 4, so it ranges from 1 to 4 and is never 0: 5
        /// bytes give 3, 7 give 1, 8 give 4.
        /// </summary>
        private int GetText4nAlignmentPad(string text, Encoding encoding = null)
        {
            int byteCount = GetByteCount(text, encoding);
            return 4 - byteCount % 4;
        }

        /// <summary>
        /// The aligned length is always a multiple of 4 strictly greater than the byte count, e.g.
        /// 13 bytes give 16 and 20 bytes give 24.
        /// </summary>
        private int Get4nAlignedTextLength(string text, Encoding encoding = null)
        {
            int byteCount = GetByteCount(text, encoding);
            int npad = GetText4nAlignmentPad(text, encoding);
            return byteCount + npad;
        }

        private int GetByteCount(string text, Encoding encoding = null)
        {
            // A null encoding falls back to Encoding.Default, so counts follow the platform
            // default encoding unless one is passed; both callers above pass their own argument
            // through.
            encoding = encoding ?? Encoding.Default;
            return encoding.GetByteCount(text);
        }

        /// <summary>
        /// Sets the PLC and PD button groups together whatever the machine type; which panel is
        /// visible is decided by ChangeUsedControl.
        /// </summary>
        private void EnableButton(bool state)
        {
            this.btnPLCStart.Enabled = state;
            this.btnPLCStop.Enabled = state;
            this.btnPLCUserProgramDownload.Enabled = state;
            this.btnPLCUserProgramUpload.Enabled = state;
            this.btnPLCRefresh.Enabled = state;

            // Device read/write buttons follow the requested state only when the PLC type supports
            // device upload/download; otherwise they are disabled even when enabling.
            if (GlobalFunctions.IsEnableUploadDownloadDevice(GlobalFunctions.PLCType))
            {
                this.btnPLCWriteDeviceData.Enabled = state;
                this.btnPLCReadDeviceData.Enabled = state;
            }
            else
            {
                this.btnPLCWriteDeviceData.Enabled = false;
                this.btnPLCReadDeviceData.Enabled = false;
            }
            this.btnPLCClear.Enabled = state;

            this.btnPLCFormatSDCard.Enabled = state;

            this.btnPDProjectDataDownload.Enabled = state;
            this.btnPDProjectDataUpload.Enabled = state;
            this.btnPDRefresh.Enabled = state;
            this.btnPDWriteDeviceData.Enabled = state;
            this.btnPDReadDeviceData.Enabled = state;
            this.btnPDClear.Enabled = state;
            this.btnPDFormat.Enabled = state;
            this.btnPDStart.Enabled = state;
            this.btnPDStop.Enabled = state;
            // This second assignment overrides the one above, so the PD format button stays
            // disabled on the Linux series even when state is true.
            this.btnPDFormat.Enabled = state && !Helper.IsLinuxSeries;

        }

        /// <summary>
        /// Menu items may be changed only on the thread that owns their strip, so a call from
        /// another thread is marshalled with Invoke, which waits for the delegate to finish; both
        /// branches set the same items. Failures are logged, not rethrown.
        /// </summary>
        private void EnabletoolStripMenuItemStrageNode(bool state)
        {
            try
            {
                if (toolStripMenuItemStrageNodeUpdate.Owner.InvokeRequired)
                {
                    toolStripMenuItemStrageNodeUpdate.Owner.Invoke((MethodInvoker)delegate
                    {
                        toolStripMenuItemStrageNodeUpdate.Enabled = state;
                        toolStripMenuItemStrageNodeMakeFolder.Enabled = state;
                        toolStripMenuItemStrageNodeFormat.Enabled = state;
                        toolStripMenuItemStrageNodeFolderUL.Enabled = state;
                        toolStripMenuItemStrageNodeFolderDL.Enabled = state;
                        toolStripMenuItemStrageNodeFileDL.Enabled = state;
                        // The Format item's visibility depends only on the series, not on state:
                        // it is hidden for the Linux series.
                        toolStripMenuItemStrageNodeFormat.Visible = !Helper.IsLinuxSeries;
                    });
                }
                else
                {
                    toolStripMenuItemStrageNodeUpdate.Enabled = state;
                    toolStripMenuItemStrageNodeMakeFolder.Enabled = state;
                    toolStripMenuItemStrageNodeFormat.Enabled = state;
                    toolStripMenuItemStrageNodeFolderUL.Enabled = state;
                    toolStripMenuItemStrageNodeFolderDL.Enabled = state;
                    toolStripMenuItemStrageNodeFileDL.Enabled = state;
                    toolStripMenuItemStrageNodeFormat.Visible = !Helper.IsLinuxSeries;
                }
            }
            catch (Exception ex)
            {
                CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(ex.Message,
                                                    ex.StackTrace, Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Same marshalling pattern for the USB-storage menu; unlike the variant above it changes
        /// no visibility, as the USB Format item's visibility is set in the ChangeUsedControl
        /// overloads.
        /// </summary>
        private void EnabletoolStripMenuItemStrageNodeForUSB(bool state)
        {
            try
            {
                if (toolStripMenuItemStrageNodeUpdateForUSB.Owner.InvokeRequired)
                {
                    toolStripMenuItemStrageNodeUpdateForUSB.Owner.Invoke((MethodInvoker)delegate
                    {
                        toolStripMenuItemStrageNodeUpdateForUSB.Enabled = state;
                        toolStripMenuItemStrageNodeMakeFolderForUSB.Enabled = state;
                        toolStripMenuItemStrageNodeFormatForUSB.Enabled = state;
                        toolStripMenuItemStrageNodeFolderULForUSB.Enabled = state;
                        toolStripMenuItemStrageNodeFolderDLForUSB.Enabled = state;
                        toolStripMenuItemStrageNodeFileDLForUSB.Enabled = state;
                    });
                }
                else
                {
                    toolStripMenuItemStrageNodeUpdateForUSB.Enabled = state;
                    toolStripMenuItemStrageNodeMakeFolderForUSB.Enabled = state;
                    toolStripMenuItemStrageNodeFormatForUSB.Enabled = state;
                    toolStripMenuItemStrageNodeFolderULForUSB.Enabled = state;
                    toolStripMenuItemStrageNodeFolderDLForUSB.Enabled = state;
                    toolStripMenuItemStrageNodeFileDLForUSB.Enabled = state;
                }
            }
            catch (Exception ex)
            {
                CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(ex.Message,
                                                    ex.StackTrace, Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Update controls by GUI mode
        /// </summary>
        private void ChangeUsedControl(MachineType type)
        {
            // Any type other than PLC is handled as PD. The USB Format item shown here for PD may
            // be hidden again by the PD series overload.
            if (type == MachineType.PLC)
            {
                this.pnlPLCButtons.Visible = true;
                this.pnlPDButtons.Visible = false;
                toolStripMenuItemStrageNodeFormatForUSB.Visible = false;
            }
            else
            {
                this.pnlPLCButtons.Visible = false;
                this.pnlPDButtons.Visible = true;
                toolStripMenuItemStrageNodeFormatForUSB.Visible = true;
            }
        }

        /// <summary>
        /// Three exclusive cases: a PLC without SD card support, or a plain USB link (no USB CDC,
        /// no Bluetooth), keeps only program upload; a remote I/O slave disables program upload
        /// too; otherwise everything is enabled, with FT1A types losing downloads and folder menu
        /// items. Menu visibility changes only in the last case, so the first two keep whatever
        /// visibility was set before.
        /// </summary>
        private void ChangeUsedControl(EnumPLCTypes plcType)
        {
            if (!IsSupportedSDCard(plcType) ||
                (!GlobalObjects.PLCCommSettings.SerialComm.IsUSBCdcUsed &&
                 GlobalObjects.PLCCommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.USB &&
                 !GlobalObjects.PLCCommSettings.SerialComm.IsUseBlueTooth))
            {
                this.btnPLCFormatSDCard.Enabled = false;
                this.btnPLCFileupload.Enabled = false;
                this.btnPLCFileDownload.Enabled = false;
                this.btnPLCFolderDownload.Enabled = false;
                this.toolStripMenuItemPLCNodeULUserProgram.Enabled = true;
                this.btnPLCProgramupload.Enabled = true;
            }
            else if (IsRemoteIOSlave(false))
            {
                this.btnPLCFormatSDCard.Enabled = false;
                this.btnPLCFileupload.Enabled = false;
                this.toolStripMenuItemPLCNodeULUserProgram.Enabled = false;
                this.btnPLCProgramupload.Enabled = false;
                this.btnPLCFileDownload.Enabled = false;
                this.btnPLCFolderDownload.Enabled = false;

            }
            else
            {
                this.btnPLCFormatSDCard.Enabled = true;
                this.btnPLCFileupload.Enabled = true;
                this.toolStripMenuItemPLCNodeULUserProgram.Enabled = true;
                this.btnPLCProgramupload.Enabled = true;

                if (GlobalFunctions.IsFT1A(plcType))
                {
                    this.btnPLCFileDownload.Enabled = false;
                    this.btnPLCFolderDownload.Enabled = false;
                    renameToolStripMenuItem.Visible = false;
                    makeFolderToolStripMenuItem.Visible = false;
                    toolStripMenuItemStrageNodeMakeFolder.Visible = false;
                    toolStripMenuItemStrageNodeFolderDL.Visible = false;
                    toolStripMenuItemStrageNodeFileDL.Visible = false;
                    toolStripMenuItemFolderNodeMakeFolder.Visible = false;
                    toolStripMenuItemFolderNodeFolderDL.Visible = false;
                    toolStripMenuItemFolderNodeRename.Visible = false;
                    toolStripMenuItemFolderNodeFileDL.Visible = false;
                }
                else
                {
                    this.btnPLCFileDownload.Enabled = true;
                    this.btnPLCFolderDownload.Enabled = true;
                    renameToolStripMenuItem.Visible = true;
                    makeFolderToolStripMenuItem.Visible = true;
                    toolStripMenuItemStrageNodeMakeFolder.Visible = true;
                    toolStripMenuItemStrageNodeFolderDL.Visible = true;
                    toolStripMenuItemStrageNodeFileDL.Visible = true;
                    toolStripMenuItemFolderNodeMakeFolder.Visible = true;
                    toolStripMenuItemFolderNodeFolderDL.Visible = true;
                    toolStripMenuItemFolderNodeRename.Visible = true;
                    toolStripMenuItemFolderNodeFileDL.Visible = true;
                }
            }
            // Firmware download is decided apart from the cases above and uses the live connection
            // type from PLCCommunication rather than the stored settings: enabled when supported,
            // except over USB with Bluetooth.
            if (IsSupportedDownloadFormware(plcType))
            {
                if (PLCCommunication.GetConnectionType() == ConnectionType.USB &&
                    GlobalObjects.PLCCommSettings.SerialComm.IsUseBlueTooth)
                {
                    this.btnPLCFirmwareDownload.Enabled = false;
                }
                else
                {
                    this.btnPLCFirmwareDownload.Enabled = true;
                }
            }
            else
            {
                this.btnPLCFirmwareDownload.Enabled = false;
            }
        }


        /// <summary>
        /// The USB Format item is hidden for series with SD card support and shown for others,
        /// overriding what the machine-type overload set.
        /// </summary>
        private void ChangeUsedControl(PDSeriesID seriesID)
        {
            if (IsSupportedSDCard(seriesID))
            {
                toolStripMenuItemStrageNodeFormatForUSB.Visible = false;
            }
            else
            {
                toolStripMenuItemStrageNodeFormatForUSB.Visible = true;
            }

            // Series that support device control show four extra buttons and put the connection
            // button at x 10; otherwise those buttons are hidden and the connection button sits at
            // x 78, both at y 1.
            if (IsSupportControlDevice(seriesID))
            {
                this.btnPDControlDevice.Visible = true;
                this.btnPDControlFunction.Visible=true;
                this.btnPDStart.Visible = true;
                this.btnPDStop.Visible = true;
                this.btnPDConnection.Location = new System.Drawing.Point(10, 1);
            }
            else
            {
                this.btnPDControlDevice.Visible = false;
                this.btnPDControlFunction.Visible = false;
                this.btnPDStart.Visible = false;
                this.btnPDStop.Visible = false;
                this.btnPDConnection.Location = new Point(78, 1);
            }
        }
    }
}
