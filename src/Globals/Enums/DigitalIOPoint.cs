/*
 * Digital I/O point layouts, given as input and output counts.
 */
namespace DataFileManager.Globals.Enums
{
    public enum DigitalIOPoint
    {
        In8,
        In16,
        In32,
        Out8,
        Out16,
        Out32,
        In8Out8,
        In16Out8,
        In16Out16,
        In32Out32
    }
}
