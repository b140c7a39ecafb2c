/*
 * Bit masks, in three nested structs, for pulling fields out of packed settings values by AND-ing;
 * every value matches its counterpart in FASMaskFC6A.
 */
namespace DataFileManager.Globals.Constants
{
    public class FASMaskFT1A
    {
        public struct HSCDetail
        {
            public const int CountingMode = 0x3;
            public const int ComparisonAction = 0xC;
            /// <summary>
            /// Spans bits 4 to 6, so the field ranges 0 to 7; for example 0x5A &amp; 0x70 = 0x50,
            /// which is 5 after shifting right by 4.
            /// </summary>
            public const int NumOfComparison = 0x70;
            public const int ResetInput = 0x80;
            /// <summary>
            /// These masks occupy the same bits as CountingMode through ResetInput, so they cannot
            /// describe the same value as those four.
            /// </summary>
            public const int OverflowComparison = 0x01;
            public const int UnderflowComparison = 0x02;
            public const int Comparison1 = 0x04;
            public const int Comparison2 = 0x08;
            public const int Comparison3 = 0x10;
            public const int Comparison4 = 0x20;
            public const int Comparison5 = 0x40;
            public const int Comparison6 = 0x80;
        }

        public struct MemoryCartridgeAndProtection
        {
            public const byte MemoryCartridge = 0x80;
            /// <summary>
            /// Only bits 0 to 2 belong to Protection; MemoryCartridge is bit 7 alone.
            /// </summary>
            public const byte Protection = 0x07;
        }

        public struct SpecialInputGroup
        {
            /// <summary>
            /// The code in the low four bits and the two edge bits do not overlap.
            /// </summary>
            public const int SpecialInput = 0x000F;
            public const int FallingEdge = 0x0010;
            public const int RisignEdge = 0x0020;
        }
    }
}
