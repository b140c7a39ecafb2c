// Stand-in for the device maker's communication library (namespace Communications): the enums of
// the PLC side and the general ones. The panel-only enums are in PDEnums.cs.
// ResultCode holds every name the program checks; the program was written against several
// versions of the library, so names that mean the same answer (success, cancel, a refused
// password, a bad device data file) share one value.
using System;

namespace Communications
{
    public enum ResultCode
    {
        None = 0,

        // Success, in every spelling the callers test. SetSerialSetting's success is tested as 1.
        Success = 1,
        SUCCESS = 1,
        Successful = 1,
        Succeeded = 1,
        Ok = 1,
        OK = 1,
        Normal = 1,
        NoError = 1,

        // The user cancelled, in every spelling the callers test.
        Cancel = 2,
        CANCEL = 2,
        UserCancel = 2,
        USER_CANCEL = 2,
        CancelledError = 2,
        ERROR_USER_CANCELED = 2,

        // Progress states of the progress list.
        Running = 3,
        Processing = 4,
        Skip = 5,
        NG = 6,
        Failed = 7,
        Error = 8,
        Exception = 9,

        // Connection and communication.
        CommunicationError = 20,
        ConnectionError,
        ConnCommPortError,
        ConnectionTimeoutError,
        NotSocketConnected,
        ERROR_NOT_CONNECTED,
        TooManyConnectedUsbCdcDevices,
        MoreThan2USBConnected,
        USBPortBusy,
        Timeout,
        TimeoutError,
        ErrorRecieve,
        PLCTypeDifferent,
        PLCError,
        UnSupportedCPU,
        UnsupportFunction,
        Unsupported,
        UnsupportedPDType,
        Fail_NotSupport,
        FWNotSupported_HG,
        VersionNotSupport,
        OS_Version_Not_Supported,
        NotAvailableOperation,
        IllegalOperation,
        ParameterError,
        PLC_Response_1404,
        PlcLSCntError,
        WriteRedundancyMode,

        // Files and storage.
        AlreadyExist = 60,
        ItemExist,
        NoSuchFile,
        NoSDCard,
        NoWritePermission,
        ErrorWriteProtectError,
        ERROR_SD_CARD_ACCESS,
        TransferFileError,
        FailOpenFile,
        FILE_WRITE_TIMEOUT,
        DataFormatError,
        INVALID_FILE_FORMAT,
        DataOperationFileReferencedAnotherProcess,
        DISK_FREE_SPACE_SHORTAGE_ERROR,
        CHECKSUM_ERROR,
        Fail_Capacity,
        Fail_External_Memory_Device_NA,
        RDRXSRAM_MEMORYCARD_ERR,
        // A device data file that can't be read or written, under the names its callers use:
        // the same answer as DataFormatError.
        FileReadError = DataFormatError,
        DEVICE_DATA_INCORRECT_FORMAT = DataFormatError,

        // PLC run/stop.
        FunctionSwitchPlcAccessRequired = 90,
        PowerSupplyBusPowerError,
        MemoryProtectionState,
        StopInputOff,

        // User program and firmware. A program of another model is the same answer as PLCTypeDifferent.
        ErrorCompatibilityOtherModel = PLCTypeDifferent,
        DOWNLOAD_DIFFERENT_PLC = 101,
        DOWNLOAD_VERSION_ERROR,
        SYSTEM_VERSION_ERROR,
        SUCCESS_PARTIAL,
        ERROR_DOWNLOAD_PROGRAM_DATA_ERROR,
        ERROR_DOWNLOAD_PROGRAM_INVALID_PARAM,
        ERROR_DOWNLOAD_PROGRAM_PASSWORD_MISMATCH,
        ERROR_DOWNLOAD_PROGRAM_PASSWORD_UNCHANGEABLE,
        ERROR_DOWNLOAD_PROGRAM_SIZE_ERROR,
        IncorrectDownloadItemsError,

        // Passwords and protection. A user or password that the device refused has a name for
        // each caller that tests it (the prompt has dealt with it); they are one answer.
        IncorrectPassword = 120,
        PasswordMismatch = IncorrectPassword,
        PDAccesssDenied = IncorrectPassword,
        PDPasswordDefaultError = IncorrectPassword,
        AuthenticationFail = IncorrectPassword,
        MISMATCH_PASSWORD = 121,
        PROTECTED_PASSWORD,
        INVALIED_WRITE_PASSWORD,
        UserNameConfigError,

        // MQTT / server-function certificates. DataFileManager.PLCOperations.cs treats every code
        // from ErrorCertivifiedSomeError up as a format error and the lower ones as size errors.
        ErrorCerSizeOverLImit = 140,
        ErrorInvalidKeyLengthEUDisplay,
        ErrorDERFileFormat,
        ErrorNeedDERFileFormat,
        ErrorCertivifiedSomeError,

        // Panel project and system. A project of another series (HMI type) and one of a version
        // this library does not handle have several names; the window's messages know the first.
        Fail_HMIType_Diff = 160,
        InconsistentSeriesERror = Fail_HMIType_Diff,
        ZNV_NotSupported,
        InconsistentZNVVersion = ZNV_NotSupported,
        NOT_SUPPOREED_ZNV_VERSION = ZNV_NotSupported,
        Fail_No_Project,
        Warning_No_Runtime,
        RuntimeSystemIsObsolete,
        PDTargetLoadSystemInformationFail,
        UnableToGetSystemSoftwareDriverVersion,
    }

    public enum ConnectionType
    {
        Ethernet = 0,
        Serial = 1,
        USB = 2,
        USBCDC = 3,
        SerialUSB = 4,
        NetworkHost = 5,
        SerialComm = 6,
        ModemComm = 7,
    }

    public enum CommunicationInterface
    {
        Ethernet = 0,
        Serial = 1,
        USB = 2,
    }

    /// <summary>Baud rates; the program casts its setting (bits per second) onto this enum.</summary>
    public enum BaudRate
    {
        B1200 = 1200,
        B2400 = 2400,
        B4800 = 4800,
        B9600 = 9600,
        B19200 = 19200,
        B38400 = 38400,
        B57600 = 57600,
        B115200 = 115200,
    }

    /// <summary>Data bits; the program casts 7 or 8 onto this enum.</summary>
    public enum DataBits
    {
        Seven = 7,
        Eight = 8,
    }

    public enum CPUType
    {
        CPU_Main = 0,
        CPU_SUB = 1,
        P1 = 2,
    }

    public enum CpuModuleTypes
    {
        DefaultCpu = 0,
        MainCpuOfBookStdAndCutDown = 1,
        Expansion = 2,
    }

    public enum ExpansionModuleType
    {
        DiscreteIO = 0,
        TC = 1,
        PID = 2,
        CommunicationModule = 3,
        PanelEditor = 4,
        MasterModule = 5,
        SlaveModule = 6,
        BluetoothCartridge = 7,
    }

    /// <summary>
    /// Bit and word data; every spelling the callers use names one of the two kinds (a bit is
    /// read one byte each, HexShort with it; a word two bytes, HexLong with it).
    /// </summary>
    public enum DeviceDataType
    {
        Bit = 0,
        BIT = 0,
        HexShort = 0,
        Word = 1,
        WORD = 1,
        HexLong = 1,
    }

    /// <summary>
    /// Device memory operands. The program casts DeviceInfo.Type onto this enum by value
    /// (DataFileManager_Improved.cs builds M as 2, R as 7, TP as 8, CP as 10, D as 12/15/16,
    /// and M as 3 for a panel's inner PLC).
    /// </summary>
    public enum OperandTypeReadWriteNBytes
    {
        M = 2,
        InnerM = 3,
        R = 7,
        TP = 8,
        CP = 10,
        D = 12,
        ExtraD = 15,
        ExtendedD = 16,
    }

    public enum FileFolderSize
    {
        SmallSize = 0,
        LargeSize = 1,
    }

    public enum FileFolderType
    {
        File = 0,
        Folder = 1,
        DataFile = 2,
        SystemDataFile = 3,
        DriveInfo = 4,
    }

    public enum PLCFileType
    {
        Program = 0,
        LADDER = 1,
        PROJECT = 2,
        Recipe = 3,
        Datalog = 4,
        TraceData = 5,
    }

    public enum TransferMode
    {
        ProgramAndParam = 0,
        File = 1,
    }

    public enum ProjectState
    {
        inSource = 0,
        inZld = 1,
    }

    public enum PLCMQTTorServerFunctionCmdOptType
    {
        // Command-line option names (DataFileManager.Commands.cs), and under the same values the
        // names of the jobs they start (DataFileManager.PLCOperations.cs), in the same order.
        PF = 0,
        PG,
        PM,
        PS,
        SS,
        SG,
        MQTTFILE = PF,
        MQTTCA = PG,
        MQTTCERT = PM,
        MQTTKEY = PS,
        SFCACERT = SS,
        SFCAKEY = SG,
        // Kinds of certificate (DataFileManager.DownloadAndDelete.cs).
        PLCMQTTorServerFuncCmdOpt_CommonCACertificate,
        PLCMQTTorServerFunc_ClientCACertificate,
        PLCMQTTorServerFunc_ClientSignedCertificate,
        PLCMQTTorServerFunc_ClientPrivateKey,
        PLCMQTTorServerFunc_ServerSignedCertificate,
        PLCMQTTorServerFunc_ServerPrivateKey,
    }

    public enum MQTTorServerFunctionStatus
    {
        None = 0,
        Stored = 1,
        Failed = 2,
    }

    /// <summary>
    /// PLC models. The value is the model's type character as GlobalFunctions.
    /// GetEnumPLCFromPLCTypeCharacter reads it; the other models have values above 0xFF.
    /// </summary>
    public enum PLCType
    {
        FC4A_C10R2 = 0x30,
        FC4A_C16R2 = 0x31,
        FC4A_D20 = 0x32,
        FC4A_C24R2 = 0x33,
        FC4A_D40 = 0x34,
        FC4A_D20R = 0x36,
        FC5A_C10R2 = 0x38,
        FC5A_C16R2 = 0x39,
        FC5A_D12 = 0x41,
        FC5A_C24R2 = 0x42,
        FC5A_D32 = 0x43,
        FT1A_TOUCH = 0x44,
        FC5A_D16R = 0x45,
        FT1A_X12 = 0x50,
        FT1A_X24 = 0x51,
        FT1A_X40 = 0x52,
        FT1A_X48 = 0x53,
        FC6A_C16XXXE = 0x67,
        FC6A_C24XXXE = 0x68,
        FC6A_C40XXXE = 0x69,
        FC6B_C16XXX = 0x6A,
        FC6B_C24XXX = 0x6B,
        FC6B_C40XXX = 0x6C,
        FC6A_C40XXXEJ = 0x6D,
        FC6A_D16XXCEE = 0x6E,
        FC6A_D32XXCEE = 0x6F,
        FC6B_D16XXC = 0x70,
        FC6B_D32XXC = 0x71,

        independentFXA = 0x100,
        FC5A_CM1,
        FC5A_T08_E20,
        FC5A_T08_E30,
        FC5A_T08_E30R,
        FC5A_T16_E20,
        FC5A_T16_E30,
        FC5A_T16_E30R,
        FT1A_12RA_13,
        FT1A_12R_UE,
        FT1A_12T_UE,
        FT1A_14R_KE,
        FT1A_24RA_13,
        FT1A_24R_KE,
        FT1A_24R_UA,
        FT1A_24R_UE,
        FT1A_24T_UA,
        FT1A_24T_UE,
        PRO7HA08S_34,
        PRO7HA08S_36,
    }
}
