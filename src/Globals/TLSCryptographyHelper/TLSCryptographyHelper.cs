using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace DataFileManager.Globals.TLSCryptographyHelper
{
    /// <summary>
    /// Why a certificate or key file could not be made ready for the device.
    /// </summary>
    public enum EnumDERConvertErrorType
    {
        NoError,
        /// <summary>The file is neither PEM nor DER of the expected kind.</summary>
        FileFormatErr,
        /// <summary>The certificate takes more than 2K bytes in DER form.</summary>
        CerSize2KOver,
        /// <summary>The private key is longer than the bit length the device allows.</summary>
        PrivateKeySizeOver,
    }

    /// <summary>
    /// Turns the MQTT and server certificates and private keys that the user picks (PEM text or
    /// DER binary) into the DER files that are sent to the device.
    /// </summary>
    public static class TLSCryptographyHelper
    {
        /// <summary>The largest certificate the device takes, in DER bytes.</summary>
        private const int MaxCertificateSize = 2048;

        /// <summary>
        /// Reads a certificate (PEM "CERTIFICATE" block, or DER) from sourcePath and writes it in
        /// DER form to destinationPath.
        /// </summary>
        public static EnumDERConvertErrorType ConvertToDERForCertificateFile(string sourcePath, string destinationPath)
        {
            byte[] der = ReadDER(sourcePath, "CERTIFICATE");
            if (der == null)
            {
                return EnumDERConvertErrorType.FileFormatErr;
            }

            try
            {
                // The certificate must parse as X.509; anything else is a format error.
                new X509Certificate2(der).Dispose();
            }
            catch (Exception)
            {
                return EnumDERConvertErrorType.FileFormatErr;
            }

            if (der.Length > MaxCertificateSize)
            {
                return EnumDERConvertErrorType.CerSize2KOver;
            }

            return WriteDER(destinationPath, der);
        }

        /// <summary>
        /// Reads an unencrypted RSA private key (PEM "RSA PRIVATE KEY" or "PRIVATE KEY" block, or
        /// DER in either form) from sourcePath and writes it in DER form to destinationPath. A key
        /// whose modulus is longer than maxKeyBitSize is refused.
        /// </summary>
        public static EnumDERConvertErrorType ConvertToDERForPrivateKeyFile(string sourcePath, string destinationPath, int maxKeyBitSize)
        {
            byte[] der = ReadDER(sourcePath, "RSA PRIVATE KEY") ?? ReadDER(sourcePath, "PRIVATE KEY");
            if (der == null)
            {
                return EnumDERConvertErrorType.FileFormatErr;
            }

            int keyBits = GetRSAKeyBitLength(der);
            if (keyBits <= 0)
            {
                return EnumDERConvertErrorType.FileFormatErr;
            }
            if (keyBits > maxKeyBitSize)
            {
                return EnumDERConvertErrorType.PrivateKeySizeOver;
            }

            return WriteDER(destinationPath, der);
        }

        /// <summary>
        /// The DER bytes of a file: the first PEM block with the given label, or the file itself
        /// when it is binary (starts with an ASN.1 SEQUENCE). Null when neither is found.
        /// </summary>
        private static byte[] ReadDER(string path, string label)
        {
            byte[] data;
            try
            {
                data = File.ReadAllBytes(path);
            }
            catch (Exception)
            {
                return null;
            }

            if (data.Length > 0 && data[0] == 0x30)
            {
                return data;
            }

            string text = Encoding.ASCII.GetString(data);
            string begin = "-----BEGIN " + label + "-----";
            string end = "-----END " + label + "-----";
            int start = text.IndexOf(begin, StringComparison.Ordinal);
            if (start < 0)
            {
                return null;
            }
            start += begin.Length;
            int stop = text.IndexOf(end, start, StringComparison.Ordinal);
            if (stop < 0)
            {
                return null;
            }

            string body = text.Substring(start, stop - start);
            // An encrypted PEM key carries headers such as "Proc-Type"; it cannot be sent as is.
            if (body.Contains(":"))
            {
                return null;
            }
            try
            {
                return Convert.FromBase64String(body.Replace("\r", "").Replace("\n", "").Replace(" ", "").Replace("\t", ""));
            }
            catch (FormatException)
            {
                return null;
            }
        }

        private static EnumDERConvertErrorType WriteDER(string path, byte[] der)
        {
            try
            {
                string folder = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                File.WriteAllBytes(path, der);
            }
            catch (Exception)
            {
                return EnumDERConvertErrorType.FileFormatErr;
            }
            return EnumDERConvertErrorType.NoError;
        }

        /// <summary>
        /// The modulus length in bits of an RSA key in PKCS#1 (RSAPrivateKey) or PKCS#8
        /// (PrivateKeyInfo holding an RSAPrivateKey) DER form; 0 when it is neither.
        /// </summary>
        private static int GetRSAKeyBitLength(byte[] der)
        {
            try
            {
                int pos = 0;
                int end;
                if (!ReadHeader(der, ref pos, 0x30, out end))
                {
                    return 0;
                }
                int versionEnd;
                if (!ReadHeader(der, ref pos, 0x02, out versionEnd))
                {
                    return 0;
                }
                pos = versionEnd;

                if (der[pos] == 0x30)
                {
                    // PKCS#8: skip the algorithm identifier and read the key inside the OCTET STRING.
                    int algorithmEnd;
                    ReadHeader(der, ref pos, 0x30, out algorithmEnd);
                    pos = algorithmEnd;
                    int octetEnd;
                    if (!ReadHeader(der, ref pos, 0x04, out octetEnd))
                    {
                        return 0;
                    }
                    byte[] inner = new byte[octetEnd - pos];
                    Array.Copy(der, pos, inner, 0, inner.Length);
                    return GetRSAKeyBitLength(inner);
                }

                // PKCS#1: the modulus follows the version.
                int modulusEnd;
                if (!ReadHeader(der, ref pos, 0x02, out modulusEnd))
                {
                    return 0;
                }
                int length = modulusEnd - pos;
                // A leading zero byte only keeps the INTEGER positive.
                while (length > 0 && der[pos] == 0)
                {
                    pos++;
                    length--;
                }
                if (length == 0)
                {
                    return 0;
                }
                int bits = (length - 1) * 8;
                for (int top = der[pos]; top != 0; top >>= 1)
                {
                    bits++;
                }
                return bits;
            }
            catch (IndexOutOfRangeException)
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads an ASN.1 tag and length at pos. On success pos is at the contents and end is just
        /// past them.
        /// </summary>
        private static bool ReadHeader(byte[] der, ref int pos, byte tag, out int end)
        {
            end = 0;
            if (der[pos] != tag)
            {
                return false;
            }
            pos++;
            int length = der[pos++];
            if ((length & 0x80) != 0)
            {
                int count = length & 0x7F;
                if (count == 0 || count > 4)
                {
                    return false;
                }
                length = 0;
                for (int i = 0; i < count; i++)
                {
                    length = (length << 8) | der[pos++];
                }
            }
            end = pos + length;
            return length >= 0 && end <= der.Length;
        }
    }
}
