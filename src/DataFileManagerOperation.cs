/*
 * Lists the operations the data file manager can run. Besides None, there is one set for data
 * files, the SD card, programs and device data, and a separate PD-prefixed set that splits
 * clear-data into All, Alarm, Data, Operation and LKRLK variants and adds PLC start and stop.
 */
namespace DataFileManager {
    public enum DataFileManagerOperation {
        /// <summary>
        /// As the first member, it is the value 0 and the default of an unset field.
        /// </summary>
        None,
        DeleteDataFile,
        FormatSDCard,
        UploadDataFile,
        GetFolderFileList,
        DownloadUserProgram,
        UploadUserProgram,
        MakeFolder,
        RenameFolder,
        DownloadDataFile,
        ReadDeviceData,
        WriteDeviceData,
        PLCClearDeviceData,
        PLCClearErrorData,
        DownloadSystemProgram,
        PDDownloadProjectData,
        PDDownloadFileToMemory,
        PDDownloadFileToMemoryWhileRunning,
        PDUploadProjectData,
        PDUploadFileFromMemory,
        PDUploadLog,
        PDClearData,
        PDClearDataFromMemory,
        PDFormatMemory,
        PDReadDeviceData,
        PDWriteDeviceData,
        PDClearData_All,
        PDClearData_Alarm,
        PDClearData_Data,
        PDClearData_Operation,
        PDClearData_LKRLK,
        PDMakeFolder,
        PDRenameFileFolder,
        PDDownloadToExternal,
        PDUploadFromExternal,
        PDDeleteFromExternal,
        PDClearControlDevice,
        PDClearControlFunctionError,
        PDStartPLC,
        PDStopPLC
    }
}
