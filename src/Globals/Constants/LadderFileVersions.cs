namespace DataFileManager.Globals.Constants
{
	/// <summary>
	/// This file contains versions of ladder binary file.
	/// </summary>
	public class LadderFileVersions
	{
		/// <summary>
		/// Format version numbers written into ladder binary files. The values rise with each
		/// release, so a larger number means a newer file format.
		/// </summary>
		public const int WindLDRv4OrPrior = 5;//Up to 4.2
		public const int WindLDRv501 = 8;//v4x
		public const int WindLDRv502 = 9;//v50
		public const int WindLDRv503 = 10;//v5x
		public const int WindLDRv504 = 11;//v5.4.0.0
		public const int WindLDRv53 = 12;//5.3
		/// <summary>
		/// The scheme jumps from 12 to 100 here, leaving a gap of unused numbers.
		/// </summary>
		public const int WindLDRv60 = 100;//5.4.2.1
		public const int WindLDRv61 = 120;
		public const int WindLDRv62 = 130;
		public const int WindLDRv64Beta1 = 140;
		public const int WindLDRv64 = 141;
		/// <summary>
		/// Sits between WindLDRv64 and WindLDRv65Beta, so a file marked 142 is newer than 141 and
		/// older than 143.
		/// </summary>
		public const int WindLDRv64TCM = 142;
		public const int WindLDRv65Beta = 143;
		public const int WindLDRv65 = 144;//v6.0.10.0
		public const int WindLDRv70 = 150;

		/// <summary>
		/// New in v6.0.20.0
		/// </summary>
		public const int WindLDRv71 = 160;

		/// <summary>
		/// New in v7.1.10.0
		/// </summary>
		public const int WindLDRv711 = 161;

		/// <summary>
		/// New in v7.1.20.0 - v7.2.2.0
		/// </summary>
		public const int WindLDRv712 = 161;

		/// <summary>
		/// A display string, not a format number, and placed among the integer versions.
		/// </summary>
		public const string Current = "8.0";

		/// <summary>
		/// New in v7.2.2.0
		/// </summary>
		public const int WindLDRv713 = 162;

        /// <summary>
        /// New in V8.0 
        /// </summary>
        public const int WindLDRv714Beta = 170;

        public const int WindLDRv714 = 171;

		public const int WindLDRv720 = 172;

		public const int WindLDRv721 = 173;

		/// <summary>
		/// WindLDRv721 through WindLDRv724 all equal 173, so files from these releases share one
		/// format number.
		/// </summary>
		public const int WindLDRv722 = 173;

		public const int WindLDRv723 = 173;

		public const int WindLDRv724 = 173;

		/// <summary>
		/// New in v8.0
		/// </summary>
		public const int WindLDRv80 = 800;

		/// <summary>
		/// Equals WindLDRv80; files with a larger number are newer than the newest format listed
		/// here.
		/// </summary>
		public const int MaximumSupportedVersion = 800;
	}
}
