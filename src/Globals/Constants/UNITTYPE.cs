/*
 * Unit type codes from 0 to 30, declared as int constants in a struct rather than an enum, so they
 * compare with or are stored in any int without a cast. 0 means an unknown unit type.
 */
namespace DataFileManager.Globals.Constants
{
    public struct UNITTYPE
    {
        public const int UnknownUnitType = 0;
        public const int BitType = 1;
        public const int OneByteType = 2;
        public const int WordType = 3;
        public const int CurrentValueType = 4;
        public const int PresetValueType = 5;
        public const int TimCntType = 6;
        public const int HSC0Type = 7;
        public const int HSC1Type = 8;
        public const int HSC2Type = 9;
        public const int HSC3Type = 10;
        public const int LongType = 11;
        public const int ThreeWordType = 12;
        public const int EightWordsType = 13;
        public const int UsDec2ByteType = 14;
        public const int SnDec2ByteType = 15;
        public const int UsDec4ByteType = 16;
        public const int SnDec4ByteType = 17;
        public const int UsHex2ByteType = 18;
        public const int UsHex4ByteType = 19;
        public const int Float4ByteType = 20;
        public const int CurrentValue32bitType = 21;
        public const int PresetValue32bitType = 22;
        /// <summary>
        /// Codes 23 to 30 cover every combination of current/preset, Us/Sn and 2-/4-byte for TimCnt
        /// values.
        /// </summary>
        public const int TimCntCurrentUsDec2ByteType = 23;
        public const int TimCntCurrentSnDec2ByteType = 24;
        public const int TimCntCurrentUsDec4ByteType = 25;
        public const int TimCntCurrentSnDec4ByteType = 26;
        public const int TimCntPresetUsDec2ByteType = 27;
        public const int TimCntPresetSnDec2ByteType = 28;
        public const int TimCntPresetUsDec4ByteType = 29;
        public const int TimCntPresetSnDec4ByteType = 30;
    }

}
