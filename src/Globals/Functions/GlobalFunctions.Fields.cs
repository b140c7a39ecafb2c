using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Communications;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.INIFileHandler;
using DataFileManager.Globals.ResourceManagement;
using DataFileManager.Globals.WindLDROptions;

namespace DataFileManager.Globals.Functions
{
	/// <summary>
	/// Summary description for GlobalFunctions.
	/// </summary>
	public partial class GlobalFunctions
	{
		#region Constructor
		/// <summary>
		/// Default Constructor
		/// </summary>
		public GlobalFunctions()
		{
		}
		#endregion

		#region Private Variables
		/// <summary>
		/// Holds the instruction, </n> where 'n' is total number of searced instruction called as searched Instruction Id
		/// and value is the list of searched instruction index
		/// </summary>
		private static Dictionary<int, List<int>> mapInsructionIndex = new Dictionary<int, List<int>>(); 

		/// <summary>
		/// for long term simulator
		/// </summary>
		private static bool isApplicationModeTrial = false;

		/// <summary>
		/// for memory map
		/// </summary>
		private static bool enableExtraDataRegister = false;

		/// <summary>
		/// flag to identify whether its little or big endian
		/// returns true if its a little endian else big endian
		/// </summary>
		private static bool isEndianUpperWord = true;

        /// <summary>
        /// Flag -- System has simualted
        /// </summary>
        private static bool isProgramSimulated = false;

        /// <summary>
        /// Flag -- IsDebugMode
        /// </summary>
        private static bool isInDebugMode = false;

        /// <summary>
        /// Flag to say "save script intermediate code" used for saving after (save)
        /// </summary>
        private static bool isSaveScriptIntermediateCode = false;

        /// <summary>
        /// Flag to identify to save the unnecessary the left click events
        /// </summary>
        private static bool isUnnecessaryLeftClick = false;

        /// <summary>
        /// this indicates the enum EditorMode
        /// </summary>
        private static EnumEditorMode enumEditorMode = EnumEditorMode.Edit;

        /// <summary>
        /// any character other than 0-9 or .
        /// </summary>
        private static Regex notPositivePattern = new Regex("[^0-9.]");

        /// <summary>
        /// 1 or more occurences of 0-9, ., .
        /// </summary>
        private static Regex positivePattern = new Regex("^[.][0-9]+$|[0-9]*[.]*[0-9]+$");

        private static Regex japaneseOperandPrefix = new Regex("X|Y|M|T|TC|TP|C|CC|CP|R|L|D|B|AI");

        private static Regex englishOperandPrefix = new Regex("I|Q|M|T|TC|TP|C|CC|CP|R|L|D|B|AI");

	    private static Regex japaneseOperandPrefix_FT1A = new Regex("I|Q|M|T|TC|TP|C|CC|CP|R|L|D|B|AI");

        /// <summary>
        /// Matches a whole operand address: a prefix, a decimal address, and an optional bit suffix
        /// from .0 to .15. Leading zeros are allowed, so "D10.015" is valid and "D10.16" is not.
        /// Case is ignored.
        /// </summary>
        private static Regex allocationNumberPattern = new Regex(@"\A(?<OperandPrefix>I|Q|M|R|T|TC|TP|C|CC|CP|L|D|X|Y|B|AI)(?<DeviceAddress>[0-9]{1,})(?<BitNumber>[.](0*)([0-9]|1[0-5]))?$",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// reg ex to determine an occurence of a non digit character
        /// </summary>
        private static Regex notIntegerPattern = new Regex("[^0-9]", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// reg ex to determine a occurence of a positive or a negative integer
        /// </summary>
        private static Regex signedIntegerPattern = new Regex("^[+|-]?[0-9]+$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// reg ex to determine a occurence of a positive or an unsigned integer
        /// </summary>
        private static Regex integerPattern = new Regex("^[0-9]+$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// not whole
        /// </summary>
        private static Regex notWholePattern = new Regex("[^A-Z]", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// WindLDR Hex String occurence
        /// </summary>
        private static Regex windLDRHexString = new Regex("^\\$[0-9A-F]+$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Unlike windLDRHexString, no leading '$' is expected.
        /// </summary>
        private static Regex hexString = new Regex("^[0-9A-F]+$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// flag to identify present operating system is windows 7
        /// null: checking not yet done
        /// false: not a windows 7
        /// true: windows 7 true
        /// </summary>
        private static bool? isWindows7 = null;

        /// <summary>
        /// flag to identify present operating system is windows vista or windows 7
        /// null: checking not yet done
        /// false: not a windows vista/7
        /// true: windows vista/7 true
        /// </summary>
        private static bool? isWindowsVistaOr7 = null;

        /// <summary>
        /// flag to identify present operating system is 64 bit
        /// null: checking not yet done
        /// false: not a 64 bit
        /// true: 64 bit
        /// </summary>
        private static bool? is64BitProcessor = null;

        /// <summary>
        /// Matches a data register with an optional bit and a type tag in brackets, for example
        /// "D100(W)" or "D5.3( F )". The brackets inside the square set also let '|' through as a
        /// type character.
        /// </summary>
        private static Regex dataRegisterWithTypePattern = new Regex(@"D([0-9]{1,})([.](0*)([0-9]|1[0-5]))*\(\s*[W|I|D|L|F]*\s*\)$",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Matches a data block such as "2D100(D)". The optional leading digits are kept in a
        /// group, but the match is not anchored at the start.
        /// </summary>
        private static Regex dataBlockPattern = new Regex(@"([0-9])*(d\d+\.?([0]?[0-9]|[0-1][0-5])?)(\([W|I|D|L|F]*\))$",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Server connection names are 'S' followed by one or more digits, for example "S1". Case
        /// matters here.
        /// </summary>
        private static Regex serverConnectionPattern = new Regex(@"^S[0-9]+$");

        /// <summary>
        /// Client connection names are 'C' followed by one or more digits, for example "C12". Case
        /// matters here.
        /// </summary>
        private static Regex clientConnectionPattern = new Regex(@"^C[0-9]+$");

        /// <summary>
        /// this is the custom html file root folder path
        /// </summary>
        private static string customHTMLRootFolderPath = string.Empty;

        private static TALVINIAApplications applicationInvoker = TALVINIAApplications.None;

        /// <summary>
        /// flag to identify whether the plc is under simulation or not
        /// </summary>
        private static bool isSimulationOn = false;

        /// <summary>
        /// name of the file path used for tag file
        /// </summary>
        private static string tagFileNameForNV = string.Empty;

        private static bool isValueChangedFromDialog = false;

        /// <summary>
        /// flag to identify whether NV model is NV3 or NV4
        /// true - NV3
        /// false - NV4
        /// </summary>
        private static bool isWNV3 = false;

        private static bool isEnhancedFT1ATouchAnalogSelected = false;

        /// <summary>
        /// for window refresh after save
        /// </summary>
        public delegate void InformationWindow(bool refresh);

        /// <summary>
        /// this flag indicates whether messagebox window is open or not
        /// </summary>
        private static bool isMessageBoxWindowOpen = false;

        private static string nvIniFileName = string.Empty;

        public static INIFile windLDRApplicationIni = null;

        /// <summary>
        /// Application info file 
        /// </summary>
        public static string CurrentWindLDRAppliInfoFileName = "ApplicationInfo.ini";

        /// <summary>
        /// string property to get the assembly attribute of description type
        /// </summary>
        public static string getAssemblyDescription = string.Empty;

        /// <summary>
        /// store the current wldr T2A project type
        /// </summary>
        private static FT1AProgramType progType = FT1AProgramType.LadderDiagram;

        /// <summary>
        /// store the wldr T2A project type so that undo removal is independent
        /// </summary>
        private static FT1AProgramType oldPrgType = FT1AProgramType.LadderDiagram;

		#endregion

        #region Internal

        /// <summary>
        /// This function is used to check the given wire path is contained in the diagram rectangle.
        /// </summary>
        /// <param name="diagramRectangle"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool IsWireContained(Rectangle diagramRectangle, GraphicsPath path)
        {
            // A wire counts as inside when any of its path points lies in the rectangle, or when
            // one of its segments crosses the rectangle from side to side.
            bool isWireContained = false;

            // PathPoints returns a new array on each access, so this loop reads a fresh copy for
            // every point. Coordinates are truncated to int before the hit test.
            for (int j = 0; j < path.PointCount; j++)
            {
                Point point = new Point((int)path.PathPoints[j].X, (int)path.PathPoints[j].Y);

                if (diagramRectangle.Contains(point))
                {
                    isWireContained = true;
                    break;
                }
            }

            // This second pass catches wires that pass straight through the rectangle without
            // leaving a point inside it, such as a long horizontal run across a small selection
            // box.
            if (!isWireContained)
            {
                // Stops at PointCount - 1 so that i + 1 is always a valid index. A path with zero
                // or one point skips this pass and returns the result of the first pass.
                for (int i = 0; i < path.PointCount - 1; i++)
                {
                    Point currentWirePathPt = new Point((int)path.PathPoints[i].X, (int)path.PathPoints[i].Y);
                    Point nextWireTapPt = new Point((int)path.PathPoints[i + 1].X, (int)path.PathPoints[i + 1].Y);

                    // This catches a horizontal crossing. It needs the segment to run left to
                    // right (current X at or left of the rectangle's left edge, next X at or right
                    // of its right edge). It also needs both end Ys within the top and bottom
                    // edges. A segment drawn right to left does not match.
                    if ((currentWirePathPt.X <= diagramRectangle.X) && ((diagramRectangle.X + (diagramRectangle.Width) <= nextWireTapPt.X))
                        && (diagramRectangle.Y <= currentWirePathPt.Y) && (nextWireTapPt.Y <= (diagramRectangle.Y + diagramRectangle.Height)))
                    {
                        isWireContained = true;
                        break;
                    }
                    else if ((diagramRectangle.X <= currentWirePathPt.X) && (nextWireTapPt.X <= (diagramRectangle.X + diagramRectangle.Width))
                        && (currentWirePathPt.Y <= diagramRectangle.Y) && ((diagramRectangle.Y + diagramRectangle.Height) <= nextWireTapPt.Y))
                    {
                        isWireContained = true;
                        break;
                    }
                }
            }

            return isWireContained;
        }

        /// <summary>
        /// Gets or sets the currently connected PLC type
        /// </summary>
        public static EnumPLCTypes CurrentConnectedPLC
        {
            get { return connectedPLC; }
            set { connectedPLC = value; }
        }

        /// <summary>
        /// For long term simulator or evaluation mode
        /// </summary>
        public static bool IsApplicationModeTrial
        {
            get { return isApplicationModeTrial; }
            set { isApplicationModeTrial = value; }
        }

        /// <summary>
        /// Returns the printing data type display representation.
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns>Returns the printing data type display representation.</returns>
        public static string GetOperandDataTypeDisplay(EnumOperandSettingDataType dataType)
        {
            // Each known type maps to a localized resource string. Any other enum value gives an
            // empty string, so callers must accept an empty label.
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

            switch (dataType)
            {
                case EnumOperandSettingDataType.DECW:
                    return xmlResourceManager.GetMLString("IDS_DECW");
                case EnumOperandSettingDataType.DECI:
                    return xmlResourceManager.GetMLString("IDS_DECI");
                case EnumOperandSettingDataType.DECD:
                    return xmlResourceManager.GetMLString("IDS_DECD");
                case EnumOperandSettingDataType.DECF:
                    return xmlResourceManager.GetMLString("IDS_DECF");
                case EnumOperandSettingDataType.DECL:
                    return xmlResourceManager.GetMLString("IDS_DECL");
                case EnumOperandSettingDataType.HEXW:
                    return xmlResourceManager.GetMLString("IDS_HEXW");
                case EnumOperandSettingDataType.HEXD:
                    return xmlResourceManager.GetMLString("IDS_HEXD");
                case EnumOperandSettingDataType.BINB:
                    return xmlResourceManager.GetMLString("IDS_BINB");
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// To check whether the value is Data register
        /// </summary>
        /// <param name="dataRegister">Data Register String</param>
        /// <returns></returns>
        public static bool IsStringOfTypeDataRegister(string dataRegister)
        {
            bool isRegisterValue = false;
            try
            {
                // Each comparison calls GetOperandTypeFromAllocationNumber again, so the string is
                // parsed up to six times. Any exception it throws is caught below and gives false.
                if ((GetOperandTypeFromAllocationNumber(dataRegister) == EnumOperandTypes.DataRegister)
                    || (GetOperandTypeFromAllocationNumber(dataRegister) == EnumOperandTypes.DataRegisterBit)
                    || (GetOperandTypeFromAllocationNumber(dataRegister) == EnumOperandTypes.ExtendedDataRegister)
                    || (GetOperandTypeFromAllocationNumber(dataRegister) == EnumOperandTypes.ExtraDataRegister)
                    || (GetOperandTypeFromAllocationNumber(dataRegister) == EnumOperandTypes.NonRetentiveDataRegister)
                    || (GetOperandTypeFromAllocationNumber(dataRegister) == EnumOperandTypes.SpecialDataRegister)
                    )
                {
                    isRegisterValue = true;
                }
            }
            catch
            {
                isRegisterValue = false;
            }
            return isRegisterValue;
        }

        /// <summary>
        /// flag to check whether any message box window is open or not
        /// true: open
        /// false: not open
        /// </summary>
        public static bool IsMessageBoxWindowOpen
        {
            get { return isMessageBoxWindowOpen; }
            set { isMessageBoxWindowOpen = value; }
        }

        /// <summary>
        /// this method converts the period/comma into than other comma/period respectively
        /// for instance it takes input string as 55,55 then convert it into 55.55
        /// it takes 55.55 then convert it into 55,55
        /// this needs to be done because in English and Chinese language the convention followed is
        /// period meaning comma in Decimal number
        /// whereas in German and Spanish it is comma meaning period in real number
        /// </summary>
        /// <param name="str">i/p value</param>
        /// <returns>replaced period/comma value</returns>
        public static string ConvertDecimalPoint(string str)
        {
            WindLDROptionsData programLanguageOptions = WindLDROptionsData.Instance;
            MatchEvaluator evaluator = new MatchEvaluator(evaluatorForConvertPeriodComma);

            // For German and Spanish, a period between digits is turned into a comma. For all
            // other languages, a comma between digits is turned into a period. So "55.55" gives
            // "55,55" under German, and "55,55" gives "55.55" under English.
            if (programLanguageOptions.SelectedLanguage == Languages.German.ToString() || programLanguageOptions.SelectedLanguage == Languages.Spanish.ToString())
            {
                // Only digit-separator-digit runs are rewritten. A lone "5." or ".5" keeps its
                // separator, because the pattern needs digits on both sides.
                str = Regex.Replace(str, @"\d+\.\d+", evaluator);
            }
            else
            {
                str = Regex.Replace(str, @"\d+\,\d+", evaluator);
            }

            return str;
        }

        /// <summary>
        /// The method invoked by the regular expression
        /// This method is called atomically, if there is a match found
        /// This method checks for the pattern and then replace the mathced pattern
        /// This method replaces the match as comma to be period and vice versa
        /// based on the current language
        /// </summary>
        /// <param name="matchStr">the regex match</param>
        /// <returns>the pattern to be replaced with a new value</returns>
        public static string evaluatorForConvertPeriodComma(Match matchStr)
        {
            //If the period is present then replace it with comma
            string convertedTimerValue = string.Empty;
            // The match always starts with a digit, so a separator is never at index 0. A check of
            // > 0 is therefore enough to find it.
            if (matchStr.Value.IndexOf(".") > 0)
            {
                convertedTimerValue = matchStr.Value.Replace(".", ",");
            }
            
            //If the comma is present then replace it with period
            else if (matchStr.Value.IndexOf(",") > 0)
            {
                convertedTimerValue = matchStr.Value.Replace(",", ".");
            }
            else
            {
                // This branch is reached only if a match holds neither separator. With the two
                // patterns used above, every match holds one.
                convertedTimerValue = matchStr.Value.ToString();
            }
            return convertedTimerValue;

        }
        
        /// <summary>
        /// gets the ip address error message
        /// </summary>
        /// <param name="mainMessage">the message to be displayed</param>
        /// <param name="isEthernet">flag to determine Ethernet or Serial type</param>
        /// <param name="ethernetMessage">the ethernet specific message</param>
        /// <param name="ipAddress">the ip address of plc</param>
        /// <returns>the complete error message</returns>
        public static string GetIPAddressErrorMsg(bool isEthernet, string mainMessage, string ipAddress = "",
            string ethernetMessage = "")
        {
            string errorMessage = mainMessage;
            if (isEthernet)
            {
                // The ethernet message is a format string. Slot {0} gets the IP address and slot
                // {1} gets a line break. The main message is appended after it.
                errorMessage = string.Format(ethernetMessage, ipAddress, Environment.NewLine) +
                                      errorMessage;
            }
            return errorMessage;
        }

        /// <summary>
        /// to convert the culture into current culture
        /// assign the correct format and return the object
        /// used while calling the method which uses data double values
        /// </summary>
        /// <param name="thread">the current thread has current culture object</param>
        /// <returns>the new culture info object</returns>
        public static CultureInfo ConvertCurrentCulture(Thread thread)
        {
            // A new CultureInfo is built from the thread culture's name, so changing its separator
            // does not alter the thread's own culture object.
            CultureInfo culture = new CultureInfo(thread.CurrentCulture.Name);
            // NumberDecimalSeparator is defined elsewhere in this partial class. The copy takes
            // that separator whatever the culture's default is.
            if (culture.NumberFormat.NumberDecimalSeparator != NumberDecimalSeparator)
            {
                culture.NumberFormat.NumberDecimalSeparator = NumberDecimalSeparator;
            }
            return culture;
        }

        /// <summary>
        /// To get IP address of the host name passed.
        /// </summary>
        /// <param name="hostName"></param>
        /// <returns></returns>
        public ResultCode GetIpAddressFromHostName(string hostName,out List<string> ipAddressList)
        {
            // A DNS failure is swallowed. The list then stays empty, and the result is still
            // SUCCESS, so callers must check the list count rather than the return code.
            IPAddress[] iPAddresses = null;
            ipAddressList = new List<string>();

            try
            {
                // This may return both IPv4 and IPv6 addresses. Each is added in the order
                // returned, as its ToString text.
                iPAddresses = Dns.GetHostAddresses(hostName);
            }
            catch (Exception)
            {
                
            }

            if (iPAddresses != null)
            {
                foreach (IPAddress iPAddress in iPAddresses)
                {
                    ipAddressList.Add(iPAddress.ToString());
                }
            }

            return ResultCode.SUCCESS;
        }

        /// <summary>
        /// 200 (C8 as hex)
        /// </summary>
        [Obsolete]
        private const int SYSVER_V320 = 200;
        #endregion

        /// <summary>
        /// Checks whether password protection obfuscation is supported for the PLC type and system version
        /// </summary>
        /// <param name="plcType">PLC Type</param>
        /// <returns>Returns true if the system version of the PLC type supports it</returns>
        public static bool IsSupportedPasswordProtectionObfuscation(EnumPLCTypes plcType, int systemVersion)
        {
            // Each model family has its own minimum system version, and a plcType outside these
            // families gives false.
            bool isSupported = false;
            if (IsFC6ABookStandard(plcType))
            {
                // Here the comparison is inclusive: version 200 itself qualifies, and 199 does
                // not.
                if (systemVersion >= SYSVER_V320)
                {
                    return true;
                }
            }

            else if (IsFC6ABrick(plcType) || IsFC6ABookCutDown(plcType))
            {
                // Brick and cut-down book models share the threshold of 240.
                if (systemVersion >= 240)
                {
                    return true;
                }
            }
            else if (IsFT1AController(plcType))
            {
                // FT1A controllers also need version 240 or later.
                if (systemVersion >= 240)
                {
                    return true;
                }
            }
            return isSupported;
        }
    
    }
}
