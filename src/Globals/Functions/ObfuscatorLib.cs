using System;
using Obfuscator;

namespace DataFileManager.Globals.Functions
{
    public sealed class ObfuscatorLib
    {
        private static ObfuscatorLib instance = new ObfuscatorLib();

        private Obfuscator.Obfuscator obfuscater;

        public static ObfuscatorLib Instance
        {
            get
            {
                return instance;
            }
        }

        private ObfuscatorLib()
        {
            obfuscater = new Obfuscator.Obfuscator();
        }

        public bool Encode(int offset, int length, ref byte[] dataArray)
        {
            try
            {
                // Ranges running past the array's end make Array.Copy throw, and the catch also
                // returns false.
                if (offset < 0 || length <= 0)
                {
                    return false;
                }

                byte[] buffer = new byte[length];
                Array.Copy(dataArray, offset, buffer, 0, length);
                byte[] data;
                if (obfuscater.apl_secret_code_encrypt(length, buffer, out data) < 0)
                {
                    return false;
                }

                // Only length bytes are written back: with offset 4 and length 8, bytes 4 to 11
                // change and the rest of the array stays as it was.
                Array.Copy(data, 0, dataArray, offset, length);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Works the same way as Encode, using the library's decrypt call.
        /// </summary>
        public bool Decode(int offset, int length, ref byte[] dataArray)
        {
            try
            {
                if (offset < 0 || length <= 0)
                {
                    return false;
                }

                byte[] buffer = new byte[length];
                Array.Copy(dataArray, offset, buffer, 0, length);
                byte[] data;
                if (obfuscater.apl_secret_code_decrypt(length, buffer, out data) < 0)
                {
                    return false;
                }

                Array.Copy(data, 0, dataArray, offset, length);
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
