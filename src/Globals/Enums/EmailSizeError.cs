/*
 * Which part of an email is over size, or No.
 */
namespace DataFileManager.Globals.Enums
{
    public enum EmailSizeError
    {
        No,
        Subject,
        Body,
        Attachment
    }
}
