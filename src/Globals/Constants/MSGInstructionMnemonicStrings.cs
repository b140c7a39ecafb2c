/*
 * Holds the fixed English labels for message instruction settings: element kinds, date and time
 * sources, direct or indirect data, on and off text, display effects, and bar graph limit labels.
 */
using System;

namespace DataFileManager.Globals.Constants
{
    public class MSGInstructionMnemonicStrings
    {
        public const String Text = "Text";
        public const String TextWithEffect = "Text with Effect";
        public const String BarGraph = "Bar Graph";
        public const String WordDevice = "Word Device";
        public const String BitDevice = "Bit Device";

        public const String CurrentDate = "Current Date";
        public const String CurrentTime = "Current Time";
        public const String ActivatedDate = "Activated Date";
        public const String ActivatedTime = "Activated Time";

        public const String Direct = "Direct";
        public const String Indirect = "Indirect";
        public const String OnText = "ON text";
        public const String OffText = "Off text";

        public const String Invert = "Invert";
        public const String Blink = "Blink";

        public const String Max = "Max";
        public const String Min = "Min";
        public const String Origin = "Origin";
        public const String Upper = "Upper";
        public const String Lower = "Lower";
        public const String Scroll = "Scroll";
        /// <summary>
        /// Unlike its name, the text is the short form "ACK".
        /// </summary>
        public const String Acknowledgement = "ACK";
        public const String Yes = "Yes";
        public const String Hyphen = "-";

        /// <summary>
        /// Each of these labels starts with one space and ends with a colon, unlike the plain words
        /// Max to Lower above.
        /// </summary>
        public const String MaxValue = " Max:";
        public const String MinValue = " Min:";
        public const String OriginValue = " Origin:";
        public const String UpperValue = " Upper:";
        public const String LowerValue = " Lower:";
        /// <summary>
        /// This is two spaces, not one.
        /// </summary>
        public const String Space = "  ";
    }
}
