/*
 * The three cases in which comment import runs automatically.
 */
namespace DataFileManager.Globals.Enums
{
    public enum AutoCommentImport
    {
        NewProject,
        OpenUpload,
        PlcChanged
    }
}
