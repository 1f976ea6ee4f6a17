// Stand-in for lsfacilitate's LSGetEn (the maker's helper library is not to be had).
// LSGetEnString/LSGetDeString are an own reversible encoding written from the callers: what the
// one encodes the other decodes. It is not the maker's and decodes none of the product's encoded
// literals. StrDebase64 takes the hidden base64 literals of the code: it returns them unchanged.
using System;
using System.Text;

namespace lsfacilitate
{
    public class LSGetEn
    {
        private static readonly byte[] key = Encoding.ASCII.GetBytes("cyriZa-stand-in");

        private static byte[] Mix(byte[] data)
        {
            byte[] result = new byte[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                result[i] = (byte)(data[i] ^ key[i % key.Length] ^ (byte)i);
            }
            return result;
        }

        public string LSGetEnString(string text)
        {
            return Convert.ToBase64String(Mix(Encoding.UTF8.GetBytes(text ?? "")));
        }

        /// <summary>Reverses LSGetEnString; text it did not make throws FormatException.</summary>
        public string LSGetDeString(string text)
        {
            return Encoding.UTF8.GetString(Mix(Convert.FromBase64String(text ?? "")));
        }

        public static string StrDebase64(string text)
        {
            return text;
        }
    }
}
