/*
 * Character encodings that can be chosen for outgoing email.
 */
namespace DataFileManager.Globals.Enums
{
    public enum EmailCharacterSet
    {
        ASCII,
        ISO2022JP,
        GB2312,
        ISO88591,
        UTF8
    }
}
