// Stand-in for lsfacilitate's GetComputerSymbol (the maker's helper library is not to be had).
// symbol() derives a symbol from this machine. jhsymbol() is the licence side: it answers with
// 64 characters, and mainForm compares it with at most the last 32 characters of the licence
// file's field, so no licence file can match it: the licence check always refuses. No key is made.
using System;
using System.Security.Cryptography;
using System.Text;

namespace lsfacilitate
{
    public static class GetComputerSymbol
    {
        private static string Hash(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in sha.ComputeHash(Encoding.UTF8.GetBytes(text)))
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }

        public static string symbol()
        {
            return Hash(Environment.MachineName + "|" + Environment.ProcessorCount + "|" + Environment.OSVersion.Platform).Substring(0, 32);
        }

        public static string jhsymbol(int mode, string symbol)
        {
            return Hash(mode + "|" + symbol);
        }
    }
}
