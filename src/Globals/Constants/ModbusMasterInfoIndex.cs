/*
 * Numbers fifteen index slots as int constants: seven ports take 1 through 7 and eight connections
 * take 8 through 15, so the two ranges never overlap.
 */
namespace DataFileManager.Globals.Constants
{
    public class ModbusMasterInfoIndex
    {
        public const int Port1 = 1;
        public const int Port2 = 2;
        public const int Port3 = 3;
        public const int Port4 = 4;
        public const int Port5 = 5;
        public const int Port6 = 6;
        public const int Port7 = 7;

        /// <summary>
        /// Connection n is n + 7, so Connection8 is 15.
        /// </summary>
        public const int Connection1 = 8;
        public const int Connection2 = 9;
        public const int Connection3 = 10;
        public const int Connection4 = 11;
        public const int Connection5 = 12;
        public const int Connection6 = 13;
        public const int Connection7 = 14;
        public const int Connection8 = 15;

    }
}
