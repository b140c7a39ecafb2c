#region Using Directives

using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Management;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Windows.Forms;
using DataFileManager.Globals.APIS;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.ResourceManagement;
using System.Drawing;
using DataFileManager.Globals.INIFileHandler;
using DataFileManager.Globals.Constants;

#endregion

namespace DataFileManager.Globals.Functions
{
	/// <summary>
	/// This class defines all the functions and checks usefull for the application.
	/// </summary>
	public partial class GlobalFunctions
	{
		#region Variable declaration

        /// <summary>
        /// Get or set whether communication log should be saved or not
        /// </summary>
        public static bool IsSaveCommunicationLog { get; set; }


        /// <summary>
        /// Get or sets WNV3 status
        /// </summary>
        public static bool IsWNV3
        {
            get
            {
                return isWNV3;
            }
            set
            {
                isWNV3 = value;
            }
        }

        /// <summary>
        /// Get or sets TagFileNameForNV2
        /// </summary>
        public static string TagFileNameForNV2
        {
            get { return tagFileNameForNV; }
            set { tagFileNameForNV = value; }
        }

        /// <summary>
        /// Get or sets ApplicationInvoker
        /// </summary>
        public static TALVINIAApplications ApplicationInvoker
        {
            get { return applicationInvoker; }
            set { applicationInvoker = value; }
        }

		/// <summary>
		/// Gets or sets current PLC type
		/// </summary>
		public static EnumPLCTypes PLCType
		{
			get
			{
				return enumPLCTypes;
			}
			set
			{
				// The setter never stores the value itself; it forwards to a configuration routine
				// chosen by the current program type, so ProgramType must be set before PLCType.
				if ( GlobalFunctions.ProgramType == FT1AProgramType.FunctionBlockDiagram )
				{
					GlobalFunctions.SetFBDPLCConfigurationInformation( value );
				}
				else
				{
					GlobalFunctions.SetPLCConfigurationInformation( value );
				}
			}
		}

        /// <summary>
        /// Get or sets WindO/I-NV ini file name;
        /// </summary>
        public static string WnvIniFileName
        {
            get { return nvIniFileName; }
            set { nvIniFileName = value; }
        }

        /// <summary>
        /// Delegate to refresh project window with latest operand data
        /// </summary>
        public static UpdateProjectWindowOperandData RefreshOperandDataFromProjectWindow
        {
            get { return refreshOperandDataFromProjectWindow; }
            set { refreshOperandDataFromProjectWindow = value; }
        }

        /// <summary>
        /// Delegate to refresh communication settings on parent window
        /// </summary>
        public static UpdateCommunicationSettings RefreshCommunicationSettings
        {
            get { return refreshCommunicationSettings; }
            set { refreshCommunicationSettings = value; }
        }

        /// <summary>
        /// Delegate to refresh screen after some action is performed
        /// </summary>
        public static RefreshScreen RefreshLadderScreen
        {
            get { return refreshLadderScreen; }
            set { refreshLadderScreen = value; }
        }

        /// <summary>
        /// Service for performing communication to and from PLC in respective cases
        /// </summary>
        public static ActionType ActionType
        {
            get { return actionType; }
            set { actionType = value; }
        }

		/// <summary>
		/// Gets or sets whether extra data register is enabled or not
		/// </summary>
		public static bool IsEnableExtraDataRegister
		{
			get
			{
				// FC5A_D12 always reports the extra data register as enabled, whatever was last
				// stored.
				if ( enumPLCTypes == EnumPLCTypes.FC5A_D12 )
				{
					return true;
				}
				else
				{
					if ( GlobalFunctions.IsFC5ABook( GlobalFunctions.enumPLCTypes ) )
					{
						return enableExtraDataRegister;
					}
					else
					{
						return false;
					}
				}
			}
			set
			{
				// Stores false for any PLC that IsFC5ABook rejects, so switching PLC type and back
				// does not restore an earlier true value.
				if ( GlobalFunctions.IsFC5ABook( GlobalFunctions.enumPLCTypes ) )
				{
					enableExtraDataRegister = value;
				}
				else
				{
					enableExtraDataRegister = false;
				}
			}
		}

		/// <summary>
		/// Gets or sets whether byte order is Upper byte to Lower Byte
		/// </summary>
		public static bool IsEndianUpperWord
		{
			get
			{
				return isEndianUpperWord;
			}
			set
			{
				isEndianUpperWord = value;
			}
		}

		/// <summary>
		/// Gets or sets whether Program is in simulation mode
		/// </summary>
		public static bool IsProgramSimulated
		{
			get
			{
				return isProgramSimulated;
			}
			set
			{
				isProgramSimulated = value;
			}
		}

		/// <summary>
		/// Get or sets whether debug mode is on or off
		/// </summary>
		public static bool IsInDebugMode
		{
			get
			{
				return isInDebugMode;
			}
			set
			{
				isInDebugMode = value;
			}
		}

		/// <summary>
		/// Get or sets whether to save Script Intermediate Code checkbox is checked or not
		/// </summary>
		public static bool IsSaveScriptIntermediateCode
		{
			get
			{
				return isSaveScriptIntermediateCode;
			}
			set
			{
				isSaveScriptIntermediateCode = value;
			}
		}

		/// <summary>
		/// Gets or sets the unnecessary left click whether to be done or not
		/// </summary>
		public static bool IsUnnecessaryLeftClick
		{
			get
			{
				return isUnnecessaryLeftClick;
			}
			set
			{
				isUnnecessaryLeftClick = value;
			}
		}

		/// <summary>
		/// Gets or sets the editor mode
		/// </summary>
		public static EnumEditorMode EditorMode
		{
			get
			{
				return GlobalFunctions.enumEditorMode;
			}
			set
			{
				GlobalFunctions.enumEditorMode = value;
			}
		}

		/// <summary>
		/// Gets the Current PLC string
		/// </summary>
		public static string CurrentPLC
		{
			get
			{
				return GlobalFunctions.currentPLC;
			}
		}

        /// <summary>
        /// Gets or sets the custom HTML root folder path string.
        /// </summary>
        /// <value>The custom HTML root folder path string.</value>
        public static string CustomHTMLRootFolderPath
        {
            get
            {
                return GlobalFunctions.customHTMLRootFolderPath;
            }
            set
            {
                GlobalFunctions.customHTMLRootFolderPath = value;
            }
        }

        /// <summary>
        /// Gets the PLC specific tag ranges file name.
        /// </summary>
        /// <value>The PLC tag range file name string.</value>
        public static string PLCTagRangeFileName
        {
            get
            {
                return GlobalFunctions.plcTagRangeFileName;
            }
        }

        /// <summary>
        /// Gets the PLC specific instruction and tag ranges file name.
        /// </summary>
        public static string PLCInstructionTangRangeFileName
        {
            get
            {
                return GlobalFunctions.plcInstructionTangRangeFileName;
            }
        }

        /// <summary>
        /// Gets the PLC specific instruction set file name.
        /// </summary>
        public static string PLCInstructionSetFileName
        {
            get
            {
                return GlobalFunctions.plcInstructionSetFileName;
            }
        }

        /// <summary>
        /// Gets the PLC specific instruction set file name.
        /// for ladder editor
        /// </summary>
        public static string PLCInstructionSetFileNameOfLadder
        {
            get
            {
                return GlobalFunctions.plcInstructionSetFileNameOfLadder;
            }
        }

		/// <summary>
		/// Gets or sets whether the enhanced FT1A Touch analog option is selected or not
		/// </summary>
		public static bool IsEnhancedFT1ATouchAnalogSelected
		{
			set
			{
				GlobalFunctions.isEnhancedFT1ATouchAnalogSelected = value;
			}
			get
			{
				return GlobalFunctions.isEnhancedFT1ATouchAnalogSelected;
			}
		}

		#endregion

        /// <summary>
        /// Gets the file type based on the current Culture
        /// </summary>
        /// <param name="fileTypefilter">file filter type</param>
        /// <returns>returns the file type string</returns>
        public static string GetCultureSpecificFileType(string fileTypefilter)
        {
            XMLResourceManager resXManager = XMLResourceManager.Default;
            string fileType = string.Empty;

            // Matching is on the exact English filter text; any other string, including one that
            // differs only in spacing, returns an empty string.
            switch (fileTypefilter)
            {
                case "WindO/I-NV3 Project (*.nft) | *.nft":
                    fileType = resXManager.GetMLString("FILE_TYPE_WNV3PROJECT", "WindO/I-NV3 Project (*.nft) | *.nft");
                    break;

                case "WindLDR Project File (*.pjw)|*.pjw":
                    fileType = resXManager.GetMLString("FILE_TYPE_WINDLDRPROJECT", "WindLDR Project File (*.pjw)|*.pjw");
                    break;

                case "Ladder Diagram (*.ldr)|*.LDR":
                    fileType = resXManager.GetMLString("FILE_TYPE_LADDER", "Ladder Diagram (*.ldr)|*.LDR");
                    break;

                case "Code File (*.cod)|*.COD":
                    fileType = resXManager.GetMLString("FILE_TYPE_COD", "Code File (*.cod)|*.COD");
                    break;

                case "Downloader Project (*.zld)|*.zld":
                    // The fallback text differs from the case label ("ZLD Project File" versus
                    // "Downloader Project"), so with no translated resource the dialog shows the
                    // fallback wording, not the caller's.
                    fileType = resXManager.GetMLString("FILE_TYPE_DOWNLOADER", "ZLD Project File (*.zld)|*.zld");
                    break;

                case "All WindLDR Files (*.pjw; *.ldr; *.cod) | *.pjw;*.ldr;*.cod":
                    fileType = resXManager.GetMLString("FILE_TYPE_ALL_WINDLDRFILES", "All WindLDR Files (*.pjw; *.ldr; *.cod) | *.pjw;*.ldr;*.cod");
                    break;
                case "All WindLDR Files (*.pjw; *.ldr; *.cod) | *.pjw;*.ldr;*.cod|WindLDR Project File (*.pjw)|*.pjw|Ladder Diagram (*.ldr)|*.LDR|Code File (*.cod)|*.COD":
                    // Combined filters are rebuilt from the single-entry resources joined with
                    // "|", so each piece is translated separately and the pairs of description and
                    // pattern stay in order.
                    fileType = resXManager.GetMLString("FILE_TYPE_ALL_WINDLDRFILES", "All WindLDR Files (*.pjw; *.ldr; *.cod) | *.pjw;*.ldr;*.cod") + "|" +
                               resXManager.GetMLString("FILE_TYPE_WINDLDRPROJECT", "WindLDR Project File (*.pjw)|*.pjw") + "|" +
                              resXManager.GetMLString("FILE_TYPE_LADDER", "Ladder Diagram (*.ldr)|*.LDR") + "|" +
                              resXManager.GetMLString("FILE_TYPE_COD", "Code File (*.cod)|*.COD");
                    break;
				case "Web Pages (*.html; *.htm) | *.html;*.htm|Web Archives (*.mht) | *.mht|Text Files (*.txt) | *.txt|XML Files (*.xml) | *.xml|Style Sheet Files (*.css) | *.css|Include Files (*.inc) | *.inc|JScript Files (*.js) | *.js|Image Files (*.jpg; *.gif; *.bmp; *.png; *.tiff) | *.jpg;*.gif;*.bmp;*.png;*.tiff|All Files(*.*) | *.*":
					fileType = resXManager.GetMLString("FILE_TYPE_WEBPAGES", "Web Pages (*.html; *.htm) | *.html;*.htm")  + "|" +
                               resXManager.GetMLString("FILE_TYPE_WEBARCHIVES", "Web Archives (*.mht) | *.mht") + "|" +
                               resXManager.GetMLString("FILE_TYPE_TEXTFILES", "Text Files (*.txt) | *.txt") + "|" +
                               resXManager.GetMLString("FILE_TYPE_XMLFILES", "XML Files (*.xml) | *.xml") + "|" +
                               resXManager.GetMLString("FILE_TYPE_STYLESHEETS", "Style Sheet Files (*.css) | *.css") + "|" +
                               resXManager.GetMLString("FILE_TYPE_INCLUDEFILES", "Include Files (*.inc) | *.inc") + "|" +
							   resXManager.GetMLString("FILE_TYPE_JSCRIPT", "JScript Files (*.js) | *.js")+ "|" +
                               resXManager.GetMLString("FILE_TYPE_IMAGEFILES", "Image Files (*.jpg; *.gif; *.bmp; *.png; *.tiff) | *.jpg;*.gif;*.bmp;*.png;*.tiff") + "|" +
                               resXManager.GetMLString("ALL_FILES", "All Files (*.*) | *.*");
                    break;

                case "Script file (*.sip) | *.sip":
                    fileType = resXManager.GetMLString("FILE_TYPE_SCRIPT", "Script file (*.sip) | *.sip");
                    break;
            }

            return fileType;
        }

        /// <summary>
        /// To save the contents of formstate to the ini file
        /// </summary>
        /// <param name="section">section name in ini file</param>
        /// <param name="key">key name in ini file</param>
        /// <param name="dlgState">value to be entered</param>
        public static void WriteDialogStateToIniFile(string section, string key, int[] dlgState)
        {
            // At least four values are needed; a shorter array writes nothing. Elements after the
            // fourth are ignored. A null array throws before this check returns.
            if (dlgState.Length < 4)
            {
                return;
            }

            // Stored as four comma-separated integers, for example {10,20,300,400} gives
            // "10,20,300,400".
            string data = dlgState[0].ToString() + "," + dlgState[1].ToString() + "," + dlgState[2].ToString() + "," + dlgState[3].ToString();

            try
            {
                PreferenceIni.WriteValue(section, key, data);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// To update the comments for the symbol in ladder
        /// </summary>
        /// <param name="symbol">symbol in ladder</param>
        /// <param name="comment">comment for the symbol</param>
        /// <param name="tagTable">control corresponding to the symbol</param>
        public static void ManageComments(string symbol, string comment, System.Collections.Hashtable tagTable)
        {
            // Every control whose text equals the symbol gets the comment, so duplicate symbols
            // all receive it. The hashtable values must be Controls or the cast throws.
            foreach (System.Windows.Forms.Control tempControl in tagTable.Keys)
            {
                if (tempControl.Text == symbol)
                {
                    ((System.Windows.Forms.Control)tagTable[tempControl]).Text = comment;
                }
            }
        }

        /// <summary>
        /// Used to increment the Bit address
        /// </summary>
        /// <param name="operandType">type of the operand</param>
        /// <param name="allocationNumber">allocation number for the operand</param>
        /// <param name="bitNumber">bit number for the operand</param>
        /// <param name="bit">no. of bits to be incremented</param>
        public static void IncrementBitAddress(EnumOperandTypes operandType, ref int allocationNumber, ref int bitNumber, int bit)
        {
            switch (operandType)
            {
                case EnumOperandTypes.InputRelay:
                case EnumOperandTypes.OutputRelay:
                case EnumOperandTypes.InternalRelay:
                    int num = 0;
                    int i = 0;
                    // Relay addresses carry eight bits per group: the last decimal digit is the
                    // bit 0 to 7 and the rest is the group. Example: 17 plus 3 bits gives group 1,
                    // bit 10, carried to group 2 bit 2, which is 22.
                    num = allocationNumber / 10;
                    i = allocationNumber % 10;

                    num = num + (bit / 8);
                    i = i + (bit % 8);
                    // One carry is enough because i starts at most 7 and adds at most 7.
                    if ( i > 7)
                    {
                        num++;
                        i = i - 8;
                    }

                    allocationNumber = num * 10 + i;
                    break;

                case EnumOperandTypes.Timer:
                case EnumOperandTypes.Counter:
                case EnumOperandTypes.ShiftRegister:
                    allocationNumber = allocationNumber + bit;
                    break;

                case EnumOperandTypes.LinkRegisterBit:
                case EnumOperandTypes.DataRegisterBit:
                    // A negative bitNumber leaves both values unchanged.
                    if (bitNumber >= 0)
                    {
                        bitNumber = bitNumber + bit;
                        // Sixteen bits per register. Example: bit 14 plus 5 is 19, so the register
                        // moves up by 1 and the bit becomes 3.
                        if (bitNumber > 15)
                        {
                            allocationNumber = allocationNumber + bitNumber / 16;
                            bitNumber = (bitNumber % 16);
                        }

                    }
                    break;

                case EnumOperandTypes.SpecialInternalRelay:
                case EnumOperandTypes.DataRegister:
                    break;
            }
        }

        /// <summary>
        /// Increments the Word Address
        /// </summary>
        /// <param name="operandType">type of the operand</param>
        /// <param name="allocationNumber">allocation number for the operand</param>
        /// <param name="numberOfWord">no. of words to be incremented</param>
        /// <returns>allocation number for the incremented address</returns>
        public static int IncrementWordAdress(EnumOperandTypes operandType, int allocationNumber, int numberOfWord)
        {
            switch (operandType)
            {
                case EnumOperandTypes.InputRelay:
                case EnumOperandTypes.OutputRelay:
                case EnumOperandTypes.InternalRelay:
                    // One word spans two relay groups of eight bits, which is 20 in this decimal
                    // encoding. Example: 0 plus 2 words gives 40.
                    allocationNumber = allocationNumber + 20 * numberOfWord;
                    break;

                case EnumOperandTypes.ShiftRegister:
                    allocationNumber = allocationNumber + 16 * numberOfWord;
                    break;

                case EnumOperandTypes.Timer:
                case EnumOperandTypes.Counter:
                case EnumOperandTypes.DataRegister:
                    allocationNumber = allocationNumber + numberOfWord;
                    break;

                case EnumOperandTypes.LinkRegister:
                    // Below 1000, each hundred holds three tens (0 to 2) and each ten holds digits
                    // 0 to 7. The result is capped at 727.
                    if (allocationNumber < 1000)
                    {
                        int tempHundred = allocationNumber / 100;					        //hundred
                        int tempTenth = allocationNumber % 100 / 10;					//tenth
                        int i = allocationNumber % 10;

                        // numberOfWord is split into hundreds, tens and units, with eight units
                        // per ten and three tens per hundred. The tens are carried into the
                        // hundreds below.
                        tempHundred = tempHundred + (numberOfWord / 8 / 3);
                        tempTenth = tempTenth + (numberOfWord / 8 % 3);
                        i = i + (numberOfWord % 8);
                        if (i > 7)
                        {
                            tempTenth++;
                            i = i - 8;
                        }
                        // Example: 27 plus 1 word makes i 8, which carries to tens 3, which
                        // carries to the hundred, giving 100.
                        if (tempTenth > 2)
                        {
                            tempHundred = tempHundred + tempTenth / 3;
                            tempTenth = tempTenth % 3;
                        }

                        allocationNumber = tempHundred * 100 + tempTenth * 10 + i;
                        if (allocationNumber > 727)
                            allocationNumber = 727;
                    }
                    else
                    {
                        // At 1000 or above the last digit is 0 to 7 and the rest is the group. The
                        // result is capped at 1317, so group 131 is the highest.
                        int tempHundred = allocationNumber / 10;
                        int i = allocationNumber % 10;

                        tempHundred = tempHundred + (numberOfWord / 8);
                        i = i + (numberOfWord % 8);
                        if (7 < i)
                        {
                            tempHundred++;
                            i = i - 8;
                        }
                        
                        if (tempHundred > 131)
                            allocationNumber = 1317;
                        else
                            allocationNumber = tempHundred * 10 + i;
                    }

                    break;

                case EnumOperandTypes.SpecialInternalRelay:
                    break;
            }

            return allocationNumber;
        }

        /// <summary>
        /// Used to decrement the Operand
        /// </summary>
        /// <param name="operand">operand which is to be decremented</param>
        /// <param name="decrementValue">value by which it is to be decremented</param>
        /// <returns>returns decremented operand</returns>
        public static string DecrementOperand(string operand, uint decrementValue)
        {
            string newValue = string.Empty;
            long value;
            // GetOperandType runs before the length check, so an empty or null operand depends on
            // how that method handles it.
            EnumOperandTypes operandType = GetOperandType(operand);

            try
            {
                if (operand.Length < 1)
                {
                    return string.Empty;
                }

                if (operandType == EnumOperandTypes.SpecialType)
                {
                    return operand;
                }

                if (operandType == EnumOperandTypes.Constant)
                {
                    // The first try uses the shortest hex form; if it throws, the fallback pads to
                    // four digits. A value below zero after subtraction still comes through as a
                    // long, because HexToInt64 returns a long.
                    if (operand.ToCharArray()[0] == '$')
                    {
                        try
                        {
                            newValue = string.Format("{0:c}{1:X1}", operand.ToCharArray()[0], HexToInt64(operand.Substring(1)) - decrementValue);
                        }
                        catch
                        {
                            newValue = string.Format("{0:c}{1:X4}", operand.ToCharArray()[0], HexToInt64(operand.Substring(1)) - decrementValue);
                        }
                    }
                    else
                    {
                        try
                        {
                            // int minus uint widens to long, so "3" minus 5 gives "-2"; the
                            // decimal branch has no clamp at zero.
                            newValue = string.Format("{0:d}", int.Parse(operand) - decrementValue);
                        }
                        catch
                        {
                            // A value that is not an integer is parsed with the current culture,
                            // so "1,5" and "1.5" differ by locale.
                            newValue = FormatValue(float.Parse(operand, System.Globalization.NumberFormatInfo.CurrentInfo) - decrementValue);
                        }
                    }

                    return newValue;
                }

                // Operands other than constants need a type prefix and at least one digit.
                if (operand.Length < 2)
                {
                    return string.Empty;
                }

                if (operandType == EnumOperandTypes.LinkRegisterBit)
                {
                    if (operand.IndexOf('.') == -1)
                    {
                        // Without a dot, the number after the prefix is decremented first, then
                        // converted from the octal-style form, and written as four hex digits.
                        value = (int)TalviniaOctalToInteger(uint.Parse(operand.Substring(1)) - decrementValue);
                        newValue = string.Format("{0:c}{1:X4}", operand[0], value);
                    }
                    else
                    {
                        uint mainAlocationNumber = 0;
                        uint mainBitNumber = 0;

                        // This branch sits inside the check for a dot, so the first arm cannot
                        // run; the bit number always comes from after the dot.
                        if (operand.IndexOf('.') < 0)
                        {
                            mainAlocationNumber = (ushort)GetAllocationNumberValue(operand);
                            mainBitNumber = 0;
                        }
                        else
                        {
                            mainAlocationNumber = (ushort)GetAllocationNumberValue(operand);
                            mainBitNumber = Convert.ToUInt16(operand.Substring(operand.IndexOf('.') + 1));
                        }

                        // The link address is turned into a linear bit count (16 bits per
                        // register), the decrement is applied, the count is clamped at 0, and it
                        // is split back. Example: register 1, bit 2, minus 5 gives 16+2-5=13,
                        // which is register 0 bit 13.
                        long bitValue = (long)TalviniaOctalToInteger(mainAlocationNumber) * 16 + mainBitNumber - decrementValue;
                        if (bitValue < 0)
                        {
                            bitValue = 0;
                        }

                        newValue = string.Format("{0:c}{1:d4}.{2:d2}", operand[0], IntegerToTalviniaOctal((uint)bitValue / 16), (int)(bitValue % 16));
                    }

                }
                else if (operandType == EnumOperandTypes.DataRegisterBit)
                {
                    if (operand.IndexOf('.') == -1)
                    {
                        value = int.Parse(operand.Substring(1)) - decrementValue;
                        newValue = string.Format("{0:c}{1:X4}", operand[0], value);
                    }
                    else
                    {
                        uint mainAlocationNumber = 0;
                        uint mainBitNumber = 0;

                        if (operand.IndexOf('.') < 0)
                        {
                            mainAlocationNumber = (uint)GetAllocationNumberValue(operand);
                            mainBitNumber = 0;
                        }
                        else
                        {
                            mainAlocationNumber = (uint)GetAllocationNumberValue(operand);
                            mainBitNumber = Convert.ToUInt16(operand.Substring(operand.IndexOf('.') + 1));
                        }

                        // Same linear count as above but without the octal-style conversion, since
                        // data registers use plain decimal numbers. Example: D0010.03 minus 4
                        // gives 10*16+3-4 = 159, which is D0009.15.
                        long bitValue = (long)mainAlocationNumber * 16 + mainBitNumber - decrementValue;
                        if (bitValue < 0)
                        {
                            bitValue = 0;
                        }

                        newValue = string.Format("{0:c}{1:d4}.{2:d2}", operand[0], bitValue / 16, (int)(bitValue % 16));
                    }
                }
                else
                {
                    int numberStart = 1;
                    string typeStr = string.Empty;
                    EnumOperandTypes timerCounter = GetTimerCounterType(operand);
                    // Current-value and set-value forms of timers and counters have a
                    // two-character prefix, so the number starts after it.
                    if (timerCounter == EnumOperandTypes.CurrentValueTimer || timerCounter == EnumOperandTypes.CurrentValueCounter ||
                    timerCounter == EnumOperandTypes.SetValueTimer || timerCounter == EnumOperandTypes.SetValueCounter)
                    {
                        numberStart = 2;
                        typeStr = operand.Substring(0, 2);
                    }
                    else
                    {
                        typeStr = operand.Substring(0, 1);
                    }

                    // Operands beginning with '#' also have a two-character prefix; their output
                    // keeps both characters as given.
                    if (operand[0] == '#')
                    {
                        numberStart = 2;
                    }

                    if (ShouldBeInTalviniaOctalFormat(operandType))
                    {
                        long octalValue = TalviniaOctalToInteger(uint.Parse(operand.Substring(numberStart)));
                        value = (octalValue < decrementValue) ? 0 : IntegerToTalviniaOctal((uint)(octalValue - decrementValue));
                    }
                    else
                    {
                        value = int.Parse(operand.Substring(numberStart)) - decrementValue;
                    }
                    // Results are clamped at zero so an operand never goes below its first
                    // address.
                    if (value < 0)
                    {
                        value = 0;
                    }


                    if (operand[0] == '#')
                    {
                        newValue = string.Format("{0:c}{1:c}{2:d4}", operand[0], operand[1], value);
                    }
                    else if (operandType == EnumOperandTypes.Timer || operandType == EnumOperandTypes.Counter ||
                    operandType == EnumOperandTypes.ShiftRegister)
                    {
                        // Timers, counters and shift registers use three digits and the others use
                        // four. The prefix is upper-cased here, but not in IncrementOperand.
                        newValue = string.Format("{0}{1:d3}", typeStr.ToUpper(), value);
                    }
                    else
                    {
                        newValue = string.Format("{0}{1:d4}", typeStr.ToUpper(), value);
                    }
                }
            }
            catch (Exception dex)
            {
                // Rethrowing with "throw dex" resets the stack trace to this method. Callers get
                // parse errors, while IncrementOperand returns the operand unchanged.
                throw dex;
            }

            return newValue;
        }

        /// <summary>
        /// Used to increment the Operand
        /// </summary>
        /// <param name="operand">operand which is to be incremented</param>
        /// <param name="incrementValue">value by which it is to be incremented</param>
        /// <returns>returns incremented operand</returns>
        public static string IncrementOperand(string operand, uint incrementValue)
        {
            string newValue = string.Empty;
            try
            {
                long value;
                EnumOperandTypes operandType = GetOperandType(operand);

                if (operand.Length < 1)
                {
                    return string.Empty;
                }

                if (operandType == EnumOperandTypes.SpecialType)
                {
                    return operand;
                }

                if (operandType == EnumOperandTypes.Constant)
                {
                    if (operand.ToCharArray()[0] == '$')
                    {
                        // Unlike DecrementOperand, a hex constant here has no fallback to four
                        // digits.
                        newValue = string.Format("{0:c}{1:X1}", operand.ToCharArray()[0],
                             HexToInt64(operand.Substring(1)) + incrementValue);
                    }
                    else
                    {
                        try
                        {
                            newValue = string.Format("{0:d}", int.Parse(operand) + incrementValue);
                        }
                        catch
                        {
                            newValue = FormatValue(float.Parse(operand, System.Globalization.NumberFormatInfo.CurrentInfo) + incrementValue);
                        }
                    }


                    return newValue;
                }

                if (operand.Length < 2)
                {
                    return string.Empty;
                }

                if (operandType == EnumOperandTypes.LinkRegisterBit)
                {
                    if (operand.IndexOf('.') == -1)
                    {
                        // uint plus uint stays uint, so a very large operand can wrap before the
                        // conversion.
                        value = (int)TalviniaOctalToInteger(uint.Parse(operand.Substring(1)) + incrementValue);
                        newValue = string.Format("{0:c}{1:X4}", operand[0], value);
                    }
                    else
                    {
                        uint mainAlocationNumber = 0;
                        uint mainBitNumber = 0;

                        if (operand.IndexOf('.') < 0)
                        {
                            mainAlocationNumber = (ushort)GetAllocationNumberValue(operand);
                            mainBitNumber = 0;
                        }
                        else
                        {
                            mainAlocationNumber = (ushort)GetAllocationNumberValue(operand);
                            mainBitNumber = Convert.ToUInt16(operand.Substring(operand.IndexOf('.') + 1));
                        }

                        // 16 bits per register. Example: register 0 bit 15 plus 1 gives 16, which
                        // is register 1 bit 0, converted back to the octal-style form.
                        long bitValue = TalviniaOctalToInteger(mainAlocationNumber) * 16 + mainBitNumber + incrementValue;
                        if (bitValue < 0)
                        {
                            bitValue = 0;
                        }

                        newValue = string.Format("{0:c}{1:d4}.{2:d2}", operand[0], IntegerToTalviniaOctal((uint)bitValue / 16), (int)(bitValue % 16));
                    }

                }
                else if (operandType == EnumOperandTypes.DataRegisterBit)
                {
                    if (operand.IndexOf('.') == -1)
                    {
                        // Without a dot, the allocation number comes from
                        // GetAllocationNumberValue, not from parsing the text directly as
                        // DecrementOperand does.
                        value = GetAllocationNumberValue(operand) + incrementValue;
                        newValue = string.Format("{0:c}{1:X4}", operand[0], value);
                    }
                    else
                    {
                        uint mainAlocationNumber = 0;
                        uint mainBitNumber = 0;

                        if (operand.IndexOf('.') < 0)
                        {
                            mainAlocationNumber = (ushort)GetAllocationNumberValue(operand);
                            mainBitNumber = 0;
                        }
                        else
                        {
                            mainAlocationNumber = (ushort)GetAllocationNumberValue(operand);
                            mainBitNumber = Convert.ToUInt16(operand.Substring(operand.IndexOf('.') + 1));
                        }

                        long bitValue = mainAlocationNumber * 16 + mainBitNumber + incrementValue;
                        if (bitValue < 0)
                        {
                            bitValue = 0;
                        }

                        newValue = string.Format("{0:c}{1:d4}.{2:d2}", operand[0], (uint)bitValue / 16, (int)(bitValue % 16));
                    }
                }
                else
                {
                    int numberStart = 1;
                    string typeStr = string.Empty;

                    // Analog inputs have a two-character prefix and use the three-digit form
                    // below.
                    if (operandType == EnumOperandTypes.AnalogInput)
                    {
                        numberStart = 2;
                        typeStr = operand.Substring(0, 2);
                    }
                    else
                    {
                        EnumOperandTypes timerCounter = GetTimerCounterType(operand);
                        if (timerCounter == EnumOperandTypes.CurrentValueTimer || timerCounter == EnumOperandTypes.CurrentValueCounter ||
                        timerCounter == EnumOperandTypes.SetValueTimer || timerCounter == EnumOperandTypes.SetValueCounter)
                        {
                            numberStart = 2;
                            typeStr = operand.Substring(0, 2);
                        }
                        else
                        {
                            typeStr = operand.Substring(0, 1);
                        }
                    }



                    if (operand[0] == '#')
                    {
                        numberStart = 2;
                    }

                    if (ShouldBeInTalviniaOctalFormat(operandType))
                    {
                        value = IntegerToTalviniaOctal(TalviniaOctalToInteger(uint.Parse(operand.Substring(numberStart))) + incrementValue);
                    }
                    else
                    {
                        value = int.Parse(operand.Substring(numberStart)) + incrementValue;
                    }

                    if (value < 0)
                    {
                        value = 0;
                    }


                    if (operand[0] == '#')
                    {
                        newValue = string.Format("{0:c}{1:c}{2:d4}", operand[0], operand[1], value);
                    }
                    else if (operandType == EnumOperandTypes.Timer || operandType == EnumOperandTypes.Counter ||
                    operandType == EnumOperandTypes.ShiftRegister || operandType == EnumOperandTypes.AnalogInput)
                    {
                        newValue = string.Format("{0}{1:d3}", typeStr, value);
                    }
                    else
                    {
                        newValue = string.Format("{0}{1:d4}", typeStr, value);
                    }
                }

                return newValue;
            }
            catch (Exception)
            {
                // Any parse or format failure returns the operand unchanged instead of throwing.
                return operand;
            }
        }

        /// <summary>
        /// To truncate the Source Location string for display in the status bar.
        /// </summary>
        /// <param name="fullyQualifiedFileName">filename which needs to be trancuted</param>
        /// <returns> returns truncated string</returns>
        public static string TruncateFileName(string fullyQualifiedFileName)
        {
            // Paths under 150 characters are shown as they are. Longer ones become root, then
            // "...\", then the file name cut short so the total stays under 150.
            if (fullyQualifiedFileName.Length < Constant.MaxFileNameDisplayLength)
            {
                return fullyQualifiedFileName;
            }

            string tempStr = string.Empty;
            string path = string.Empty;
            string fileName = string.Empty;

            try
            {
                // If the path is too long for these calls, the failure is only logged, and the
                // result falls back to "...\" with an empty name.
                fileName = Path.GetFileName(fullyQualifiedFileName);
                path = Path.GetPathRoot(fullyQualifiedFileName);
            }
            catch (PathTooLongException pe)
            {
                Console.WriteLine(fullyQualifiedFileName + ": " + pe.Message);
            }

            // Drive letter and folder name
            tempStr = path + @"..." + Path.DirectorySeparatorChar;

            // Attach filename
            if (tempStr.Length + fileName.Length > Constant.MaxFileNameDisplayLength)
            {
                // One character less than the room left, so the result is 149 characters long.
                tempStr += fileName.Substring(0, Constant.MaxFileNameDisplayLength - tempStr.Length - 1);
            }
            else
            {
                tempStr += fileName;
            }

            return tempStr;
        }

        /// <summary>
        /// Gets a file path with backslash ended.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>A file path with backslash ended.</returns>
        public static string AppendDirectorySeparator(string filePath)
        {
            if (!filePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                return filePath + Path.DirectorySeparatorChar;
            }

            return filePath;
        }

        /// <summary>
        /// Returns the application folder in the user's application data folder according to Micorsoft Application
        /// storage architecture.
        /// </summary>
        /// <param name="fileName">file name along with proopper extension</param>
        /// <returns>version file path</returns>
        public static string GetApplicationDataPathFor(string fileName)
        {
            // 26 is the CSIDL for the roaming application data folder of the current user.
            const int applicationDataFolder = 26;
            XMLResourceManager resXManager = XMLResourceManager.Default;
            IntPtr pidl;
            string filePath = string.Empty;
            string companyName = resXManager.GetMLString("Talvinia");
            string productName = GetWindLDRFolderName();

            StringBuilder path = new StringBuilder(1000);
            if (API.SHGetSpecialFolderLocation(IntPtr.Zero, applicationDataFolder, out pidl) == 0)
            {
                // The pidl returned by SHGetSpecialFolderLocation is not freed here.
                API.SHGetPathFromIDList(pidl, path);
            }
            else
            {
                filePath = Directory.GetCurrentDirectory();
            }

            // This line overwrites the current-directory fallback above, so when the shell call
            // fails the path starts from an empty string and ends up relative, beginning with a
            // backslash.
            filePath = path.ToString();

            // The company and product folders are created one level at a time before the file is
            // created.
            filePath = filePath + "\\" + companyName;
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }

            filePath = filePath + "\\" + productName;
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }

            filePath = filePath + "\\" + fileName;
            // Creates an empty file if none exists, so callers can open it for reading. A failure
            // is shown to the user, and the path is returned anyway.
            if (!File.Exists(filePath))
            {
                try
                {
                    StreamWriter Writer = new StreamWriter(filePath);
                    Writer.Close();
                }
                catch (Exception rex)
                {
                    System.Windows.Forms.MessageBox.Show(rex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            return filePath;
        }

        /// <summary>
        /// Calculates the BCC for the given data and length
        /// </summary>
        /// <param name="commandData">data for which the BCC is to be calculated</param>
        /// <param name="length">length of the data for which BCC is to be calculated.</param>
        /// <returns>returns BCC code</returns>
        public static uint CalculateBCC(byte[] commandData, int length)
        {
            // BCC is the XOR of the first length bytes. Example: 0x02 ^ 0x31 ^ 0x03 = 0x30. A
            // length of zero gives 0. A length greater than the array size throws.
            uint bcc = 0x0;
            for (uint cnt = 0; cnt < length; cnt++)
            {
                bcc = bcc ^ commandData[cnt];
            }

            return bcc;
        }

        #region Version Check

        /// <summary>
        /// Launches the Windldr upgrade assistant
        /// </summary>
        /// <param name="showMessage">Whether to show message box when running Update Check for the first time after installation</param>
        public static void LaunchUpgradeCheck( bool showMessage )
        {
            XMLResourceManager resXManager = XMLResourceManager.Default;
            string errorMessage = System.Convert.ToString( resXManager.GetMLString( "IDS_ERROR" ) );

            try
            {
                string path = Application.StartupPath.ToString() + @"\UpdateCheck\UpdateCheck.exe";
                // /CHECK /WINDLDR is always passed. /SHOWMSG is added only for the first check
                // after installation.
                string clAgrs = @"/CHECK /WINDLDR";
                if ( showMessage)
                {
                    clAgrs += " /SHOWMSG" ;
                }
                

                // A missing executable shows an error that names the path. Any exception from
                // starting it shows the installation error instead.
                if ( File.Exists( path ) )
                {
                    Process.Start( path, clAgrs );
                }
                else
                {
                    MessageBox.Show(
                        string.Format( resXManager.GetMLString( "FILE_ERROR_0" ), path ),
                        errorMessage,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error );
                }
            }
            catch
            {
                MessageBox.Show(
                                            resXManager.GetMLString( "INSTALLATION_ERROR_0" ),
                                            errorMessage,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error );
            }
        }

        #endregion

        #region File Helpers

        /// <summary>
        /// Writes the given data into the file at the given path
        /// </summary>
        /// <param name="fileData">data to be written</param>
        /// <param name="path">path of the file to be created</param>
        /// <returns>true if the data was written</returns>
        public static bool WriteDataToFile(byte[] fileData, string path)
        {
            bool isWritten = false;

            try
            {
                FileStream outputStream = new FileStream(path, FileMode.Create, FileAccess.Write);
                // The encoding affects only string writes; the byte array is written as it is. The
                // file is replaced, not appended to.
                BinaryWriter dataWriter = new BinaryWriter(outputStream, Encoding.UTF8);

                if (dataWriter != null)
                {
                    dataWriter.Write(fileData);
                }

                // Closing the stream before the writer works here because the writer holds no
                // buffered bytes. If Write throws, neither is closed.
                outputStream.Close();
                dataWriter.Close();
                isWritten = true;
            }
            catch
            {
                isWritten = false;
                Console.WriteLine("Writing failed: File, {0}", path);
            }

            return isWritten;
        }

        /// <summary>
        /// Copies a folder with all its files and sub folders
        /// </summary>
        /// <param name="sourceFolder">folder to be copied</param>
        /// <param name="destFolder">folder to copy to</param>
        /// <returns>true if the folder was copied</returns>
        public static bool CopyFolder(string sourceFolder, string destFolder)
        {
            bool isCopied = false;
            XMLResourceManager resXManager = XMLResourceManager.Default;

            try
            {
                if (!Directory.Exists(destFolder))
                {
                    Directory.CreateDirectory(destFolder);
                }

                foreach (string sourceFile in Directory.GetFiles(sourceFolder))
                {
                    string targetFile = Path.Combine(destFolder, Path.GetFileName(sourceFile));
                    // File.Copy does not overwrite, so an existing target file makes the whole
                    // copy fail and return false.
                    File.Copy(sourceFile, targetFile);

                    FileInfo targetInfo = new FileInfo(targetFile);
                    if ((targetInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        // The read-only flag is cleared on copies so that later writes to them
                        // succeed.
                        targetInfo.Attributes ^= FileAttributes.ReadOnly;
                    }
                }

                foreach (string subFolder in Directory.GetDirectories(sourceFolder))
                {
                    // A failure in a subfolder makes this method return false.
                    if (!CopyFolder(subFolder, Path.Combine(destFolder, Path.GetFileName(subFolder))))
                    {
                        return false;
                    }
                }

                isCopied = true;
            }
            catch (PathTooLongException pe)
            {
                MessageBox.Show(pe.Message, resXManager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch
            {
                Console.WriteLine("Error while copying directory");
                isCopied = false;
            }

            return isCopied;
        }

        #endregion

        #region Data Parsing

        /// <summary>
        /// Returns higher 8 bits from the pWord(16 bits)
        /// </summary>
        /// <param name="pWord">16 bit data</param>
        /// <returns>higher byte</returns>
        public static byte HIBYTE(ushort pWord)
        {
            return (byte)((pWord >> 8) & 0xFF);
        }

        /// <summary>
        /// Returns lower 8 bits from the pWord(16 bits)
        /// </summary>
        /// <param name="pWord">16 bit data</param>
        /// <returns>lower byte</returns>
        public static byte LOWBYTE(ushort pWord)
        {
            return (byte)(pWord & 0xFF);
        }

        /// <summary>
        /// Retrieves the higher word (high 16 bits) from the specified 32 bit value
        /// </summary>
        /// <param name="pDWord">32 bit data</param>
        /// <returns>higher 16 bits of pDWord</returns>
        public static ushort HIWORD(uint pDWord)
        {
            return (ushort)((pDWord >> 16) & 0xFFFF);
        }

        /// <summary>
        /// Retrives the lower word(lower 16 bits) of the specified 32 bit value
        /// </summary>
        /// <param name="pDWord">32 bit data</param>
        /// <returns>lower 16 bits of pDWord</returns>
        public static ushort LOWWORD(uint pDWord)
        {
            return (ushort)(pDWord);
        }

        /// <summary>
        /// Retrieves the 32 bit from the two 16 bit values
        /// </summary>
        /// <param name="low">lower 16 bits</param>
        /// <param name="high">higher 16 bits</param>
        /// <returns>32 bit value</returns>
        public static uint MakeLong(int low, int high)
        {
            // If low is negative or above 0xFFFF, it carries into the high half. Example:
            // MakeLong(0x1234, 0x0001) gives 0x00011234.
            return (uint)((high << 16) + low);
        }

        #endregion

        #region Temp For Project Window

        /// <summary>
        /// Gets the monitor number for the given operator and when the control is ladder & link register
        /// </summary>
        /// <param name="a_sOperand">operand for which the monitor to be found</param>
        /// <returns>monitor number</returns>
        public static long GetMonitorNumber(string a_sOperand)
        {
            a_sOperand = a_sOperand.Trim();
            if (GetOperandType(a_sOperand) == EnumOperandTypes.LinkRegisterBit)
            {
                int tempBit = 0;
                int bitIndex = a_sOperand.IndexOf('.');
                // A dot at index 0 means there is no number before the dot, so the allocation
                // value is returned without any bit math.
                if (0 == bitIndex)
                {
                    return GetAllocationNumberValue(a_sOperand);
                }
                if (bitIndex > -1)
                {
                    tempBit = Convert.ToInt16(a_sOperand.Substring(bitIndex + 1));
                }

                // Subtracts 100, then removes 70 for each hundred (at most 690 once past six
                // hundreds) to close the gaps in the numbering, before converting the result into
                // a linear bit index with 16 bits per register.
                int tempNo = (int)(Convert.ToSingle(GetAllocationNumberValue(a_sOperand)) - 100);
                int shiftNo = tempNo / 100;
                if (shiftNo <= 6)
                {
                    shiftNo *= 70;
                }
                else
                {
                    shiftNo = 690;
                }

                return (IntegerToTalviniaOctal((TalviniaOctalToInteger((uint)(tempNo - shiftNo)) * 16) + (uint)tempBit));
            }
            else
            {
                return GetAllocationNumberValue(a_sOperand);
            }
        }

        #endregion

        #region Misc Function

        /// <summary>
        /// Handles the enabled state sync up between a group box and checkbox
        /// </summary>
        /// <param name="chkBox">checkbox to handle</param>
        /// <param name="grpPanel">groupbox to handle</param>
        public static void HandleCheckBoxWithGroupPanel(CheckBox chkBox, GroupBox grpPanel)
        {
            if (chkBox.Parent == grpPanel)
            {
                // The checkbox is moved out of the group box into its parent, with its position
                // made relative to the new parent. It then stays clickable while the group box is
                // disabled.
                grpPanel.Parent.Controls.Add(chkBox);
                chkBox.Location = new Point(chkBox.Left + grpPanel.Left, chkBox.Top + grpPanel.Top);
                chkBox.BringToFront();
            }

            grpPanel.Enabled = chkBox.Checked;
        }

        /// <summary>
        /// Sets the custom HTML folder path string.
        /// </summary>
        /// <param name="path">The path.</param>
        public static void SetCustomHTMLFolderPath(string path)
        {
            if ( string.IsNullOrEmpty(path))
            {
                return;
            }

            try
            {
                 string customHtmlPath = AppendDirectorySeparator(Path.GetDirectoryName(path)) + "CustomHTML";

                    // The result begins with a backslash when the directory part is empty, as with
                    // a bare file name, so the stored path is left unchanged.
                    if ( customHtmlPath.StartsWith(@"\"))
                    {
                        return;
                    }

                    CustomHTMLRootFolderPath = customHtmlPath;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        #endregion

       #region System Software and Filler Program batch download helper


        /// <summary>
        /// Divides the Ladder and Revision string parts from the complete string
        /// </summary>
        /// <param name="systemVerStr">version string to be divided.</param>
        /// <param name="revisionStr">suffix revision part of the version string.</param>
        public static void DivideSystemVerAndRevision(ref string systemVerStr, ref string revisionStr)
        {
            string[] arr = systemVerStr.Split('.');

            // Only "a.b.c" or longer is split. "a.b.c.d" drops d. Fewer than three parts leave
            // both values untouched.
            if ( arr.Length > 2 )
            {
                systemVerStr = arr[0] + "." + arr[1];
                revisionStr = arr[2];
            }
        }

        /// <summary>
        /// Returns integer value for the vsrsion and revision string
        /// </summary>
        /// <param name="systemVer">Version string</param>
        /// <param name="revision">revision string</param>
        public static void GetIntValueForSystemVerAndRevision(ref int systemVer, ref int revision)
        {
            // The value is read back as hex, so the low 12 bits become the version digits and the
            // top 4 bits of the 16 become the revision. Example: 0x1210 gives version 210 and
            // revision 1.
            int i = System.Convert.ToInt32(systemVer.ToString("X4"), 16);
            // If the hex digits include A to F, TryParse fails and systemVer becomes 0.
            int.TryParse((i & 4095).ToString("X3"), out systemVer);
            revision = (i & 61440) >> 12;
        }

        /// <summary>
        /// Formats the File download message for System Software and Filler Program
        /// </summary>
        /// <param name="displayString">The display string</param>
        /// <param name="revision">Revision part of the actual version</param>
        /// <param name="systemVer">Actual version</param>
        /// <param name="selectedRevisionStr">Version specifie din the file</param>
        /// <param name="systemVerSpecified">Revision part of the version specified in the file</param>
        /// <returns>The formtted string</returns>
        public static string GetMessageForSystemSoftwareDownloadProcess(string displayString, int revision, int systemVer, string selectedRevisionStr, int systemVerSpecified)
        {
            // Versions are in hundredths. Example: 210 with revision 3 gives "2.10.03". A revision
            // of 0, or "00" for the file version, leaves the suffix out.
            return string.Format(displayString,
                      revision == 0 ? (((float)systemVer / 100)).ToString("F2") : (((float)systemVer / 100)).ToString("F2") + "." + revision.ToString("00"),
                      selectedRevisionStr == "00" ? (((float)systemVerSpecified / 100)).ToString("F2") : (((float)systemVerSpecified / 100)).ToString("F2") + "." + selectedRevisionStr);
        }
        #endregion

        #region Delegates

        /// <summary>
        /// delegate for updating communication settings on parent window
        /// </summary>
        /// <param name="arg">arguments</param>
        public delegate void UpdateCommunicationSettings(Object arg);

        /// <summary>
        /// delegate for updating project window from dat a window
        /// </summary>
        /// <param name="localAddress">local address</param>
        /// <param name="operandName">operand name</param>
        /// <param name="commentText">comment text</param>
        public delegate void UpdateProjectWindowOperandData(String localAddress, string operandName, string commentText);

        /// <summary>
        /// delegate for refreshing the screen
        /// </summary>
        /// <param name="right">true for right</param>
        /// <param name="bottom">true for bottom</param>
        public delegate void RefreshScreen(bool right, bool bottom);

        #endregion


    }
}
