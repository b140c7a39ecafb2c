/*
 * The physical connector styles available for I/O modules.
 */
namespace DataFileManager.Globals.Enums
{
    public enum ConnectorStyle
    {
        TerminalBlock,
        Nylon,
        Fujitsu,
        MIL
    }

}
