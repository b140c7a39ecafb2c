/*
 * Whether an I/O module is input, output or both.
 */
namespace DataFileManager.Globals.Enums
{
    public enum DigitalIOType
    {
        Input,
        Output,
        ComplexIO
    }
}
