using System.Text;

namespace DataFileManager.Globals.Functions
{
    /// <summary>
    /// The text encoding for the files the program writes and reads (comment files and the like).
    /// </summary>
    public static class EncodingHelper
    {
        /// <summary>
        /// The system's ANSI code page (on Mono, UTF-8).
        /// </summary>
        public static readonly Encoding Default = Encoding.Default;
    }
}
