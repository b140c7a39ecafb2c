using System;
using System.Globalization;
using System.IO;
using System.Text;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.INIFileHandler;

namespace DataFileManager.Globals.Functions
{
    /// <summary>
    /// The PLC model file names, the preference file and the operand-address helpers.
    /// </summary>
    public partial class GlobalFunctions
    {
        /// <summary>
        /// Decimal separator used for the data values (ConvertCurrentCulture).
        /// </summary>
        public const string NumberDecimalSeparator = ".";

        // The files and names of the PLC model selected last (SetPLCConfigurationInformation).
        private static EnumPLCTypes enumPLCTypes = EnumPLCTypes.Undefined;
        private static EnumPLCTypes connectedPLC = EnumPLCTypes.Undefined;
        private static string currentPLC = string.Empty;
        private static string plcTagRangeFileName = string.Empty;
        private static string fbdPlcTagRangeFileName = string.Empty;
        private static string plcInstructionInfoFileName = string.Empty;
        private static string plcInstructionSetFileName = string.Empty;
        private static string plcInstructionSetFileNameOfLadder = string.Empty;
        private static string plcInstructionTangRangeFileName = string.Empty;

        private static ActionType actionType = ActionType.UserAction;
        private static UpdateProjectWindowOperandData refreshOperandDataFromProjectWindow;
        private static UpdateCommunicationSettings refreshCommunicationSettings;
        private static RefreshScreen refreshLadderScreen;

        /// <summary>
        /// Preference.ini of the current user (set at start from GlobalObjects.IniFilePath).
        /// </summary>
        public static INIFile PreferenceIni { get; set; }

        /// <summary>
        /// The assembly's description text, set at start.
        /// </summary>
        public static string GetAssemblyDescription { get; set; } = string.Empty;

        /// <summary>
        /// Ladder or function block program; set it before PLCType.
        /// </summary>
        public static FT1AProgramType ProgramType
        {
            get { return progType; }
            set { progType = value; }
        }

        public static bool IsFBDProgram()
        {
            return ProgramType == FT1AProgramType.FunctionBlockDiagram;
        }

        /// <summary>
        /// Folder name of this program under the user's application data company folder.
        /// </summary>
        public static string GetWindLDRFolderName()
        {
            return "DataFileManager";
        }

        public static string GetStringPattern(char character, int count)
        {
            return new string(character, Math.Max(count, 0));
        }

        /// <summary>
        /// Copies a folder's files, and with recursive also its sub-folders, into destination
        /// (made when missing); existing files are overwritten.
        /// </summary>
        public static void DirectoryCopy(string sourceDirectory, string destinationDirectory, bool recursive)
        {
            DirectoryInfo source = new DirectoryInfo(sourceDirectory);
            if (!source.Exists)
            {
                throw new DirectoryNotFoundException(sourceDirectory);
            }
            Directory.CreateDirectory(destinationDirectory);
            foreach (FileInfo file in source.GetFiles())
            {
                file.CopyTo(Path.Combine(destinationDirectory, file.Name), true);
            }
            if (recursive)
            {
                foreach (DirectoryInfo sub in source.GetDirectories())
                {
                    DirectoryCopy(sub.FullName, Path.Combine(destinationDirectory, sub.Name), true);
                }
            }
        }

        /// <summary>
        /// Text of a password field of a comment file. The callers only step past the field, so
        /// the bytes are returned as text as they are.
        /// </summary>
        public static string DecryptString(byte[] data)
        {
            return GetCurrentEncoding().GetString(data);
        }

        public static long HexToInt64(string hex)
        {
            return Convert.ToInt64(hex, 16);
        }

        public static string FormatValue(float value)
        {
            return value.ToString("G", NumberFormatInfo.CurrentInfo);
        }

        /// <summary>
        /// Relays are numbered with a last digit of 0 to 7 (8 per group): 17 is the 15th (8 + 7),
        /// 20 the 16th.
        /// </summary>
        public static uint TalviniaOctalToInteger(uint value)
        {
            return (value / 10) * 8 + (value % 10);
        }

        public static uint IntegerToTalviniaOctal(uint value)
        {
            return (value / 8) * 10 + (value % 8);
        }

        public static uint IdecOctalToInteger(uint value)
        {
            return TalviniaOctalToInteger(value);
        }

        /// <summary>
        /// True for a number whose last digit is 0 to 7.
        /// </summary>
        public static bool IsInIdecOctalFormat(string number)
        {
            if (string.IsNullOrEmpty(number))
            {
                return false;
            }
            foreach (char c in number)
            {
                if (!char.IsDigit(c))
                {
                    return false;
                }
            }
            return number[number.Length - 1] <= '7';
        }

        /// <summary>
        /// The relay kinds whose numbers use the 8-per-group numbering.
        /// </summary>
        public static bool ShouldBeInTalviniaOctalFormat(EnumOperandTypes operandType)
        {
            return operandType == EnumOperandTypes.InputRelay
                || operandType == EnumOperandTypes.OutputRelay
                || operandType == EnumOperandTypes.InternalRelay
                || operandType == EnumOperandTypes.SpecialInternalRelay;
        }

        /// <summary>
        /// Kind of an operand from its letters: a number or $hex is a constant, # an indirection,
        /// I/X inputs, Q/Y outputs, M relays (M8000 on special), R shift registers, T/TP/TC timers,
        /// C/CP/CC counters, D data registers (with ".n" a bit; D8000 on special, D10000 on
        /// extended, D40000 on extra), L link registers, AI analog inputs, P points, E events.
        /// Anything else is SpecialType.
        /// </summary>
        public static EnumOperandTypes GetOperandType(string operand)
        {
            if (string.IsNullOrEmpty(operand))
            {
                return EnumOperandTypes.SpecialType;
            }
            string text = operand.Trim().ToUpperInvariant();
            double number;
            if (text[0] == '$' || double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out number) ||
                double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return EnumOperandTypes.Constant;
            }
            if (text[0] == '#')
            {
                return EnumOperandTypes.IndirectionDevice;
            }

            int digits = 0;
            while (digits < text.Length && char.IsLetter(text[digits]))
            {
                digits++;
            }
            string prefix = text.Substring(0, digits);
            string rest = text.Substring(digits);
            int dot = rest.IndexOf('.');
            string numberText = dot < 0 ? rest : rest.Substring(0, dot);
            long value;
            if (!long.TryParse(numberText, NumberStyles.None, CultureInfo.InvariantCulture, out value))
            {
                return EnumOperandTypes.SpecialType;
            }

            switch (prefix)
            {
                case "I":
                case "X":
                    return EnumOperandTypes.InputRelay;
                case "Q":
                case "Y":
                    return EnumOperandTypes.OutputRelay;
                case "M":
                    return value >= 8000 ? EnumOperandTypes.SpecialInternalRelay : EnumOperandTypes.InternalRelay;
                case "R":
                    return EnumOperandTypes.ShiftRegister;
                case "T":
                case "TP":
                case "TC":
                    return EnumOperandTypes.Timer;
                case "C":
                case "CP":
                case "CC":
                    return EnumOperandTypes.Counter;
                case "D":
                    if (dot >= 0)
                    {
                        return EnumOperandTypes.DataRegisterBit;
                    }
                    if (value >= 40000)
                    {
                        return EnumOperandTypes.ExtraDataRegister;
                    }
                    if (value >= 10000)
                    {
                        return EnumOperandTypes.ExtendedDataRegister;
                    }
                    return value >= 8000 ? EnumOperandTypes.SpecialDataRegister : EnumOperandTypes.DataRegister;
                case "L":
                    return dot >= 0 ? EnumOperandTypes.LinkRegisterBit : EnumOperandTypes.LinkRegister;
                case "AI":
                    return EnumOperandTypes.AnalogInput;
                case "P":
                    return EnumOperandTypes.PointNumber;
                case "E":
                    return EnumOperandTypes.EventNumber;
            }
            return EnumOperandTypes.SpecialType;
        }

        public static EnumOperandTypes GetOperandTypeFromAllocationNumber(string allocationNumber)
        {
            return GetOperandType(allocationNumber);
        }

        /// <summary>
        /// TP/TC and CP/CC give the set-value and current-value kinds; other operands their kind.
        /// </summary>
        public static EnumOperandTypes GetTimerCounterType(string operand)
        {
            string text = (operand ?? string.Empty).Trim().ToUpperInvariant();
            if (text.StartsWith("TP"))
            {
                return EnumOperandTypes.SetValueTimer;
            }
            if (text.StartsWith("TC"))
            {
                return EnumOperandTypes.CurrentValueTimer;
            }
            if (text.StartsWith("CP"))
            {
                return EnumOperandTypes.SetValueCounter;
            }
            if (text.StartsWith("CC"))
            {
                return EnumOperandTypes.CurrentValueCounter;
            }
            return GetOperandType(operand);
        }

        /// <summary>
        /// An address of a device (not a constant and not an unknown text).
        /// </summary>
        public static bool IsValidAllocationNumber(string allocationNumber)
        {
            EnumOperandTypes operandType = GetOperandType(allocationNumber);
            return operandType != EnumOperandTypes.Constant && operandType != EnumOperandTypes.SpecialType;
        }

        /// <summary>
        /// The number after the letters of an address, without its ".bit" part: "D0123.04" gives
        /// 123. -1 when there is none.
        /// </summary>
        public static int GetAllocationNumberValue(string operand)
        {
            string text = (operand ?? string.Empty).Trim();
            int start = 0;
            while (start < text.Length && !char.IsDigit(text[start]))
            {
                start++;
            }
            int end = start;
            while (end < text.Length && char.IsDigit(text[end]))
            {
                end++;
            }
            int value;
            return int.TryParse(text.Substring(start, end - start), NumberStyles.None, CultureInfo.InvariantCulture, out value) ? value : -1;
        }

        /// <summary>
        /// Writes an address as the program shows it: the relay numbers (counted from 0) in their
        /// 8-per-group form, timers, counters and shift registers with 3 digits, others with 4.
        /// For example "M18" gives "M0022" and "T5" gives "T005".
        /// </summary>
        public static string ConvertStringIntoAllocationNumberFormat(string operand)
        {
            EnumOperandTypes operandType = GetOperandType(operand);
            int value = GetAllocationNumberValue(operand);
            if (operandType == EnumOperandTypes.Constant || operandType == EnumOperandTypes.SpecialType || value < 0)
            {
                return operand;
            }
            string text = operand.Trim();
            int start = 0;
            while (start < text.Length && !char.IsDigit(text[start]))
            {
                start++;
            }
            string prefix = text.Substring(0, start);
            uint number = (uint)value;
            if (ShouldBeInTalviniaOctalFormat(operandType))
            {
                number = IntegerToTalviniaOctal(number);
            }
            if (operandType == EnumOperandTypes.Timer || operandType == EnumOperandTypes.Counter || operandType == EnumOperandTypes.ShiftRegister)
            {
                return string.Format("{0}{1:d3}", prefix, number);
            }
            return string.Format("{0}{1:d4}", prefix, number);
        }
    }
}
