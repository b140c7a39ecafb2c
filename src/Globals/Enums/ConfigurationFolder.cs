/*
 * The configuration folder kinds the application can look up.
 */
namespace DataFileManager.Globals.Enums
{
    public enum ConfigurationFolder
    {
        Resources,
        ConfigurationData,
        ErrorMessages,
        Instructions,
        Tag,
        FunctionBlocks
    }
}
