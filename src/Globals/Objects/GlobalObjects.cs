using System.Collections.Generic;
using System.Text;
using Communications;
using WindOINV3.CDC;
using DataFileManager.Globals.Communication;
using DataFileManager.Globals.Enums;

namespace DataFileManager.Globals.Objects
{
    /// <summary>
    /// Program-wide state shared by the main window, the dialogs and the command-line jobs.
    /// </summary>
    public static class GlobalObjects
    {
        private static List<IPAddressDataWithChangeCDC> keepIPAddressData = new List<IPAddressDataWithChangeCDC>();

        static GlobalObjects()
        {
            IsFirstOpenDFM = true;
            FileEncoding = Encoding.Default;
            PLCCommSettings = new CommunicationSettings();
            PDCommSettings = new CommunicationSettings();
        }

        /// <summary>
        /// PLC or PD (the HMI panel); read from the MachineType key of Preference.ini at start.
        /// </summary>
        public static MachineType MachineType { get; set; }

        /// <summary>
        /// Series of the panel project given on the command line (double-click start).
        /// </summary>
        public static PDSeriesID SeriesID { get; set; }

        /// <summary>
        /// Full path of Preference.ini.
        /// </summary>
        public static string IniFilePath { get; set; }

        /// <summary>
        /// Set when the program was started with a file path (double-click on a file).
        /// </summary>
        public static bool IsDoubleClickStarting { get; set; }

        /// <summary>
        /// True until the communication settings dialog has been opened once.
        /// </summary>
        public static bool IsFirstOpenDFM { get; set; }

        /// <summary>
        /// Index into KeepIPAddressData of the panel target in use.
        /// </summary>
        public static int SelectedIpNo { get; set; }

        /// <summary>
        /// Encoding of the names in uploaded comment files.
        /// </summary>
        public static Encoding FileEncoding { get; set; }

        /// <summary>
        /// The panel targets (IP address list of PDIPAddress.ini and the search results).
        /// </summary>
        public static List<IPAddressDataWithChangeCDC> KeepIPAddressData
        {
            get { return keepIPAddressData; }
            set { keepIPAddressData = value; }
        }

        public static CommunicationSettings PLCCommSettings { get; set; }

        public static CommunicationSettings PDCommSettings { get; set; }
    }
}
