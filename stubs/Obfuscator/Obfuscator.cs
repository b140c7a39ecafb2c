// Stand-in for the outside obfuscation library (namespace Obfuscator) that ObfuscatorLib wraps.
// It does a simple reversible transform of its own: each byte is XORed with 0x5A and with its
// position (low 8 bits); decrypt applies the same transform again. It has no key and decodes
// nothing that the program hides.
namespace Obfuscator
{
    public class Obfuscator
    {
        /// <summary>Transforms length bytes of buffer into data; returns 0, or -1 on bad arguments.</summary>
        public int apl_secret_code_encrypt(int length, byte[] buffer, out byte[] data)
        {
            return Transform(length, buffer, out data);
        }

        /// <summary>Reverses apl_secret_code_encrypt; returns 0, or -1 on bad arguments.</summary>
        public int apl_secret_code_decrypt(int length, byte[] buffer, out byte[] data)
        {
            return Transform(length, buffer, out data);
        }

        private static int Transform(int length, byte[] buffer, out byte[] data)
        {
            data = null;
            if (buffer == null || length < 0 || length > buffer.Length)
            {
                return -1;
            }
            data = new byte[length];
            for (int i = 0; i < length; i++)
            {
                data[i] = (byte)(buffer[i] ^ 0x5A ^ (i & 0xFF));
            }
            return 0;
        }
    }
}
