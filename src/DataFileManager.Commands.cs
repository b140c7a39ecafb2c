/*
 * Turns command-line requests into transfers with either a PLC or a panel (PD) target, each
 * Command method returning the Task of the transfer it starts, or null when its options pick
 * nothing or a check fails. A command's parts arrive in shared members: CommandFunction (split on
 * '_'), CommandOptions (the dash options, which GetCommandOptions collects), CommandPath and
 * CommandPaths. The machine type in GlobalObjects decides which branch runs. For a panel download,
 * CommandDownload first sets the check boxes of downloadProjectDlg to match the options and only
 * then starts the transfer. ExecuteCommand runs MainProcessHander on its own STA thread, and the
 * constructor starts a temp-folder watcher so drag-and-drop temp files are seen while the form is
 * built.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Threading;
using System.Xml.Serialization;
using Communications;
using DataFileManager.GUI;
using DataFileManager.Globals.Objects;
using DataFileManager.Globals.ResourceManagement;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Functions;
using Microsoft.VisualBasic.FileIO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Threading.Tasks;
using System.Drawing.Text;
using Microsoft.Win32;

namespace DataFileManager
{
    public partial class DataFileManager : Form
    {
        /// <summary>
        /// The watcher is created and enabled before InitializeComponent runs. No
        /// SynchronizingObject is set, so FileSystemWatcher raises CreatedDirectoryWatcher on a
        /// thread-pool thread, not on the UI thread.
        /// </summary>
        public DataFileManager()
        {
            // The user might drag and drop the files from the recycle bin to DataFileManage's window,
            // and the RecycleBin application creates a temp file in the temp directory.
            // The application needs to watch the created file and process the file as the original file.
            // RecycleBin application checks if the file was created successfully now, so create a file quickly not to stop RecycleBin application.
            tempDirectoryWatcher = new FileSystemWatcher();
            tempDirectoryWatcher.Path = Path.GetTempPath();
            // Only files directly in the user's temp folder whose names start with DRAGDROP_PREFIX
            // and end in ".tmp" match. Other temp files raise no event.
            tempDirectoryWatcher.Filter = string.Format("{0}*.tmp", DRAGDROP_PREFIX);
            tempDirectoryWatcher.NotifyFilter = NotifyFilters.FileName; // they create a temp file in CREATE flow. And RecycleBin deletes a temp file if failed to create a copy.
            // Files the drag source creates in subfolders of the temp folder are ignored.
            tempDirectoryWatcher.IncludeSubdirectories = false;
            tempDirectoryWatcher.EnableRaisingEvents = true;
            tempDirectoryWatcher.Created += new FileSystemEventHandler(CreatedDirectoryWatcher);

            InitializeComponent();
        }

        #region I/O CLAMP / I/O MONITOR WINDOW

        #endregion

        #region MULTI CFU CONTROL
        #endregion
        #region PDDEVICEDATA FUNCTIONS
        #endregion
        #region PROJECT DATA MENU EVENT CALL-BACK	
        #endregion

        #region Member variables

        private string pathForLinux = string.Empty;

        Size znvDownload = new Size(386, 277);
        Size znxDownload = new Size(747, 277);

        private string tempFileName = string.Empty;                              // temp file name.
        /// <summary>
        /// Keys are enum member names from ToString(), so a lookup must pass that same name. A
        /// language other than these three throws KeyNotFoundException through the indexer.
        /// </summary>
        private readonly Dictionary<string, string> RevisionHistoryFileName = new Dictionary<string, string> { 
            { Languages.English.ToString(), "DFM_Revision_EN.pdf" }, 
            { Languages.Japanese.ToString(), "DFM_Revision_JA.pdf" }, 
            { Languages.Chinese.ToString(), "DFM_Revision_ZH.pdf" } }; // Revision History PDF file name.
        /// <summary>
        /// Initial count 1 and maximum 1 let one holder in at a time. A Release without a matching
        /// Wait throws SemaphoreFullException.
        /// </summary>
        private SemaphoreSlim semOperation = new SemaphoreSlim(1, 1);
        private string storagePathName = "/SD";
        private string storagePathNameUSB = "/USB";
        private string storagePathNameForLinuxUSB1 = "/USB1";
        private string storagePathNameForLinuxUSB2 = "/USB2";
        private string messageBoxTitile = string.Empty;
        private List<string> listOfUploadFoldesPath = new List<string>();
        /// <summary>
        /// Zero or more target paths of the current command. CommandCFDownload makes one file entry
        /// per path, and the MQTT/server download uses only the first entry. An empty list means no
        /// path was given.
        /// </summary>
        private List<string> CommandPaths = new List<string>();

        #endregion

        #region Structure

        #endregion

        /// <summary>
        /// Takes the second '_' field, strips everything but letters and upper-cases the rest. For
        /// example "X_d100_5" gives "d100", then "d", then "D", so the result is true. TP and CP
        /// are the only two-letter codes accepted. A command with no '_' throws
        /// IndexOutOfRangeException on target[1].
        /// </summary>
        private bool CommandAnalyzeCheckDevice(string command)
        {
            var result = false;
            var target = command.Split('_');
            
            var regex = new Regex("[^a-zA-Z]");
            var devicecode = regex.Replace(target[1], "");
            devicecode = devicecode.ToUpper();
            if (devicecode.Equals("M") || devicecode.Equals("R") || devicecode.Equals("TP") || devicecode.Equals("CP") || devicecode.Equals("D"))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Consumes consecutive arguments from start while each begins with '-', splitting each on
        /// '-' so several options can share one argument. For args {"-CR-CF", "-RN", "C:\\dst"}
        /// with start 0, the result is {CR, CF, RN} and end is 2, the index of the first argument
        /// not consumed. If start is already past the end, end equals start and the array is empty.
        /// </summary>
        private string[] GetCommandOptions(string[] args, int start, out int end)
        {
            var options = new List<string>();

            end = start;
            while (end < args.Length)
            {
                if (!args[end].StartsWith("-"))
                {
                    break;
                }
                var commandParams = args[end].Split('-');
                options.AddRange(commandParams);
                end++;
            }
            // Splitting "-CR" gives an empty first element, and "--" gives only empties. Removing
            // them leaves just the option names.
            options.RemoveAll(s => s == string.Empty);
            return options.ToArray();
        }

        /// <summary>
        /// Returns right away without waiting. The new thread is a foreground thread by default, so
        /// the process stays alive until MainProcessHander returns. STA is needed for WinForms
        /// dialogs and OLE calls made from that thread.
        /// </summary>
        public void ExecuteCommand()
        {
            Thread task = new Thread(() => MainProcessHander());
            task.SetApartmentState(ApartmentState.STA);
            task.Start();
        }

        /// <summary>
        /// A PLC download ignores the options entirely. For a panel, every option check is
        /// case-insensitive and the dialog's check boxes are set before the transfer starts, so
        /// DownloadProjectData or DownloadProjectDataEx sees them.
        /// </summary>
        private Task CommandDownload()
        {
            if (GlobalObjects.MachineType == MachineType.PLC)
            {
                if (string.IsNullOrEmpty(this.CommandPath))
                {
                    return DownloadUserProgram();
                }
                else
                {
                    return DownloadUserProgramEx(this.CommandPath);
                }
            }

            // The List copy throws ArgumentNullException if CommandOptions is null, so a panel
            // download needs at least an empty array.
            var options = new List<string>(this.CommandOptions);

            #region - Simulated Selection on Download Project Data File Dialog -

            // CR, CF, CK, CA, CL and COP each turn one box off, and that box is on when the option
            // is absent. For example, options {cr, RN} clear only the runtime-system box and turn
            // ladder execution on.
            if (options.Find(s => string.Compare(s, "CR", true) == 0) != null)
            {
                #region - cbDownloadRuntimeSystem -
                downloadProjectDlg.cbDownloadRuntimeSystem.Checked = false;
                #endregion
            }
            else
            {
                #region - cbDownloadRuntimeSystem -
                downloadProjectDlg.cbDownloadRuntimeSystem.Checked = true;
                #endregion
            }

            if (options.Find(s => string.Compare(s, "CF", true) == 0) != null)
            {
                #region  - cbDownloadFonts -
                downloadProjectDlg.cbDownloadFonts.Checked = false;
                #endregion
            }
            else
            {
                #region - cbDownloadFonts -
                downloadProjectDlg.cbDownloadFonts.Checked = true;
                #endregion
            }

            if (options.Find(s => string.Compare(s, "CK", true) == 0) != null)
            {
                #region - cbClearKeepDevices -
                downloadProjectDlg.cbClearKeepDevices.Checked = false;
                #endregion
            }
            else
            {
                #region - cbClearKeepDevices - 
                downloadProjectDlg.cbClearKeepDevices.Checked = true;
                #endregion
            }

            if (options.Find(s => string.Compare(s, "CA", true) == 0) != null)
            {
                #region - cbClearAlarmLogData -
                downloadProjectDlg.cbClearAlarmLogData.Checked = false;
                #endregion
            }
            else
            {
                #region - cbClearAlarmLogData -
                downloadProjectDlg.cbClearAlarmLogData.Checked = true;
                #endregion
            }

            if (options.Find(s => string.Compare(s, "CL", true) == 0) != null)
            {
                #region - cbClearDataLogData -
                downloadProjectDlg.cbClearDataLogData.Checked = false;
                #endregion
            }
            else
            {
                #region -cbClearDataLogData -
                downloadProjectDlg.cbClearDataLogData.Checked = true;
                #endregion
            }

            if (options.Find(s => string.Compare(s, "COP", true) == 0) != null)
            {
                #region  - cbClearOperationLogData -
                downloadProjectDlg.cbClearOperationLogData.Checked = false;
                #endregion
            }
            else
            {
                #region - cbClearOperationLogData -
                downloadProjectDlg.cbClearOperationLogData.Checked = true;
                #endregion
            }

            // RN works the other way round from the options above: the execute-ladder box is off
            // unless RN is given.
            if (options.Find(s => string.Compare(s, "RN", true) == 0) != null)
            {
                #region - cbExecuteLadder -
                downloadProjectDlg.cbExecuteLadder.Checked = true;
                #endregion

            }
            else
            {
                #region - cbExecuteLadder -
                downloadProjectDlg.cbExecuteLadder.Checked = false;
                #endregion
            }

            #endregion - End Simulated Selection -

            Task task;
            // Without a path the dialog-driven download runs. With a path, the Ex variant receives
            // it.
            if (string.IsNullOrEmpty(this.CommandPath))
            {
                task = DownloadProjectData();
            }
            else
            {
                task = DownloadProjectDataEx(this.CommandPath);
            }
            return task;
        }

        /// <summary>
        /// Exactly one option is required, otherwise the result is null. A PLC accepts only LK and
        /// E. A panel maps ALL, A, L, OP and LK to ClearPDData, and CD and E to ClearInnerPLCData.
        /// Any other option, such as ALL on a PLC, also returns null.
        /// </summary>
        private Task CommandInitialize()
        {
            if (this.CommandOptions == null || this.CommandOptions.Length != 1)
                return null;

            if (GlobalObjects.MachineType == MachineType.PLC)
            {
                if (string.Compare(this.CommandOptions[0], "LK", true) == 0)
                {
                    return PLCClearData();
                }
                else if (string.Compare(this.CommandOptions[0], "E", true) == 0)
                {
                    return PLCClearErr();
                }
            }
            else
            {
                if (string.Compare(CommandOptions[0], "ALL", true) == 0)
                {
                    return ClearPDData(PDDataType.ALL);
                }
                else if (string.Compare(CommandOptions[0], "A", true) == 0)
                {
                    return ClearPDData(PDDataType.Alarm);
                }
                else if (string.Compare(CommandOptions[0], "L", true) == 0)
                {
                    return ClearPDData(PDDataType.Log);
                }
                else if (string.Compare(CommandOptions[0], "OP", true) == 0)
                {
                    return ClearPDData(PDDataType.OPLog);
                }
                else if (string.Compare(CommandOptions[0], "LK", true) == 0)
                {
                    return ClearPDData(PDDataType.SavedKeep);
                }
                else if (string.Compare(CommandOptions[0], "CD", true) == 0)
                {
                    return ClearInnerPLCData(InnerPLCDataType.CONTINEAL_OPERATION_CLEAR);
                }
                else if (string.Compare(CommandOptions[0], "E", true) == 0)
                {
                    return ClearInnerPLCData(InnerPLCDataType.ONETIME_ERROR_CLEAR);
                }
            }

            return null;
        }
        /// <summary>
        /// Overload for callers that need only the yes/no answer; the matched type is dropped.
        /// </summary>
        protected static bool IsMQTTorServerFunctionTargetCommandOption(string commandOption)
        {
            PLCMQTTorServerFunctionCmdOptType cmdOptType;
            return IsMQTTorServerFunctionTargetCommandOption(commandOption, out cmdOptType);
        }

        /// <summary>
        /// Matches the option case-insensitively against the enum member names (by name, as a
        /// value may have several). On no match, targetType is left at PF and the method returns
        /// false, so callers must check the return value before using targetType.
        /// </summary>
        protected static bool IsMQTTorServerFunctionTargetCommandOption(string commandOption, out PLCMQTTorServerFunctionCmdOptType targetType)
        {
            bool ret = false;
            targetType = PLCMQTTorServerFunctionCmdOptType.PF;
            foreach (string type in Enum.GetNames(typeof(PLCMQTTorServerFunctionCmdOptType)))
            {
                if (string.Compare(commandOption, type, true) == 0)
                {
                    // The name comes from GetNames, so Parse cannot fail here.
                    targetType = (PLCMQTTorServerFunctionCmdOptType)Enum.Parse(typeof(PLCMQTTorServerFunctionCmdOptType), type);
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// If the option is not supported on the connected target, an error box names the PLC or
        /// the HMI and null is returned, the same as other commands that start nothing. Otherwise
        /// the first CommandPaths entry is passed on, or null when no path was given.
        /// </summary>
        private Task DownloadMQTTorServerFunctionFilesForPLCOrHMI(PLCMQTTorServerFunctionCmdOptType cmdOptType)
        {
            Task task = null;
            var enableOption = true;
            if (!IsEnableMQTTAndServerFunctionOption(cmdOptType, GlobalFunctions.PLCType))
            {
                string message = string.Empty;
                if (GlobalObjects.MachineType == MachineType.PLC)
                {
                    message = XMLResourceManager.Default.GetMLString("PF_OPPTION_ERROR_NOT_SUPPORT_PLC", "Target PLC does not support this function.");
                }
                else
                {
                    message = XMLResourceManager.Default.GetMLString("PF_OPPTION_ERROR_NOT_SUPPORT_HMI", "Target HMI does not support this function.");
                }
                ShowMessageBox(message, this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                enableOption = false;
            }
            if (enableOption)
            {
                string targetFilePath = null;
                if (0 < CommandPaths.Count)
                {
                    targetFilePath = CommandPaths[0];
                }
                task = DownloadMQTTorServerFunctionFiles(cmdOptType, targetFilePath);
            }
            return task;
        }

        /// <summary>
        /// Returns true unless the type falls in one of the four families listed. It does not check
        /// the machine type; IsEnableMQTTAndServerFunctionOption combines the two.
        /// </summary>
        protected static bool IsEnablePFOption(EnumPLCTypes plcType)
        {
            //固定遠隔フォルダーダウンロードオプションのパネルフェイスプレートオプションを押したときの有効条件
            //以下の機種の場合はﾊﾟﾈﾙﾌｪｲｽﾌﾟﾚｰﾄｵﾌﾟｼｮﾝ選択肢は無効
            // ●PB オープンネット系
            // ●PB FC4A
            // ●PN FC5A
            // ●NP FT1A
            return !(GlobalFunctions.IsOpenNet(plcType) //pb openNet
                    || GlobalFunctions.IsFC4A(plcType)  //pb fc4a
                    || GlobalFunctions.IsFC5A(plcType)  //pn fc5a
                    || GlobalFunctions.IsFT1A(plcType));//np ft1a
        }
        
        /// <summary>
        /// PF needs a PLC that passes IsEnablePFOption, or a Linux-series panel. PG, PM and PS need
        /// a PLC with MQTT, or a Linux-series panel. SS and SG need a PLC with the server function
        /// and are never enabled for a panel. Any other enum value yields false.
        /// </summary>
        protected static bool IsEnableMQTTAndServerFunctionOption(PLCMQTTorServerFunctionCmdOptType cmdOptType, EnumPLCTypes plcType)
        {
            var ret = false;
            switch (cmdOptType)
            {
                case PLCMQTTorServerFunctionCmdOptType.PF:
                    if ((GlobalObjects.MachineType == MachineType.PLC && IsEnablePFOption(plcType))
                        || (GlobalObjects.MachineType == MachineType.PD && Helper.IsLinuxSeries))
                    {
                        ret = true;
                    }
                    break;
                case PLCMQTTorServerFunctionCmdOptType.PG:
                case PLCMQTTorServerFunctionCmdOptType.PM:
                case PLCMQTTorServerFunctionCmdOptType.PS:
                    if ((GlobalObjects.MachineType == MachineType.PLC && GlobalFunctions.IsEnableMQTT(plcType)) 
                        || (GlobalObjects.MachineType == MachineType.PD && Helper.IsLinuxSeries))
                    {
                        ret = true;
                    }
                    break;
                case PLCMQTTorServerFunctionCmdOptType.SS:
                case PLCMQTTorServerFunctionCmdOptType.SG:
                    if (GlobalObjects.MachineType == MachineType.PLC 
                        && GlobalFunctions.IsEnableServerFunction(plcType))
                    {
                        ret = true;
                    }
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Exactly one option is required, otherwise the result is null. On both target kinds the
        /// MQTT/server options are tested first, so a name matching one of those enum members never
        /// reaches the file-type checks below.
        /// </summary>
        private Task CommandCFDownload()
        {
            if (this.CommandOptions == null || this.CommandOptions.Length != 1)
            {
                return null;
            }

            if (GlobalObjects.MachineType == MachineType.PLC)
            {
                PLCMQTTorServerFunctionCmdOptType cmdOptType;

                //[PLC] Command line options
                if (IsMQTTorServerFunctionTargetCommandOption(CommandOptions[0], out cmdOptType))
                {
                    return DownloadMQTTorServerFunctionFilesForPLCOrHMI(cmdOptType);
                }
                else
                {
                    PLCFileType type;
                    // With no paths, the type defaults to PROJECT, so an option other than U or LR
                    // still downloads a project through the folder dialog. With paths, an option
                    // other than U or LR returns null.
                    if (CommandPaths.Count == 0)
                    {
                        type = PLCFileType.PROJECT;
                        if (string.Compare(this.CommandOptions[0], "U", true) == 0)
                        {
                            type = PLCFileType.PROJECT;
                        }
                        else if (string.Compare(this.CommandOptions[0], "LR", true) == 0)
                        {
                            type = PLCFileType.LADDER;
                        }
                        return DownloadFileFolder(type);
                    }

                    if (string.Compare(this.CommandOptions[0], "U", true) == 0)
                    {
                        type = PLCFileType.PROJECT;
                    }
                    else if (string.Compare(this.CommandOptions[0], "LR", true) == 0)
                    {
                        type = PLCFileType.LADDER;
                    }
                    else
                    {
                        return null;
                    }

                    // Each path becomes one PLCFile of the same type, in the order the paths were
                    // given.
                    var files = new List<Communications.PLCFile>();
                    foreach (var path in CommandPaths)
                    {
                        files.Add(new PLCFile(type, path));
                    }
                    return DownloadFileFolder(files.ToArray());
                }
            }
            else
            {
                bool bKR = false;
                if (string.Compare(this.CommandOptions[0], "U", true) == 0
                        || string.Compare(this.CommandOptions[0], "T", true) == 0
                        || string.Compare(this.CommandOptions[0], "X", true) == 0
                        || string.Compare(this.CommandOptions[0], "LR", true) == 0
                        || string.Compare(this.CommandOptions[0], "Y", true) == 0
                        || string.Compare(this.CommandOptions[0], "G", true) == 0)
                {
                    // If you select Project Data, Printing Trigger, Advanced Alarms, Advanced Logging or Global library, set it to TRUE for downloading firmware
                    bKR = true;
                }

                // Download MQTT, Server Function related files.
                // [PD] Command line options
                PLCMQTTorServerFunctionCmdOptType cmdOptType;
                // Options that are not MQTT/server ones fall through to the memory-card download.
                if (IsMQTTorServerFunctionTargetCommandOption(CommandOptions[0], out cmdOptType))
                {
                    return DownloadMQTTorServerFunctionFilesForPLCOrHMI(cmdOptType);
                }
                else
                {
                    // With no paths, the option only decides bKR. Any option, even an unrecognised
                    // one, reaches DownloadFileToMemory.
                    if (this.CommandPaths.Count == 0) //InternalFlashMemory(USER)
                    {
                        return DownloadFileToMemory(bKR);
                    }
                    else //External flash memory(USB)
                    {
                        // Options come in pairs that pick the same folder: R/U, C/T, W/X, LD/LR,
                        // A/Y, M/G. Only the second of each pair sets bKR. For example, "r" and
                        // "U" both give RecipeData, but only "U" passes bKR = true.
                        PDFolderType type = PDFolderType.PrintScreenData;
                        if (string.Compare(this.CommandOptions[0], "R", true) == 0 ||
                            string.Compare(this.CommandOptions[0], "U", true) == 0)
                        {
                            type = PDFolderType.RecipeData;
                        }
                        else if (string.Compare(this.CommandOptions[0], "C", true) == 0 ||
                            string.Compare(this.CommandOptions[0], "T", true) == 0)
                        {
                            type = PDFolderType.PrintScreenData;
                        }
                        else if (string.Compare(this.CommandOptions[0], "W", true) == 0 ||
                            string.Compare(this.CommandOptions[0], "X", true) == 0)
                        {
                            type = PDFolderType.ScriptData;
                        }
                        else if (string.Compare(this.CommandOptions[0], "LD", true) == 0 ||
                            string.Compare(this.CommandOptions[0], "LR", true) == 0)
                        {
                            type = PDFolderType.MultipleLanguageData;
                        }
                        else if (string.Compare(this.CommandOptions[0], "A", true) == 0 ||
                            string.Compare(this.CommandOptions[0], "Y", true) == 0)
                        {
                            type = PDFolderType.AlarmsDefinition;
                        }
                        else if (string.Compare(this.CommandOptions[0], "M", true) == 0 ||
                           string.Compare(this.CommandOptions[0], "G", true) == 0)
                        {
                            type = PDFolderType.GlobalLibraryData;
                        }
                        else
                        {
                            return null;
                        }

                        var files = new List<PDFile>();
                        bool isValidFileOrFolderName = true;
                        // Checks only the last name part of each path. The first invalid name
                        // stops the loop, the partly built list is dropped and an argument error
                        // is shown, so nothing is downloaded.
                        foreach (var path in CommandPaths)
                        {
                            var isValidName = Helper.IsVaildFileOrFolderName(Path.GetFileName(path));
                            if (!isValidName)
                            {
                                isValidFileOrFolderName = false;
                                break;
                            }
                            files.Add(new PDFile(type, path));
                        }

                        if (isValidFileOrFolderName)
                        {
                            return DownloadFileToMemory(files.ToArray(), bKR);
                        }
                        else
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_ARGUMENT_INCORRECT", "Argument is incorrect."), messageBoxTitile, MessageBoxButtons.OK,MessageBoxIcon.Error);
                            return null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A PLC formats only when CanReadWriteSDCard allows it, otherwise null. A panel always
        /// calls FormatMemory(true, false). Options are not read in either case.
        /// </summary>
        private Task CommandCFFormat()
        {
            Task task = null;
            if (GlobalObjects.MachineType == MachineType.PLC)
            {
                if (CanReadWriteSDCard())
                {
                    task = Format();
                }
            }
            else
            {
                task = FormatMemory(true, false);
            }
            return task;
        }

        /// <summary>
        /// A PLC uploads its user program (option P) into the given folder, under the name the
        /// save dialog suggests. A panel uploads its project data (P, with the recipe, picture and
        /// sound files of R, C and W) and then its logs (A, L, OP, or ALL for the three). Without a
        /// folder each upload asks for one. Returns null when nothing was started.
        /// </summary>
        private Task CommandUpload()
        {
            if (GlobalObjects.MachineType == MachineType.PLC)
            {
                // The PLC branch does not read the options. The remote-I/O-slave check runs only
                // when a folder is given.
                if (string.IsNullOrEmpty(this.CommandPath))
                {
                    return UploadUserProgram();
                }
                if (IsRemoteIOSlave(showMessage: true))
                {
                    return null;
                }
                // The file name is the PLCType enum name plus ".zld", placed directly in
                // CommandPath.
                return UploadUserProgram(Path.Combine(this.CommandPath, GlobalFunctions.PLCType.ToString() + ".zld"), TransferMode.ProgramAndParam);
            }

            var options = new List<string>(this.CommandOptions);
            // Case-insensitive test shared by the option checks below. It captures the copied
            // list, so later changes to CommandOptions do not affect it.
            Func<string, bool> hasOption = name => options.Exists(s => string.Compare(s, name, true) == 0);

            var logIDs = new List<PDLogID>();
            // ALL adds all three log IDs. Each ID is added at most once however many options
            // match.
            if (hasOption("A") || hasOption("ALL"))
            {
                logIDs.Add(PDLogID.ALARMLOG);
            }
            if (hasOption("L") || hasOption("ALL"))
            {
                logIDs.Add(PDLogID.DATALOG);
            }
            if (hasOption("OP") || hasOption("ALL"))
            {
                logIDs.Add(PDLogID.OPERATIONLOG);
            }

            Task projectTask = null;
            if (hasOption("P"))
            {
                // R, C and W add FOLDER_SET_FILE, FOLDER_PICTURE and FOLDER_ALARM in that order.
                // The list is used only when a folder is given; without one, UploadProjectData
                // runs and these options have no effect.
                var types = new List<PDFolderType>();
                if (hasOption("R"))
                {
                    types.Add(PDFolderType.FOLDER_SET_FILE);
                }
                if (hasOption("C"))
                {
                    types.Add(PDFolderType.FOLDER_PICTURE);
                }
                if (hasOption("W"))
                {
                    types.Add(PDFolderType.FOLDER_ALARM);
                }
                projectTask = string.IsNullOrEmpty(this.CommandPath) ? UploadProjectData() : UploadProjectDataVersionCheck(this.CommandPath, types.ToArray());
            }

            // Without log options the project task is returned as is. It is null when P was also
            // missing, so the command starts nothing.
            if (logIDs.Count == 0)
            {
                return projectTask;
            }

            // The logs follow the project data, one transfer at a time.
            return Task.Factory.StartNew(() =>
            {
                // Runs on a worker thread, so waiting blocks that thread, not the UI. If the
                // project task faults, Wait throws AggregateException, the logs are never started
                // and the returned task faults with it. A null task from either upload is skipped.
                projectTask?.Wait();
                Task logTask = string.IsNullOrEmpty(this.CommandPath) ? UploadLog(logIDs.ToArray()) : UploadLog(logIDs.ToArray(), this.CommandPath);
                logTask?.Wait();
            });
        }

        /// <summary>
        /// Uploads whole data folders of the memory card into the given folder, or into one the
        /// user picks. PLC: L datalog, R recipe, T trace, LD program, ALL all four; SFDF uploads
        /// the one system data file of SourcePath. Panel: A, L, OP, R, S (screen hard copies), C
        /// (pictures), W (sound), LD, F, M pick the folders of the upload dialog, ALL all of them.
        /// Returns null when nothing was started.
        /// </summary>
        private Task CommandCFUpload()
        {
            var options = new List<string>(this.CommandOptions);
            Func<string, bool> hasOption = name => options.Exists(s => string.Compare(s, name, true) == 0);

            if (GlobalObjects.MachineType == MachineType.PLC)
            {
                // Nothing is uploaded when the card cannot be read or written.
                if (!CanReadWriteSDCard())
                {
                    return null;
                }

                var plcTypes = new List<PLCFileType>();
                if (hasOption("L") || hasOption("ALL"))
                {
                    plcTypes.Add(PLCFileType.Datalog);
                }
                if (hasOption("R") || hasOption("ALL"))
                {
                    plcTypes.Add(PLCFileType.Recipe);
                }
                if (hasOption("T") || hasOption("ALL"))
                {
                    plcTypes.Add(PLCFileType.TraceData);
                }
                if (hasOption("LD") || hasOption("ALL"))
                {
                    plcTypes.Add(PLCFileType.LADDER);
                }
                // When no option matches, an empty type array is still passed to UploadFileFolder.
                return string.IsNullOrEmpty(this.CommandPath) ? UploadFileFolder(plcTypes.ToArray()) : UploadFileFolder(this.CommandPath, plcTypes.ToArray());
            }

            var optionTypes = new Dictionary<string, PDFolderType>
            {
                { "A", PDFolderType.AlarmLogData },
                { "L", PDFolderType.DataLogData },
                { "OP", PDFolderType.OperationLogData },
                { "R", PDFolderType.RecipeFilesData },
                { "S", PDFolderType.ScreenHardCopyData },
                { "C", PDFolderType.PictureFilesData },
                { "W", PDFolderType.SoundData },
                { "LD", PDFolderType.PLCProjectData },
                { "F", PDFolderType.MediaFileList },
                { "M", PDFolderType.MovieFileList },
            };
            // ALL selects every entry and unknown options are ignored. For example, {a, LD} gives
            // AlarmLogData and PLCProjectData.
            var types = optionTypes.Where(o => hasOption(o.Key) || hasOption("ALL")).Select(o => o.Value).ToArray();
            if (string.IsNullOrEmpty(this.CommandPath))
            {
                // The upload dialog opens with the folders of the options ticked.
                cfud.SelectedItems.Clear();
                cfud.SelectedItems.AddRange(types);
                return UploadFileFromMemory();
            }
            return UploadFileFromMemory(this.CommandPath, types);
        }

        /// <summary>
        /// Clears whole data folders of the memory card. PLC: L datalog, R recipe, T trace.
        /// Panel: A alarm log, L data log, OP operation log, R recipe, S screen hard copies, ALL
        /// all five.
        /// Returns null when nothing was started.
        /// </summary>
        private Task CommandCFInitialize()
        {
            var options = new List<string>(this.CommandOptions);
            Func<string, bool> hasOption = name => options.Exists(s => string.Compare(s, name, true) == 0);

            // The PLC branch does not test for ALL, so ALL on a PLC passes an empty array to
            // DeleteFileFolder.
            if (GlobalObjects.MachineType == MachineType.PLC)
            {
                if (!CanReadWriteSDCard())
                {
                    return null;
                }

                var plcTypes = new List<PLCFileType>();
                if (hasOption("L"))
                {
                    plcTypes.Add(PLCFileType.Datalog);
                }
                if (hasOption("R"))
                {
                    plcTypes.Add(PLCFileType.Recipe);
                }
                if (hasOption("T"))
                {
                    plcTypes.Add(PLCFileType.TraceData);
                }
                return DeleteFileFolder(plcTypes.ToArray());
            }

            var optionTypes = new Dictionary<string, PDFolderType>
            {
                { "A", PDFolderType.ALARM_LOG },
                { "L", PDFolderType.DATA_LOG },
                { "OP", PDFolderType.OPERATION_LOG },
                { "R", PDFolderType.RECIPE },
                { "S", PDFolderType.SCREENSHOT },
            };
            // For a panel, ALL selects all five folders and unknown options are ignored.
            return ClearMemoryData(optionTypes.Where(o => hasOption(o.Key) || hasOption("ALL")).Select(o => o.Value).ToArray());
        }

        /// <summary>
        /// CommandFunction is expected to split into three fields: command, device plus address,
        /// and count. For example, "X_D100_5" gives device D, address 100 and 5 points. A failed
        /// range check shows "Data out of range" and returns null. Format errors in the fields
        /// throw from int.Parse inside prepareCommandReadWriteDevice before that check, and are not
        /// caught here.
        /// </summary>
        private Task CommandReadDevice()
        {
            string[] devicetarget = CommandFunction.Split('_');

            int datacount;
            int address;
            DeviceInfo devicework;
            var ret = prepareCommandReadWriteDevice(devicetarget, out datacount, out address, out devicework);

            if (!ret)
            {
                ShowMessageBox(XMLResourceManager.Default.GetMLString("IDS_DATA_OUT_OF_RANGE", "Data out of range"), messageBoxTitile,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            Task task;
            if (GlobalObjects.MachineType == MachineType.PLC)
            {
                // Without a path the dialog variants run; with one, the path is passed as the file
                // argument. The PLC and panel variants differ only in name.
                if (string.IsNullOrEmpty(this.CommandPath))
                {
                    task = ReadDeviceDataPLC(devicework, address, datacount);
                }
                else
                {
                    task = ReadDeviceDataPLC(devicework, address, datacount, this.CommandPath);
                }
            }
            else
            {
                if (string.IsNullOrEmpty(this.CommandPath))
                {
                    task = ReadDeviceDataPD(devicework, address, datacount);
                }
                else
                {
                    task = PDReadDeviceData(devicework, address, datacount, this.CommandPath);
                }
            }
            return task;
        }

        /// <summary>
        /// Uses the same three-field parse and range check as CommandReadDevice. With a path,
        /// values come from a device data file instead of the dialog.
        /// </summary>
        private Task CommandWriteDevice()
        {
            string[] devicetarget = CommandFunction.Split('_');

            int datacount;
            int address;
            DeviceInfo devicework;
            var ret = prepareCommandReadWriteDevice(devicetarget, out datacount, out address, out devicework);

            if (!ret)
            {
                ShowMessageBox(XMLResourceManager.Default.GetMLString("IDS_DATA_OUT_OF_RANGE", "Data out of range"), messageBoxTitile,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            if (GlobalObjects.MachineType == MachineType.PLC)
            {
                if (string.IsNullOrEmpty(this.CommandPath))
                {
                    return WriteDeviceDataPLC(devicework, address, datacount);
                }

                // The file must hold at least datacount words. Extra words are cut off by the
                // Resize below. For example, a file of 10 words with a count of 4 writes only its
                // first 4 words.
                ushort[] dataBuf;
                var result = ReadDeviceDataFile(out dataBuf, this.CommandPath);

                if (result != ResultCode.SUCCESS || dataBuf.Length < datacount)
                {
                    var message = XMLResourceManager.Default.GetMLString
                                   ("DEVICE_DATA_FORMAT_ERROR", "Invalid Device Data file." + Environment.NewLine + "The format of the file selected by you is different from Device Data file.");
                    ShowMessageBox(message, messageBoxTitile,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                System.Array.Resize(ref dataBuf, datacount);

                return WriteDeviceDataPLC(devicework, address, dataBuf);
            }
            else
            {
                // For a panel, a single option R sets the exchange flag passed as the last
                // argument. No options leaves it false, and more than one option returns null. The
                // PLC branch above never reads the options.
                string exchangeType = string.Empty;

                if (this.CommandOptions != null)
                {
                    if (this.CommandOptions.Length == 1)
                    {
                        exchangeType = this.CommandOptions[0];
                    }
                    else
                    {
                        return null;
                    }
                }

                if (string.IsNullOrEmpty(this.CommandPath))
                {
                    return WriteDeviceDataPD(devicework, address, datacount, string.Compare(exchangeType, "R", true) == 0);
                }

                ushort[] dataBuf;
                var result = ReadDeviceDataFile(out dataBuf, this.CommandPath);

                if (result != ResultCode.SUCCESS || dataBuf.Length < datacount)
                {
                    // A read failure or a short file reports DEVICE_DATA_INCORRECT_FORMAT through
                    // the panel error path instead of the PLC message box.
                    ShowPDErrorMessage(ResultCode.DEVICE_DATA_INCORRECT_FORMAT, DataFileManagerOperation.PDWriteDeviceData, "", "");
                    return null;
                }
                System.Array.Resize(ref dataBuf, datacount);

                return PDWriteDeviceData(devicework, address, dataBuf, string.Compare(exchangeType, "R", true) == 0);
            }
        }

        /// <summary>
        /// All numbers parse before any device lookup. The address keeps only the digits of the
        /// second field, and the device code only its letters, upper-cased. For example, "d100"
        /// gives address 100 and "D". A field with no digits, or fewer than three fields, throws.
        /// The placeholder DeviceInfo is returned with false when nothing matches.
        /// </summary>
        private bool prepareCommandReadWriteDevice(string[] param,
                                                    out int datacount, out int address, out DeviceInfo devicework)
        {
            var vaild = false;
            datacount = int.Parse(param[2]);
            var regexNum = new Regex("[^0-9]");
            address = int.Parse(regexNum.Replace(param[1], ""));
            var regexAlphabet = new Regex("[^a-zA-Z]");
            var workStr = regexAlphabet.Replace(param[1], "");
            workStr = workStr.ToUpper();
            devicework = new DeviceInfo("", -1, -1, 0, DeviceDataType.BIT, DeviceInfo.ReadWrite.ReadWrite, "", null);
            // The loop stops at the first device whose abbreviation and address both match. If the
            // count is outside 1 to maxCount there, the result is false without trying later
            // entries. For example, a count of 0 always fails.
            foreach (var iter in GetDeviceInfoFromConnectedTarget())
            {
                if (iter.Abbreviation.Equals(workStr) && GUI.DeviceDataDialog.isAddressNumberValid(iter, address))
                {
                    int maxCount = GUI.DeviceDataDialog.calcDeviceDataMaxDataCount(iter, address);
                    if (datacount <= 0 || maxCount < datacount)
                    {
                        break;
                    }

                    vaild = true;
                    devicework = iter;
                    break;
                }
            }

            return vaild;
        }

        #region Override

        /// <summary>
        /// When WM_SHOW_CONNECTDLG arrives with the flag set, the connection button is clicked once
        /// and the flag is cleared, so repeated messages do nothing. Every message, this one
        /// included, still goes on to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SHOW_CONNECTDLG && m_bShowConnectDlg)
            {
                this.btnPDConnection.PerformClick();
                m_bShowConnectDlg = false;
            }
            base.WndProc(ref m);
        }

        #endregion
    }
}
