// Stand-in for the device maker's communication library (namespace Communications): the data
// classes of the HMI panel (PD) side, filled by the simulated panel in PDCommunication.cs.
using System;
using System.Collections.Generic;

namespace Communications
{
    /// <summary>The panel's system information.</summary>
    public class PDSystemInfo
    {
        public PDSystemInfo()
        {
            SystemVersion = string.Empty;
            StorageTypes = new List<string>();
        }

        public PDSeriesID SeriesID { get; set; }

        /// <summary>The system software version as a decimal text, e.g. "4.60".</summary>
        public string SystemVersion { get; set; }

        public int MachineTypeID { get; set; }

        /// <summary>Free bytes of the panel's user memory.</summary>
        public long MemorySpace { get; set; }

        /// <summary>Storage names; an entry's index is the storage index of GetFileFolder.</summary>
        public List<string> StorageTypes { get; set; }
    }

    /// <summary>The panel's user data: project, users, fonts, inner-PLC status.</summary>
    public class PDUserDataInfo
    {
        /// <summary>Fonts a panel can hold.</summary>
        public enum Font
        {
            Japanese,
            JapaneseSecond,
            Chinese,
            Taiwanese,
            Korean,
            Eu,
            EuBigFontItalic,
            EuBigFontBold,
            Ce,
            CeBigFontBold,
            Lt,
            LtBigFontBold,
            Cy,
            CyBigFontBold,
        }

        public PDUserDataInfo()
        {
            ProjectName = string.Empty;
            ProjectVersion = string.Empty;
            ZNVVersion = string.Empty;
            VersionNo = new byte[4];
            UserNama1 = string.Empty;
            UserNama2 = string.Empty;
            UserNama3 = string.Empty;
            SystemSoftVersion = string.Empty;
            OSVersion = string.Empty;
            ChangeStatus = "0";
            PDCalendar = string.Empty;
            ErrorCode = "0";
            ExecutionError = "0";
            RunStopStatus = 0;
            CurrentOS = -1;
            Fonts = new List<Font>();
        }

        public string ProjectName { get; set; }

        public DateTime Timestanp { get; set; }

        /// <summary>The project's editor version as four numbers (non-Linux series).</summary>
        public byte[] VersionNo { get; set; }

        /// <summary>The project's version as text (Linux series).</summary>
        public string ProjectVersion { get; set; }

        public string ZNVVersion { get; set; }

        public string UserNama1 { get; set; }

        public string UserNama2 { get; set; }

        public string UserNama3 { get; set; }

        /// <summary>1 when user 2 has a password.</summary>
        public int PasswordFlag2 { get; set; }

        /// <summary>1 when user 3 has a password.</summary>
        public int PasswordFlag3 { get; set; }

        public int LKRCapacity { get; set; }

        /// <summary>The running OS; -1 when the panel did not report it.</summary>
        public short CurrentOS { get; set; }

        public string SystemSoftVersion { get; set; }

        public string OSVersion { get; set; }

        /// <summary>Inner PLC: 1 run, 0 stop.</summary>
        public object RunStopStatus { get; set; }

        public int ScanTimeCurrent { get; set; }

        public int ScanTimeMax { get; set; }

        /// <summary>Inner PLC timer/counter preset change mode: "1" enabled.</summary>
        public string ChangeStatus { get; set; }

        public string PDCalendar { get; set; }

        /// <summary>Inner PLC general error code (D8005).</summary>
        public string ErrorCode { get; set; }

        /// <summary>Inner PLC user program execution error code (D8006).</summary>
        public string ExecutionError { get; set; }

        /// <summary>The fonts installed on the panel.</summary>
        internal List<Font> Fonts { get; set; }

        public bool ExistsFont(Font font)
        {
            return Fonts.Contains(font);
        }
    }

    /// <summary>The panel's driver version (the program only creates it).</summary>
    public class PDDriverVersion
    {
    }

    /// <summary>The status of the panel's external memory device (media slot A).</summary>
    public class PDMemoryCardStatus
    {
        public enum State
        {
            OK = 0,
            StateErr = 1,
            StateNoMedia = 2,
        }

        public PDMemoryCardStatus()
        {
            Status = State.StateNoMedia;
        }

        public State Status { get; set; }

        public long MediaCapacity { get; set; }

        public long UserSpace { get; set; }

        public long FreeSpace { get; set; }
    }

    /// <summary>A PC file to download into a data folder of the panel's external memory.</summary>
    public class PDFile
    {
        public PDFile(PDFolderType type, string path)
        {
            Type = type;
            Path = path;
        }

        public PDFolderType Type { get; set; }

        public string Path { get; set; }
    }

    /// <summary>Options of a project download.</summary>
    public class DownloadProjectOptionInfo
    {
        public bool IsDownloadRuntimeSystem { get; set; }

        public bool IsDownloadSystemSoftwareAndOSForcibly { get; set; }

        public bool IsDownloadFont { get; set; }

        public bool IsClearKeepDevices { get; set; }

        public bool IsClearAlarmLogData { get; set; }

        public bool IsClearDataLogData { get; set; }

        public bool IsClearOperationLogData { get; set; }

        public bool IsExcuteLadderProgram { get; set; }
    }

    /// <summary>Network settings a project download changes on the panel.</summary>
    public class ChangeProjectSettingInfo
    {
        public ChangeProjectSettingInfo(bool isChangeIP, string ip, bool isChangeSubnet, string subnet,
                                        bool isChangeGateway, string gateway, bool isChangePort, int port,
                                        string ipSettingType)
        {
            IsChangeIP = isChangeIP;
            IP = ip;
            IsChangeSubnet = isChangeSubnet;
            Subnet = subnet;
            IsChangeGateway = isChangeGateway;
            Gateway = gateway;
            IsChangePort = isChangePort;
            Port = port;
            IPSettingType = ipSettingType;
        }

        public bool IsChangeIP { get; private set; }

        public string IP { get; private set; }

        public bool IsChangeSubnet { get; private set; }

        public string Subnet { get; private set; }

        public bool IsChangeGateway { get; private set; }

        public string Gateway { get; private set; }

        public bool IsChangePort { get; private set; }

        public int Port { get; private set; }

        public string IPSettingType { get; private set; }

        internal bool IsAnyChange
        {
            get { return IsChangeIP || IsChangeSubnet || IsChangeGateway || IsChangePort; }
        }
    }
}
