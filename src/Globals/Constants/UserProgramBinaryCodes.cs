namespace DataFileManager.Globals.Constants
{
	/// <summary>
	/// Delimiter bytes framing user program binary data.
	/// </summary>
	public class UserProgramBinaryCodes
	{
		/// <summary>
		/// Same byte value as DRBitAccessCodes.CC_LOD, so a reader must know its position in the
		/// data to tell the two apart.
		/// </summary>
		public const byte StartDelimiter = 0x11;//Used for v5.10 and higher
		public const byte EndDelimiter = 0x10;
	}
}
