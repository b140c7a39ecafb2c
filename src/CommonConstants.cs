namespace DataFileManager
{
    /// <summary>
    /// Values shared by the file views.
    /// </summary>
    public static class CommonConstants
    {
        /// <summary>
        /// The path of a storage's root folder, as the address box shows it and as the root node's
        /// FileFolderInfo names it.
        /// </summary>
        public static string RootPath = "/";
    }

    /// <summary>
    /// The operating system a panel reports in its user information. Micro/I is the boot OS of a
    /// panel without its runtime system, which puts the window in HMI boot mode.
    /// </summary>
    public enum CurrentOS : short
    {
        Micro_I = 1,
    }

    /// <summary>
    /// The pages of the window's information tab control, by index.
    /// </summary>
    public enum TabPageLayout
    {
        /// <summary>The file list of the selected storage (external memory), page 0.</summary>
        ExternalMemory = 0,
    }

    /// <summary>
    /// Where a panel keeps the files it serves from its external memory. The MQTT and server
    /// certificates go into this folder (and its TLS sub-folder), as they go into \FCDATA01 on a
    /// PLC.
    /// </summary>
    public sealed class FTPUtility
    {
        private static readonly FTPUtility instance = new FTPUtility();

        private FTPUtility()
        {
            this.ExternalFolderPath = "FCDATA01";
        }

        public static FTPUtility Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The folder's name under the storage root, without a leading separator.
        /// </summary>
        public string ExternalFolderPath { get; set; }
    }
}
