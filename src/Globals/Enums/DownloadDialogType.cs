/*
 * The four download dialog variants, including test write.
 */
namespace DataFileManager.Globals.Enums
{
    public enum DownloadDialogType
    {
        StandardDownload,
        PartialProgramDownload,
        RunTimeProgramDownload,
        TestWriteProgram
    }
}
