/*
 * The character set groups the application can select.
 */
namespace DataFileManager.Globals.Enums
{
    public enum CharacterSet
    {
        European,
        Japanese,
        Chinese,
        Cyrillic
    }
}
