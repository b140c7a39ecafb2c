/*
 * The three application modes: Product, Trial and Exit.
 */
namespace DataFileManager.Globals.Enums
{
    public enum ApplicationType
    {
        Product,
        Trial,
        Exit
    }
}
