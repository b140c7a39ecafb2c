using System.Collections.Generic;
using DataFileManager.Globals.Functions;

namespace DataFileManager.Globals.ObfuscatePasswordHelper
{
    /// <summary>
    /// The obfuscation a PLC with password-protection obfuscation expects, done with the program's
    /// own encode/decode routine (ObfuscatorLib).
    /// </summary>
    public static class ObfuscatePasswordHelper
    {
        /// <summary>
        /// Length of the header of an uploaded comment file; the data after it is obfuscated.
        /// </summary>
        private const int UploadFileHeaderLength = 8;

        /// <summary>
        /// Builds the password code sent to remove program protection: the password bytes followed
        /// by the access token the PLC handed out for this connection, encoded as one block. The
        /// token ties the code to the connection. Null when encoding fails.
        /// </summary>
        public static List<byte> CreateObfuscationPassWordCode(List<byte> password, byte[] accessToken)
        {
            if (password == null || accessToken == null)
            {
                return null;
            }

            var block = new List<byte>(password);
            block.AddRange(accessToken);
            byte[] data = block.ToArray();
            if (!ObfuscatorLib.Instance.Encode(0, data.Length, ref data))
            {
                return null;
            }
            return new List<byte>(data);
        }

        /// <summary>
        /// Decodes, in place, the data of a comment file uploaded from a PLC that obfuscates its
        /// uploads. The header stays as it is. A file with no data after the header is left alone.
        /// </summary>
        public static bool ConvertToUnObfuscatedUploadFilesref(ref byte[] data)
        {
            if (data == null || data.Length < UploadFileHeaderLength)
            {
                return false;
            }
            if (data.Length == UploadFileHeaderLength)
            {
                return true;
            }
            return ObfuscatorLib.Instance.Decode(UploadFileHeaderLength, data.Length - UploadFileHeaderLength, ref data);
        }
    }
}
