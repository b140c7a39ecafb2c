using System.Text;

namespace DataFileManager.Globals.Enums
{
    /// <summary>
    /// This enum describes the communication mode for Upload and Download.
    /// </summary>
    public enum DownLoadCommunicationType
    {
        /// <summary>
        /// Ascii is 0, so an unset mode reads as Ascii.
        /// </summary>
        Ascii,
        Binary
    }
}
