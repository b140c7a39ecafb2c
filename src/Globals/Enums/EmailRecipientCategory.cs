/*
 * The three ways an email recipient can be specified.
 */
namespace DataFileManager.Globals.Enums
{
    public enum EmailRecipientCategory
    {
        Direct,
        Group,
        DataRegister
    }
}
