/*
 * Email body text is sent either plain or Base64-encoded.
 */
namespace DataFileManager.Globals.Enums
{
    public enum EmailTextEncodingType
    {
        None,
        Base64
    }
}
