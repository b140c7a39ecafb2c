/*
 * Bit masks, grouped in three nested structs, that pick fields out of packed settings values;
 * AND-ing a value with a mask isolates that field.
 */
namespace DataFileManager.Globals.Constants
{
    public class FASMaskFC6A
    {
        public struct HSCDetail
        {
            public const int CountingMode = 0x3;
            public const int ComparisonAction = 0xC;
            /// <summary>
            /// Covers bits 4 to 6: 0x35 &amp; 0x70 = 0x30, which shifted right by 4 gives 3.
            /// </summary>
            public const int NumOfComparison = 0x70;
            public const int ResetInput = 0x80;
            /// <summary>
            /// These single-bit masks reuse the bits of the four masks above, so the two groups
            /// cannot be told apart within one value.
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
            /// Protection takes bits 0 to 2 and MemoryCartridge bit 7; bits 3 to 6 have no mask.
            /// </summary>
            public const byte Protection = 0x07;
        }

        public struct SpecialInputGroup
        {
            /// <summary>
            /// The low four bits hold a code from 0 to 15, and the edge flags are bits 4 and 5, so
            /// one value can carry both.
            /// </summary>
            public const int SpecialInput = 0x000F;
            public const int FallingEdge = 0x0010;
            public const int RisignEdge = 0x0020;
        }
    }
}
