using System;

namespace DataFileManager.Globals.Constants
{
    /// <summary>
    /// Fixed values shared across the application. Everything here is const except the two range
    /// strings below, so other assemblies that reference these consts get the value copied in at
    /// build time and must be rebuilt after a change.
    /// </summary>
    public class Constant
    {
        /// <summary>
        /// Declared static rather than const, so this is a mutable field that any code may reassign
        /// at run time, unlike the fixed values around it.
        /// </summary>
        public static string ZeroTo50000 = "0-50000";
        public static string ZeroTo4095 = "0-4095";

        /// <summary>
        /// Both device ranges are inclusive, so 2000 to 7999 gives 6000 addresses and 10000 to
        /// 49999 gives 40000. The upper bound 49999 stays below NumDR, which is 50000.
        /// </summary>
        public const ushort ExDrMin = 2000;
        public const ushort ExDrMax = 7999;
        public const ushort Ex40000DrMin = 10000;
        public const ushort Ex40000DrMax = 49999;

        /// <summary>
        /// These are element counts, not highest numbers. A count of 640 gives valid indexes from 0
        /// to 639.
        /// </summary>
        public const Int32 NumInput = 640;
        public const Int32 NumOutput = 640;
        public const Int32 NumIR = 3000;
        public const Int32 NumSpecialIR = 1000;
        public const Int32 NumSFR = 300;
        public const Int32 NumTIM = 300;
        public const Int32 NumCnt = 300;
        public const Int32 NumLink = 1500;
        public const Int32 NumDR = 50000;
        public const Int32 TimCnt = 300;

        /// <summary>
        /// These are single prefix markers for operand text. HexaDecimal here and HexDecimal
        /// further down share the same quote character, so they must stay in step if either one
        /// changes.
        /// </summary>
        public const String BCC = "[";
        public const char Character = '"';
        public const char HexaDecimal = '\'';
        public const char Indirect = '<';
        public const char Skip = '#';

        /// <summary>
        /// UCharMax matches byte.MaxValue, so any value checked against it fits in one unsigned
        /// byte.
        /// </summary>
        public const UInt16 ScanMax = 1000;
        public const int UCharMax = 255;

        /// <summary>
        /// This pattern accepts an optional sign, digits and then digits, commas or spaces, and it
        /// also accepts a string that is empty or all spaces. For example "+12,345" matches, and ""
        /// matches too, so callers must handle the empty case themselves.
        /// </summary>
        public const string RegexNumberPattern = @"(^(\+?\-? *[0-9]+)([,0-9 ]*)([0-9 ])*$)|(^ *$)";
        /// <summary>
        /// A match here means the folder name is rejected. It flags any character from the set, two
        /// or more dots in a row, or a leading or trailing dot. For example "a..b" and ".cfg" both
        /// match.
        /// </summary>
        public const string RegexFolderNamePattern = @"[/\\:*?""<>|#{}%&~]|\.{2,}|\.$|^\.";

        // FC4A PLC name
        public const byte fc4a_BrickType_10 = 16; // 0x10
        /// <summary>
        /// Each decimal value equals the hex in its comment. Every RUNA variant is its base type
        /// plus 10, for example 18 plus 10 gives 26.
        /// </summary>
        public const byte fc4a_BrickType_16 = 17; // 0x11
        public const byte fc4a_BrickType_20 = 18; // 0x12
        public const byte fc4a_BookType_24 = 19;  // 0x13
        public const byte fc4a_BookType_40 = 20;  // 0x14
        public const byte fc4a_BookType_20R = 22; // 0x16
        public const byte fc4a_BrickType_20_RUNA = 26; // 0x1a
        public const byte fc4a_BookType_24_RUNA = 27;  // 0x1b
        public const byte fc4a_BookType_40_RUNA = 28;  // 0x1c
        public const byte fc4a_BookType_20R_RUNA = 30; // 0x1e

        // Fc5a PLC name
        public const byte Fc5a_Brick_10 = 0x08;
        public const byte Fc5a_Brick_16 = 0x09;
        public const byte Fc5a_Brick_24 = 0x0B;
        public const byte fc5a_book_16 = 0x0E;
        public const byte fc5a_book_32 = 0x0C;
        public const byte fc5a_book_12 = 0x0A;

        // Transfer message constant values for variables
        public const Int32 wordMin = 0;                        // Minimum value for word
        public const Int32 wordMax = 65535;                    // Maximum value for word
        public const Int32 integerMin = -32768;                // Minimum value for integer
        public const Int32 integerMax = 32767;                 // Maximum value for integer
        public const long doubleMin = 0x00;                    // Minimum value for double
        public const long doubleMax = 0xffffffff;              // Maximum value for double
        public const long longMin = -2147483648;               // Minimum value for long
        public const long longMax = 2147483647;                // Maximum value for long
        /// <summary>
        /// Float values are checked as two ranges, one negative and one positive. The gap between
        /// them leaves out nonzero values closer to zero than 1.175495E-38, so zero itself needs
        /// its own check.
        /// </summary>
        public const double floatMin1 = -3.402823E38;          // Minimum value for float Part-1
        public const double floatMax1 = -1.175495E-38;         // Maximum value for float Part-1
        public const double floatMin2 = 1.175495E-38;          // Minimum value for float Part-2
        public const double floatMax2 = 3.402823E38;           // Maximum value for float Part-2
        /// <summary>
        /// These are IEEE 754 single-precision bit patterns, meant for comparison after
        /// reinterpreting a raw 32-bit value. The two NaN constants are only two of the many NaN
        /// encodings.
        /// </summary>
        public const UInt32 FValNegInfinite = 0xFF800000;
        public const UInt32 FValPosInfinite = 0x7F800000;
        public const UInt32 FValNegZero = 0x80000000;
        public const UInt32 FValPosZero = 0x00000000;
        public const UInt32 FValNegNAN = 0xFFFFFFFF;
        public const UInt32 FValPosNAN = 0x7FFFFFFF;

        public const string TalviniaFolderName = "Talvinia";
        public const string IPAddressINIFileName = "IPAddress.ini";
        public const string WindLDRIniFileName = "WINDLDR.ini";

        public const string WindLDRFloderName = "WindLDR.NET";
        public const string WindLDRTouchFloderName = "WindLDR.TOUCH";
        public const string WindLDR_V7_FloderName = "WindLDR.NET.V703";
        public const string WindOINVFloderName = "WindOINV.NET";
        public const string WindLDR5_FloderName = "WindLDR";

        public const string DebugIniFileName = "Debug.ini";
        public const string LadderFileExtension = ".LDR";
        public const string CodeFileExtension = ".COD";
        public const string SystemProgramFileExtension = ".bin";
        public const string ProjectFileExtension = ".PJW";
        public const string UploadFileName = "Upload";
        public const string LayoutFileName = "Layout.xml";
        public const string SystemSoftwareINIFileNameEN = "SystemSoftware.ini";
        public const string SystemSoftwareINIFileNameCH = "SystemSoftware_CH.ini";
        public const string SystemSoftwareINIFileNameDE = "SystemSoftware_DE.ini";
        public const string SystemSoftwareINIFileNameJP = "SystemSoftware_JP.ini";
        public const string SystemSoftwareINIFileNameSP = "SystemSoftware_SP.ini";
        public const string CustomHTMLOutputFile = "MPFSImg2.bin";
        public const string CustomHTMLRootFolderName = "CustomHTML";
        public const string CustomHTMLUserFolder = "user";
        public const string CustomHTMLSystemFolder = "system";
        public const string DisableRedirect = "DISABLE_REDIRECT";
        public const string SystemWebTopPage = "SYSTEM_WEB_TOP_PAGE";
        /// <summary>
        /// KeyCheckExePath and FilePathUpgradeCheckEXE begin with a backslash, so they are meant to
        /// be appended to a folder path that has no trailing separator.
        /// </summary>
        public const string KeyCheckExePath = "\\KeyCheck\\KeyCheck.exe";
        public const string KeyCheckParameter = "1";
        public const string ScriptFolderName = "Scripts";
        public const string PLCBinFolder = "PLC";

        /// <summary>
        /// Menu item keys. Code that looks items up by these strings must use exactly the same
        /// spelling and case.
        /// </summary>
        public const String OnlineMenuNameSetValue = "setValue";
        public const String OnlineMenuNameResetValue = "resetValue";
        public const String OnlineMenuNameChangeValue = "changeValue";
        public const String OnlineMenuNameSimulation = "simulation";
        public const String OnlineMenuNameMonitor = "monitor";
        public const String OnlineMenuNameStartPLC = "startPLC";
        public const String OnlineMenuNameStopPLC = "stopPLC";
        public const String OnlineMenuNameClearError = "clearError";
        public const String OnlineMenuNameClearAllData = "clearAllData";
        public const String OnlineMenuNameConvertDownloadMonitor = "convertDownloadMonitor";
        public const String OnlineMenuNameImportToCustomMonitorDialog = "importToCustomMonitorDialog";
        public const String ContextMenuNameOnline = "online";
        public const String OnlineMenuNameForceOn = "forceOn";
        public const String OnlineMenuNameForceOff = "forceOff";
        public const String OnlineMenuNameForceRelease = "forceRelease";
        public const String ContextMenuNameDelete = "delete";
        public const String ContextMenuNameDeleteSelection = "deleteSelection";
        public const String ContextMenuNameDeleteRung = "deleteRung";
        public const String ContextMenuNameDeleteColumn = "deleteColumn";
        public const String ContextMenuNameDeleteLadderLine = "deleteLadderLine";
        public const String ContextMenuNameInsertRung = "insertRung";
        public const String ContextMenuNameInsertColumn = "insertColumn";
        public const String ContextMenuNameInsertLadderLine = "insertLadderLine";
        public const String ContextMenuNameAppendRung = "appendRung";
        public const String ContextMenuNameAppendColumn = "appendColumn";
        public const String ContextMenuNameAppendLadderLine = "appendLadderLine";
        public const String ContextMenuEditCoil = "editCoil";
        public const String ContextMenuCut = "cut";
        public const String ContextMenuCopy = "copy";
        public const String ContextMenuPaste = "paste";
        public const String ContextMenuIncrementalPaste = "incrementalPaste";
        public const String ContextMenuCrossReference = "CrossReference";
        public const String OnlineMenuNameVerifyProgram = "verifyProgram";
        public const String LineMenuNameHorizontal = "horizontal";
        public const String LineMenuNameVertical = "vertical";
        public const String MenuItemSplitRung = "splitRung";
        public const String MenuItemJoinRung = "joinRung";

        public const String MenuItemRungJump = "rungJump";
        public const String MenuItemLineJump = "lineJump";
        public const String FileMenuHistorySeparator = "fileHistorySeparator";
        public const String FileMenuHistoryItem = "fileHistoryItem";

        public const String ContextMenuHelpOnName = "Help";
        /// <summary>
        /// The column count must lie between 9 and 20, inclusive, and the default of 10 falls
        /// inside that range.
        /// </summary>
        public const int MinimumNumberOfColumns = 9;
        public const int MaximumNumberOfColumns = 20;
        public const int DefaultNumberOfColumns = 10;
        public const int NumberOfBookmarks = 10;
        public const int MaximumBookmarkCommentLength = 20;
        /// <summary>
        /// Temporary bookmarks start at index 10, just after the 10 regular bookmarks, which use
        /// indexes 0 to 9.
        /// </summary>
        public const int TempBookmarkStart = 10;
        public const int TempMaxBookmark = 256;
        public const int MaxFileNameDisplayLength = 150;
        public const int MaxCOMPorts = 256;

        // Define the device constants
        public const String Divide = "Divide";
        public const String Connect = "Connect";
        public const String Partner = "Partner";
        public const String Delete = "Delete";

        // FBD context menu
        public const String FBDHelp = "Help";

        /// <summary>
        /// Timeouts in this file are in milliseconds, so 5000 here means five seconds.
        /// </summary>
        public const int addpVendorIDDigi = 1145653065;
        public const int addpTimeoutInterPacketDefault = 5000;
        public const int addpWirelessMaxSSIDLength = 32;
        public const int addpWirelessMaxEncryptionKeyLength = 13;
        /// <summary>
        /// A MAC address is 6 bytes long.
        /// </summary>
        public const int addpMacAddressLength = 6;
        public const int addpMaxStringBufferLength = 256;

        public const int MaximumFirmwareVersionSupported = 4;
        public const int MAX_OPERAND_BACKUPS = 15;
        /// <summary>
        /// The PLC-side search uses a separate source port and destination port, and both differ
        /// from the general search port.
        /// </summary>
        public const int IPADDRESS_SEARCH_PORT_NUMBER = 52945;
        public const int IPADDRESS_SEARCH_PLC_SRC_PORT_NUMBER = 52947;
        public const int IPADDRESS_SEARCH_PLC_DST_PORT_NUMBER = 52946;
        public const int openNetMaximumPasswordLength = 16;
        public const int microSmartMaximumPasswordlength = 8;
        public const int IPADDRESS_SEARCH_MAX_LENGTH = 64;

        // ASI Master Related
        public const Int32 ASI_AUTOCONF_TIME_OVER = 60000;
        public const Int32 ASI_TIME_OVER = 6000;
        public const Int32 ASI_SLAVE_A = 0;
        public const Int32 ASI_SLAVE_B = 1;
        public const Int32 ASI_MASTER_1 = 0;
        public const Int32 ASI_MASTER_2 = 1;
        public const Int32 ASI_M1940_TIME_OVER = 10000;
        /// <summary>
        /// 64 slaves shown 32 at a time gives two pages.
        /// </summary>
        public const Int32 ASI_SLAVE_MAX = 64;
        public const Int32 ASI_SLAVE_PAGE = 32;
        public const int READ_REFRESHDATA_TIMEOUT = 10000; // ten seconds
        public const int READ_AUTOCONFDATA_TIMEOUT = 50000; // fifty seconds
        /// <summary>
        /// The dollar and at signs mark these files as temporary working files. They are distinct
        /// from the names users give their own files.
        /// </summary>
        public const string tempDownloadedCodeFileName = "$$DL_CODE$$.COD";
        public const string tempTestWriteCodeFileName = "$$TEST_CODE$$.COD";
        public const string tempBookmarksFilename = "@@OLED@@.bmk";
        public const Int32 OnlineEditCaution001 = 1;
        public const Int32 OnlineEditCaution002 = 2;

        // WindLDR constants used for concatenation in communications.
        public const string WindLDR_Separator = "||";
        public const int MaximumPartWriteBytes = 600;
        /// <summary>
        /// Zoom is a scale factor, where 1.0 means actual size. It ranges from a quarter of full
        /// size up to double size.
        /// </summary>
        public const float MaximumZoomScale = 2.0f;
        public const float MinimumZoomScale = 0.25f;

        // USB device identification
        public const string HG3G_DEVICE_ENUM = "USB";
        public const string HG3G_DEVICE_DESCRIPTION = "TALVINIA USB CDC ACM.";
        public const string USB_PLC_ENUM = "USB";
        public const string USB_PLC_DESCRIPTION = "TALVINIA PLC USB Port";

        public const int FloatingServerConnections = 8;
        public const int FloatingClientConnections = 3;
        public const int FT1ABaseAddressOfEtxdErxd = 38;

        //File names
        public const string FC5A_DE = @"Fc5aSeries_DE.csv";
        public const string FC5A_SP = @"Fc5aSeries_SP.csv";
        public const string FC5A_EN = @"Fc5aSeries_EN.csv";
        public const string FC5A_JP = @"Fc5aSeries_JP.csv";
        public const string FC5A_CH = @"Fc5aSeries_CH.csv";

        public const string FC4A_EN = @"Fc4aSeries_EN.csv";
        public const string FC4A_SP = @"Fc4aSeries_SP.csv";
        public const string FC4A_DE = @"Fc4aSeries_DE.csv";
        public const string FC4A_JP = @"Fc4aSeries_JP.csv";
        public const string FC4A_CH = @"Fc4aSeries_CH.csv";

        public const string OpenNetCSV_JP = @"OpenNet_jp.csv";
        public const string OpenNetCSV_EN = @"OpenNet_en.csv";

        public const string FT1A_DE = @"FT1ASeries_DE.csv";
        public const string FT1A_SP = @"FT1ASeries_SP.csv";
        public const string FT1A_EN = @"FT1ASeries_EN.csv";
        public const string FT1A_JP = @"FT1ASeries_JP.csv";
        public const string FT1A_CH = @"FT1ASeries_CH.csv";

        public const string FT1ATouch_EN = @"FT1ATouch_EN.csv";
        public const string FT1ATouch_JP = @"FT1ATouch_JP.csv";
        public const string FT1ATouch_CH = @"FT1ATouch_CH.csv";

        //File types  
        public const char HexDecimal = '\'';
        public const char Bcc = '[';
        public const char Variable = '(';
        /// <summary>
        /// The null character marks the end of a string.
        /// </summary>
        public const char EOS = '\0';

        //Find and replace dialog
        public const int maximumNoOfBytes = 200;
        public const int maximumNoOfBytesFC6A = 1500;

        public const int UpdateViewInterval = 100;

        /*--------------------------------------------------*/

        public const int SelectionFrameWidth = -6;

        /*--------------------------------------------------*/

        public const int OffsetForPIDSTIStartCoefOfPBand = 10000;

        public const int FC6AC16XXXE = 12;
        public const int FC6AC24XXXE_FC6AC40XXXE_FC6AC40XXXEJ = 15;
        public const int FC6AC24XXXC_FC6AC40XXXC = 2;

        /*--------------------------------------------------*/
        public const int NUM_MIN_MODULE_NUM = 1;
        /// <summary>
        /// Expansion module counts per CPU form. The book type allows 7 modules, which equals
        /// maxModules.
        /// </summary>
        public const int NUM_EX_MODULE_BRICK = 4;
        public const int NUM_EX_MODULE_BOOK = 7;
        public const int NUM_MIN_DATA_ADDRESS = 0;
        /// <summary>
        /// Data addresses and data sizes are both inclusive, 0 to 127 and 1 to 127. Callers may
        /// also need to check that address plus size stays in range.
        /// </summary>
        public const int NUM_MAX_DATA_ADDRESS = 127;
        public const int NUM_MIN_DATA_SIZE = 1;
        public const int NUM_MAX_DATA_SIZE = 127;
        public const int maxModules = 7;

        /*--------------------------------------------------*/

        public const string READ = "Read";
        public const string WRITE = "Write";
        public const string REP = "REP";
        public const string importExportDialogFilter = "*.txt|*.txt";
        /// <summary>
        /// MatchCase and WholeWord share the value 1, so they are separate flags and cannot be
        /// combined as bits in one byte.
        /// </summary>
        public const byte MatchCase = 1;
        public const byte WholeWord = 1;
        /// <summary>
        /// The trailing spaces in these labels are part of the value. Trimming them would change
        /// the text that is shown or compared.
        /// </summary>
        public const string DRegister = "Data Register  ";
        public const string PulseOutput = "Pulse Output  ";
        public const string Parameter = "Parameter ";
        public const string YES = "Yes";
        public const string NO = "No";
        public const string DATE = "Date";
        public const string DOW = "DOW";
        public const string EOM = "EOM";
        public const string OnDuration = "On Duration";
        /// <summary>
        /// A value of 1, 2 or 3 selects a date, a day of the week or the end of the month.
        /// </summary>
        public const int DateSelected = 1;
        public const int DayOfWeekSelected = 2;
        public const int EndOfMonthSelected = 3;
        /// <summary>
        /// A negative value marks the end of the user program, so it cannot clash with a real
        /// index, which starts at 0.
        /// </summary>
        public const int EndOfUserProgram = -1;
        public const int NumberOfBitsInWord = 16;
        public const int RTCUpdateCycle = 500;
        public const int WDTPresetDefault = 3000;
        public const int COM_BUFFER = 40;

        // PLC status Reply
        public const int OpenNetPlcStatusReplyLength = 8;

        public const string Instruction_Resource_Constant = "INST_";
        public const string Instruction_Group_Resource_Constant = "INST_GRP_";

        public const string FilePathUpgradeCheckEXE = @"\UpdateCheck\UpdateCheck.exe";
        public const string FilePathUpgradeCheckINI = @"\UpdateCheck\UpdateCheck.ini";

        /// <summary>
        /// These are category indexes from 0 to 9 and should stay unique.
        /// </summary>
        public const int TagsComments = 0;
        public const int DataRegisterComments = 1;
        public const int RungComments = 2;
        public const int CustomMonitor = 3;
        public const int FileName = 4;
        public const int Bookmark = 5;
        public const int RungCommentFormats = 6;
        public const int RemoteHostList = 7;
        public const int E_mailAddressBook = 8;
        public const int TextObject = 9;
        /// <summary>
        /// These are Windows code page numbers that can be passed to Encoding.GetEncoding.
        /// </summary>
        public const int JapaneseShift_JISEncoding = 932;
        public const int ChineseGB2312Encoding = 936;
        public const int Windows1252Encoding = 1252;

        public const string TceTagColumn = "TAG_NAME_0";

        public const string WlrOriginator = "WLR";
        public const string WCFOriginator = "WCF";
        public const string TCEOriginator = "TCE";
        public const string NV2Originator = "NV2";

        /// <summary>
        /// -1 identifies the main program. Subroutines use non-negative IDs.
        /// </summary>
        public const int MainProgramID = -1;
        public const int MaximumSubroutineNameLength = 255;
        public const string DefaultSubroutineName = "Subroutine";
        public const int MinimumSubroutinePasswordLength = 6;

        public const int ClientConnectionStartPortNumber = 8;
        public const int OffsetOfModbuInfoArrayForFT1A = 8;

        public const string ColumnText = "Column";

        /// <summary>
        /// These are encoding names that .NET can resolve. IBM437 is the name used for the ASCII
        /// choice.
        /// </summary>
        public const string EmailEncodeStringASCII = "IBM437";
        public const string EmailEncodeStringISO2022JP = "iso-2022-jp";
        public const string EmailEncodeStringGB2312 = "gb2312";
        public const string EmailEncodeStringISO88591 = "iso-8859-1";
        public const string EmailEncodeStringUTF8 = "utf-8";
        public const string DefaultFont = "Verdana";
        public const int DefaultEmailIndex = 0;
        public const string LogFileNamePrefix = "WLRLogFile~";
        public const int MaxNumCommError = 48;
        public const int MaxNumExModuleIDs = 16;

        public const string DECW = "DEC(W)";
        public const string DECI = "DEC(I)";
        public const string DECD = "DEC(D)";
        public const string DECL = "DEC(L)";
        public const string DECF = "DEC(F)";
        public const string HEXW = "HEX(W)";
        public const string HEXD = "HEX(D)";
        public const string BINB = "BIN(B)";

        public const int numberOfInputForLogging = 4;
        public const int LoggingInstru_MaxLimit = 1024;
        public const int maxRowLimit = 64;
        /// <summary>
        /// These mode values are ASCII codes, where 49 is '1' and 51 is '3'.
        /// </summary>
        public const byte RunningMode = 49;
        public const byte DebugMode = 51;
        public const int MAX_SIZE_OF_COMMENTBOX = 255;
        public const int EtherPortNumForMaintenance = 2101;
        public const int EtherPortNumForUserCommunicationServer = 2102;
        public const int EtherPortNumForMaintenanceOfDisplay = 2537;
        public const int FT1ATouchID = 25;

        public const string Arrange = "Arrange";
        public const string AllignLeft = "AllignLeft";
        public const string AllignRight = "AllignRight";
        public const string AllignTop = "AllignTop";
        public const string AllignBottom = "AllignBottom";
        public const string AllignCenter = "AllignCenter";
        public const string AllignMiddle = "AllignMiddle";
        public const string VerticalSpacing = "VerticalSpacing";
        public const string HorizontalSpacing = "HorizontalSpacing";
        public const string Terminal = "Terminal";
        public const string BasicFB = "Basic FB";
        public const string AdvancedFB = "Advanced FB";
        public const string InsertText = "InsertText";
        public const string EditText = "EditText";
        public const string None = "None";

        public const string PLCType = "PLCType";
        public const string Title = "Title";
        public const string CreatedOn = "CreatedOn";
        public const string Page = "Page";

        public const string HG1G_LOADER_PATH = @"\Common\RuntimeSys\HG1G_LOADER.BIN";
        public const string HG2G_LOADER_PATH = @"\Common\RuntimeSys\HG2G_LOADER.BIN";
        public const string HG3G_LOADER_PATH = @"\Common\RuntimeSys\HG3G_LOADER.BIN";
        public const string HG5G_LOADER_PATH = @"\Common\RuntimeSys\HG5G_LOADER.BIN";

        /// <summary>
        /// Asterisks in these type names are part of the stored model text. Code that matches on
        /// them must treat them the same way.
        /// </summary>
        public const string HG1G_TYPE_NAME = "HG1G-4VT22TF-*";
        public const string HG2G_TYPE_NAME_MODEL34 = "HG2G-5TT22TF-*";
        public const string HG2G_TYPE_NAME_MODEL32 = "HG2G-5TN22TF-*";
        public const string HG2G5F_TYPE_NAME = "HG2G-5FT22TF-*";
        public const string HG4G3G_TYPE_NAME = "HG4G/3G-*JT22TF-*";
        public const string HG4G3GMULTI_TYPE_NAME = "HG4G/3G-*JT22MF-*";
        public const string HG1P_TYPE_NAME = "HG1P-ST32*";
        public const string HG5G4G3G_V_TYPE_NAME = "HG5G/4G/3G-V*XT22MF-*";
        public const string HG2G_V_TYPE_NAME = "HG2G-V5FT22TF-*";
        public const string HG2J_7U_TYPE_NAME = "HG2J-7UT22TF-*";
        public const string FT2J_7U_TYPE_NAME = "FT2J-7U22*AF-*";
        public const string HG1J_4F_TYPE_NAME = "HG1J-4FT22TG-*";
        public const string FT1J_4F_TYPE_NAME = "FT1J-4F1**AG-*";

        /// <summary>
        /// These folder names begin with a backslash so they can be appended to a drive or root
        /// path.
        /// </summary>
        public const string PLC_SPEC_FC6A_FOLDER_FCDATA = @"\FCDATA01";
        public const string PLC_SPEC_FT1A_FOLDER_DATA0001 = @"\DATA0001";
        public const string PLC_SPEC_FOLDER_DATALOG = @"\DATALOG";
        public const string PLC_SPEC_FOLDER_RECIPE = @"\RECIPE";
        public const string PLC_SPEC_FOLDER_PROGRAM = @"\PROGRAM";
        public const string PLC_SPEC_FOLDER_TRACE = @"\TRACE";
        public const string PLC_SPEC_FOLDER_MQTTTLS = @"\TLS";

        public const string STRING_ZERO = "0";
        public const string STRING_ONE = "1";
        /// <summary>
        /// This is an empty string.
        /// </summary>
        public const string STRING_EMPTY = "";

        public const char IP_ADDRESS_DELIMITER = '.';
        public const char WNV_ADD_IPADDRESS_SPLIT = ',';

        public const int MaxUserDefinedMacroArgmentNum = 100;

        public const int UserDefinedMacroArgNumberMin = 1;
        /// <summary>
        /// This is tied to the argument limit, so valid argument numbers run from 1 to 100 and
        /// follow any change to MaxUserDefinedMacroArgmentNum.
        /// </summary>
        public const int UserDefinedMacroArgNumberMax = MaxUserDefinedMacroArgmentNum;

        public const int MaxUserDefinedMacroNum = 256;

        public const int UserDefinedMacroDefaultExternalNo = 0;

        public const int MaxUserDefinedMacroInstanceNoNum = 256;

        public const int UserDefinedMacroSpecialDeviceOffset = 100;
    }

    // Help Topic ID's
    public class HelpTopicID
    {
        public const int Contents = 9999;
        public const int DefaultHelpID = 9999; /* Default help topic ID */

        public const int Line = 1003; /* Line */
        public const int ContinuationLine = 1004; /* Cont Line */
        public const int EditMenuFindInstruction = 818; /* Find Instruction Help Topic ID  */
        public const int EditMenuFindString = 100; /* Find Help Topic ID */

        public const int AsiMasterHelpID = 1600; /* ASI Master */
        public const int AsiSlaveMonitorHelpID = 1601; /* ASI Slave Monitor */

        public const int FileMenuUpload = 92; /* File/Upload Program Help Id */
        public const int OnlineDownloadProgram = 120; /* Online/Download Program */
        public const int EditMenuReplace = 101; /* Replace Help Topic ID */
        public const int EditMenuReversal = 817; /* NO P-1 Reversal Help ID */
        public const int ShortCuts = 839; /* Short Cuts Help Topic ID */
        public const int OnlinePlcStatus = 117; /* Online Plc Status Help topic ID */
        public const int ConfigurePLCSelection = 109; /* Configure Plc Type Help Topic ID */
        public const int CommunicationSettings = 112; /* Communication Settings Help Topic ID */
        public const int ExDataRegisterSetting = 153; /* FC5A Data Register Setting Help Topic ID */
        public const int EditExData = 154; /* FC5A Edit Expansion Data Help Topic ID */
        public const int IPAddressSettings = 837; /* Explain IP Address */
        public const int ListWindowSearch = 819; /* Explain List Window Search Dialog */
        public const int BatchMonitor = 801; /* Explain Batch Monitor Dialog */
        public const int OnlineVerifyProgram = 151; /* Online Verify Program */
        public const int CompareResult = 164; /* Explain Compare Result */
        public const int StopAccessRead = 1523; /* Explain Stop Access Mode */
        public const int RunAccessRead = 1517; /* Explain Run Access Mode */
        public const int DialNumberEntry = 158; /* Dial Number Entry */
        public const int DialUp = 159; /* Dial Up */
        public const int WindLDRNewFeatures = 157; /* WindLDR new features */
        public const int UpgradedAndNewFunctionList = 816; /* Upgraded Function */
        public const int OperandAllocationNumbers = 811; /* Operand allocation no. */
        public const int SpecialInternalRelays = 805; /* Special Internal relays */
        public const int SpecialDataRegisters = 806; /* Special Data Registers */
        public const int DataLinkOperands = 812; /* Data link operands */
        public const int AnalogModuleOperands = 813; /* Analog Module Operands */

        public const int ASInterfaceMaster = 814; /* AS-Interface Master */
        public const int FunctionAreaSettings = 111; /* Function Area Settings */
        public const int BasicInstructions = 123; /* Basic Instructions */
        public const int AdvancedInstructions = 125; /* Advanced Instructions */
        public const int MacroInstructions = 815; /* Macro Instructions */
        public const int ExplainNewVersion = 157; /* Explain New Version */
        public const int Bookmark = 830; /* Bookmark Help Topic ID */
        public const int CommentEditor = 1700; /* Comment Help Topic ID */
        public const int OnlinePointWrite = 119; /* Online Point Write */
        public const int CommentDownload = 836; /* Comment Download */
        public const int SerialTestDataEdit = 834; /* Serial Test Data */
        public const int SimulationSettings = 835; /* Simulation Settings */
        public const int SerialPortMonitor = 832; /* Search Port */
        public const int PlcSelectionForUpload = 148; /* PLC Selection for Upload */
        public const int GoTo = 162; /* GoTo */
        public const int ProtectStatusDialog = 146; /* Protect Status */
        public const int BitWriteDialog = 800; /* Bit Write Dialog */
        public const int LadderPreferences = 108; /* Ladder Preferences Help Topic ID */
        public const int PlcErrorCodeDialog = 13; /* PLC Error Code Dialog Help Topic ID */
        public const int OnlineDirectMonitor = 118; /* Online Direct Monitor Help Topic ID */
        public const int CustomMonitorDialog = 826; /* Custom Monitor Help Topic ID */
        public const int CrossReferenceDialog = 831; /* Cross Reference Help Topic ID */
        public const int CommunicationErrorDialog = 150; /* Communication Error Dialog Help Topic ID */
        public const int IncrementalPaste = 820; /* Incremental Paste Help Topic ID */
        public const int NGCodeFc5aCpuPortError = 829; /* NG Code Fc5a Cpu Port Error Topic ID */
        public const int TransmissionGarbled = 135; /* Transmission Garbled Help Topic ID */
        public const int NotEnoughMemory = 129; /* Not Enough Memory Help Topic ID */
        public const int CommunicationErrorList = 17; /* Communication Error List Help Topic ID */
        public const int ProgramPartWrite = 300; /* Program Part Write Help Topic ID */
        public const int ForcedIO = 841; /* Forced IO Help Topic ID */
        public const int PrintPreview = 90; /* File/Print Preview Help Id */
        public const int PrintManagement = 301; /* Print Management Help Topic ID */
        public const int LadderSettings = 302; /* Ladder Settings Help Topic ID */
        public const int TagNameSettings = 152; /* Tags Name Settings Help Topic ID */
        public const int RungCommentDialog = 104; /* Rung Comment Help Topic ID */
        public const int MemoryCartridgeUploadDialog = 840; /* Memory Cartridge Upload Help Topic ID */
        public const int OperandDataEditor = 844; /* Operand Data Editor Help Topic Id */

        /* OpenNet Controller LTOM Error and Warning  */
        public const int IDH_LTOMERROR_000 = 19; /*Illegal PLC Type Set*/
        public const int IDH_LTOMERROR_001 = 20; /*A Setting Error Occured in the No. of PLC scan Setting Area.*/
        public const int IDH_LTOMERROR_002 = 21; /*The Ladder Program has an incorrect  Structure form.*/
        public const int IDH_LTOMERROR_003 = 22; /*The Ladder Program has a excess of Function Codes.*/
        public const int IDH_LTOMERROR_007 = 26; /*User Subroutine Call Exists*/
        public const int IDH_LTOMERROR_008 = 27; /*Too many user subroutines.*/
        public const int IDH_LTOMERROR_009 = 28; /*Count of User Subroutines is different from max value*/
        public const int IDH_LTOMERROR_010 = 29; /*No.10*/
        public const int IDH_LTOMERROR_011 = 30; /*A Setting Error Occureddata in the data Demand of Instruction Setting*/
        public const int IDH_LTOMERROR_012 = 31; /*Operand Allocation Setting memory area and the No. of Arguments don't match.*/
        public const int IDH_LTOMERROR_013 = 32; /*Weighting of operand refresh instructions does not correspond to the total number of instructions.*/
        public const int IDH_LTOMERROR_014 = 33; /*Weighting of JMPC/CALLC exceeds designated Weighting for Instructions.*/
        public const int IDH_LTOMERROR_015 = 34; /*Weighting of macro call exceeds designated Weighting for Instructions.*/
        public const int IDH_LTOMERROR_016 = 35; /*The Ladder Program includes instructions that can not be used because of the current settings.*/
        public const int IDH_LTOMERROR_017 = 36; /*The Ladder Program includes instructions that can not be used because of the current settings.*/
        public const int IDH_LTOMERROR_025 = 807; /*Unregistered user function.*/
        public const int IDH_LTOMERROR_026 = 808; /*A user function is called even though the check of I Partition Setting is invalid.*/
        public const int IDH_LTOMERROR_028 = 823; /*The Control Code User Subroutine Registering numbers is different from the Call Numbers*/
        public const int IDH_LTOMERROR_029 = 824; /*The password has not been set in the control code user subroutine*/

        /*OpenNet Controller LTOM Warnings*/
        public const int IDH_LTOMWARNING_000 = 44;
        public const int IDH_LTOMWARNING_001 = 45;

        /* All PLC Operand Error and Warning List  */
        public const int IDH_OPERANDERROR_207 = 77; /* Setting error occur at operand allocation,can't set. */
        public const int ZoomDialog = 846; /* Zoom dialog help topic Id*/
        public const int ProjectRecoverDialog = 847; /* Project Recover Dialog help topic Id*/
        public const int SystemProgramUpdateDialog = 848; /* PLC/System Program Updater help topic Id*/
        public const int RemoteHostListDialog = 849; /* Remote host list dialog help topic Id*/
        public const int EmailAddressBookDialog = 850; /* Email address book dialog help topic Id*/
        public const int EmailEditorDialog = 851; /* Email Editor dialog help topic Id*/
        public const int EmailAttachmentDialog = 891; /* Email Attachment dialog help topic Id*/
        public const int Subroutine = 852; /* Subroutine help topic Id*/
        public const int UserWebPage = 853; /* User WebPage help topic Id*/
        public const int ModbusTCP = 854; /* ModbusTCP help topic Id */
        public const int PingInstruction = 855; /* Ping help topic Id */
        public const int EamilInstruction = 856; /* Email help topic Id */
        public const int EthernetUserCommunication = 857; /* Ethernet User Communication help topic Id */
        public const int FasStopInput = 858; /* Stop Input help topic Id */
        public const int FasKeep = 859; /* FT1A Keep help topic Id */
        public const int HighSpeedCounterFT1A = 860; /* High Speed Counter FT1A help topic Id */
        public const int FasCatchInput = 861; /* Catch Input help topic Id */
        public const int FasCommunicationPort = 862; /* FT1A PLC Selection of Active Port help topic Id */
        public const int FasCartridges = 863; /* FT1A Cartridge/Module help topic Id */
        public const int FasEndian = 865; /* FT1A Remote IO Endian help topic Id */
        public const int FasProtection = 866; /* FT1A Protection help topic Id */
        public const int FasWatchDogTimer = 867; /* FT1A Watchdog timer help topic Id */
        public const int FasDaylightSavingTime = 868; /* FT1A Project Daylight Saving Time help topic Id */
        public const int FasNetworkSettings = 870; /* FT1A Network Settings help topic Id */
        public const int FasConnectionSettings = 871; /* FT1A Connection Settings help topic Id */
        public const int FasLCDSettings = 885; /* FT1A LCD Settings help topic Id */
        public const int FasModbusMaster = 880; /* FT1A Modbus Master help topic Id */
        public const int SystemSoftwareDownload = 882; /* Talvinia.Software.XXXX_XXXXXXX.exe help topic Id */
        public const int TextManager = 883; /* Text Manager help topic Id */
        public const int DatFileManager = 884; /* Data File Manager help topic Id */
        public const int LadderProgramMonitor = 886; /* FT1A/FT1A-Touch Ladder Monitor help topic Id */
        public const int ScriptManager = 887; /* FT1A/FT1A-Touch Script Manager help topic Id */
        public const int ScriptEditor = 888; /* FT1A/FT1A-Touch Script Editor help topic Id */
        public const int FunctionBlocksOverview = 300; /* Function Blocks Overview help topic Id */
        public const int RemoteIOMaster = 889; /* Remote IO Master help topic Id */
        public const int RemoteIOSlaveConfiguration = 890; /* Remote IO Slave Configuration help topic Id */
        public const int PIDMonitorSettingsDialog = 893; /* PID Dialog3 help topic Id */
        public const int PIDMonitor = 892; /* PID Dialog1 help topic Id */
        public const int AnalogParametersConfiguration = 895; /* Analog Parameters Configuration help topic Id */
        public const int AnalogCartridge = 894; /* Analog Cartridge help topic Id */

        //FT1A-Touch
        public const int ScriptManagerForFT1ATouch = 0x00031F3C; /* FT1ATouch Script Manager help topic Id */
        public const int ScriptEditorForFT1ATouch = 0x00031F3D; /* FT1ATouch Script Editor help topic Id */
    }
}
