/*
 * Connection lifecycle states, including the Error state.
 */
namespace DataFileManager.Globals.Enums
{
    public enum ConnectionStatus
    {
        Connecting,
        Connected,
        DisConnecting,
        DisConnected,
        Closing,
        Closed,
        Error
    }
}
