// Stand-in for the device maker's communication library (namespace Communications): the enums of
// the HMI panel (PD) side. The general enums and ResultCode are in Enums.cs.
// The program was written against several versions of the library and names one thing in several
// ways; names that the program treats as the same thing share one value (see each enum).
using System;

namespace Communications
{
    /// <summary>
    /// Panel series. A project file (.znv, and the ZNV data inside a .znx) holds the value as a
    /// 16-bit number in its header. The simulated panel is one of five families, each reachable
    /// under the names the program uses for it:
    /// 0x20 classic series; 0x40/0x43 Linux series with inner PLC; 0x41/0x42 Linux series.
    /// </summary>
    public enum PDSeriesID
    {
        NONE = 0,
        Undefined = 0,

        STANDARD_SERIES = 0x01,
        STANDARD_ENGLISH = 0x02,
        HIGH_GRADE_SERIES = 0x03,
        HIGH_GRADE_ENGLISH = 0x04,

        FloppyType = 0x05,
        HG1G = 0x05,
        AGHWLSeries = 0x05,

        AGLHWLSeries = 0x06,
        AGFPWLSeries = 0x07,
        AGHPWLSeries = 0x08,
        AGLWLSeries = 0x09,
        AGLHXWLSeries = 0x0A,
        AGLXWLSeries = 0x0B,
        FT_SV3_SV3S_Siries = 0x0C,
        FT_SV2S_Siries = 0x0D,
        HG_SV2_Series = 0x0E,
        FT_V1_Series = 0x0F,
        FT_GP_PS4151_Series = 0x10,
        WO_Mini_PS1450_Series = 0x11,
        HG_LT3_Series = 0x12,
        HG_LT4_Series = 0x13,
        HG4G_3G_Multimedia = 0x14,
        HG2G_5F = 0x15,
        HG2G_5T = 0x16,
        HG1P = 0x17,
        HG5G_4G_3G_V = 0x18,
        HG2G_V = 0x19,

        // The classic (non-Linux) series of the simulated panel.
        GPMICROS = 0x20,
        HG4G_3G = 0x20,
        HG83 = 0x20,
        FT_GP_PS4150_Series = 0x20,
        AGHXWLSeries = 0x20,

        GPMICROT = 0x21,
        GPMICROR = 0x22,
        GPMICROH = 0x23,
        GPMICROG = 0x24,
        GPMICROP = 0x25,
        GPMICROA = 0x26,
        GPMICROY = 0x27,
        MICROSMART = 0x28,
        HG1F = 0x29,
        HG2E = 0x2A,
        HG5x = 0x2B,
        MonacoEV = 0x2C,
        MonacoMZ = 0x2D,
        MODEL_GP_PRECISION = 0x30,
        MODEL_GS = 0x31,
        MODEL_GP_WIN = 0x32,
        MODEL_LT_WIN = 0x33,
        MODEL_GP_PRECISION_64BIT = 0x34,
        MODEL_GP_WIN_64BIT = 0x35,
        MODEL_LT_WIN_64BIT = 0x36,
        WV = 0x38,
        WP = 0x39,
        XV = 0x3A,
        XP = 0x3B,

        // Linux series with inner PLC.
        FT2J = 0x40,
        FT2J7USeries = 0x40,
        HG6Z = 0x40,
        PS_15WVGA_Siries = 0x40,

        // Linux series.
        HG2J = 0x41,
        WO_PSA_7_PS6_WV1070S_Series = 0x41,
        xGT_Series = 0x41,

        HG1J = 0x42,
        WO_PSA_4_PS6_WV500_400_Series = 0x42,
        xGT_Series_XP = 0x42,

        // Linux series with inner PLC.
        FT1J = 0x43,
        FT2JDSeries = 0x43,
        HG6AB = 0x43,
        PS_PS4_HWW600 = 0x43,
    }

    /// <summary>
    /// Storage of the panel. The panel has two media slots: slot A (the SD card, "USB1" on Linux
    /// series; the program calls it SD, SDCard, INTERNALMEM, ...) and slot B (the USB flash drive,
    /// "USB2" on Linux series). Root/NOT_CONNECTED marks a slot without media in the tree.
    /// </summary>
    public enum PDStorageType
    {
        None = 0,
        Undefined = 0,

        Root = 1,
        NOT_CONNECTED = 1,

        SD = 2,
        SDCARD = 2,
        SDCard = 2,
        StorageCard = 2,
        INTERNALMEM = 2,
        PDInternalMem = 2,
        BUILT_IN = 2,
        UsbSlot1 = 2,
        USB1 = 2,

        USB = 3,
        Usb = 3,
        USBCard = 3,
        ExtendedMemoryU = 3,
        PDExternalMem = 3,
        UsbSlot2 = 3,
        USB2 = 3,
    }

    /// <summary>Kinds of data folders on the panel's external memory device.</summary>
    public enum PDFolderType
    {
        MemoryCard = 0,
        ALARM_LOG,
        AlarmLogData,
        DATA_LOG,
        DataLogData,
        OPERATION_LOG,
        OperationLogData,
        PICTURE,
        PictureFilesData,
        FOLDER_PICTURE,
        RECIPE,
        RecipeData,
        RecipeFilesData,
        FOLDER_SET_FILE,
        SOUND,
        SoundData,
        FOLDER_ALARM,
        MOVIE,
        CFG,
        MediaFileList,
        MovieFileList,
        SCREENSHOT,
        ScreenHardCopyData,
        PrintScreenData,
        PLC_PROGRAM,
        PLCProjectData,
        PROJECT,
        ScriptData,
        MultipleLanguageData,
        AlarmsDefinition,
        GlobalLibraryData,
        ExtendedFileAttributes,
        MIsecShareData,
        USBTRANSFER,
    }

    /// <summary>
    /// Data to clear with Initialize; the values combine. None is the "all data" bit: the program
    /// asks for everything as AlarmLDataTrace | None. The short names are the command line's.
    /// </summary>
    [Flags]
    public enum PDDataType
    {
        AlarmLDataTrace = 0x01,
        Alarm = 0x01,
        DataLogger = 0x02,
        Log = 0x02,
        OperationLog = 0x04,
        OPLog = 0x04,
        LKR_LK = 0x08,
        SavedKeep = 0x08,
        None = 0x10,
        ALL = 0x11,
    }

    /// <summary>What InitializeInnerPLC clears; the long names are the command line's.</summary>
    public enum InnerPLCDataType
    {
        ClearDevice = 0,
        CONTINEAL_OPERATION_CLEAR = 0,
        ControlFunctionError = 1,
        ONETIME_ERROR_CLEAR = 1,
    }

    public enum PDLogID
    {
        ALARMLOG = 0,
        DATALOG = 1,
        OPERATIONLOG = 2,
    }

    /// <summary>Devices of the panel; the program casts its device numbers onto this enum.</summary>
    public enum PDDeviceID
    {
        M = 3,
        R = 15,
        TP = 140,
        CP = 141,
        D = 144,
        LDR = 240,
        LKR = 247,
    }

    public enum PDMode
    {
        Normal = 0,
        Boot = 1,
    }

    /// <summary>Questions a download or upload asks through the program's check callback.</summary>
    public enum DownloadCheck
    {
        CHECKSUM = 0,
        ZNX_SYS_CHCKSUM_ERR,
        RUNTIME_SYSTEM_BIG_CASE_500,
        ZNV_ZNX_COMPARE_500,
        ZNV_ZNX_COMPARE_MACHINE_500,
        OS_VERSION,
        RUNTIME_SYSTEM,
        WIFI_MODULE_VERSION,
        OS_ZNV_REGULATION,
        PD_CHANGE_NETWORK_SETTING,
    }

    public enum PDDataTransferRate
    {
        Ethernet100 = 0,
        USBFS = 1,
    }

    /// <summary>Stages reported to the progress callbacks of the panel jobs. They start at 1: the
    /// progress list takes its zero value for "no stage reported yet".</summary>
    public enum PDProcessingStage
    {
        PASSWORD_CHECK_CPU_PD_STAGE = 1,
        CPU_CHECK_CPU_PD_STAGE,
        RUNTIME_SYSTEM_CHECK_CPU_PD_STAGE,
        RUNTIME_VERSION_CHECK_CPU_PD_STAGE,
        PROJECT_CHECK_CPU_PD_STAGE,
        EXTERNAL_MEMORY_CHECK_PD_STAGE,
        SPEED_CHECK_CPU_PD_STAGE,
        INFO_READ_STAGE,
        USER_DATA_INFO_READ_STAGE,
        USER_DATA_INFO_READ_EFORM_STAGE,
        LOADING_PROJECT_INFO_240,
        CONNECTING_OI_UNIT_240,
        DISCONNECTING_OI_UNIT_240,
        CHECKING_SEND_RECEIVE_SIZE_240,
        TRANSFERRING_DATA_240,
        ERASING_DATA_240,
        READ_CURRENT_MODE_240,
        DOWNLOAD_START_240,
        DATA_DOWNLOADING_STAGE_240,
        DATA_UPLOADING_STAGE_240,
        DATA_DOWNLOAD_INDICATION_STAGE_240,
        HEX_DOWNLOAD_INDICATION_STAGE_240,
        OBJECT_PROGRAM_TRANSMISSION_240,
        MICROCOMPUTER_DATA_WRITE_INDICATION_STAGE,
        RETURN_TO_RUN_MODE_240,
        ERROR_CHANGE_SYSTEM_MODE_STAGE,
        ERROR_CHANGE_RUN_MODE_STAGE,
        ERROR_CHANGE_DATA_TRAN_MODE_STAGE,
        ERROR_CHANGE_PROJECTSETTING,
        SYSTEM_PROGRAM_DOWNLOADING_STAGE,
        SYSTEM_PROGRAM_DATA_TRANSMISSION_STAGE,
        DOWNLOAD_LOADER_PROGRAM_STAGE,
        EXECUTE_LOADER_PROGRAM_STAGE,
        SEND_RESET_CMD_STAGE,
        CONVERTING_DATA_STAGE,
        DATA_INIT_STAGE,
        PROJECT_ALL_DATA_TRANSFER,
        SCREENSHOT_INITIALIZING,
        DEL_OP_LOG_STAGE,
        DEL_ALARM_LOG_STAGE,
        DEL_DATA_LOG_STAGE,
        DEL_USER_DATA_STAGE,
        DEL_DATA_IN_MEMORYCARD,
        DEL_LOG_ALARM_LOG,
        DEL_LOG_DATA_LOG,
        DEL_LOG_OP_LOG,
        DEL_DM_LK,
        DEL_DATA_ALL,
        CHECK_MEMORYCARD,
        FETCHING_DATA_MODE,
        WRITING_DATA_MODE,
        CreateFolder,
        USER_CANCELLING,
        CONNECTING_PLC_MASTER_STAGE,
        DISCONNECTING_PLC_MASTER_STAGE,
        DELETE_CLEAR_VALUE_CONTROL_DEVICE,
        DELETE_CONTROL_FUNCATION_ERR,
        SWITCHING_PORT,
        STARTING_INNER_PLC,
        STOPPING_INNER_PLC,
    }
}
