/*
 * Hashes and checks passwords and turns hex text back into strings. GetPasswordHash draws a fresh
 * random salt and stores it beside its PBKDF2 digest as "salt:hash". CheckPassword re-derives the
 * digest through the same Pbkdf2 settings, and otherwise falls back to the lowercase MD5 hex of
 * GetMD5Hash.
 */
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
                byte[] data = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < data.Length; i++)
                {
                    // "x2" gives two lowercase hex digits per byte, so the 16-byte digest becomes
                    // 32 characters.
                    sb.Append(data[i].ToString("x2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// 密码存储：PBKDF2（HMAC-SHA256，10000 次）加随机 16 字节盐，存为“盐:散列”（均为 Base64，57 位）
        /// </summary>
        public static string GetPasswordHash(string input)
        {
            byte[] salt = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }
            // 16 salt bytes give 24 Base64 characters and the 24 digest bytes give 32, so with the
            // colon the stored value is 57 characters.
            return Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(Pbkdf2(input, salt));
        }

        /// <summary>
        /// 校验密码；不含“:”的是加盐以前存下的 MD5（GetMD5Hash），照旧比较
        /// </summary>
        public static bool CheckPassword(string input, string stored)
        {
            string[] parts = (stored ?? "").Split(':');
            // A null stored value becomes one empty part, and a value with two or more colons has
            // over two parts; both take the MD5 comparison.
            if (parts.Length != 2)
            {
                return GetMD5Hash(input).Equals(stored);
            }
            // Invalid Base64 in the salt part makes FromBase64String throw instead of returning
            // false.
            return parts[1].Equals(Convert.ToBase64String(Pbkdf2(input, Convert.FromBase64String(parts[0]))));
        }

        private static byte[] Pbkdf2(string input, byte[] salt)
        {
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(input), salt, 10000, HashAlgorithmName.SHA256))
            {
                // Hashing and checking share this method, so changing the byte count or iteration
                // count makes every stored PBKDF2 value fail to match.
                return pbkdf2.GetBytes(24);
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
            // An odd length drops the last digit: "41 42 4" yields the bytes 0x41 and 0x42,
            // decoded as "AB".
            byte[] buffer = new byte[hex.Length / 2];
            for (int i = 0; i < buffer.Length; i++)
            {
                buffer[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return Encoding.UTF8.GetString(buffer);
        }
    }
}
