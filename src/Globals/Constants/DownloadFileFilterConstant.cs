/*
 * Holds one filter string for picking memory-card files: a combined entry listing every supported
 * extension, then one entry per file kind.
 */
namespace DataFileManager.Globals.Constants
{
    public class DownloadFileFilterConstant
    {
        /// <summary>
        /// Segments separated by '|' alternate display text and ';'-separated patterns; eight pairs
        /// give sixteen segments, with no trailing '|'.
        /// </summary>
        public const string MEMORY_CARD_FILE_FILTER = "All(*.bmp,*.jpg,*.jpeg,*.jpe,*.jfif,*.csv,*.wav,*.mp4,*.avi,*.lst,*.zld)|*.bmp;*.jpg;*.jpeg;*.jpe;*.jfif;*.csv;*.wav;*.mp4;*.avi;*.lst;*.zld|" +
                                            "Picture Files (*.bmp,*.jpg,*.jpeg,*.jpe,*.jfif)|*.bmp;*.jpg;*.jpeg;*.jpe;*.jfif|" +
                                            "Recipe Files (*.csv)|*.csv|" +
                                            "Sound Files(*.wav)|*.wav|" +
                                            "Movie Files(*.mp4)|*.mp4|" +
                                            "Movie Files(*.avi)|*.avi|" +
                                            "Movie File List(*.lst)|*.lst|" +
                                            "ZLD Project Files (*.zld)|*.zld";
    }
}
