// Stand-in for the BarcodeLib variant 005_LannoVel calls (not served). Only the members its callers
// use: Widthratio, NeedCheckSum, IncludeLabel, Encode2String(TYPE, string), EncodedValue (one '0'/'1'
// character per module) and RawData (the data as encoded, with any check digit). The encoding is
// done by ZXing.Net's writers where it has one; Code 11, PostNet, 2 of 5 and the EAN-2/EAN-5 add-ons
// are written here from the public symbology rules. The quiet zones in front of the EAN-13, UPC-A and
// UPC-E modules are the ones LabelForm's caption layout counts with (11, 9 and 9 modules).
using System;
using System.Collections.Generic;
using System.Text;
using ZXing;
using ZXing.Common;
using ZXing.OneD;

namespace BarcodeLib
{
    public enum TYPE
    {
        UNSPECIFIED, UPCA, UPCE, UPC_SUPPLEMENTAL_2DIGIT, UPC_SUPPLEMENTAL_5DIGIT, EAN13, EAN8, JAN13, ITF14,
        Codabar, PostNet, BOOKLAND, CODE11, CODE39, CODE39Extended, CODE93, LOGMARS, MSI_Mod10,
        Interleaved2of5, Industrial2of5, Standard2of5, CODE128, CODE128A, CODE128B, CODE128C,
        EAN128, EAN128A, EAN128B, EAN128C
    }

    public class Barcode
    {
        /// <summary>Wide-to-narrow ratio of Code 39 elements; below 2 the writer's own (2) stays.</summary>
        public int Widthratio { get; set; }
        /// <summary>Code 39 kinds: append the modulo-43 check character.</summary>
        public bool NeedCheckSum { get; set; }
        /// <summary>Kept for the callers; this stand-in renders no caption.</summary>
        public bool IncludeLabel { get; set; }
        public string EncodedValue { get; private set; } = "";
        public string RawData { get; private set; } = "";

        public string Encode2String(TYPE type, string data)
        {
            if (data == null || data.Length == 0)
            {
                throw new ArgumentException("Data to encode is empty.");
            }
            string raw = data;
            string modules;
            switch (type)
            {
                case TYPE.UPCA:
                    raw = WithCheckDigit(Digits(data, 11, 12, "UPC-A"), 11);
                    modules = Quiet(9) + Bits(new EAN13Writer().encode("0" + raw)) + Quiet(9);
                    break;
                case TYPE.UPCE:
                    raw = Digits(data, 6, 8, "UPC-E");
                    if (raw.Length == 6)
                    {
                        raw = "0" + raw;
                    }
                    modules = Quiet(9) + Bits(new UPCEWriter().encode(raw)) + Quiet(7);
                    if (raw.Length == 7)
                    {
                        raw += UpceCheckDigit(raw);
                    }
                    break;
                case TYPE.UPC_SUPPLEMENTAL_2DIGIT:
                case TYPE.UPC_SUPPLEMENTAL_5DIGIT:
                    {
                        int n = type == TYPE.UPC_SUPPLEMENTAL_2DIGIT ? 2 : 5;
                        Digits(data, n, 12 + n, "UPC supplement");
                        if (data.Length == n)
                        {
                            modules = AddOn(data);
                        }
                        else
                        {
                            string upc = WithCheckDigit(Digits(data.Substring(0, data.Length - n), 11, 12, "UPC-A"), 11);
                            raw = upc + data.Substring(data.Length - n);
                            modules = Quiet(9) + Bits(new EAN13Writer().encode("0" + upc)) + Quiet(9) + AddOn(data.Substring(data.Length - n));
                        }
                    }
                    break;
                case TYPE.EAN13:
                case TYPE.JAN13:
                    raw = WithCheckDigit(Digits(data, 12, 13, "EAN-13"), 12);
                    modules = Quiet(11) + Bits(new EAN13Writer().encode(raw)) + Quiet(7);
                    break;
                case TYPE.BOOKLAND:
                    {
                        string isbn = data.Replace("-", "");
                        if (isbn.Length == 9 || isbn.Length == 10)
                        {
                            isbn = "978" + isbn.Substring(0, 9);
                        }
                        raw = WithCheckDigit(Digits(isbn, 12, 13, "BOOKLAND"), 12);
                        modules = Quiet(11) + Bits(new EAN13Writer().encode(raw)) + Quiet(7);
                    }
                    break;
                case TYPE.EAN8:
                    raw = WithCheckDigit(Digits(data, 7, 8, "EAN-8"), 7);
                    modules = Bits(new EAN8Writer().encode(raw));
                    break;
                case TYPE.ITF14:
                    raw = WithCheckDigit(Digits(data, 13, 14, "ITF-14"), 13);
                    modules = Bits(new ITFWriter().encode(raw));
                    break;
                case TYPE.Interleaved2of5:
                    raw = Digits(data, 1, int.MaxValue, "Interleaved 2 of 5");
                    if (raw.Length % 2 != 0)
                    {
                        raw = "0" + raw;
                    }
                    modules = Bits(new ITFWriter().encode(raw));
                    break;
                case TYPE.Industrial2of5:
                case TYPE.Standard2of5:
                    raw = Digits(data, 1, int.MaxValue, "2 of 5");
                    modules = TwoOfFive(raw);
                    break;
                case TYPE.Codabar:
                    modules = Bits(new CodaBarWriter().encode(data));
                    break;
                case TYPE.PostNet:
                    raw = Digits(data, 1, int.MaxValue, "POSTNET");
                    modules = PostNet(raw);
                    break;
                case TYPE.CODE11:
                    modules = Code11(data);
                    break;
                case TYPE.CODE39:
                case TYPE.LOGMARS:
                    raw = data.ToUpperInvariant();
                    if (NeedCheckSum)
                    {
                        raw += Code39Check(raw);
                    }
                    modules = Ratio(Bits(new Code39Writer().encode(raw)));
                    break;
                case TYPE.CODE39Extended:
                    {
                        string full = FullAscii(data);
                        if (NeedCheckSum)
                        {
                            full += Code39Check(full);
                        }
                        modules = Ratio(Bits(new Code39Writer().encode(full)));
                    }
                    break;
                case TYPE.CODE93:
                    modules = Bits(new Code93Writer().encode(data));
                    break;
                case TYPE.MSI_Mod10:
                    raw = Digits(data, 1, int.MaxValue, "MSI");
                    raw += MsiCheck(raw);
                    modules = Bits(new MSIWriter().encode(raw));
                    break;
                case TYPE.CODE128: modules = Code128(data, null, false); break;
                case TYPE.CODE128A: modules = Code128(data, "A", false); break;
                case TYPE.CODE128B: modules = Code128(data, "B", false); break;
                case TYPE.CODE128C: modules = Code128(Digits(data, 2, int.MaxValue, "CODE128C"), "C", false); break;
                case TYPE.EAN128: modules = Code128(data, null, true); break;
                case TYPE.EAN128A: modules = Code128(data, "A", true); break;
                case TYPE.EAN128B: modules = Code128(data, "B", true); break;
                case TYPE.EAN128C: modules = Code128(Digits(data, 2, int.MaxValue, "EAN128C"), "C", true); break;
                default:
                    throw new ArgumentException("Unsupported encoding type.");
            }
            RawData = raw;
            EncodedValue = modules;
            return modules;
        }

        private static string Bits(bool[] modules)
        {
            StringBuilder sb = new StringBuilder(modules.Length);
            foreach (bool b in modules)
            {
                sb.Append(b ? '1' : '0');
            }
            return sb.ToString();
        }

        private static string Quiet(int n)
        {
            return new string('0', n);
        }

        private static string Digits(string data, int min, int max, string name)
        {
            foreach (char c in data)
            {
                if (c < '0' || c > '9')
                {
                    throw new ArgumentException(name + ": numeric data only.");
                }
            }
            if (data.Length < min || data.Length > max)
            {
                throw new ArgumentException(name + ": invalid data length.");
            }
            return data;
        }

        /// <summary>GS1 modulo-10 check digit: weights 3 and 1 from the right.</summary>
        private static string WithCheckDigit(string digits, int withoutCheck)
        {
            if (digits.Length > withoutCheck)
            {
                return digits;
            }
            int sum = 0;
            for (int i = 0; i < digits.Length; i++)
            {
                int d = digits[digits.Length - 1 - i] - '0';
                sum += (i % 2 == 0) ? d * 3 : d;
            }
            return digits + ((10 - sum % 10) % 10).ToString();
        }

        private static string UpceCheckDigit(string upce7)
        {
            // Expands UPC-E to UPC-A and takes the UPC-A check digit.
            char ns = upce7[0];
            string d = upce7.Substring(1, 6);
            string upca;
            char last = d[5];
            if (last <= '2')
            {
                upca = ns + d.Substring(0, 2) + last + "0000" + d.Substring(2, 3);
            }
            else if (last == '3')
            {
                upca = ns + d.Substring(0, 3) + "00000" + d.Substring(3, 2);
            }
            else if (last == '4')
            {
                upca = ns + d.Substring(0, 4) + "00000" + d[4];
            }
            else
            {
                upca = ns + d.Substring(0, 5) + "0000" + last;
            }
            return WithCheckDigit(upca, 11).Substring(11);
        }

        private static readonly string[] EanL = { "0001101", "0011001", "0010011", "0111101", "0100011", "0110001", "0101111", "0111011", "0110111", "0001011" };
        private static readonly string[] EanG = { "0100111", "0110011", "0011011", "0100001", "0011101", "0111001", "0000101", "0010001", "0001001", "0010111" };
        private static readonly string[] Add5Parity = { "GGLLL", "GLGLL", "GLLGL", "GLLLG", "LGGLL", "LLGGL", "LLLGG", "LGLGL", "LGLLG", "LLGLG" };

        /// <summary>EAN-2 / EAN-5 add-on: start 1011, characters joined by 01.</summary>
        private static string AddOn(string digits)
        {
            string parity;
            if (digits.Length == 2)
            {
                int v = int.Parse(digits) % 4;
                parity = new[] { "LL", "LG", "GL", "GG" }[v];
            }
            else
            {
                int sum = 0;
                for (int i = 0; i < 5; i++)
                {
                    sum += (digits[i] - '0') * (i % 2 == 0 ? 3 : 9);
                }
                parity = Add5Parity[sum % 10];
            }
            StringBuilder sb = new StringBuilder("1011");
            for (int i = 0; i < digits.Length; i++)
            {
                if (i > 0)
                {
                    sb.Append("01");
                }
                int d = digits[i] - '0';
                sb.Append(parity[i] == 'L' ? EanL[d] : EanG[d]);
            }
            return sb.ToString();
        }

        // 2 of 5 (industrial / standard): every element a bar, wide = 3 modules, narrow = 1,
        // separated by one-module spaces.
        private static readonly string[] TwoOfFivePatterns = { "NNWWN", "WNNNW", "NWNNW", "WWNNN", "NNWNW", "WNWNN", "NWWNN", "NNNWW", "WNNWN", "NWNWN" };

        private static string TwoOfFive(string digits)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("11101110101");   // start: wide, wide, narrow
            foreach (char c in digits)
            {
                foreach (char e in TwoOfFivePatterns[c - '0'])
                {
                    sb.Append(e == 'W' ? "1110" : "10");
                }
            }
            sb.Append("111010111");     // stop: wide, narrow, wide
            return sb.ToString();
        }

        // PostNet: one character per bar, '1' a full bar, '0' a half bar; frame bars at both ends and
        // a check digit that brings the digit sum to a multiple of 10.
        private static readonly string[] PostNetPatterns = { "11000", "00011", "00101", "00110", "01001", "01010", "01100", "10001", "10010", "10100" };

        private static string PostNet(string digits)
        {
            int sum = 0;
            StringBuilder sb = new StringBuilder("1");
            foreach (char c in digits)
            {
                sum += c - '0';
                sb.Append(PostNetPatterns[c - '0']);
            }
            sb.Append(PostNetPatterns[(10 - sum % 10) % 10]);
            sb.Append('1');
            return sb.ToString();
        }

        // Code 11: five elements per character (bar, space, bar, space, bar), 1 = wide; a narrow
        // space between characters; check C, and K from ten characters on.
        private const string Code11Chars = "0123456789-";
        private static readonly string[] Code11Patterns = { "00001", "10001", "01001", "11000", "00101", "10100", "01100", "00011", "10010", "10000", "00100" };
        private const string Code11Guard = "00110";

        private static string Code11(string data)
        {
            List<int> values = new List<int>();
            foreach (char c in data)
            {
                int v = Code11Chars.IndexOf(c);
                if (v < 0)
                {
                    throw new ArgumentException("CODE11: digits and '-' only.");
                }
                values.Add(v);
            }
            values.Add(Code11CheckValue(values, 10));
            if (data.Length >= 10)
            {
                values.Add(Code11CheckValue(values, 9));
            }
            StringBuilder sb = new StringBuilder();
            Code11Char(sb, Code11Guard);
            foreach (int v in values)
            {
                sb.Append('0');
                Code11Char(sb, Code11Patterns[v]);
            }
            sb.Append('0');
            Code11Char(sb, Code11Guard);
            return sb.ToString();
        }

        private static int Code11CheckValue(List<int> values, int maxWeight)
        {
            int sum = 0;
            for (int i = 0; i < values.Count; i++)
            {
                int weight = (i % maxWeight) + 1;
                sum += values[values.Count - 1 - i] * weight;
            }
            return sum % 11;
        }

        private static void Code11Char(StringBuilder sb, string pattern)
        {
            for (int i = 0; i < 5; i++)
            {
                char color = i % 2 == 0 ? '1' : '0';
                sb.Append(color, pattern[i] == '1' ? 2 : 1);
            }
        }

        private const string Code39Alphabet = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%";

        private static string Code39Check(string data)
        {
            int sum = 0;
            foreach (char c in data)
            {
                int v = Code39Alphabet.IndexOf(c);
                if (v < 0)
                {
                    throw new ArgumentException("CODE39: invalid character '" + c + "'.");
                }
                sum += v;
            }
            return Code39Alphabet[sum % 43].ToString();
        }

        /// <summary>Code 39 full ASCII: each character outside the alphabet becomes a shift pair.</summary>
        private static string FullAscii(string data)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in data)
            {
                if (c > 127)
                {
                    throw new ArgumentException("CODE39Extended: ASCII data only.");
                }
                if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || c == ' ' || c == '-' || c == '.')
                {
                    sb.Append(c);
                }
                else if (c == 0)
                {
                    sb.Append("%U");
                }
                else if (c < 27)
                {
                    sb.Append('$').Append((char)('A' + c - 1));
                }
                else if (c < 32)
                {
                    sb.Append('%').Append((char)('A' + c - 27));
                }
                else if (c == '$' || c == '%' || c == '+' || c == '/' || c == ',' || c == ':' || (c >= '!' && c <= ','))
                {
                    sb.Append('/').Append((char)('A' + c - '!'));
                }
                else if (c == '/')
                {
                    sb.Append("/O");
                }
                else if (c == ':')
                {
                    sb.Append("/Z");
                }
                else if (c >= ';' && c <= '?')
                {
                    sb.Append('%').Append((char)('F' + c - ';'));
                }
                else if (c == '@')
                {
                    sb.Append("%V");
                }
                else if (c >= '[' && c <= '_')
                {
                    sb.Append('%').Append((char)('K' + c - '['));
                }
                else if (c == '`')
                {
                    sb.Append("%W");
                }
                else if (c >= 'a' && c <= 'z')
                {
                    sb.Append('+').Append((char)('A' + c - 'a'));
                }
                else
                {
                    sb.Append('%').Append((char)('P' + c - '{'));
                }
            }
            return sb.ToString();
        }

        /// <summary>Stretches the writer's two-module wide elements to Widthratio modules.</summary>
        private string Ratio(string modules)
        {
            if (Widthratio <= 2)
            {
                return modules;
            }
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < modules.Length)
            {
                int j = i;
                while (j < modules.Length && modules[j] == modules[i])
                {
                    j++;
                }
                sb.Append(modules[i], (j - i) >= 2 ? Widthratio * (j - i) / 2 : j - i);
                i = j;
            }
            return sb.ToString();
        }

        /// <summary>MSI modulo-10 check digit (Luhn over the digits from the right).</summary>
        private static string MsiCheck(string digits)
        {
            int sum = 0;
            for (int i = 0; i < digits.Length; i++)
            {
                int d = digits[digits.Length - 1 - i] - '0';
                if (i % 2 == 0)
                {
                    d *= 2;
                    if (d > 9)
                    {
                        d -= 9;
                    }
                }
                sum += d;
            }
            return ((10 - sum % 10) % 10).ToString();
        }

        private static string Code128(string data, string codeSet, bool gs1)
        {
            Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();
            hints[EncodeHintType.MARGIN] = 0;
            if (codeSet != null)
            {
                hints[EncodeHintType.FORCE_CODE_SET] = codeSet;
            }
            if (gs1)
            {
                hints[EncodeHintType.GS1_FORMAT] = true;
            }
            BitMatrix matrix = new Code128Writer().encode(data, BarcodeFormat.CODE_128, 1, 1, hints);
            StringBuilder sb = new StringBuilder(matrix.Width);
            for (int x = 0; x < matrix.Width; x++)
            {
                sb.Append(matrix[x, 0] ? '1' : '0');
            }
            return sb.ToString();
        }
    }
}
