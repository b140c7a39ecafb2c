/*
 * Lists eight fixed character codes and returns them as an array.
 */
namespace DataFileManager.Globals.Constants
{
    public class SpecialCharacterCode
    {
        public const int Code_0xA1 = 41121;
        public const int Code_0xA2 = 41122;
        public const int Code_0xA3 = 41123;
        public const int Code_0xA4 = 41124;
        public const int Code_0xA5 = 41125;
        public const int Code_0xA6 = 41126;
        public const int Code_0xA7 = 41127;
        public const int Code_0xA8 = 41128;
        /// <summary>
        /// This must be kept equal to the number of codes above by hand, since nothing in the code
        /// ties them together.
        /// </summary>
        public const int numberOfSpecialChar = 8;

        /// <summary>
        /// Returns a new array on each call, in ascending order from Code_0xA1 to Code_0xA8.
        /// </summary>
        public static int[] GetSpecialCharacterCodeList()
        {
            return new int[] { Code_0xA1, Code_0xA2, Code_0xA3, Code_0xA4, Code_0xA5, Code_0xA6, Code_0xA7,
                    Code_0xA8 };
        }
    }
}
