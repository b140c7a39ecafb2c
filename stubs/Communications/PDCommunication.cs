// Stand-in for the device maker's communication library (namespace Communications): PDCommunication,
// the link to an HMI panel. It talks to a simulated panel that keeps its state in the folder
// DFM_DEVICE_DIR/hmi (SimulatedDevice.cs), so a second run sees what the first one did:
//   state.txt    key=value state (written with defaults on first use):
//                Series (name or number of PDSeriesID), SystemVersion, OSVersion, MachineTypeID,
//                BootMode (1: no runtime system), LKRCapacity, UserMemory (bytes),
//                MediaCapacity (bytes), WriteProtect (1: media write protected),
//                User1..3 / Password1..3 (no user: open panel), Fonts (Font names, comma separated),
//                InnerPLCRun, ScanTimeCurrent, ScanTimeMax, ChangeStatus, ErrorCode, ExecutionError,
//                ProjectFile, ProjectName, ProjectDate, ProjectVersion, ProjectChecksum, ResetCount,
//                ProjectIPAddress/ProjectSubnetMask/ProjectGateway/ProjectPort (set by a download).
//   devices.txt  device words: LDR<n>, LKR<n>, and the inner PLC's M<n>, R<n>, TP<n>, CP<n>, D<n>.
//   SD/ USB1/ USB2/  the media. Media slot A is SD (USB1 on Linux series), slot B is USB1 (USB2 on
//                Linux series); a medium is inserted while its folder exists. MQTT and server-function
//                files sent through PLCCommunication go to MQTT/ or SERVER/ on the slot A medium.
//   project/     the downloaded project file.   logs/  AlarmLog.csv, DataLog.csv, OperationLog.csv
//                (a header line on first use; rows come from whoever sets up the panel's state).
// The panel answers on USB and over Ethernet only at SimulatedDevice.Address.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using PDProgress = System.Action<Communications.PDProcessingStage, Communications.ResultCode, int, string, int, int>;

namespace Communications
{
    public class PDCommunication
    {
        /// <summary>The newest project (ZNV) version this library can handle.</summary>
        private const decimal NewestZnvVersion = 6.99m;

        /// <summary>The OS the panel reports: its runtime system, or the boot OS (Micro/I) without it.</summary>
        private const short RuntimeOS = 0;
        private const short BootOS = 1;

        private static readonly string[] LogFiles = { "AlarmLog.csv", "DataLog.csv", "OperationLog.csv" };

        private ConnectionType connectionType;
        private bool isConfigured;
        private string ipAddress;
        private bool isSlotB;
        private volatile bool isCancelRequested;
        private PDDataTransferRate dataTransferRate;

        /// <summary>The panel link that the program set last (PLCCommunication sends a panel's certificates to it).</summary>
        internal static PDCommunication Linked { get; private set; }

        public bool DebugMode { get; set; }

        public int Retry { get; set; }

        /// <summary>Stops the running transfer; it answers UserCancel.</summary>
        public void Cancel()
        {
            isCancelRequested = true;
        }

        #region Connection

        public ResultCode SetPDSetting(ConnectionType type, int deviceNumber)
        {
            connectionType = type;
            isConfigured = true;
            Linked = this;
            return ResultCode.Success;
        }

        public ResultCode SetEthernetSetting(string ip, ushort port, int timeout)
        {
            ipAddress = ip;
            return ResultCode.Success;
        }

        public ResultCode SetUSBSetting(string name, int timeout)
        {
            return ResultCode.Success;
        }

        public void SetDataTransferSetting(PDDataTransferRate rate, DataBits dataBits, Parity parity, StopBits stopBits)
        {
            dataTransferRate = rate;
        }

        /// <summary>Starts a call: the panel must answer on the set connection.</summary>
        private ResultCode Connect()
        {
            isCancelRequested = false;
            if (!isConfigured || (connectionType == ConnectionType.Ethernet && !SimulatedDevice.AnswersAt(ipAddress)))
            {
                return ResultCode.ConnectionTimeoutError;
            }
            return ResultCode.Success;
        }

        /// <summary>Starts a call that needs the runtime system and, when checkUser, the user's password.</summary>
        private ResultCode Open(out StateFile state, string user, string password, bool checkUser, PDProgress progress = null)
        {
            state = null;
            var result = Connect();
            if (result != ResultCode.Success)
            {
                return result;
            }
            state = LoadState();
            if (state.GetInt("BootMode", 0) == 1)
            {
                return ResultCode.UnableToGetSystemSoftwareDriverVersion;
            }
            if (checkUser)
            {
                Report(progress, PDProcessingStage.PASSWORD_CHECK_CPU_PD_STAGE, ResultCode.Running);
                result = CheckUser(state, user, password);
                Report(progress, PDProcessingStage.PASSWORD_CHECK_CPU_PD_STAGE, result == ResultCode.Success ? ResultCode.OK : ResultCode.NG);
            }
            return result;
        }

        private static ResultCode CheckUser(StateFile state, string user, string password)
        {
            bool isSecured = false;
            for (int i = 1; i <= 3; i++)
            {
                string name = state.Get("User" + i, string.Empty);
                if (name.Length == 0)
                {
                    continue;
                }
                isSecured = true;
                if (name == (user ?? string.Empty) && state.Get("Password" + i, string.Empty) == (password ?? string.Empty))
                {
                    return ResultCode.Success;
                }
            }
            return isSecured ? ResultCode.IncorrectPassword : ResultCode.Success;
        }

        #endregion

        #region State

        private static string PanelFolder
        {
            get { return SimulatedDevice.DeviceFolder("hmi"); }
        }

        private static string ProjectFolder
        {
            get { return Path.Combine(PanelFolder, "project"); }
        }

        private static string LogFolder
        {
            get { return Path.Combine(PanelFolder, "logs"); }
        }

        private static StateFile LoadState()
        {
            string path = Path.Combine(PanelFolder, "state.txt");
            bool isNew = !File.Exists(path);
            var state = StateFile.Load(path);
            if (isNew)
            {
                state.Set("Series", PDSeriesID.GPMICROS.ToString());
                state.Set("SystemVersion", "4.60");
                state.Set("OSVersion", "1.00");
                state.Set("MachineTypeID", 0);
                state.Set("BootMode", 0);
                state.Set("LKRCapacity", 1024);
                state.Set("UserMemory", 16 * 1024 * 1024);
                state.Set("MediaCapacity", 1024 * 1024 * 1024);
                state.Set("WriteProtect", 0);
                state.Set("User1", string.Empty);
                state.Set("Password1", string.Empty);
                state.Set("Fonts", string.Empty);
                state.Set("InnerPLCRun", 0);
                state.Set("ScanTimeCurrent", 1);
                state.Set("ScanTimeMax", 2);
                state.Set("ChangeStatus", 0);
                state.Set("ErrorCode", 0);
                state.Set("ExecutionError", 0);
                state.Save();
                foreach (string medium in new[] { "SD", "USB1", "USB2" })
                {
                    Directory.CreateDirectory(Path.Combine(PanelFolder, medium));
                }
                Directory.CreateDirectory(LogFolder);
                File.WriteAllText(Path.Combine(LogFolder, LogFiles[0]), "Date,Time,Alarm" + Environment.NewLine);
                File.WriteAllText(Path.Combine(LogFolder, LogFiles[1]), "Date,Time,LDR0" + Environment.NewLine);
                File.WriteAllText(Path.Combine(LogFolder, LogFiles[2]), "Date,Time,Operation" + Environment.NewLine);
            }
            Helper.PLCType = Series(state);
            return state;
        }

        private static StateFile LoadDevices()
        {
            return StateFile.Load(Path.Combine(PanelFolder, "devices.txt"));
        }

        private static PDSeriesID Series(StateFile state)
        {
            PDSeriesID series;
            if (Enum.TryParse(state.Get("Series", string.Empty), true, out series))
            {
                return series;
            }
            return (PDSeriesID)state.GetInt("Series", 0);
        }

        private static string ProjectPath(StateFile state)
        {
            string name = state.Get("ProjectFile", string.Empty);
            string path = Path.Combine(ProjectFolder, name);
            return name.Length > 0 && File.Exists(path) ? path : null;
        }

        private static void Report(PDProgress progress, PDProcessingStage stage, ResultCode result, int percent = -1, string fileName = "", int fileSize = -1, int doneSize = -1)
        {
            if (progress != null)
            {
                progress(stage, result, percent, fileName, fileSize, doneSize);
            }
        }

        #endregion

        #region Target information

        public ResultCode ReadTargetInformation(out PDSystemInfo si, out PDUserDataInfo ud, out PDDriverVersion dv, out PDMemoryCardStatus cs, PDProgress progress = null, bool isReconnect = false)
        {
            si = new PDSystemInfo();
            ud = new PDUserDataInfo();
            dv = new PDDriverVersion();
            cs = new PDMemoryCardStatus();
            var result = Connect();
            if (result != ResultCode.Success)
            {
                return result;
            }
            Report(progress, PDProcessingStage.INFO_READ_STAGE, ResultCode.Running);
            var state = LoadState();
            FillSystemInfo(state, si);
            if (state.GetInt("BootMode", 0) == 1)
            {
                ud.CurrentOS = BootOS;
                Report(progress, PDProcessingStage.INFO_READ_STAGE, ResultCode.NG);
                return ResultCode.UnableToGetSystemSoftwareDriverVersion;
            }
            FillUserData(state, ud);
            FillCardStatus(state, cs);
            Report(progress, PDProcessingStage.INFO_READ_STAGE, ResultCode.OK);
            return ResultCode.Success;
        }

        public ResultCode ReadSystemInformation(out PDSystemInfo info)
        {
            info = new PDSystemInfo();
            var result = Connect();
            if (result != ResultCode.Success)
            {
                return result;
            }
            FillSystemInfo(LoadState(), info);
            return ResultCode.Success;
        }

        private void FillSystemInfo(StateFile state, PDSystemInfo si)
        {
            bool isLinux = Helper.IsLinux(Series(state));
            si.SeriesID = Series(state);
            si.SystemVersion = state.GetInt("BootMode", 0) == 1 ? "0.00" : state.Get("SystemVersion", "4.60");
            si.MachineTypeID = state.GetInt("MachineTypeID", 0);
            string project = ProjectPath(state);
            long used = project == null ? 0 : new FileInfo(project).Length;
            si.MemorySpace = Math.Max(0, state.GetInt("UserMemory", 16 * 1024 * 1024) - used);
            si.StorageTypes = new List<string> { "/", SlotName(false, isLinux), SlotName(true, isLinux) };
        }

        private static void FillUserData(StateFile state, PDUserDataInfo ud)
        {
            ud.ProjectName = state.Get("ProjectName", string.Empty);
            DateTime date;
            if (DateTime.TryParse(state.Get("ProjectDate", string.Empty), CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                ud.Timestanp = date;
            }
            ud.ZNVVersion = state.Get("ProjectVersion", string.Empty);
            ud.ProjectVersion = ud.ZNVVersion;
            ud.VersionNo = VersionNumbers(ud.ZNVVersion);
            ud.UserNama1 = state.Get("User1", string.Empty);
            ud.UserNama2 = state.Get("User2", string.Empty);
            ud.UserNama3 = state.Get("User3", string.Empty);
            ud.PasswordFlag2 = ud.UserNama2.Length > 0 ? 1 : 0;
            ud.PasswordFlag3 = ud.UserNama3.Length > 0 ? 1 : 0;
            ud.LKRCapacity = state.GetInt("LKRCapacity", 1024);
            ud.CurrentOS = RuntimeOS;
            ud.SystemSoftVersion = state.Get("SystemVersion", "4.60");
            ud.OSVersion = state.Get("OSVersion", "1.00");
            bool isRunning = state.GetInt("InnerPLCRun", 0) == 1;
            ud.RunStopStatus = isRunning ? 1 : 0;
            ud.ScanTimeCurrent = isRunning ? state.GetInt("ScanTimeCurrent", 1) : 0;
            ud.ScanTimeMax = isRunning ? state.GetInt("ScanTimeMax", 2) : 0;
            ud.ChangeStatus = state.Get("ChangeStatus", "0");
            ud.PDCalendar = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            ud.ErrorCode = state.Get("ErrorCode", "0");
            ud.ExecutionError = state.Get("ExecutionError", "0");
            foreach (string name in state.Get("Fonts", string.Empty).Split(','))
            {
                PDUserDataInfo.Font font;
                if (Enum.TryParse(name.Trim(), true, out font))
                {
                    ud.Fonts.Add(font);
                }
            }
        }

        private void FillCardStatus(StateFile state, PDMemoryCardStatus cs)
        {
            string medium = SlotFolder(false, Helper.IsLinux(Series(state)));
            if (!Directory.Exists(medium))
            {
                cs.Status = PDMemoryCardStatus.State.StateNoMedia;
                return;
            }
            cs.Status = PDMemoryCardStatus.State.OK;
            cs.MediaCapacity = state.GetInt("MediaCapacity", 1024 * 1024 * 1024);
            cs.UserSpace = UsedSpace(medium);
            cs.FreeSpace = Math.Max(0, cs.MediaCapacity - cs.UserSpace);
        }

        /// <summary>"4.63" to {4, 6, 3, 0}: the major number, then one number per decimal digit.</summary>
        private static byte[] VersionNumbers(string version)
        {
            var numbers = new byte[4];
            string[] parts = (version ?? string.Empty).Split('.');
            byte major;
            if (byte.TryParse(parts[0], out major))
            {
                numbers[0] = major;
            }
            if (parts.Length > 1)
            {
                for (int i = 0; i < parts[1].Length && i < 3; i++)
                {
                    if (char.IsDigit(parts[1][i]))
                    {
                        numbers[i + 1] = (byte)(parts[1][i] - '0');
                    }
                }
            }
            return numbers;
        }

        #endregion

        #region Storage

        private static string SlotName(bool isSlotB, bool isLinux)
        {
            return isLinux ? (isSlotB ? "USB2" : "USB1") : (isSlotB ? "USB" : "SD");
        }

        private static string SlotFolder(bool isSlotB, bool isLinux)
        {
            return Path.Combine(PanelFolder, isLinux ? (isSlotB ? "USB2" : "USB1") : (isSlotB ? "USB1" : "SD"));
        }

        /// <summary>The folder of the first medium when the panel answers and it is inserted and writable; else null.</summary>
        internal string MediumFolder()
        {
            StateFile state;
            if (Open(out state, null, null, false) != ResultCode.Success || state.GetInt("WriteProtect", 0) != 0)
            {
                return null;
            }
            string folder = SlotFolder(false, Helper.IsLinux(Series(state)));
            return Directory.Exists(folder) ? folder : null;
        }

        private static PDStorageType SlotStorage(bool isSlotB)
        {
            return isSlotB ? PDStorageType.USB : PDStorageType.SD;
        }

        /// <summary>
        /// Finds the real folder or file of a device path. The medium comes from a leading
        /// "/exmem/A" or "/exmem/B", a leading medium name (SD, USB / USB1, USB2), the storage
        /// type, or else the medium last used. relative is the path inside the medium ("/a/b").
        /// Returns null for a path that leaves the medium.
        /// </summary>
        private string Resolve(PDStorageType storage, string path, bool isLinux, out string relative)
        {
            relative = "/";
            if (storage == PDStorageType.SD || storage == PDStorageType.USB)
            {
                isSlotB = storage == PDStorageType.USB;
            }
            string text = (path ?? string.Empty).Replace('\\', '/');
            if (text.StartsWith("/exmem/A", StringComparison.OrdinalIgnoreCase) || text.StartsWith("/exmem/B", StringComparison.OrdinalIgnoreCase))
            {
                isSlotB = char.ToUpperInvariant(text[7]) == 'B';
                text = text.Substring(8);
            }
            var parts = text.Split('/').Where(p => p.Length > 0).ToList();
            if (parts.Count > 0 && string.Equals(parts[0], SlotName(false, isLinux), StringComparison.OrdinalIgnoreCase))
            {
                isSlotB = false;
                parts.RemoveAt(0);
            }
            else if (parts.Count > 0 && string.Equals(parts[0], SlotName(true, isLinux), StringComparison.OrdinalIgnoreCase))
            {
                isSlotB = true;
                parts.RemoveAt(0);
            }
            if (parts.Any(p => p == ".." || p == "."))
            {
                return null;
            }
            relative = "/" + string.Join("/", parts);
            return Path.Combine(new[] { SlotFolder(isSlotB, isLinux) }.Concat(parts).ToArray());
        }

        private FileFolderInfo Entry(FileSystemInfo info, string folderPath)
        {
            var entry = new FileFolderInfo(info is DirectoryInfo ? FileFolderType.Folder : FileFolderType.File, folderPath, info.Name);
            entry.StorageType = SlotStorage(isSlotB);
            entry.ModificationDate = info.LastWriteTime;
            var file = info as FileInfo;
            if (file != null)
            {
                entry.FileSize = file.Length;
            }
            return entry;
        }

        /// <summary>Lists the folders and files in dir (whose device path is relative), optionally all levels.</summary>
        private void List(string dir, string relative, bool isRecursive, List<FileFolderInfo> dirs, List<FileFolderInfo> files)
        {
            string folderPath = relative.EndsWith("/") ? relative : relative + "/";
            var info = new DirectoryInfo(dir);
            foreach (var sub in info.GetDirectories().OrderBy(d => d.Name, StringComparer.OrdinalIgnoreCase))
            {
                dirs.Add(Entry(sub, folderPath));
                if (isRecursive)
                {
                    List(sub.FullName, folderPath + sub.Name, true, dirs, files);
                }
            }
            foreach (var file in info.GetFiles().OrderBy(f => f.Name, StringComparer.OrdinalIgnoreCase))
            {
                files.Add(Entry(file, folderPath));
            }
        }

        private static long UsedSpace(string dir)
        {
            return Directory.Exists(dir) ? new DirectoryInfo(dir).GetFiles("*", SearchOption.AllDirectories).Sum(f => f.Length) : 0;
        }

        private static bool IsWriteProtected(StateFile state)
        {
            return state.GetInt("WriteProtect", 0) == 1;
        }

        public ResultCode IsSDCard(PDStorageType storage, int timeoutMS)
        {
            StateFile state;
            var result = Open(out state, null, null, false);
            if (result != ResultCode.Success)
            {
                return result;
            }
            isSlotB = storage == PDStorageType.USB;
            return Directory.Exists(SlotFolder(isSlotB, Helper.IsLinux(Series(state)))) ? ResultCode.OK : ResultCode.NoSDCard;
        }

        /// <summary>Lists one folder; a path that names no medium is on the medium last used.</summary>
        public ResultCode GetFileFolder(int storageIndex, FileFolderSize size, string path, out FileFolderInfo[] list, string user, string password)
        {
            list = null;
            StateFile state;
            var result = Open(out state, user, password, true);
            if (result != ResultCode.Success)
            {
                return result;
            }
            bool isLinux = Helper.IsLinux(Series(state));
            string text = (path ?? string.Empty).Replace('\\', '/');
            if (storageIndex == 1 || storageIndex == 2)
            {
                text = "/" + SlotName(storageIndex == 2, isLinux) + "/" + text;
            }
            string relative;
            string dir = Resolve(PDStorageType.None, text, isLinux, out relative);
            if (dir == null || !Directory.Exists(dir))
            {
                return ResultCode.NoSuchFile;
            }
            var dirs = new List<FileFolderInfo>();
            var files = new List<FileFolderInfo>();
            List(dir, relative, false, dirs, files);
            list = dirs.Concat(files).ToArray();
            return ResultCode.OK;
        }

        /// <summary>Lists every folder and file below path, on all levels, of the medium last used.</summary>
        public ResultCode GetAllChildPI(string path, out FileFolderInfo[] dirs, out FileFolderInfo[] files, string user, string password, bool isOpenAllowed = false)
        {
            dirs = new FileFolderInfo[0];
            files = new FileFolderInfo[0];
            StateFile state;
            var result = Open(out state, user, password, true);
            if (result != ResultCode.Success)
            {
                return result;
            }
            string relative;
            string dir = Resolve(PDStorageType.None, path, Helper.IsLinux(Series(state)), out relative);
            if (dir == null || !Directory.Exists(dir))
            {
                return ResultCode.NoSuchFile;
            }
            var dirList = new List<FileFolderInfo>();
            var fileList = new List<FileFolderInfo>();
            List(dir, relative, true, dirList, fileList);
            dirs = dirList.ToArray();
            files = fileList.ToArray();
            return ResultCode.OK;
        }

        /// <summary>Lists a folder (or gives the one file) of a medium; a missing path answers TransferFileError.</summary>
        public ResultCode GetFileList(PDStorageType storage, string path, bool recursive, ref FileFolderInfo[] list)
        {
            StateFile state;
            var result = Open(out state, null, null, false);
            if (result != ResultCode.Success)
            {
                return result;
            }
            string relative;
            string target = Resolve(storage, path, Helper.IsLinux(Series(state)), out relative);
            if (target != null && File.Exists(target))
            {
                string parent = relative.Substring(0, relative.LastIndexOf('/') + 1);
                list = new[] { Entry(new FileInfo(target), parent) };
                return ResultCode.NoError;
            }
            if (target == null || !Directory.Exists(target))
            {
                return ResultCode.TransferFileError;
            }
            var dirs = new List<FileFolderInfo>();
            var files = new List<FileFolderInfo>();
            List(target, relative, recursive, dirs, files);
            list = dirs.Concat(files).ToArray();
            return ResultCode.NoError;
        }

        public ResultCode MakeFolder(PDStorageType storage, string path, string user, string password)
        {
            StateFile state;
            var result = Open(out state, user, password, true);
            if (result != ResultCode.Success)
            {
                return result;
            }
            bool isLinux = Helper.IsLinux(Series(state));
            string relative;
            string dir = Resolve(storage, path, isLinux, out relative);
            if (dir == null || relative == "/")
            {
                return ResultCode.ParameterError;
            }
            if (!Directory.Exists(SlotFolder(isSlotB, isLinux)))
            {
                return ResultCode.NoSDCard;
            }
            if (IsWriteProtected(state))
            {
                return ResultCode.NoWritePermission;
            }
            if (Directory.Exists(dir) || File.Exists(dir))
            {
                return ResultCode.AlreadyExist;
            }
            Directory.CreateDirectory(dir);
            return ResultCode.OK;
        }

        /// <summary>Renames the file or folder at before to the name after (a name, or a path whose last part is used).</summary>
        public ResultCode RenameFile(PDStorageType storage, string before, string after, string user, string password)
        {
            StateFile state;
            var result = Open(out state, user, password, true);
            if (result != ResultCode.Success)
            {
                return result;
            }
            string relative;
            string source = Resolve(storage, before, Helper.IsLinux(Series(state)), out relative);
            string name = (after ?? string.Empty).Replace('\\', '/').TrimEnd('/');
            name = name.Substring(name.LastIndexOf('/') + 1);
            if (source == null || relative == "/" || name.Length == 0 || name == "." || name == "..")
            {
                return ResultCode.ParameterError;
            }
            if (!Directory.Exists(source) && !File.Exists(source))
            {
                return ResultCode.NoSuchFile;
            }
            if (IsWriteProtected(state))
            {
                return ResultCode.NoWritePermission;
            }
            string target = Path.Combine(Path.GetDirectoryName(source), name);
            if (string.Equals(target, source, StringComparison.Ordinal))
            {
                return ResultCode.OK;
            }
            if ((Directory.Exists(target) || File.Exists(target)) && !string.Equals(target, source, StringComparison.OrdinalIgnoreCase))
            {
                return ResultCode.AlreadyExist;
            }
            if (Directory.Exists(source))
            {
                Directory.Move(source, target);
            }
            else
            {
                File.Move(source, target);
            }
            return ResultCode.OK;
        }

        /// <summary>Deletes a file or a folder with its contents; progress is called once per deleted file.</summary>
        public ResultCode DeleteFile(PDStorageType storage, FileFolderType type, string path, string user, string password, Action progress)
        {
            StateFile state;
            var result = Open(out state, user, password, true);
            if (result != ResultCode.Success)
            {
                return result;
            }
            string relative;
            string target = Resolve(storage, path, Helper.IsLinux(Series(state)), out relative);
            if (target == null || relative == "/")
            {
                return ResultCode.ParameterError;
            }
            if (!Directory.Exists(target) && !File.Exists(target))
            {
                return ResultCode.NoSuchFile;
            }
            if (IsWriteProtected(state))
            {
                return ResultCode.NotAvailableOperation;
            }
            if (File.Exists(target))
            {
                File.Delete(target);
                if (progress != null)
                {
                    progress();
                }
                return ResultCode.NoError;
            }
            foreach (string file in Directory.GetFiles(target, "*", SearchOption.AllDirectories))
            {
                File.Delete(file);
                if (progress != null)
                {
                    progress();
                }
            }
            Directory.Delete(target, true);
            return ResultCode.NoError;
        }

        /// <summary>Copies a PC file, or a PC folder with its contents, into the folder path of a medium.</summary>
        public ResultCode DownloadFile(PDStorageType storage, string file, string path, string user, string password, Action<int> progress)
        {
            StateFile state;
            var result = Open(out state, user, password, true);
            if (result != ResultCode.Success)
            {
                return result;
            }
            bool isLinux = Helper.IsLinux(Series(state));
            string relative;
            string dir = Resolve(storage, path, isLinux, out relative);
            if (!Directory.Exists(SlotFolder(isSlotB, isLinux)))
            {
                return ResultCode.NoSDCard;
            }
            if (dir == null || !Directory.Exists(dir))
            {
                return ResultCode.TransferFileError;
            }
            if (IsWriteProtected(state))
            {
                return ResultCode.NotAvailableOperation;
            }
            string[] sources;
            string baseFolder;
            if (Directory.Exists(file))
            {
                sources = Directory.GetFiles(file, "*", SearchOption.AllDirectories);
                baseFolder = Path.GetDirectoryName(Path.GetFullPath(file).TrimEnd(Path.DirectorySeparatorChar));
            }
            else if (File.Exists(file))
            {
                sources = new[] { file };
                baseFolder = Path.GetDirectoryName(Path.GetFullPath(file));
            }
            else
            {
                return ResultCode.NoSuchFile;
            }
            long size = sources.Sum(f => new FileInfo(f).Length);
            if (size > state.GetInt("MediaCapacity", 1024 * 1024 * 1024) - UsedSpace(SlotFolder(isSlotB, isLinux)))
            {
                return ResultCode.Fail_Capacity;
            }
            if (Directory.Exists(file))
            {
                Directory.CreateDirectory(Path.Combine(dir, Path.GetFileName(Path.GetFullPath(file).TrimEnd(Path.DirectorySeparatorChar))));
            }
            foreach (string source in sources)
            {
                string target = Path.Combine(dir, Path.GetFullPath(source).Substring(baseFolder.Length).TrimStart(Path.DirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                if (!CopyFile(source, target, progress))
                {
                    return ResultCode.Cancel;
                }
            }
            return ResultCode.NoError;
        }

        /// <summary>Copies the file, or the folder with its contents, at path on a medium into the PC folder savePath.</summary>
        public ResultCode UploadFile(PDStorageType storage, string path, string savePath, string user, string password, Action<int> progress)
        {
            StateFile state;
            var result = Open(out state, user, password, true);
            if (result != ResultCode.Success)
            {
                return result;
            }
            string relative;
            string source = Resolve(storage, path, Helper.IsLinux(Series(state)), out relative);
            if (source == null || string.IsNullOrEmpty(savePath) || !Directory.Exists(savePath))
            {
                return ResultCode.ParameterError;
            }
            if (!Directory.Exists(source) && !File.Exists(source))
            {
                return ResultCode.NoSuchFile;
            }
            string baseFolder = Path.GetDirectoryName(source.TrimEnd(Path.DirectorySeparatorChar));
            if (Directory.Exists(source))
            {
                Directory.CreateDirectory(Path.Combine(savePath, Path.GetFileName(source.TrimEnd(Path.DirectorySeparatorChar))));
            }
            var sources = File.Exists(source) ? new[] { source } : Directory.GetFiles(source, "*", SearchOption.AllDirectories);
            foreach (string file in sources)
            {
                string target = Path.Combine(savePath, file.Substring(baseFolder.Length).TrimStart(Path.DirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                if (!CopyFile(file, target, progress))
                {
                    return ResultCode.Cancel;
                }
            }
            return ResultCode.NoError;
        }

        /// <summary>Copies a file, reporting its percent (100 once, at the end); false when cancelled.</summary>
        private bool CopyFile(string source, string target, Action<int> percent)
        {
            using (var input = File.OpenRead(source))
            using (var output = File.Create(target))
            {
                var buffer = new byte[64 * 1024];
                long total = input.Length;
                long done = 0;
                int last = -1;
                int count;
                while ((count = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    if (isCancelRequested)
                    {
                        output.Close();
                        File.Delete(target);
                        return false;
                    }
                    output.Write(buffer, 0, count);
                    done += count;
                    int current = (int)(done * 100 / total);
                    if (current != last && current < 100 && percent != null)
                    {
                        percent(current);
                        last = current;
                    }
                }
            }
            File.SetLastWriteTime(target, File.GetLastWriteTime(source));
            if (percent != null)
            {
                percent(100);
            }
            return !isCancelRequested;
        }

        #endregion

        #region External memory device (media slot A) by folder type

        /// <summary>The folder of a data kind on the external memory device; null for the whole device.</summary>
        private static string DataFolder(PDFolderType type)
        {
            switch (type)
            {
                case PDFolderType.MemoryCard:
                    return null;
                case PDFolderType.ALARM_LOG:
                case PDFolderType.AlarmLogData:
                    return "ALARM";
                case PDFolderType.DATA_LOG:
                case PDFolderType.DataLogData:
                    return "DATA";
                case PDFolderType.OPERATION_LOG:
                case PDFolderType.OperationLogData:
                    return "OPERATION";
                case PDFolderType.PICTURE:
                case PDFolderType.PictureFilesData:
                case PDFolderType.FOLDER_PICTURE:
                    return "PICTURE";
                case PDFolderType.RECIPE:
                case PDFolderType.RecipeData:
                case PDFolderType.RecipeFilesData:
                case PDFolderType.FOLDER_SET_FILE:
                    return "RECIPE";
                case PDFolderType.SOUND:
                case PDFolderType.SoundData:
                case PDFolderType.FOLDER_ALARM:
                    return "SOUND";
                case PDFolderType.MOVIE:
                    return "MOVIE";
                case PDFolderType.CFG:
                case PDFolderType.MediaFileList:
                case PDFolderType.MovieFileList:
                    return "CFG";
                case PDFolderType.SCREENSHOT:
                case PDFolderType.ScreenHardCopyData:
                case PDFolderType.PrintScreenData:
                    return "HARDCOPY";
                case PDFolderType.PLC_PROGRAM:
                case PDFolderType.PLCProjectData:
                case PDFolderType.PROJECT:
                    return "PLC";
                case PDFolderType.ScriptData:
                    return "SCRIPT";
                case PDFolderType.MultipleLanguageData:
                    return "TEXT";
                case PDFolderType.AlarmsDefinition:
                    return "ALARMDEF";
                case PDFolderType.GlobalLibraryData:
                    return "LIBRARY";
                case PDFolderType.ExtendedFileAttributes:
                    return "ATTRIBUTE";
                case PDFolderType.MIsecShareData:
                    return "SHARE";
                default:
                    return "USBTRANSFER";
            }
        }

        /// <summary>Opens the external memory device (media slot A); null when no medium is inserted.</summary>
        private static string ExternalMemory(StateFile state)
        {
            string medium = SlotFolder(false, Helper.IsLinux(Series(state)));
            return Directory.Exists(medium) ? medium : null;
        }

        /// <summary>Formats the external memory device (MemoryCard) or clears the chosen data folders.</summary>
        public ResultCode InitializeMemoryCard(PDFolderType[] types, string user, string password, PDProgress progress)
        {
            StateFile state;
            var result = Open(out state, user, password, true, progress);
            if (result != ResultCode.Success)
            {
                return result;
            }
            Report(progress, PDProcessingStage.CHECK_MEMORYCARD, ResultCode.Running);
            string medium = ExternalMemory(state);
            if (medium == null)
            {
                Report(progress, PDProcessingStage.CHECK_MEMORYCARD, ResultCode.NG);
                return ResultCode.Fail_External_Memory_Device_NA;
            }
            if (IsWriteProtected(state))
            {
                Report(progress, PDProcessingStage.CHECK_MEMORYCARD, ResultCode.NG);
                return ResultCode.NoWritePermission;
            }
            Report(progress, PDProcessingStage.CHECK_MEMORYCARD, ResultCode.OK);
            types = types ?? new PDFolderType[0];
            for (int i = 0; i < types.Length; i++)
            {
                var stage = PDProcessingStage.DEL_DATA_IN_MEMORYCARD;
                string folder = DataFolder(types[i]);
                if (folder == "ALARM")
                {
                    stage = PDProcessingStage.DEL_LOG_ALARM_LOG;
                }
                else if (folder == "DATA")
                {
                    stage = PDProcessingStage.DEL_LOG_DATA_LOG;
                }
                else if (folder == "OPERATION")
                {
                    stage = PDProcessingStage.DEL_LOG_OP_LOG;
                }
                else if (folder == "HARDCOPY")
                {
                    stage = PDProcessingStage.SCREENSHOT_INITIALIZING;
                }
                Report(progress, stage, ResultCode.Running, i * 100 / types.Length);
                if (folder == null)
                {
                    foreach (string dir in Directory.GetDirectories(medium))
                    {
                        Directory.Delete(dir, true);
                    }
                    foreach (string file in Directory.GetFiles(medium))
                    {
                        File.Delete(file);
                    }
                }
                else if (Directory.Exists(Path.Combine(medium, folder)))
                {
                    Directory.Delete(Path.Combine(medium, folder), true);
                }
                Report(progress, stage, ResultCode.OK, (i + 1) * 100 / types.Length);
            }
            return ResultCode.Ok;
        }

        /// <summary>Copies PC files into the data folders of the external memory device.</summary>
        public ResultCode DownloadMemoryCard(PDStorageType storage, PDFile[] files, bool isRunning, string user, string password, PDProgress progress)
        {
            StateFile state;
            var result = Open(out state, user, password, true, progress);
            if (result != ResultCode.Success)
            {
                return result;
            }
            files = files ?? new PDFile[0];
            string medium = ExternalMemory(state);
            Report(progress, PDProcessingStage.CHECK_MEMORYCARD, ResultCode.Running);
            if (medium == null || IsWriteProtected(state))
            {
                Report(progress, PDProcessingStage.CHECK_MEMORYCARD, ResultCode.NG);
                return medium == null ? ResultCode.Fail_External_Memory_Device_NA : ResultCode.NoWritePermission;
            }
            var missing = files.FirstOrDefault(f => !File.Exists(f.Path));
            if (missing != null)
            {
                Report(progress, PDProcessingStage.CHECK_MEMORYCARD, ResultCode.NG, -1, Path.GetFileName(missing.Path));
                return ResultCode.NoSuchFile;
            }
            long size = files.Sum(f => new FileInfo(f.Path).Length);
            if (size > state.GetInt("MediaCapacity", 1024 * 1024 * 1024) - UsedSpace(medium))
            {
                Report(progress, PDProcessingStage.CHECK_MEMORYCARD, ResultCode.NG);
                return ResultCode.Fail_Capacity;
            }
            Report(progress, PDProcessingStage.CHECK_MEMORYCARD, ResultCode.OK);
            if (!isRunning)
            {
                Report(progress, PDProcessingStage.ERROR_CHANGE_SYSTEM_MODE_STAGE, ResultCode.OK);
            }
            Report(progress, PDProcessingStage.DOWNLOAD_START_240, ResultCode.OK, 0);
            for (int i = 0; i < files.Length; i++)
            {
                string name = Path.GetFileName(files[i].Path);
                string folder = Path.Combine(medium, DataFolder(files[i].Type) ?? string.Empty);
                Directory.CreateDirectory(folder);
                int length = (int)Math.Min(int.MaxValue, new FileInfo(files[i].Path).Length);
                int index = i;
                Action<int> percent = p => Report(progress, PDProcessingStage.DATA_DOWNLOAD_INDICATION_STAGE_240,
                    p == 100 ? ResultCode.OK : ResultCode.Running, (index * 100 + p) / files.Length, name, length, (int)((long)length * p / 100));
                if (!CopyFile(files[i].Path, Path.Combine(folder, name), percent))
                {
                    Report(progress, PDProcessingStage.USER_CANCELLING, ResultCode.CANCEL);
                    return ResultCode.UserCancel;
                }
            }
            if (!isRunning)
            {
                Report(progress, PDProcessingStage.RETURN_TO_RUN_MODE_240, ResultCode.OK, 100);
            }
            return ResultCode.OK;
        }

        /// <summary>Copies the chosen data folders of the external memory device into the PC folder path.</summary>
        public ResultCode UploadMemoryCard(PDStorageType storage, PDFolderType[] types, string path, string user, string password, PDProgress progress)
        {
            StateFile state;
            var result = Open(out state, user, password, true, progress);
            if (result != ResultCode.Success)
            {
                return result;
            }
            string medium = ExternalMemory(state);
            Report(progress, PDProcessingStage.CHECK_MEMORYCARD, medium == null ? ResultCode.NG : ResultCode.OK);
            if (medium == null)
            {
                return ResultCode.Fail_External_Memory_Device_NA;
            }
            var sources = new List<string>();
            foreach (string folder in (types ?? new PDFolderType[0]).Select(DataFolder).Distinct())
            {
                string dir = folder == null ? medium : Path.Combine(medium, folder);
                if (Directory.Exists(dir))
                {
                    sources.AddRange(Directory.GetFiles(dir, "*", SearchOption.AllDirectories));
                }
            }
            sources = sources.Distinct().ToList();
            result = CheckPCSpace(path, sources.Sum(f => new FileInfo(f).Length));
            if (result != ResultCode.OK)
            {
                return result;
            }
            for (int i = 0; i < sources.Count; i++)
            {
                string name = Path.GetFileName(sources[i]);
                string target = Path.Combine(path, sources[i].Substring(medium.Length).TrimStart(Path.DirectorySeparatorChar));
                int length = (int)Math.Min(int.MaxValue, new FileInfo(sources[i]).Length);
                int index = i;
                int count = sources.Count;
                Action<int> percent = p => Report(progress, PDProcessingStage.OBJECT_PROGRAM_TRANSMISSION_240,
                    p == 100 ? ResultCode.OK : ResultCode.Running, (index * 100 + p) / count, name, length, (int)((long)length * p / 100));
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    if (!CopyFile(sources[i], target, percent))
                    {
                        Report(progress, PDProcessingStage.USER_CANCELLING, ResultCode.CANCEL);
                        return ResultCode.UserCancel;
                    }
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    Report(progress, PDProcessingStage.OBJECT_PROGRAM_TRANSMISSION_240, ResultCode.NG, -1, name);
                    return ResultCode.DataFormatError;
                }
            }
            return ResultCode.OK;
        }

        /// <summary>OK when the PC folder exists and its drive has room for size bytes.</summary>
        private static ResultCode CheckPCSpace(string path, long size)
        {
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
            {
                return ResultCode.DataFormatError;
            }
            try
            {
                var drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(path)));
                if (drive.IsReady && drive.AvailableFreeSpace < size)
                {
                    return ResultCode.DISK_FREE_SPACE_SHORTAGE_ERROR;
                }
            }
            catch (ArgumentException)
            {
                // The path's root is not a drive (a network path); no space check.
            }
            return ResultCode.OK;
        }

        #endregion

        #region Logs and data

        /// <summary>Writes the chosen logs of the panel into the PC folder path.</summary>
        public ResultCode UploadLogData(PDLogID[] logIDs, string path, string user, string password, PDProgress progress)
        {
            StateFile state;
            var result = Open(out state, user, password, true, progress);
            if (result != ResultCode.Success)
            {
                return result;
            }
            logIDs = logIDs ?? new PDLogID[0];
            var sources = logIDs.Select(id => Path.Combine(LogFolder, LogFiles[(int)id])).ToList();
            result = CheckPCSpace(path, sources.Where(File.Exists).Sum(f => new FileInfo(f).Length));
            if (result != ResultCode.OK)
            {
                return result;
            }
            for (int i = 0; i < sources.Count; i++)
            {
                string name = Path.GetFileName(sources[i]);
                if (isCancelRequested)
                {
                    Report(progress, PDProcessingStage.USER_CANCELLING, ResultCode.CANCEL);
                    return ResultCode.UserCancel;
                }
                Report(progress, PDProcessingStage.OBJECT_PROGRAM_TRANSMISSION_240, ResultCode.Running, i * 100 / sources.Count, name);
                try
                {
                    string text = File.Exists(sources[i]) ? File.ReadAllText(sources[i]) : string.Empty;
                    File.WriteAllText(Path.Combine(path, name), text);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    Report(progress, PDProcessingStage.OBJECT_PROGRAM_TRANSMISSION_240, ResultCode.NG, -1, name);
                    return ResultCode.DataFormatError;
                }
                Report(progress, PDProcessingStage.OBJECT_PROGRAM_TRANSMISSION_240, ResultCode.OK, (i + 1) * 100 / sources.Count, name);
            }
            return ResultCode.OK;
        }

        /// <summary>Empties a log, keeping its header line.</summary>
        private static void ClearLog(int index)
        {
            string file = Path.Combine(LogFolder, LogFiles[index]);
            if (File.Exists(file))
            {
                string header = File.ReadLines(file).FirstOrDefault() ?? string.Empty;
                File.WriteAllText(file, header + Environment.NewLine);
            }
        }

        private static void RemoveDevices(StateFile devices, string pattern)
        {
            var regex = new Regex(pattern, RegexOptions.IgnoreCase);
            foreach (string key in devices.Keys.Where(k => regex.IsMatch(k)))
            {
                devices.Remove(key);
            }
        }

        /// <summary>Clears the alarm, data and operation logs and the keep devices (LKR, LK) as type asks.</summary>
        public ResultCode Initialize(PDDataType type, string user, string password, PDProgress progress)
        {
            StateFile state;
            var result = Open(out state, user, password, true, progress);
            if (result != ResultCode.Success)
            {
                return result;
            }
            bool isAll = (type & PDDataType.None) != 0;
            if (isAll)
            {
                Report(progress, PDProcessingStage.DEL_DATA_ALL, ResultCode.Running, 0);
            }
            var stages = new[] { PDProcessingStage.DEL_ALARM_LOG_STAGE, PDProcessingStage.DEL_DATA_LOG_STAGE, PDProcessingStage.DEL_OP_LOG_STAGE };
            var kinds = new[] { PDDataType.AlarmLDataTrace, PDDataType.DataLogger, PDDataType.OperationLog };
            for (int i = 0; i < kinds.Length; i++)
            {
                if (isAll || (type & kinds[i]) != 0)
                {
                    Report(progress, stages[i], ResultCode.Running);
                    ClearLog(i);
                    Report(progress, stages[i], ResultCode.OK);
                }
            }
            if (isAll || (type & PDDataType.LKR_LK) != 0)
            {
                Report(progress, PDProcessingStage.DEL_DM_LK, ResultCode.Running);
                var devices = LoadDevices();
                RemoveDevices(devices, @"^LKR?\d+$");
                devices.Save();
                Report(progress, PDProcessingStage.DEL_DM_LK, ResultCode.OK);
            }
            if (isAll)
            {
                Report(progress, PDProcessingStage.DEL_DATA_ALL, ResultCode.OK, 100);
            }
            return ResultCode.Success;
        }

        /// <summary>Clears the inner PLC's control devices or its control-function error.</summary>
        public ResultCode InitializeInnerPLC(InnerPLCDataType type, string user, string password, PDProgress progress)
        {
            StateFile state;
            var result = Open(out state, user, password, true, progress);
            if (result != ResultCode.Success)
            {
                return result;
            }
            if (!Helper.IsInnerPLC(Series(state)))
            {
                return ResultCode.Unsupported;
            }
            if (type == InnerPLCDataType.ClearDevice)
            {
                Report(progress, PDProcessingStage.DELETE_CLEAR_VALUE_CONTROL_DEVICE, ResultCode.Running);
                var devices = LoadDevices();
                RemoveDevices(devices, @"^(M|R|TP|CP|D)\d+$");
                devices.Save();
                Report(progress, PDProcessingStage.DELETE_CLEAR_VALUE_CONTROL_DEVICE, ResultCode.OK);
            }
            else
            {
                Report(progress, PDProcessingStage.DELETE_CONTROL_FUNCATION_ERR, ResultCode.Running);
                state.Set("ErrorCode", 0);
                state.Set("ExecutionError", 0);
                state.Save();
                Report(progress, PDProcessingStage.DELETE_CONTROL_FUNCATION_ERR, ResultCode.OK);
            }
            return ResultCode.Success;
        }

        public ResultCode StartOrStopInnerPLC(bool isStart, string user, string password, PDProgress progress)
        {
            StateFile state;
            var result = Open(out state, user, password, true, progress);
            if (result != ResultCode.Success)
            {
                return result;
            }
            if (!Helper.IsInnerPLC(Series(state)))
            {
                return ResultCode.Unsupported;
            }
            var stage = isStart ? PDProcessingStage.STARTING_INNER_PLC : PDProcessingStage.STOPPING_INNER_PLC;
            Report(progress, stage, ResultCode.Running, 0);
            if (ProjectPath(state) == null)
            {
                Report(progress, stage, ResultCode.NG);
                return ResultCode.Fail_No_Project;
            }
            state.Set("InnerPLCRun", isStart ? 1 : 0);
            state.Save();
            Report(progress, stage, ResultCode.OK, 100);
            return ResultCode.Succeeded;
        }

        /// <summary>The highest address of a device, or -1 for a device the panel does not have.</summary>
        private static int LastAddress(PDDeviceID id, StateFile state)
        {
            bool isInner = Helper.IsInnerPLC(Series(state));
            switch (id)
            {
                case PDDeviceID.LDR:
                    return Helper.IsLinux(Series(state)) ? 16383 : 8191;
                case PDDeviceID.LKR:
                    return state.GetInt("LKRCapacity", 1024) - 1;
                case PDDeviceID.M:
                    return isInner ? 8177 : -1;
                case PDDeviceID.R:
                    return isInner ? 127 : -1;
                case PDDeviceID.TP:
                case PDDeviceID.CP:
                    return isInner ? 199 : -1;
                case PDDeviceID.D:
                    return isInner ? 8199 : -1;
                default:
                    return -1;
            }
        }

        private static bool IsBitDevice(PDDeviceID id)
        {
            return id == PDDeviceID.M || id == PDDeviceID.R;
        }

        /// <summary>Reads count words (bit devices: one 0/1 word per bit) from address on.</summary>
        public ResultCode ReadDeviceData(PDDeviceID id, DeviceDataType dataType, int address, int count, out ushort[] data, string user, string password, PDProgress progress)
        {
            data = new ushort[0];
            StateFile state;
            var result = Open(out state, user, password, true, progress);
            if (result != ResultCode.Success)
            {
                return result;
            }
            int last = LastAddress(id, state);
            if (last < 0)
            {
                return ResultCode.Unsupported;
            }
            if (address < 0 || count < 1 || address + count - 1 > last)
            {
                return ResultCode.ParameterError;
            }
            Report(progress, PDProcessingStage.FETCHING_DATA_MODE, ResultCode.Running, 0);
            var devices = LoadDevices();
            data = new ushort[count];
            for (int i = 0; i < count; i++)
            {
                int value = devices.GetInt(id.ToString() + (address + i).ToString(CultureInfo.InvariantCulture), 0);
                data[i] = IsBitDevice(id) ? (ushort)(value != 0 ? 1 : 0) : (ushort)value;
            }
            Report(progress, PDProcessingStage.FETCHING_DATA_MODE, ResultCode.OK, 100);
            return ResultCode.Ok;
        }

        /// <summary>
        /// Writes the words from address on (bit devices: non-zero sets the bit). With isSystemReset
        /// the panel then restarts, which clears its non-keep registers (LDR).
        /// </summary>
        public ResultCode WriteDeviceData(PDDeviceID id, DeviceDataType dataType, int address, ushort[] data, bool isSystemReset, string user, string password, PDProgress progress)
        {
            StateFile state;
            var result = Open(out state, user, password, true, progress);
            if (result != ResultCode.Success)
            {
                return result;
            }
            data = data ?? new ushort[0];
            int last = LastAddress(id, state);
            if (last < 0)
            {
                return ResultCode.Unsupported;
            }
            if (address < 0 || data.Length < 1 || address + data.Length - 1 > last)
            {
                return ResultCode.ParameterError;
            }
            Report(progress, PDProcessingStage.WRITING_DATA_MODE, ResultCode.Running, 0);
            var devices = LoadDevices();
            for (int i = 0; i < data.Length; i++)
            {
                string key = id.ToString() + (address + i).ToString(CultureInfo.InvariantCulture);
                int value = IsBitDevice(id) ? (data[i] != 0 ? 1 : 0) : data[i];
                if (value == 0)
                {
                    devices.Remove(key);
                }
                else
                {
                    devices.Set(key, value);
                }
            }
            Report(progress, PDProcessingStage.WRITING_DATA_MODE, ResultCode.OK, isSystemReset ? 50 : 100);
            if (isSystemReset)
            {
                Report(progress, PDProcessingStage.SEND_RESET_CMD_STAGE, ResultCode.Running);
                RemoveDevices(devices, @"^LDR\d+$");
                state.Set("ResetCount", state.GetInt("ResetCount", 0) + 1);
                state.Save();
                Report(progress, PDProcessingStage.SEND_RESET_CMD_STAGE, ResultCode.OK, 100);
            }
            devices.Save();
            return ResultCode.Ok;
        }

        #endregion

        #region Projects

        private static decimal ParseVersion(string text)
        {
            decimal value;
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0m;
        }

        /// <summary>
        /// Reads the header of a .znv, or of the ZNV data inside a .znx, as the program's
        /// GetProjectInfoFromZNVFile does: file ID (must be 0), version (hundredths: 463 is "4.63"),
        /// series ID, OS ID (the OS version "n.00" of a .znx) and OS revision (must be 0).
        /// </summary>
        public ResultCode GetZNVOrZNXInformation(string path, ref PDSeriesID seriesID, ref string version, ref string osVersion)
        {
            if (!File.Exists(path))
            {
                return ResultCode.NoSuchFile;
            }
            try
            {
                using (Stream stream = IsZnx(path) ? ExtractZnv(path) : File.OpenRead(path))
                using (var reader = new BinaryReader(stream))
                {
                    ushort fileId = reader.ReadUInt16();
                    short znvVersion = reader.ReadInt16();
                    ushort series = reader.ReadUInt16();
                    byte osId = reader.ReadByte();
                    byte osRevision = reader.ReadByte();
                    if (fileId != 0 || osRevision != 0)
                    {
                        return ResultCode.DataFormatError;
                    }
                    seriesID = (PDSeriesID)series;
                    version = (znvVersion / 100m).ToString("0.00", CultureInfo.InvariantCulture);
                    osVersion = osId.ToString(CultureInfo.InvariantCulture) + ".00";
                    return ResultCode.OK;
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ArgumentException)
            {
                return ResultCode.DataFormatError;
            }
        }

        private static bool IsZnx(string path)
        {
            return string.Equals(Path.GetExtension(path), ".znx", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The ZNV data of a .znx: after the 28-byte header, a 40-byte OS image name field and 4
        /// bytes, an int32 offset (from the end of the header) and an int32 size.
        /// </summary>
        private static Stream ExtractZnv(string path)
        {
            using (var reader = new BinaryReader(File.OpenRead(path)))
            {
                const int headerSize = 28;
                reader.BaseStream.Position = headerSize + 20 + 20 + 4;
                int offset = reader.ReadInt32();
                int size = reader.ReadInt32();
                reader.BaseStream.Position = headerSize + offset;
                return new MemoryStream(reader.ReadBytes(size));
            }
        }

        /// <summary>True when this library handles projects of version (and OS version) for the series.</summary>
        public bool IsSupportZNVVersion(PDSeriesID seriesID, string osVersion, string version)
        {
            decimal value;
            if (seriesID == PDSeriesID.NONE ||
                !decimal.TryParse(version, NumberStyles.Number, CultureInfo.InvariantCulture, out value) || value > NewestZnvVersion)
            {
                return false;
            }
            return string.IsNullOrEmpty(osVersion) || decimal.TryParse(osVersion, NumberStyles.Number, CultureInfo.InvariantCulture, out value);
        }

        private static uint Checksum(string path)
        {
            uint sum = 0;
            foreach (byte b in File.ReadAllBytes(path))
            {
                sum += b;
            }
            return sum;
        }

        /// <summary>
        /// Downloads a project (.znv, or .znx on Linux series) to the panel, with the runtime system
        /// or system software and OS, fonts and clears that the options ask for. Asks the program
        /// through checkRuntimeSystem (non-Linux series: runtime missing or of another version)
        /// and check (Linux series: newer OS or system software, network change).
        /// </summary>
        public ResultCode DownloadProjectData(string path, bool isSupportSaveLogData, string loaderPath, DownloadProjectOptionInfo option,
                                              Func<string, string, PDMode, ResultCode> checkRuntimeSystem,
                                              Func<ResultCode> showMessage1, Func<ResultCode> showMessage2,
                                              Func<DownloadCheck, ResultCode> check,
                                              string user, string password, ChangeProjectSettingInfo change, PDProgress progress)
        {
            option = option ?? new DownloadProjectOptionInfo();
            var result = Connect();
            if (result != ResultCode.Success)
            {
                return result;
            }
            var state = LoadState();
            var series = Series(state);
            bool isLinux = Helper.IsLinux(series);
            bool isBoot = state.GetInt("BootMode", 0) == 1;
            Report(progress, PDProcessingStage.CONNECTING_OI_UNIT_240, ResultCode.OK, 0);
            if (!isBoot)
            {
                Report(progress, PDProcessingStage.PASSWORD_CHECK_CPU_PD_STAGE, ResultCode.Running);
                result = CheckUser(state, user, password);
                Report(progress, PDProcessingStage.PASSWORD_CHECK_CPU_PD_STAGE, result == ResultCode.Success ? ResultCode.OK : ResultCode.NG);
                if (result != ResultCode.Success)
                {
                    return result;
                }
            }

            Report(progress, PDProcessingStage.PROJECT_CHECK_CPU_PD_STAGE, ResultCode.Running);
            var fileSeries = PDSeriesID.NONE;
            string fileVersion = null;
            string fileOSVersion = null;
            result = GetZNVOrZNXInformation(path, ref fileSeries, ref fileVersion, ref fileOSVersion);
            if (result != ResultCode.OK)
            {
                Report(progress, PDProcessingStage.PROJECT_CHECK_CPU_PD_STAGE, ResultCode.NG);
                return result;
            }
            if (fileSeries != series || (IsZnx(path) && !isLinux))
            {
                Report(progress, PDProcessingStage.PROJECT_CHECK_CPU_PD_STAGE, ResultCode.NG);
                return ResultCode.Fail_HMIType_Diff;
            }
            long size = new FileInfo(path).Length;
            if (size > state.GetInt("UserMemory", 16 * 1024 * 1024))
            {
                Report(progress, PDProcessingStage.PROJECT_CHECK_CPU_PD_STAGE, ResultCode.NG);
                return ResultCode.Fail_Capacity;
            }
            Report(progress, PDProcessingStage.PROJECT_CHECK_CPU_PD_STAGE, ResultCode.OK);

            // The runtime system (system software and OS on Linux series).
            Report(progress, PDProcessingStage.RUNTIME_SYSTEM_CHECK_CPU_PD_STAGE, isBoot ? ResultCode.NG : ResultCode.OK);
            string panelVersion = state.Get("SystemVersion", "4.60");
            string panelOSVersion = state.Get("OSVersion", "1.00");
            if (!isLinux)
            {
                if (isBoot)
                {
                    result = checkRuntimeSystem(fileVersion, "0.00", PDMode.Boot);
                }
                else if (!option.IsDownloadRuntimeSystem && ParseVersion(panelVersion) != ParseVersion(fileVersion))
                {
                    result = checkRuntimeSystem(fileVersion, panelVersion, PDMode.Normal);
                }
                if (result == ResultCode.OK && isBoot && !option.IsDownloadRuntimeSystem)
                {
                    result = ResultCode.Warning_No_Runtime;
                }
            }
            else
            {
                if (isBoot && !option.IsDownloadSystemSoftwareAndOSForcibly)
                {
                    result = ResultCode.Warning_No_Runtime;
                }
                if (result == ResultCode.OK && !option.IsDownloadSystemSoftwareAndOSForcibly && ParseVersion(fileOSVersion) > ParseVersion(panelOSVersion))
                {
                    result = check(DownloadCheck.OS_VERSION);
                }
                if (result == ResultCode.OK && !option.IsDownloadSystemSoftwareAndOSForcibly && !option.IsDownloadRuntimeSystem)
                {
                    if (ParseVersion(fileVersion) > ParseVersion(panelVersion))
                    {
                        result = check(DownloadCheck.RUNTIME_SYSTEM);
                    }
                    else if (ParseVersion(fileVersion) < ParseVersion(panelVersion) && ParseVersion(fileOSVersion) == ParseVersion(panelOSVersion))
                    {
                        result = check(DownloadCheck.RUNTIME_SYSTEM_BIG_CASE_500);
                    }
                }
                if (result == ResultCode.OK && change != null && change.IsAnyChange)
                {
                    result = check(DownloadCheck.PD_CHANGE_NETWORK_SETTING);
                }
            }
            Report(progress, PDProcessingStage.RUNTIME_VERSION_CHECK_CPU_PD_STAGE, result == ResultCode.OK ? ResultCode.OK : ResultCode.NG);
            if (result != ResultCode.OK)
            {
                return result;
            }

            if (isBoot && !isLinux && !string.IsNullOrEmpty(loaderPath) && File.Exists(loaderPath))
            {
                Report(progress, PDProcessingStage.DOWNLOAD_LOADER_PROGRAM_STAGE, ResultCode.OK);
                Report(progress, PDProcessingStage.EXECUTE_LOADER_PROGRAM_STAGE, ResultCode.OK);
            }
            Report(progress, PDProcessingStage.ERROR_CHANGE_SYSTEM_MODE_STAGE, ResultCode.OK, 5);
            bool isSystemDownload = isBoot || option.IsDownloadRuntimeSystem || option.IsDownloadSystemSoftwareAndOSForcibly;
            if (isSystemDownload)
            {
                Report(progress, PDProcessingStage.SYSTEM_PROGRAM_DOWNLOADING_STAGE, ResultCode.OK, 10);
                Report(progress, PDProcessingStage.SYSTEM_PROGRAM_DATA_TRANSMISSION_STAGE, ResultCode.OK, 20);
            }

            // The project itself.
            Report(progress, PDProcessingStage.DOWNLOAD_START_240, ResultCode.OK, 20);
            string name = Path.GetFileName(path);
            Directory.CreateDirectory(ProjectFolder);
            string temporary = Path.Combine(ProjectFolder, name + ".part");
            int length = (int)Math.Min(int.MaxValue, size);
            Action<int> percent = p => Report(progress, PDProcessingStage.DATA_DOWNLOADING_STAGE_240,
                p == 100 ? ResultCode.OK : ResultCode.Running, 20 + p * 60 / 100, name, length, (int)((long)length * p / 100));
            if (!CopyFile(path, temporary, percent))
            {
                Report(progress, PDProcessingStage.USER_CANCELLING, ResultCode.CANCEL);
                return ResultCode.UserCancel;
            }
            foreach (string old in Directory.GetFiles(ProjectFolder).Where(f => f != temporary))
            {
                File.Delete(old);
            }
            File.Move(temporary, Path.Combine(ProjectFolder, name));

            if (isSystemDownload)
            {
                state.Set("SystemVersion", fileVersion);
                if (isLinux && (isBoot || option.IsDownloadSystemSoftwareAndOSForcibly))
                {
                    state.Set("OSVersion", fileOSVersion);
                }
            }
            if (option.IsDownloadFont)
            {
                state.Set("Fonts", string.Join(",", Enum.GetNames(typeof(PDUserDataInfo.Font))));
            }
            Report(progress, PDProcessingStage.ERASING_DATA_240, ResultCode.Running, 85);
            var clears = new[] { option.IsClearAlarmLogData, option.IsClearDataLogData, option.IsClearOperationLogData };
            for (int i = 0; i < clears.Length; i++)
            {
                if (clears[i] || !isSupportSaveLogData)
                {
                    ClearLog(i);
                }
            }
            if (option.IsClearKeepDevices)
            {
                var devices = LoadDevices();
                RemoveDevices(devices, @"^LKR?\d+$");
                devices.Save();
            }
            Report(progress, PDProcessingStage.ERASING_DATA_240, ResultCode.OK, 90);
            if (change != null && change.IsAnyChange)
            {
                Report(progress, PDProcessingStage.ERROR_CHANGE_PROJECTSETTING, ResultCode.OK);
                if (change.IsChangeIP)
                {
                    state.Set("ProjectIPAddress", change.IP);
                }
                if (change.IsChangeSubnet)
                {
                    state.Set("ProjectSubnetMask", change.Subnet);
                }
                if (change.IsChangeGateway)
                {
                    state.Set("ProjectGateway", change.Gateway);
                }
                if (change.IsChangePort)
                {
                    state.Set("ProjectPort", change.Port);
                }
            }
            if (Helper.IsInnerPLC(series))
            {
                state.Set("InnerPLCRun", option.IsExcuteLadderProgram ? 1 : 0);
                if (option.IsExcuteLadderProgram)
                {
                    Report(progress, PDProcessingStage.DISCONNECTING_PLC_MASTER_STAGE, ResultCode.OK);
                }
            }
            state.Set("ProjectFile", name);
            state.Set("ProjectName", Path.GetFileNameWithoutExtension(name));
            state.Set("ProjectDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            state.Set("ProjectVersion", fileVersion);
            state.Set("ProjectChecksum", Checksum(Path.Combine(ProjectFolder, name)));
            state.Set("BootMode", 0);
            state.Save();
            Report(progress, PDProcessingStage.RETURN_TO_RUN_MODE_240, ResultCode.OK, 100);
            return ResultCode.OK;
        }

        /// <summary>
        /// Writes the panel's project into the PC folder. A project that no longer matches its
        /// checksum is reported through check(CHECKSUM) first.
        /// </summary>
        public ResultCode UploadProjectData(string folder, string user, string password, PDProgress progress,
                                            PDFolderType[] types, Func<DownloadCheck, ResultCode> check)
        {
            StateFile state;
            var result = Open(out state, user, password, true, progress);
            if (result != ResultCode.Success)
            {
                return result;
            }
            Report(progress, PDProcessingStage.LOADING_PROJECT_INFO_240, ResultCode.Running);
            string project = ProjectPath(state);
            if (project == null)
            {
                Report(progress, PDProcessingStage.LOADING_PROJECT_INFO_240, ResultCode.NG);
                return ResultCode.Fail_No_Project;
            }
            Report(progress, PDProcessingStage.LOADING_PROJECT_INFO_240, ResultCode.OK);
            if (state.Get("ProjectChecksum", string.Empty) != Checksum(project).ToString(CultureInfo.InvariantCulture) && check != null)
            {
                result = check(DownloadCheck.CHECKSUM);
                if (result != ResultCode.OK)
                {
                    return result;
                }
            }
            long size = new FileInfo(project).Length;
            result = CheckPCSpace(folder, size);
            if (result != ResultCode.OK)
            {
                return result;
            }
            string name = Path.GetFileName(project);
            int length = (int)Math.Min(int.MaxValue, size);
            Action<int> percent = p => Report(progress, PDProcessingStage.DATA_UPLOADING_STAGE_240,
                p == 100 ? ResultCode.OK : ResultCode.Running, p, name, length, (int)((long)length * p / 100));
            try
            {
                if (!CopyFile(project, Path.Combine(folder, name), percent))
                {
                    Report(progress, PDProcessingStage.USER_CANCELLING, ResultCode.CANCEL);
                    return ResultCode.USER_CANCEL;
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                Report(progress, PDProcessingStage.DATA_UPLOADING_STAGE_240, ResultCode.NG, -1, name);
                return ResultCode.DataFormatError;
            }
            return ResultCode.OK;
        }

        #endregion
    }
}
