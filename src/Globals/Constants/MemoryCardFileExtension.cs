/*
 * Lower-case file extensions, each with its leading dot, for the eleven memory-card file types
 * also listed in the download filter.
 */
namespace DataFileManager.Globals.Constants
{
    public class MemoryCardFileExtension
    {
        public const string BMP_EXT = ".bmp";
        public const string JPG_EXT = ".jpg";
        public const string JPEG_EXT = ".jpeg";
        public const string JPE_EXT = ".jpe";
        public const string JFIF_EXT = ".jfif";
        public const string CSV_EXT = ".csv";
        public const string WAV_EXT = ".wav";
        public const string MP4_EXT = ".mp4";
        public const string AVI_EXT = ".avi";
        public const string LST_EXT = ".lst";
        public const string ZLD_EXT = ".zld";
    }
}
