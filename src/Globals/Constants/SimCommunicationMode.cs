/*
 * Gives the communication modes as integers: offline test 0, serial port 1.
 */
namespace DataFileManager.Globals.Constants
{
    public class SimCommunicationMode
    {
        public const int SerialPort = 1;
        public const int OfflineTest = 0;
    }
}
