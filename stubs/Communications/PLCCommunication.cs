// Stand-in for the device maker's communication library (namespace Communications): the PLC link,
// PLCCommunication, with only the members the program calls. Behind it is a simulated PLC that
// keeps its state under SimulatedDevice.DeviceFolder("plc") (DFM_DEVICE_DIR/plc):
//   sd/            the SD card, a real folder (device path "/A/B" is sd/A/B)
//   program.zld    the downloaded user program
//   state.txt      key=value state (StateFile); keys, with their defaults:
//     model=FC6A_C40XXXE      the model, a PLCType name or its type character (e.g. 0x69)
//     run=0                   1 running, 0 stopped
//     stop_input_off=0        1: the stop input is off, so StopPLC is refused (StopInputOff)
//     protection=AllUnprotectedPowerUp   a PLCState.UserProgramProtection name
//     password=               the user program password (text, at most 8 characters)
//     remote_io_slave=0       1: the PLC is a remote I/O slave
//     tc_changed=0            1: timer/counter presets were changed (set by writing TP or CP)
//     firmware_version=220  firmware_revision=0  sub_cpu_version=100  pic_version=100  cpu=CPU_Main
//     scan_current=1  scan_max=2    scan times in ms while running
//     sd_card=1  sd_write_protect=0
//     serial_port=  serial_baud=9600  serial_data_bits=7  serial_parity=Even  serial_stop_bits=One
//                             the simulated serial link answers only on this port with these settings
//     max_slots=7             expansion slots
//     slot<n>=<id>:<version>  the expansion module in slot n (1-based); also hmi_module, master_module,
//                             slave<n>, bluetooth<n> in the same form; a missing key is an empty place
//     mem.<op>.<address>=<value>   device memory (op M, R, TP, CP, D; bit devices keep one byte per
//                             point; M addresses end in 0-7, M7 is followed by M10); D8005/D8006 are
//                             the error codes, D8056 the battery voltage (mV)
// A firmware file gives its version by a "version=<n>" (and "revision=<n>") line in its text, or
// else by the last number in its file name; the PLC then reports that version.
// It answers over Ethernet only at SimulatedDevice.Address (any port) and always over USB.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Communications
{
    public class PLCCommunication
    {
        private const string DefaultModel = "FC6A_C40XXXE";

        private ConnectionType connectionType = ConnectionType.Ethernet;
        private long deviceNumber;
        private string ipAddress;
        private string serialPort;
        private BaudRate baudRate;
        private DataBits dataBits;
        private Parity parity;
        private StopBits stopBits;
        private bool settingGiven;
        private bool bluetooth;
        private byte[] accessToken;
        private volatile bool cancelRequested;

        public bool DebugMode { get; set; }

        public int Retry { get; set; }

        private static string Folder
        {
            get { return SimulatedDevice.DeviceFolder("plc"); }
        }

        private static string CardFolder
        {
            get { return Path.Combine(Folder, "sd"); }
        }

        private static string ProgramPath
        {
            get { return Path.Combine(Folder, "program.zld"); }
        }

        private static StateFile LoadState()
        {
            return StateFile.Load(Path.Combine(Folder, "state.txt"));
        }

        #region Connection

        public ResultCode InitializeConnection(ConnectionType type, long deviceNumber)
        {
            this.connectionType = type;
            this.deviceNumber = deviceNumber;
            this.settingGiven = false;
            return ResultCode.Success;
        }

        public ResultCode InitializeConnection(ConnectionType type, long deviceNumber, PLCType plcType)
        {
            return InitializeConnection(type, deviceNumber);
        }

        public ResultCode SetEthernetSetting(string ipAddress, ushort port, int timeout, int packetSize, int packetDelay)
        {
            this.ipAddress = ipAddress;
            this.settingGiven = true;
            return ResultCode.Success;
        }

        public ResultCode SetUSBSetting(string name, int timeout, int packetSize, int packetDelay)
        {
            this.settingGiven = true;
            return ResultCode.Success;
        }

        public ResultCode SetSerialSetting(string port, BaudRate baudRate, DataBits dataBits, Parity parity, StopBits stopBits, int timeout, int packetSize, int packetDelay, bool useBluetooth)
        {
            this.serialPort = port;
            this.baudRate = baudRate;
            this.dataBits = dataBits;
            this.parity = parity;
            this.stopBits = stopBits;
            this.bluetooth = useBluetooth;
            this.settingGiven = true;
            return ResultCode.Success;
        }

        /// <summary>Accepted when the model is the connected one.</summary>
        public ResultCode SetPLCSetting(PLCType plcType, int deviceNumber, int? version)
        {
            ResultCode result = CheckLink();
            if (result != ResultCode.Success)
            {
                return result;
            }
            return plcType == GetModel(LoadState()) ? ResultCode.Success : ResultCode.PLCTypeDifferent;
        }

        public ConnectionType GetConnectionType()
        {
            return connectionType;
        }

        public void TerminateBluetoothCommunication()
        {
            bluetooth = false;
        }

        /// <summary>Opens a second link for the protection change (ProtectErrorDialog).</summary>
        public ResultCode Connect(object plcType, CommunicationInterface communicationInterface, out object info)
        {
            info = null;
            return CheckLink() == ResultCode.Success ? ResultCode.SUCCESS : ResultCode.ConnectionError;
        }

        public void ConnectionClose()
        {
            accessToken = null;
        }

        /// <summary>Stops the running transfer; it ends with Cancel.</summary>
        public void Cancel()
        {
            cancelRequested = true;
        }

        /// <summary>
        /// Success when the simulated PLC answers on the link that was set: Ethernet at its address,
        /// USB always, serial on its port with its settings. Otherwise the connection error, or the
        /// port error for a COM port that does not exist.
        /// </summary>
        private ResultCode CheckLink()
        {
            if (!settingGiven)
            {
                return ResultCode.ConnectionError;
            }
            switch (connectionType)
            {
                case ConnectionType.USB:
                case ConnectionType.USBCDC:
                    return ResultCode.Success;

                case ConnectionType.Serial:
                case ConnectionType.SerialUSB:
                case ConnectionType.SerialComm:
                case ConnectionType.ModemComm:
                    StateFile state = LoadState();
                    string port = state.Get("serial_port", string.Empty);
                    if (port.Length > 0 && string.Equals(port, serialPort, StringComparison.OrdinalIgnoreCase))
                    {
                        bool match = (int)baudRate == state.GetInt("serial_baud", 9600)
                            && (int)dataBits == state.GetInt("serial_data_bits", 7)
                            && string.Equals(parity.ToString(), state.Get("serial_parity", "Even"), StringComparison.OrdinalIgnoreCase)
                            && string.Equals(stopBits.ToString(), state.Get("serial_stop_bits", "One"), StringComparison.OrdinalIgnoreCase);
                        return match ? ResultCode.Success : ResultCode.ConnectionError;
                    }
                    return SimulatedDevice.SerialPortExists(serialPort) ? ResultCode.ConnectionError : ResultCode.ConnCommPortError;

                default:
                    return SimulatedDevice.AnswersAt(ipAddress) ? ResultCode.Success : ResultCode.ConnectionError;
            }
        }

        private bool Answers()
        {
            return CheckLink() == ResultCode.Success;
        }

        #endregion

        #region Status

        private static PLCType GetModel(StateFile state)
        {
            string text = state.Get("model", DefaultModel);
            PLCType model;
            if (Enum.TryParse(text, true, out model) && !Regex.IsMatch(text, "^[0-9]"))
            {
                return model;
            }
            int character = state.GetInt("model", -1);
            if (character >= 0 && Enum.IsDefined(typeof(PLCType), character))
            {
                return (PLCType)character;
            }
            return (PLCType)Enum.Parse(typeof(PLCType), DefaultModel);
        }

        private static bool IsRunning(StateFile state)
        {
            return state.GetInt("run", 0) != 0;
        }

        public ResultCode GetPLCState(ref PLCState state)
        {
            ResultCode result = CheckLink();
            if (result != ResultCode.Success)
            {
                return result;
            }
            StateFile s = LoadState();
            if (state == null)
            {
                state = new PLCState();
            }
            state.PLCType = GetModel(s);
            state.PLCOperatingStatus = IsRunning(s) ? PLCState.RunStopState.Run : PLCState.RunStopState.Stop;
            PLCState.UserProgramProtection protection;
            state.Protection = Enum.TryParse(s.Get("protection", "AllUnprotectedPowerUp"), true, out protection)
                ? protection : PLCState.UserProgramProtection.AllUnprotectedPowerUp;
            state.TimerCounterPresetValueChange = s.GetInt("tc_changed", 0) != 0;
            state.GeneralErrorCodes = s.GetInt("mem.D.8005", 0);
            state.UserProgramExecutionErrorCodes = s.GetInt("mem.D.8006", 0);
            state.RemoteIoCondition = s.GetInt("remote_io_slave", 0) != 0
                ? PLCState.RemoteIOCondition.RemoteIoSlave : PLCState.RemoteIOCondition.NotRemoteIoSlave;
            return ResultCode.Success;
        }

        public ResultCode GetFirmwareVersion(out int version, out int subVersion)
        {
            version = 0;
            subVersion = 0;
            if (!Answers())
            {
                return ResultCode.CommunicationError;
            }
            StateFile s = LoadState();
            version = s.GetInt("firmware_version", 220);
            subVersion = s.GetInt("firmware_revision", 0);
            return ResultCode.Success;
        }

        public ResultCode GetPICFirmwareVersion(out int version)
        {
            version = 0;
            if (!Answers())
            {
                return ResultCode.CommunicationError;
            }
            version = LoadState().GetInt("pic_version", 0x100);
            return ResultCode.Success;
        }

        /// <summary>Current and maximum scan time in ms; 0 as current while stopped.</summary>
        public ResultCode GetScanTime(out int current, out int max)
        {
            current = 0;
            max = 0;
            if (!Answers())
            {
                return ResultCode.CommunicationError;
            }
            StateFile s = LoadState();
            current = IsRunning(s) ? s.GetInt("scan_current", 1) : 0;
            max = s.GetInt("scan_max", 2);
            return ResultCode.Success;
        }

        public ResultCode GetCalender(out DateTime calendar)
        {
            calendar = default(DateTime);
            if (!Answers())
            {
                return ResultCode.CommunicationError;
            }
            calendar = DateTime.Now;
            return ResultCode.Success;
        }

        /// <summary>The battery voltage in mV, kept in data register D[address] (D8056).</summary>
        public ResultCode GetBatteryVoltage(int address, ref ushort voltage)
        {
            if (!Answers())
            {
                return ResultCode.CommunicationError;
            }
            voltage = (ushort)LoadState().GetInt("mem.D." + address, 3000);
            return ResultCode.Success;
        }

        public ResultCode GetCPU(ref CPUType cpuType)
        {
            if (!Answers())
            {
                return ResultCode.CommunicationError;
            }
            CPUType cpu;
            cpuType = Enum.TryParse(LoadState().Get("cpu", "CPU_Main"), true, out cpu) ? cpu : CPUType.CPU_Main;
            return ResultCode.Success;
        }

        /// <summary>The connected model (a PLCType).</summary>
        public object GetCommunicatePLCType()
        {
            return GetModel(LoadState());
        }

        public int GetMaxSlotNumber(object plcType)
        {
            return LoadState().GetInt("max_slots", 7);
        }

        #endregion

        #region Expansion modules

        private static bool ReadModule(StateFile s, string key, out byte id, out int version)
        {
            id = 0xFF;
            version = 0;
            string[] parts = s.Get(key, string.Empty).Split(':');
            int value;
            if (parts.Length < 1 || !int.TryParse(parts[0], out value))
            {
                return false;
            }
            id = (byte)value;
            if (parts.Length > 1)
            {
                int.TryParse(parts[1], out version);
            }
            return true;
        }

        /// <summary>One entry per slot (ID 0xFF where empty), then the HMI module.</summary>
        public ResultCode GetExpansionAndHMIModuleInformation(out ExpansionModuleInformation[] info)
        {
            info = null;
            if (!Answers())
            {
                return ResultCode.CommunicationError;
            }
            StateFile s = LoadState();
            int slots = s.GetInt("max_slots", 7);
            List<ExpansionModuleInformation> list = new List<ExpansionModuleInformation>();
            for (int i = 1; i <= slots + 1; i++)
            {
                byte id;
                int version;
                ReadModule(s, i <= slots ? "slot" + i : "hmi_module", out id, out version);
                list.Add(new ExpansionModuleInformation { ID = id, Version = version, ModuleSlotNo = (byte)(i <= slots ? i : 0) });
            }
            info = list.ToArray();
            return ResultCode.Success;
        }

        /// <summary>The master module first (with the number of slaves), then each slave.</summary>
        public ResultCode GetExpansionMasterSlaveModuleInformation(ref ExpansionModuleMasterSlaveInformation[] info)
        {
            if (!Answers())
            {
                return ResultCode.CommunicationError;
            }
            StateFile s = LoadState();
            List<ExpansionModuleMasterSlaveInformation> list = new List<ExpansionModuleMasterSlaveInformation>();
            byte id;
            int version;
            ReadModule(s, "master_module", out id, out version);
            ExpansionModuleMasterSlaveInformation master = new ExpansionModuleMasterSlaveInformation { ID = id, Version = version };
            list.Add(master);
            for (int n = 1; ReadModule(s, "slave" + n, out id, out version); n++)
            {
                list.Add(new ExpansionModuleMasterSlaveInformation { ID = id, Version = version });
            }
            master.SlaveCnt = list.Count - 1;
            info = list.ToArray();
            return ResultCode.Success;
        }

        public ResultCode GetExpansionModuleBluetoothInformation(out ExpansionModuleBluetoothInformation[] info)
        {
            info = null;
            if (!Answers())
            {
                return ResultCode.CommunicationError;
            }
            StateFile s = LoadState();
            List<ExpansionModuleBluetoothInformation> list = new List<ExpansionModuleBluetoothInformation>();
            byte id;
            int version;
            for (int n = 1; ReadModule(s, "bluetooth" + n, out id, out version); n++)
            {
                list.Add(new ExpansionModuleBluetoothInformation { ID = id, Version = version });
            }
            info = list.ToArray();
            return ResultCode.Success;
        }

        #endregion

        #region Firmware

        /// <summary>
        /// The version a firmware file carries: a "version=" (and "revision=") line in its text, or
        /// the last number in its file name.
        /// </summary>
        private static bool ReadFirmwareVersion(string path, out int version, out int revision)
        {
            version = 0;
            revision = 0;
            if (!File.Exists(path))
            {
                return false;
            }
            string text = Encoding.ASCII.GetString(File.ReadAllBytes(path).Take(4096).ToArray());
            Match m = Regex.Match(text, @"^\s*version\s*=\s*(\d+)", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            if (m.Success)
            {
                version = int.Parse(m.Groups[1].Value);
                Match r = Regex.Match(text, @"^\s*revision\s*=\s*(\d+)", RegexOptions.Multiline | RegexOptions.IgnoreCase);
                revision = r.Success ? int.Parse(r.Groups[1].Value) : 0;
                return true;
            }
            MatchCollection numbers = Regex.Matches(Path.GetFileNameWithoutExtension(path), @"\d+");
            if (numbers.Count == 0)
            {
                return false;
            }
            version = int.Parse(numbers[numbers.Count - 1].Value);
            return true;
        }

        /// <summary>Sends a file to the PLC in steps, calling progress(packet, percent).</summary>
        private bool SendFirmware(string path, Action<int, int> progress)
        {
            cancelRequested = false;
            long length = new FileInfo(path).Length;
            int packet = 0;
            return SimulatedDevice.Transfer(length, percent => { if (progress != null) { progress(++packet, percent); } }, () => cancelRequested);
        }

        public ResultCode DownloadFirmware(string path, CPUType cpu, bool force, Action<int, int> progress, CpuModuleTypes cpuModuleType)
        {
            if (!Answers())
            {
                return ResultCode.CommunicationError;
            }
            int version;
            int revision;
            if (!ReadFirmwareVersion(path, out version, out revision))
            {
                return ResultCode.FileReadError;
            }
            if (!SendFirmware(path, progress))
            {
                return ResultCode.Cancel;
            }
            StateFile s = LoadState();
            if (cpu == CPUType.CPU_SUB && cpuModuleType == CpuModuleTypes.MainCpuOfBookStdAndCutDown)
            {
                s.Set("sub_cpu_version", version);
            }
            else
            {
                s.Set("firmware_version", version);
                s.Set("firmware_revision", revision);
            }
            s.Set("run", 0);
            s.Save();
            return ResultCode.Success;
        }

        /// <summary>The PIC version is kept so that its hexadecimal digits read as the file's number.</summary>
        public ResultCode DownloadPICFirmware(string path, Action<int> progress)
        {
            if (!Answers())
            {
                return ResultCode.CommunicationError;
            }
            int version;
            int revision;
            if (!ReadFirmwareVersion(path, out version, out revision))
            {
                return ResultCode.FileReadError;
            }
            if (!SendFirmware(path, (packet, percent) => { if (progress != null) { progress(percent); } }))
            {
                return ResultCode.Cancel;
            }
            StateFile s = LoadState();
            s.Set("pic_version", int.Parse(version.ToString(), System.Globalization.NumberStyles.HexNumber));
            s.Save();
            return ResultCode.Success;
        }

        /// <summary>
        /// Updates the version of the module at slot (slots 1-based; master 1; slave and Bluetooth
        /// cartridge by number); the module must be fitted.
        /// </summary>
        public ResultCode DownloadFirmwareExpansionModule(string path, ExpansionModuleType type, int slot, Action<int, int> progress)
        {
            if (!Answers())
            {
                return ResultCode.CommunicationError;
            }
            string key;
            switch (type)
            {
                case ExpansionModuleType.PanelEditor:
                    key = "hmi_module";
                    break;
                case ExpansionModuleType.MasterModule:
                    key = "master_module";
                    break;
                case ExpansionModuleType.SlaveModule:
                    key = "slave" + slot;
                    break;
                case ExpansionModuleType.BluetoothCartridge:
                    key = "bluetooth" + slot;
                    break;
                default:
                    key = "slot" + slot;
                    break;
            }
            StateFile s = LoadState();
            byte id;
            int oldVersion;
            int version;
            int revision;
            if (!ReadModule(s, key, out id, out oldVersion) || id == 0xFF)
            {
                return ResultCode.Failed;
            }
            if (!ReadFirmwareVersion(path, out version, out revision))
            {
                return ResultCode.FileReadError;
            }
            if (!SendFirmware(path, progress))
            {
                return ResultCode.Cancel;
            }
            s = LoadState();
            s.Set(key, id + ":" + version);
            s.Save();
            return ResultCode.Success;
        }

        #endregion

        #region Run, stop and device memory

        public ResultCode StartPLC(int timeout)
        {
            return SetRun(true);
        }

        public ResultCode StopPLC(int timeout)
        {
            return SetRun(false);
        }

        private ResultCode SetRun(bool run)
        {
            if (!Answers())
            {
                return ResultCode.TimeoutError;
            }
            StateFile s = LoadState();
            if (!run && s.GetInt("stop_input_off", 0) != 0)
            {
                return ResultCode.StopInputOff;
            }
            s.Set("run", run ? 1 : 0);
            s.Save();
            return ResultCode.Succeeded;
        }

        /// <summary>The memory name of an operand, and whether it keeps a word per point.</summary>
        private static bool GetOperand(OperandTypeReadWriteNBytes type, out string name, out bool isWord)
        {
            isWord = true;
            switch (type)
            {
                case OperandTypeReadWriteNBytes.M:
                case OperandTypeReadWriteNBytes.InnerM:
                    name = "M";
                    isWord = false;
                    return true;
                case OperandTypeReadWriteNBytes.R:
                    name = "R";
                    isWord = false;
                    return true;
                case OperandTypeReadWriteNBytes.TP:
                    name = "TP";
                    return true;
                case OperandTypeReadWriteNBytes.CP:
                    name = "CP";
                    return true;
                case OperandTypeReadWriteNBytes.D:
                case OperandTypeReadWriteNBytes.ExtraD:
                case OperandTypeReadWriteNBytes.ExtendedD:
                    name = "D";
                    return true;
                default:
                    name = null;
                    return false;
            }
        }

        /// <summary>Reads count bytes from address: one byte per bit point, two (low first) per word.</summary>
        public ResultCode ReadDeviceData(OperandTypeReadWriteNBytes type, int address, int count, out byte[] data)
        {
            data = null;
            if (!Answers())
            {
                return ResultCode.CommunicationError;
            }
            string name;
            bool isWord;
            if (!GetOperand(type, out name, out isWord) || address < 0 || count < 0)
            {
                return ResultCode.ParameterError;
            }
            StateFile s = LoadState();
            if (isWord)
            {
                ushort[] words = new ushort[(count + 1) / 2];
                for (int i = 0; i < words.Length; i++)
                {
                    words[i] = (ushort)s.GetInt("mem." + name + "." + (address + i), DefaultWord(name, address + i));
                }
                data = Helper.ConvertUshortToByte(words).Take(count).ToArray();
            }
            else
            {
                data = new byte[count];
                for (int i = 0; i < count; i++)
                {
                    data[i] = (byte)s.GetInt("mem." + name + "." + PointAddress(name, address, i), 0);
                }
            }
            return ResultCode.Succeeded;
        }

        /// <summary>The address of the i-th point from address; M is numbered eight to a ten (M7, M10).</summary>
        private static int PointAddress(string name, int address, int i)
        {
            if (name != "M")
            {
                return address + i;
            }
            int index = address / 10 * 8 + address % 10 + i;
            return index / 8 * 10 + index % 8;
        }

        private static int DefaultWord(string name, int address)
        {
            return name == "D" && address == 8056 ? 3000 : 0;
        }

        public ResultCode WriteDeviceData(OperandTypeReadWriteNBytes type, int address, byte[] data)
        {
            if (!Answers())
            {
                return ResultCode.CommunicationError;
            }
            string name;
            bool isWord;
            if (!GetOperand(type, out name, out isWord) || address < 0 || data == null)
            {
                return ResultCode.ParameterError;
            }
            StateFile s = LoadState();
            int[] values = isWord ? Helper.ConvertByteToUshort(data).Select(w => (int)w).ToArray() : data.Select(b => (int)b).ToArray();
            for (int i = 0; i < values.Length; i++)
            {
                string key = "mem." + name + "." + PointAddress(name, address, i);
                if (values[i] == 0 && DefaultWord(name, address + i) == 0)
                {
                    s.Remove(key);
                }
                else
                {
                    s.Set(key, values[i]);
                }
            }
            if (name == "TP" || name == "CP")
            {
                s.Set("tc_changed", 1);
            }
            s.Save();
            return ResultCode.Succeeded;
        }

        /// <summary>Clears the device memory, except the special registers and relays (8000 and up).</summary>
        public ResultCode ClearDataAll()
        {
            if (!Answers())
            {
                return ResultCode.CommunicationError;
            }
            StateFile s = LoadState();
            foreach (string key in s.Keys)
            {
                string[] parts = key.Split('.');
                int address;
                if (parts.Length == 3 && parts[0] == "mem" && int.TryParse(parts[2], out address)
                    && !((parts[1] == "D" || parts[1] == "M") && address >= 8000))
                {
                    s.Remove(key);
                }
            }
            s.Set("tc_changed", 0);
            s.Save();
            return ResultCode.Normal;
        }

        /// <summary>Resets the error codes D8005 and D8006.</summary>
        public ResultCode ClearError()
        {
            if (!Answers())
            {
                return ResultCode.CommunicationError;
            }
            StateFile s = LoadState();
            s.Remove("mem.D.8005");
            s.Remove("mem.D.8006");
            s.Save();
            return ResultCode.Normal;
        }

        #endregion

        #region User program

        /// <summary>
        /// The model codes that ConfigurationManagement/Zld writes into a .zld header
        /// (GlobalFunctions.GetPLCExtensionTypeCode), one per PLCType in the order of its values.
        /// </summary>
        private static readonly ushort[] ZldModelCodes =
        {
            0, 1, 2, 3, 4, 6, 8, 9, 10, 11, 12, 36, 14, 32, 33, 34, 35,
            160, 161, 162, 163, 164, 165, 166, 167, 168, 169, 170,
        };

        /// <summary>
        /// Reads the model from a .zld as ConfigurationManagement/ZldV2 and ZldV3 read it: the file
        /// version (2 or 3) at byte 2 and the model code at byte 8, both UInt16; the code is
        /// answered as the model's PLCType (its type character).
        /// </summary>
        public ResultCode GetPLCType(string path, out PLCType type)
        {
            type = default(PLCType);
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                using (BinaryReader br = new BinaryReader(fs))
                {
                    if (fs.Length < 10)
                    {
                        return ResultCode.INVALID_FILE_FORMAT;
                    }
                    fs.Seek(2, SeekOrigin.Begin);
                    ushort version = br.ReadUInt16();
                    fs.Seek(8, SeekOrigin.Begin);
                    int index = Array.IndexOf(ZldModelCodes, br.ReadUInt16());
                    if ((version != 2 && version != 3) || index < 0)
                    {
                        return ResultCode.INVALID_FILE_FORMAT;
                    }
                    type = ((PLCType[])Enum.GetValues(typeof(PLCType)))[index];
                    return ResultCode.Normal;
                }
            }
            catch (IOException)
            {
                return ResultCode.FileReadError;
            }
            catch (UnauthorizedAccessException)
            {
                return ResultCode.FileReadError;
            }
        }

        private static bool IsWriteProtected(PLCState.UserProgramProtection p)
        {
            return p == PLCState.UserProgramProtection.WriteProtectionPowerUp
                || p == PLCState.UserProgramProtection.WriteProtectionWithPasswordPowerUp
                || p == PLCState.UserProgramProtection.WriteProtectionWithPasswordPowerUp2
                || p == PLCState.UserProgramProtection.ProtectedDownloadDenied
                || p == PLCState.UserProgramProtection.ProtectedUploadDownloadDenied;
        }

        private static bool IsReadProtected(PLCState.UserProgramProtection p)
        {
            return p == PLCState.UserProgramProtection.AllError
                || p == PLCState.UserProgramProtection.Protected
                || p == PLCState.UserProgramProtection.ProtectedUploadDenied
                || p == PLCState.UserProgramProtection.ProtectedUploadDownloadDenied
                || p == PLCState.UserProgramProtection.WriteProtectionWithPasswordPowerUp2;
        }

        private PLCState.UserProgramProtection GetProtection(StateFile s)
        {
            PLCState state = new PLCState();
            GetPLCState(ref state);
            return state.Protection;
        }

        /// <summary>
        /// Stores the program of a .zld for the connected model. The PLC is stopped for the
        /// transfer and then returns to the state it was in; the timer/counter change flag resets.
        /// </summary>
        public ResultCode DownloadProgramFile(string path)
        {
            if (!Answers())
            {
                return ResultCode.CommunicationError;
            }
            PLCType type;
            ResultCode result = GetPLCType(path, out type);
            if (result != ResultCode.Normal)
            {
                return result;
            }
            StateFile s = LoadState();
            if (type != GetModel(s))
            {
                return ResultCode.PLCTypeDifferent;
            }
            if (IsWriteProtected(GetProtection(s)))
            {
                return ResultCode.PROTECTED_PASSWORD;
            }
            File.Copy(path, ProgramPath, true);
            s.Set("tc_changed", 0);
            s.Save();
            return ResultCode.Normal;
        }

        /// <summary>Writes the stored program to savePath as a .zld.</summary>
        public ResultCode UploadProgramFile(string savePath, TransferMode mode)
        {
            if (!Answers())
            {
                return ResultCode.CommunicationError;
            }
            if (!File.Exists(ProgramPath))
            {
                return ResultCode.NoSuchFile;
            }
            if (IsReadProtected(GetProtection(LoadState())))
            {
                return ResultCode.PROTECTED_PASSWORD;
            }
            try
            {
                File.Copy(ProgramPath, savePath, true);
            }
            catch (IOException)
            {
                return ResultCode.FailOpenFile;
            }
            catch (UnauthorizedAccessException)
            {
                return ResultCode.FailOpenFile;
            }
            return ResultCode.Normal;
        }

        /// <summary>A fresh token for the password exchange; the previous one is dropped.</summary>
        public ResultCode GetAccessToken(out byte[] token)
        {
            token = null;
            if (!Answers())
            {
                return ResultCode.CommunicationError;
            }
            accessToken = Guid.NewGuid().ToByteArray().Take(8).ToArray();
            token = (byte[])accessToken.Clone();
            return ResultCode.SUCCESS;
        }

        /// <summary>
        /// Removes (protect false) or sets the protection; the password (up to 8 bytes, zero
        /// padded) must match the stored one.
        /// </summary>
        public ResultCode ChangeUserProgramProtection(bool protect, byte[] password, bool closeConnection)
        {
            if (!Answers())
            {
                return ResultCode.CommunicationError;
            }
            StateFile s = LoadState();
            string given = Encoding.ASCII.GetString(password ?? new byte[0]).TrimEnd('\0');
            if (given != s.Get("password", string.Empty))
            {
                return ResultCode.MISMATCH_PASSWORD;
            }
            s.Set("protection", protect ? PLCState.UserProgramProtection.Protected : PLCState.UserProgramProtection.AllUnprotectedPowerUp);
            s.Save();
            if (closeConnection)
            {
                ConnectionClose();
            }
            return ResultCode.SUCCESS;
        }

        #endregion

        #region SD card

        /// <summary>The card folder of a device path ("/A/B" or "\A\B"); null for a path leaving the card.</summary>
        private static string CardPath(string devicePath)
        {
            string[] parts = (devicePath ?? string.Empty).Replace('\\', '/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Any(p => p == ".." || p == "."))
            {
                return null;
            }
            return parts.Length == 0 ? CardFolder : Path.Combine(CardFolder, Path.Combine(parts));
        }

        /// <summary>The device folder ("/" or "/A/B/") that holds a card entry.</summary>
        private static string DeviceFolderOf(string fullPath)
        {
            string parent = Path.GetDirectoryName(fullPath.TrimEnd(Path.DirectorySeparatorChar));
            string relative = parent.Length > CardFolder.Length ? parent.Substring(CardFolder.Length) : string.Empty;
            relative = relative.Replace(Path.DirectorySeparatorChar, '/').Trim('/');
            return relative.Length == 0 ? "/" : "/" + relative + "/";
        }

        private static FileFolderInfo MakeInfo(FileSystemInfo entry)
        {
            FileFolderInfo info = new FileFolderInfo(entry is DirectoryInfo ? FileFolderType.Folder : FileFolderType.File, DeviceFolderOf(entry.FullName), entry.Name);
            info.FileSize = entry is FileInfo ? ((FileInfo)entry).Length : 0;
            info.ModificationDate = entry.LastWriteTime;
            info.StorageType = PDStorageType.INTERNALMEM;
            return info;
        }

        private static FileFolderInfo[] List(string folder, bool recursive)
        {
            DirectoryInfo dir = new DirectoryInfo(folder);
            IEnumerable<FileSystemInfo> entries = dir.GetDirectories("*", recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly).Cast<FileSystemInfo>()
                .Concat(dir.GetFiles("*", recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly));
            return entries.Select(MakeInfo).ToArray();
        }

        /// <summary>Common checks of a card job: the link, the card, and (for writes) its write switch.</summary>
        private ResultCode CheckCard(bool write, ResultCode writeProtectedCode)
        {
            if (!Answers())
            {
                return ResultCode.CommunicationError;
            }
            StateFile s = LoadState();
            if (s.GetInt("sd_card", 1) == 0)
            {
                return ResultCode.NoSDCard;
            }
            Directory.CreateDirectory(CardFolder);
            if (write && s.GetInt("sd_write_protect", 0) != 0)
            {
                return writeProtectedCode;
            }
            return ResultCode.Success;
        }

        public ResultCode IsSDCard(out bool result)
        {
            result = false;
            if (!Answers())
            {
                return ResultCode.CommunicationError;
            }
            result = LoadState().GetInt("sd_card", 1) != 0;
            return ResultCode.OK;
        }

        /// <summary>The device entry of the PLC: its SD card as drive "0:".</summary>
        public ResultCode GetDeviceFileFolder(out FileFolderInfo[] list)
        {
            return GetDrive("0:", out list);
        }

        /// <summary>The simulated PLC has no sub-devices.</summary>
        public ResultCode GetSubDeviceFileFolder(out FileFolderInfo[] list)
        {
            list = null;
            if (!Answers())
            {
                return ResultCode.CommunicationError;
            }
            list = new FileFolderInfo[0];
            return ResultCode.OK;
        }

        /// <summary>The general device of the PLC: its SD card as drive "1:SD".</summary>
        public ResultCode GetGeneralDeviceFileFolder(out FileFolderInfo[] list)
        {
            return GetDrive("1:SD", out list);
        }

        private ResultCode GetDrive(string name, out FileFolderInfo[] list)
        {
            list = null;
            ResultCode result = CheckCard(false, ResultCode.Success);
            if (result != ResultCode.Success)
            {
                return result;
            }
            FileFolderInfo drive = new FileFolderInfo(FileFolderType.DriveInfo, "/", name);
            drive.StorageType = PDStorageType.INTERNALMEM;
            drive.ModificationDate = Directory.GetLastWriteTime(CardFolder);
            list = new[] { drive };
            return ResultCode.OK;
        }

        /// <summary>
        /// Lists the card folder that the path segments name. "/", drive names ("0:", "1:…") and
        /// the tree's own labels (Device, Controller, Subdevice, General Device …) are not folders
        /// of the card and are passed over.
        /// </summary>
        public ResultCode GetFileFolder(FileFolderSize size, object list, out FileFolderInfo[] result)
        {
            result = null;
            IEnumerable<string> segments = list as IEnumerable<string> ?? new string[0];
            string[] labels = { "/", "Device", "Controller", "Subdevice", "General Device (Memory)", "General Device (Backup)" };
            string path = string.Join("/", segments.Where(p => !labels.Contains(p) && !Regex.IsMatch(p, "^[0-9]:")));
            ResultCode code = CheckCard(false, ResultCode.Success);
            if (code != ResultCode.Success)
            {
                return code;
            }
            string folder = CardPath(path);
            if (folder == null || !Directory.Exists(folder))
            {
                return ResultCode.PLC_Response_1404;
            }
            result = List(folder, false);
            return ResultCode.OK;
        }

        /// <summary>Every folder and every file below path.</summary>
        public ResultCode GetAllChildPI(string path, out FileFolderInfo[] dirs, out FileFolderInfo[] files)
        {
            dirs = null;
            files = null;
            ResultCode code = CheckCard(false, ResultCode.Success);
            if (code != ResultCode.Success)
            {
                return code;
            }
            string folder = CardPath(path);
            if (folder == null || !Directory.Exists(folder))
            {
                return ResultCode.PLC_Response_1404;
            }
            FileFolderInfo[] all = List(folder, true);
            dirs = all.Where(f => f.Type == FileFolderType.Folder).ToArray();
            files = all.Where(f => f.Type != FileFolderType.Folder).ToArray();
            return ResultCode.OK;
        }

        /// <summary>The entries of a folder (all below it when recursive); a file path gives that file.</summary>
        public ResultCode GetFileList(string path, bool recursive, out FileFolderInfo[] result)
        {
            result = null;
            ResultCode code = CheckCard(false, ResultCode.Success);
            if (code != ResultCode.Success)
            {
                return code;
            }
            string target = CardPath(path);
            if (target != null && File.Exists(target))
            {
                result = new[] { MakeInfo(new FileInfo(target)) };
                return ResultCode.NoError;
            }
            if (target == null || !Directory.Exists(target))
            {
                return ResultCode.TransferFileError;
            }
            result = List(target, recursive);
            return ResultCode.NoError;
        }

        public ResultCode MakeFolder(string path)
        {
            ResultCode code = CheckCard(true, ResultCode.NoWritePermission);
            if (code != ResultCode.Success)
            {
                return code;
            }
            string target = CardPath(path);
            if (target == null || target == CardFolder)
            {
                return ResultCode.ParameterError;
            }
            if (Directory.Exists(target) || File.Exists(target))
            {
                return ResultCode.AlreadyExist;
            }
            if (!Directory.Exists(Path.GetDirectoryName(target)))
            {
                return ResultCode.NoSuchFile;
            }
            Directory.CreateDirectory(target);
            return ResultCode.OK;
        }

        /// <summary>Renames the entry at before; after is the new name (or a path in the same card).</summary>
        public ResultCode RenameFile(string before, string after)
        {
            ResultCode code = CheckCard(true, ResultCode.NoWritePermission);
            if (code != ResultCode.Success)
            {
                return code;
            }
            string source = CardPath(before);
            if (source == null || source == CardFolder || (!File.Exists(source) && !Directory.Exists(source)))
            {
                return ResultCode.NoSuchFile;
            }
            string target = (after ?? string.Empty).IndexOfAny(new[] { '/', '\\' }) >= 0
                ? CardPath(after)
                : Path.Combine(Path.GetDirectoryName(source), after ?? string.Empty);
            if (target == null || string.IsNullOrEmpty(after))
            {
                return ResultCode.ParameterError;
            }
            if (File.Exists(target) || Directory.Exists(target))
            {
                return string.Equals(target, source, StringComparison.Ordinal) ? ResultCode.OK : ResultCode.AlreadyExist;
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

        /// <summary>Deletes a file or a folder with its content; progress() is called once per file.</summary>
        public ResultCode DeleteFile(FileFolderType type, string path, Action progress)
        {
            ResultCode code = CheckCard(true, ResultCode.NotAvailableOperation);
            if (code != ResultCode.Success)
            {
                return code;
            }
            string target = CardPath(path);
            if (target == null || target == CardFolder)
            {
                return ResultCode.ParameterError;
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
            if (!Directory.Exists(target))
            {
                return ResultCode.TransferFileError;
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

        /// <summary>Empties the card.</summary>
        public ResultCode FormatStorage(int timeout)
        {
            ResultCode code = CheckCard(true, ResultCode.ErrorWriteProtectError);
            if (code != ResultCode.Success)
            {
                return code == ResultCode.ErrorWriteProtectError ? code : ResultCode.CommunicationError;
            }
            DirectoryInfo card = new DirectoryInfo(CardFolder);
            foreach (DirectoryInfo dir in card.GetDirectories())
            {
                dir.Delete(true);
            }
            foreach (FileInfo file in card.GetFiles())
            {
                file.Delete();
            }
            return ResultCode.Normal;
        }

        /// <summary>
        /// Copies one file in steps, calling progress(percent) up to 100; false (and no file left)
        /// when Cancel stops it.
        /// </summary>
        private bool CopyFile(string source, string target, Action<int> progress)
        {
            byte[] data = File.ReadAllBytes(source);
            if (!SimulatedDevice.Transfer(data.Length, progress, () => cancelRequested))
            {
                return false;
            }
            File.WriteAllBytes(target, data);
            File.SetLastWriteTime(target, File.GetLastWriteTime(source));
            return true;
        }

        /// <summary>Copies a file, or a folder with everything in it, into the folder targetFolder.</summary>
        private bool CopyEntry(string source, string targetFolder, Action<int> progress)
        {
            string name = Path.GetFileName(source.TrimEnd(Path.DirectorySeparatorChar, '/'));
            if (File.Exists(source))
            {
                return CopyFile(source, Path.Combine(targetFolder, name), progress);
            }
            string folder = Path.Combine(targetFolder, name);
            Directory.CreateDirectory(folder);
            foreach (string dir in Directory.GetDirectories(source))
            {
                if (!CopyEntry(dir, folder, progress))
                {
                    return false;
                }
            }
            foreach (string file in Directory.GetFiles(source))
            {
                if (!CopyFile(file, Path.Combine(folder, Path.GetFileName(file)), progress))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>PC file or folder (file) into the card folder dlPath.</summary>
        public ResultCode DownloadFile(string file, string dlPath, Action<int> progress)
        {
            ResultCode code = CheckCard(true, ResultCode.NotAvailableOperation);
            if (code != ResultCode.Success)
            {
                return code;
            }
            cancelRequested = false;
            string folder = CardPath(dlPath);
            if (folder == null || !Directory.Exists(folder))
            {
                return ResultCode.TransferFileError;
            }
            if (!File.Exists(file) && !Directory.Exists(file))
            {
                return ResultCode.NoSuchFile;
            }
            try
            {
                return CopyEntry(file, folder, progress) ? ResultCode.NoError : ResultCode.Cancel;
            }
            catch (IOException)
            {
                return ResultCode.DataOperationFileReferencedAnotherProcess;
            }
        }

        /// <summary>Card file or folder (path) into the PC folder savePath; an existing copy is replaced.</summary>
        public ResultCode UploadFile(FileFolderType type, string path, string savePath, Action<int> progress)
        {
            ResultCode code = CheckCard(false, ResultCode.Success);
            if (code != ResultCode.Success)
            {
                return code == ResultCode.CommunicationError ? ResultCode.PLCError : code;
            }
            cancelRequested = false;
            string source = CardPath(path);
            if (source == null || (!File.Exists(source) && !Directory.Exists(source)))
            {
                return ResultCode.NoSuchFile;
            }
            try
            {
                Directory.CreateDirectory(savePath);
                return CopyEntry(source, savePath, progress) ? ResultCode.NoError : ResultCode.Cancel;
            }
            catch (IOException)
            {
                return ResultCode.TransferFileError;
            }
            catch (UnauthorizedAccessException)
            {
                return ResultCode.TransferFileError;
            }
        }

        /// <summary>
        /// Takes a card entry to the PC: folderPath + name (the folder folderPath itself when name is
        /// empty) is copied into the PC's temporary folder under its own name. A file may be named
        /// without its extension. The callers then copy it on from there.
        /// </summary>
        public ResultCode DownloadFolderOrFile(FileFolderType type, string folderPath, string name, bool isFolder = false, Action<int> progress = null)
        {
            ResultCode code = CheckCard(false, ResultCode.Success);
            if (code != ResultCode.Success)
            {
                return code;
            }
            cancelRequested = false;
            string folder = CardPath(folderPath);
            if (folder == null)
            {
                return ResultCode.ParameterError;
            }
            string source = string.IsNullOrEmpty(name) ? folder : Path.Combine(folder, name);
            if (!File.Exists(source) && !Directory.Exists(source) && Directory.Exists(folder))
            {
                source = Directory.GetFiles(folder).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == name) ?? source;
            }
            if (!File.Exists(source) && !Directory.Exists(source))
            {
                return ResultCode.NoSuchFile;
            }
            try
            {
                return CopyEntry(source, Path.GetTempPath(), progress) ? ResultCode.NoError : ResultCode.Cancel;
            }
            catch (IOException)
            {
                return ResultCode.TransferFileError;
            }
        }

        /// <summary>The simulated card keeps system data files as they are; there is nothing to extract.</summary>
        public void SFDFileExtract()
        {
        }

        /// <summary>The simulated PLC has no display to verify; nothing to do.</summary>
        public void VDF(int mode, Form currentActiveForm = null)
        {
        }

        #endregion

        #region MQTT and server-function certificates

        /// <summary>
        /// Checks a certificate or key file: PEM text whose every block decodes and parses (a
        /// CERTIFICATE as X.509, a private key as RSA) gives Normal; DER that parses so gives
        /// ErrorDERFileFormat with the bytes so the caller converts them; anything else
        /// ErrorCertivifiedSomeError, the format error.
        /// </summary>
        public ResultCode ExamMQTTCertificate(string path, out byte[] data)
        {
            data = null;
            try
            {
                data = File.ReadAllBytes(path);
            }
            catch (Exception)
            {
                return ResultCode.ErrorCertivifiedSomeError;
            }
            MatchCollection blocks = Regex.Matches(Encoding.ASCII.GetString(data), "-----BEGIN ([A-Z ]+)-----(.*?)-----END \\1-----", RegexOptions.Singleline);
            if (blocks.Count > 0)
            {
                foreach (Match block in blocks)
                {
                    byte[] der;
                    try
                    {
                        der = Convert.FromBase64String(block.Groups[2].Value);
                    }
                    catch (FormatException)
                    {
                        return ResultCode.ErrorCertivifiedSomeError;
                    }
                    if (!(block.Groups[1].Value == "CERTIFICATE" ? IsCertificate(der) : IsPrivateKey(der)))
                    {
                        return ResultCode.ErrorCertivifiedSomeError;
                    }
                }
                return ResultCode.Normal;
            }
            if (IsCertificate(data) || IsPrivateKey(data))
            {
                return ResultCode.ErrorDERFileFormat;
            }
            return ResultCode.ErrorCertivifiedSomeError;
        }

        private static bool IsCertificate(byte[] der)
        {
            try
            {
                new X509Certificate2(der).Dispose();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>An RSA private key in PKCS#1 or PKCS#8 DER whose values the RSA provider takes.</summary>
        private static bool IsPrivateKey(byte[] der)
        {
            try
            {
                int pos = 0;
                byte[] key = ReadElement(der, ref pos, 0x30);
                if (pos != der.Length)
                {
                    return false;
                }
                pos = 0;
                ReadElement(key, ref pos, 0x02);
                if (key[pos] == 0x30)
                {
                    // PKCS#8: the algorithm, then the PKCS#1 key in an octet string.
                    ReadElement(key, ref pos, 0x30);
                    return IsPrivateKey(ReadElement(key, ref pos, 0x04));
                }
                byte[][] values = new byte[8][];
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = ReadElement(key, ref pos, 0x02);
                }
                // The provider takes the values without the sign byte, D as long as the modulus
                // and the prime values half as long.
                int size = Fit(values[0], 0).Length;
                RSAParameters parameters = new RSAParameters
                {
                    Modulus = Fit(values[0], size),
                    Exponent = Fit(values[1], 0),
                    D = Fit(values[2], size),
                    P = Fit(values[3], (size + 1) / 2),
                    Q = Fit(values[4], (size + 1) / 2),
                    DP = Fit(values[5], (size + 1) / 2),
                    DQ = Fit(values[6], (size + 1) / 2),
                    InverseQ = Fit(values[7], (size + 1) / 2),
                };
                using (RSA rsa = RSA.Create())
                {
                    rsa.ImportParameters(parameters);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>An unsigned big-endian number without its leading zeros, padded with zeros to length.</summary>
        private static byte[] Fit(byte[] value, int length)
        {
            byte[] digits = value.SkipWhile(b => b == 0).ToArray();
            return new byte[Math.Max(0, length - digits.Length)].Concat(digits).ToArray();
        }

        /// <summary>The contents of the DER element with the tag at pos; pos moves past it. Throws where it does not fit.</summary>
        private static byte[] ReadElement(byte[] der, ref int pos, byte tag)
        {
            if (der[pos++] != tag)
            {
                throw new FormatException();
            }
            int length = der[pos++];
            if (length > 0x80)
            {
                int count = length & 0x7F;
                for (length = 0; count > 0; count--)
                {
                    length = (length << 8) | der[pos++];
                }
            }
            byte[] contents = new byte[length];
            Array.Copy(der, pos, contents, 0, length);
            pos += length;
            return contents;
        }

        /// <summary>
        /// DER to PEM: a certificate (sequence inside the outer sequence) or a private key (an
        /// integer version first), in base64 lines of 64 characters.
        /// </summary>
        public ResultCode ConvertDERFile2PemFile(byte[] der, out byte[] pem)
        {
            pem = null;
            if (der == null || der.Length < 4 || der[0] != 0x30)
            {
                return ResultCode.ErrorCertivifiedSomeError;
            }
            int offset = 2;
            if ((der[1] & 0x80) != 0)
            {
                offset += der[1] & 0x7F;
            }
            if (offset >= der.Length)
            {
                return ResultCode.ErrorCertivifiedSomeError;
            }
            string label;
            if (der[offset] == 0x30)
            {
                label = "CERTIFICATE";
                if (der.Length > 2048)
                {
                    return ResultCode.ErrorCerSizeOverLImit;
                }
            }
            else if (der[offset] == 0x02)
            {
                label = "PRIVATE KEY";
            }
            else
            {
                return ResultCode.ErrorCertivifiedSomeError;
            }
            string base64 = Convert.ToBase64String(der);
            StringBuilder sb = new StringBuilder();
            sb.Append("-----BEGIN ").Append(label).Append("-----\n");
            for (int i = 0; i < base64.Length; i += 64)
            {
                sb.Append(base64.Substring(i, Math.Min(64, base64.Length - i))).Append('\n');
            }
            sb.Append("-----END ").Append(label).Append("-----\n");
            pem = Encoding.ASCII.GetBytes(sb.ToString());
            return ResultCode.Normal;
        }

        /// <summary>
        /// Stores the file on the card, under /MQTT (MQTT settings and certificates) or /SERVER
        /// (server-function certificates and keys). Without a PLC link of its own, the program
        /// talks to a panel: the file goes to the same folder on the panel's first medium.
        /// Returns 0 with status Stored, or -1 with status Failed.
        /// </summary>
        public int HandleMQTTCertificateDownload(PLCMQTTorServerFunctionCmdOptType type, string path, out MQTTorServerFunctionStatus status)
        {
            status = MQTTorServerFunctionStatus.Failed;
            bool server = type == PLCMQTTorServerFunctionCmdOptType.SFCACERT || type == PLCMQTTorServerFunctionCmdOptType.SFCAKEY
                || type == PLCMQTTorServerFunctionCmdOptType.SS || type == PLCMQTTorServerFunctionCmdOptType.SG
                || type == PLCMQTTorServerFunctionCmdOptType.PLCMQTTorServerFunc_ServerSignedCertificate
                || type == PLCMQTTorServerFunctionCmdOptType.PLCMQTTorServerFunc_ServerPrivateKey;
            string folder = !settingGiven && PDCommunication.Linked != null ? PDCommunication.Linked.MediumFolder()
                : CheckCard(true, ResultCode.NotAvailableOperation) == ResultCode.Success ? CardFolder : null;
            if (folder == null || !File.Exists(path))
            {
                return -1;
            }
            folder = Path.Combine(folder, server ? "SERVER" : "MQTT");
            Directory.CreateDirectory(folder);
            File.Copy(path, Path.Combine(folder, Path.GetFileName(path)), true);
            status = MQTTorServerFunctionStatus.Stored;
            return 0;
        }

        #endregion
    }
}
