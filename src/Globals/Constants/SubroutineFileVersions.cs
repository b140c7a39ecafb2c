namespace DataFileManager.Globals.Constants
{
	/// <summary>
	/// Format versions for stored subroutine data.
	/// </summary>
	public class SubroutineFileVersions
	{
        public const int Version1 = 1;

        /// <summary>
        /// New in v7.1.0.0
        /// </summary>
		public const int Version2 = 2;

        /// <summary>
        /// Points at Version2, so raising the current version only requires changing this
        /// reference.
        /// </summary>
        public const int CurrSubroutineVersion = Version2; //The latest version will be saved in &FC_INFO$SUBR_PROG$

    }
}
