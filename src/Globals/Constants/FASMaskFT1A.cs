namespace DataFileManager.Globals.Constants
{
    public class FASMaskFT1A
    {
        public struct HSCDetail
        {
            /// <summary>
            /// Same bit layout as FASMaskFC6A.HSCDetail; change both if one changes.
            /// </summary>
            public const int CountingMode = (int)0x3;
            public const int ComparisonAction = (int)0xC;
            public const int NumOfComparison = (int)0x70;
            public const int ResetInput = (int)0x80;
            /// <summary>
            /// Comparison flags reuse bits 0x01 to 0x80 and are read from a different byte than the
            /// masks above.
            /// </summary>
            public const int OverflowComparison = (int)0x01;
            public const int UnderflowComparison = (int)0x02;
            public const int Comparison1 = (int)0x04;
            public const int Comparison2 = (int)0x08;
            public const int Comparison3 = (int)0x10;
            public const int Comparison4 = (int)0x20;
            public const int Comparison5 = (int)0x40;
            public const int Comparison6 = (int)0x80;
        }

        public struct MemoryCartridgeAndProtection
        {
            public const byte MemoryCartridge = (byte)0x80;
            public const byte Protection = (byte)0x07;
        }

        public struct SpecialInputGroup
        {
            public const int SpecialInput = (int)0x000F;
            public const int FallingEdge = (int)0x0010;
            public const int RisignEdge = (int)0x0020;
        }
    }
}
