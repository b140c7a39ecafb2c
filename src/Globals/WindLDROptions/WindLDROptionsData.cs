using DataFileManager.Globals.Enums;

namespace DataFileManager.Globals.WindLDROptions
{
    /// <summary>
    /// The language options of this run, set once at start from DataFileManager.ini.
    /// </summary>
    public class WindLDROptionsData
    {
        private static WindLDROptionsData instance;

        private WindLDROptionsData()
        {
            this.SelectedLanguage = Languages.English.ToString();
            this.StartupLanguage = Languages.English.ToString();
        }

        public static WindLDROptionsData Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new WindLDROptionsData();
                }
                return instance;
            }
        }

        /// <summary>
        /// Name of the UI language (a Languages member name).
        /// </summary>
        public string SelectedLanguage { get; set; }

        /// <summary>
        /// The language the program was started with.
        /// </summary>
        public string StartupLanguage { get; set; }

        /// <summary>
        /// Set while the language tables must be loaded again.
        /// </summary>
        public bool IsLanguageChanged { get; set; }

        /// <summary>
        /// Whether the second (WNV) language table is loaded too.
        /// </summary>
        public bool LoadWNVResources { get; set; }
    }
}
