/*
 * Two string constants naming supported-PLC-type entries, each value spelled exactly like its
 * member name.
 */
namespace DataFileManager.Globals.Constants
{
	public class ApplicationInfoSections
	{
		public const string SupportedPLCTypeForWLR = "SupportedPLCTypeForWLR";
		public const string SupportedPLCTypeForWNV3 = "SupportedPLCTypeForWNV3";
	}
}
