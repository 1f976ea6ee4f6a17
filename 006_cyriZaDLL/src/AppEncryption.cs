using System;
using System.Security.Cryptography;
using System.Text;

namespace cyriZa.Common
{
    /// <summary>
    /// 加密与编码
    /// </summary>
    public static class AppEncryption
    {
        /// <summary>
        /// MD5（小写十六进制，32位）
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string GetMD5Hash(string input)
        {
            using (MD5 md5 = MD5.Create())
            {
                // The bytes are UTF-8, and "x2" writes two lowercase hex digits per byte, so 16
                // bytes give 32 characters.
                byte[] data = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < data.Length; i++)
                {
                    sb.Append(data[i].ToString("x2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// 十六进制字符串还原为字符串（EPC码还原）
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string HexStringToString(string hex)
        {
            hex = hex.Replace(" ", "");
            // An odd length drops the last digit, e.g. "414" gives one byte; a pair that is not
            // hex throws.
            byte[] buffer = new byte[hex.Length / 2];
            for (int i = 0; i < buffer.Length; i++)
            {
                buffer[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            // Bytes that are not valid UTF-8 come out as replacement characters.
            return Encoding.UTF8.GetString(buffer);
        }
    }
}
