/*
 * Holds the file-dialog filter strings used in this program. Each string is a
 * "description|pattern" pair in the format of the .NET file dialog Filter property, and longer
 * filters are built at compile time by joining pairs with "|".
 */
namespace DataFileManager.Globals.Constants
{
    public class FileTypeFilter
    {
        public const string NFT = "WindO/I-NV3 Project (*.nft) | *.nft";
        /// <summary>
        /// Several patterns inside one pair are separated by ";" so the dialog offers all three
        /// extensions as a single choice.
        /// </summary>
        public const string AllWindLDRFiles = "All WindLDR Files (*.pjw; *.ldr; *.cod) | *.pjw;*.ldr;*.cod";
        public const string WindLDRProject = "WindLDR Project File (*.pjw)|*.pjw";
        public const string LadderDiagram = "Ladder Diagram (*.ldr)|*.LDR";
        public const string CodeFile = "Code File (*.cod)|*.COD";
        public const string DownloaderProject = "Downloader Project (*.zld)|*.zld";
        /// <summary>
        /// Joins four pairs into one filter of eight "|"-separated segments, so a dialog shows four
        /// choices with the combined WindLDR entry first.
        /// </summary>
        public const string All = AllWindLDRFiles + "|" + WindLDRProject + "|" + LadderDiagram + "|" + CodeFile;
        public const string WebPages = "Web Pages (*.html; *.htm) | *.html;*.htm";
        public const string WebArchives = "Web Archives (*.mht) | *.mht";
        public const string TextFiles = "Text Files (*.txt) | *.txt";
        public const string XMLFiles = "XML Files (*.xml) | *.xml";
        public const string StyleSheetFiles = "Style Sheet Files (*.css) | *.css";
        public const string IncludeFiles = "Include Files (*.inc) | *.inc";
        public const string JScriptFiles = "JScript Files (*.js) | *.js";
        public const string ImageFiles = "Image Files (*.jpg; *.gif; *.bmp; *.png; *.tiff) | *.jpg;*.gif;*.bmp;*.png;*.tiff";
        /// <summary>
        /// Placed last in AllCustomHtmlFiles, so the catch-all entry appears after every specific
        /// type.
        /// </summary>
        public const string AllFiles = "All Files(*.*) | *.*";

        /// <summary>
        /// The pairs are joined with "|" and there is no "|" at the end.
        /// </summary>
        public const string AllCustomHtmlFiles =
            FileTypeFilter.WebPages + "|" +
            FileTypeFilter.WebArchives + "|" +
            FileTypeFilter.TextFiles + "|" +
            FileTypeFilter.XMLFiles + "|" +
            FileTypeFilter.StyleSheetFiles + "|" +
            FileTypeFilter.IncludeFiles + "|" +
            FileTypeFilter.JScriptFiles + "|" +
            FileTypeFilter.ImageFiles + "|" +
            FileTypeFilter.AllFiles;

        public const string ScriptFileFilter = "Script file (*.sip) | *.sip";
    }
}
