// Stand-in for the device maker's communication library (namespace Communications): the data
// classes of the PLC side (file and folder entries, PLC status, expansion-module information).
using System;

namespace Communications
{
    /// <summary>A file or folder entry of a device's storage.</summary>
    public class FileFolderInfo
    {
        public FileFolderInfo()
        {
            Name = string.Empty;
            FolderPath = string.Empty;
        }

        public FileFolderInfo(FileFolderType type, string folderPath, string name)
        {
            Type = type;
            FolderPath = folderPath;
            Name = name;
        }

        public FileFolderType Type { get; set; }

        public string Name { get; set; }

        /// <summary>The folder that holds the entry, in device form ("/" separated, ending in "/").</summary>
        public string FolderPath { get; set; }

        public long FileSize { get; set; }

        public DateTime ModificationDate { get; set; }

        public PDStorageType StorageType { get; set; }

        /// <summary>The entries inside a folder, when they were read with it.</summary>
        public FileFolderInfo[] FileList { get; set; }
    }

    /// <summary>The status that GetPLCState reads from the PLC.</summary>
    public class PLCState
    {
        public enum RunStopState
        {
            Run = 0,
            RUN = 0,
            Stop = 1,
            USBBoot = 2,
        }

        public enum UserProgramProtection
        {
            AllUnprotectedPowerUp = 0,
            WriteProtectionPowerUp = 1,
            AllUnprotectedWithPasswordPowerUp = 2,
            WriteProtectionWithPasswordPowerUp = 3,
            WriteProtectionWithPasswordPowerUp2 = 4,
            AllError = 5,
            Protected = 6,
            ProtectedDownloadDenied = 7,
            ProtectedUploadDenied = 8,
            ProtectedUploadDownloadDenied = 9,
        }

        public enum RemoteIOCondition
        {
            NotRemoteIoSlave = 0,
            RemoteIoSlave = 1,
        }

        /// <summary>The model as its type character.</summary>
        public PLCType PLCType { get; set; }

        public RunStopState PLCOperatingStatus { get; set; }

        public UserProgramProtection Protection { get; set; }

        public bool TimerCounterPresetValueChange { get; set; }

        /// <summary>D8005.</summary>
        public int GeneralErrorCodes { get; set; }

        /// <summary>D8006.</summary>
        public int UserProgramExecutionErrorCodes { get; set; }

        public RemoteIOCondition RemoteIoCondition { get; set; }
    }

    /// <summary>A PLC file of a given kind at a path.</summary>
    public class PLCFile
    {
        public PLCFile(PLCFileType type, string path)
        {
            Type = type;
            Path = path;
        }

        public PLCFileType Type { get; set; }

        public string Path { get; set; }
    }

    public static class Defines
    {
        public const int MAX_HW_RSAKEYBITLENGTH_PLC_KE20S2S3 = 2048;
        public const int MAX_HW_RSAKEYBITLENGTH_PLC_KEG = 4096;
    }

    public class ExpansionModuleInformation
    {
        public byte ID { get; set; }

        public byte ModuleSlotNo { get; set; }

        public byte ModuleNodeNo { get; set; }

        public int Version { get; set; }
    }

    public class ExpansionModuleBluetoothInformation
    {
        public byte ID { get; set; }

        public int Version { get; set; }
    }

    public class ExpansionModuleMasterSlaveInformation
    {
        public byte ID { get; set; }

        public int SlaveCnt { get; set; }

        public int Version { get; set; }
    }
}
