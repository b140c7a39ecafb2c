// Stand-in for the device maker's communication library (namespace Communications): Helper, the
// general and PLC-side members (byte/word conversions, name checks, the decode hook).
// The panel-side members (IsLinuxSeries, IsInnerPLCSeries, IsHT, PLCType, GetInnerPLCState) are in
// the other part of this partial class, HelperPD.cs.
using System;
using System.Globalization;
using System.Linq;

namespace Communications
{
    /// <summary>Decodes length bytes of data in place from offset; false on failure.</summary>
    public delegate bool DecodeDelegate(int offset, int length, ref byte[] data);

    public static partial class Helper
    {
        /// <summary>The extension of the data files that the program places in a device's folders.</summary>
        public static string COMMON_EXTENSION = ".bin";

        private const string InvalidNameCharacters = "*#&\"$'();<>?\\`|~/";

        /// <summary>The decoder that the program hands the library (ObfuscatorLib.Decode); only kept.</summary>
        public static DecodeDelegate DecodeMethod { get; set; }

        /// <summary>Little-endian byte pairs to words (an odd last byte is the low byte of a word).</summary>
        public static ushort[] ConvertByteToUshort(byte[] data)
        {
            if (data == null)
            {
                return new ushort[0];
            }
            ushort[] words = new ushort[(data.Length + 1) / 2];
            for (int i = 0; i < data.Length; i++)
            {
                words[i / 2] |= (ushort)(data[i] << (8 * (i % 2)));
            }
            return words;
        }

        /// <summary>Words to little-endian byte pairs.</summary>
        public static byte[] ConvertUshortToByte(ushort[] data)
        {
            if (data == null)
            {
                return new byte[0];
            }
            byte[] bytes = new byte[data.Length * 2];
            for (int i = 0; i < data.Length; i++)
            {
                bytes[2 * i] = (byte)(data[i] & 0xFF);
                bytes[2 * i + 1] = (byte)(data[i] >> 8);
            }
            return bytes;
        }

        /// <summary>One word per byte (bit data).</summary>
        public static ushort[] CopyByteToUshort(byte[] data)
        {
            return data == null ? new ushort[0] : data.Select(b => (ushort)b).ToArray();
        }

        /// <summary>One byte per word (bit data); only the low byte of each word is kept.</summary>
        public static byte[] CopyUshortToByte(ushort[] data)
        {
            return data == null ? new byte[0] : data.Select(w => (byte)(w & 0xFF)).ToArray();
        }

        /// <summary>"1234567" to "1,234,567"; a text that is not a whole number is returned as it is.</summary>
        public static string FormatNumericByComma(string value)
        {
            long number;
            if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString("#,0", CultureInfo.InvariantCulture);
            }
            return value;
        }

        /// <summary>
        /// True when name may be a file or folder name on the device: not empty, only printable
        /// ASCII without the characters the program's message names (* # &amp; " $ ' ( ) ; &lt; &gt; ? \ ` | ~ /),
        /// and no two periods in a row. The program also calls it with single characters to filter
        /// what is typed.
        /// </summary>
        public static bool IsVaildFileOrFolderName(string name)
        {
            if (string.IsNullOrEmpty(name) || name.Contains(".."))
            {
                return false;
            }
            return name.All(c => c >= 0x20 && c < 0x7F && InvalidNameCharacters.IndexOf(c) < 0);
        }

        /// <summary>True when s may stand in a device path: the file name characters and '/'.</summary>
        public static bool IsVaildAddress(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return false;
            }
            return s.All(c => c == '/' || (c >= 0x20 && c < 0x7F && InvalidNameCharacters.IndexOf(c) < 0));
        }
    }
}
