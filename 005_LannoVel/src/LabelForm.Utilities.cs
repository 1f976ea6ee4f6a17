/*
 * Helpers for the label form that pick a local IPv4 address, draw random numbers, check TCP
 * listeners, wait while still pumping window messages, pack a bitmap into one-bit rows and convert
 * text to and from hexadecimal. They share no state of their own. WaitForPrint is the only one
 * that reads form fields (_LabelHeight, _PrintSpeed), and it hands its computed wait to Delay.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

namespace LannoVel
{
    public partial class LabelForm
    {
        // 获取本机 IPv4 地址，优先返回与参考地址同网段的地址
        private string GetLocalIpAddress(string referenceIp)
        {
            string result = "";
            // The prefix runs up to and including the last delimiter match in referenceIp. If
            // there is no match, LastIndexOf gives -1, the prefix is empty, and the first IPv4
            // address found wins.
            string prefix = referenceIp.Substring(0, referenceIp.LastIndexOf(EncodedStrings.Get(4232)) + 1);
            try
            {
                List<string> addresses = new List<string>();
                // Lookup failures are swallowed by the empty catch, so callers get an empty string
                // rather than an exception.
                IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
                foreach (IPAddress address in hostEntry.AddressList)
                {
                    // Only IPv4 addresses count, both as candidates and for the fallback list.
                    if (address.AddressFamily != AddressFamily.InterNetwork)
                    {
                        continue;
                    }

                    string text = address.ToString();
                    addresses.Add(text);
                    if (text.StartsWith(prefix))
                    {
                        result = text;
                        break;
                    }
                }

                // With no address in the reference network, the first IPv4 address seen is
                // returned. With no IPv4 address at all, the result stays empty.
                if (string.IsNullOrEmpty(result) && addresses.Count > 0)
                {
                    result = addresses[0];
                }
            }
            catch
            {
            }
            return result;
        }

        // 返回 [min, max] 范围内的随机数
        private int GetRandomNumber(int min, int max)
        {
            // Each call seeds a fresh Random from GUID bytes, so calls made in quick succession
            // still get different seeds.
            int seed = BitConverter.ToInt32(Guid.NewGuid().ToByteArray(), 0);
            // Next excludes its upper bound, so adding one makes max reachable: (1, 3) yields 1, 2
            // or 3.
            return new Random(seed).Next(min, max + 1);
        }

        // 判断端口是否已被监听
        private bool IsPortInUse(int port)
        {
            bool inUse = false;
            try
            {
                // Only listening TCP endpoints on any local address are checked. If the query
                // fails, the method reports the port as free.
                IPEndPoint[] listeners = IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners();
                foreach (IPEndPoint endPoint in listeners)
                {
                    if (endPoint.Port == port)
                    {
                        inUse = true;
                        break;
                    }
                }
            }
            catch
            {
            }
            return inUse;
        }

        // 按打印参数计算等待时间并等待
        private void WaitForPrint()
        {
            // The default wait is 100 ms, used when either print setting is not positive.
            int milliseconds = 100;
            if (_LabelHeight > 0f && _PrintSpeed > 0)
            {
                // Rounded to the nearest millisecond. For example, height 50 and speed 4 give
                // 50000 / 101.6 = 492.1, plus 0.5, which truncates to 492 ms.
                milliseconds = (int)(_LabelHeight * 1000f / (_PrintSpeed * 25.4f) + 0.5f);
            }
            Delay(milliseconds);
        }

        // 等待指定毫秒数，期间继续处理界面消息
        private void Delay(int milliseconds)
        {
            DateTime start = DateTime.Now;
            // This busy-waits until the deadline. DoEvents keeps the UI painting, so other event
            // handlers can run during the wait.
            while (start.AddMilliseconds(milliseconds) > DateTime.Now)
            {
                Application.DoEvents();
            }
        }

        // 将位图转换为单色点阵字节数据
        private unsafe void ConvertBitmapToBytes(Bitmap bitmap, out int bytesPerRow, out int rowCount, out byte[] data)
        {
            BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadOnly, bitmap.PixelFormat);
            // Format24bppRgb is walked as 3 bytes per pixel, and every other format as 4.
            int pixelSize = bitmap.PixelFormat == PixelFormat.Format24bppRgb ? 3 : 4;

            int height = bitmap.Height;
            // Rounds up to whole bytes, so a width of 10 pixels needs 2 bytes per row.
            int widthBytes = bitmap.Width / 8;
            if (bitmap.Width % 8 > 0)
            {
                widthBytes++;
            }

            byte[] buffer = new byte[height * widthBytes];
            byte* pixel = (byte*)bitmapData.Scan0.ToPointer();
            for (int y = 0; y < bitmapData.Height; y++)
            {
                string bits = "";
                int byteIndex = 0;
                for (int x = 0; x < bitmapData.Width; x++)
                {
                    // A pixel is dark only when its first byte is zero and, for 4-byte pixels, its
                    // fourth (alpha) byte is nonzero.
                    bool isDark = pixel[0] == 0 && (pixelSize != 4 || pixel[3] != 0);
                    bits += isDark ? EncodedStrings.Get(1942) : EncodedStrings.Get(3656);
                    pixel += pixelSize;

                    // Every eight pixels form one byte, with the leftmost pixel as the most
                    // significant bit.
                    if (bits.Length == 8)
                    {
                        buffer[y * widthBytes + byteIndex] = Convert.ToByte(bits, 2);
                        bits = "";
                        byteIndex++;
                    }
                    else if (x == bitmapData.Width - 1)
                    {
                        // The last partial byte of a row is padded. With a width of 10, two bits
                        // remain, so six padding marks are added.
                        int padCount = 8 - bits.Length;
                        for (int i = 0; i < padCount; i++)
                        {
                            bits += EncodedStrings.Get(3656);
                        }
                        buffer[y * widthBytes + byteIndex] = Convert.ToByte(bits, 2);
                        bits = "";
                        byteIndex++;
                    }
                }
                // Skips the row padding. For example, width 10 at 3 bytes per pixel uses 30 bytes,
                // so a stride of 32 skips 2.
                pixel += bitmapData.Stride - bitmapData.Width * pixelSize;
            }
            bitmap.UnlockBits(bitmapData);

            bytesPerRow = widthBytes;
            rowCount = height;
            data = buffer;
        }

        // 按指定编码将字符串转换为十六进制文本
        private string StringToHex(string text, string encodingName, bool withSeparator)
        {
            // Counts characters, not encoded bytes, before adding one more string to make the
            // length even.
            if (text.Length % 2 != 0)
            {
                text += EncodedStrings.Get(3616);
            }

            byte[] bytes = Encoding.GetEncoding(encodingName).GetBytes(text);
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                builder.Append(string.Format(EncodedStrings.Get(85858), bytes[i]));
                if (withSeparator && i != bytes.Length - 1)
                {
                    builder.Append(string.Format(EncodedStrings.Get(62632), EncodedStrings.Get(4158)));
                }
            }
            // The whole result, separators included, is lowercased.
            return builder.ToString().ToLower();
        }

        // The box around four turned corners: every corner is compared, so it spans the turned
        // rectangle at any angle.
        private static Rectangle CornerBounds(Point[] corners)
        {
            int left = Math.Min(Math.Min(corners[0].X, corners[1].X), Math.Min(corners[2].X, corners[3].X));
            int top = Math.Min(Math.Min(corners[0].Y, corners[1].Y), Math.Min(corners[2].Y, corners[3].Y));
            int right = Math.Max(Math.Max(corners[0].X, corners[1].X), Math.Max(corners[2].X, corners[3].X));
            int bottom = Math.Max(Math.Max(corners[0].Y, corners[1].Y), Math.Max(corners[2].Y, corners[3].Y));
            return Rectangle.FromLTRB(left, top, right, bottom);
        }

        // 将字符串的每个字节转换为十六进制拼接
        private string StringToHexString(string text, Encoding encoding)
        {
            // No separator is written here, so this output is not in the %-separated form
            // HexStringToString reads.
            byte[] bytes = encoding.GetBytes(text);
            StringBuilder builder = new StringBuilder();
            foreach (byte value in bytes)
            {
                // Every byte gives two digits, so 5 becomes "05" and 171 becomes "ab".
                builder.Append(value.ToString("x2"));
            }
            return builder.ToString();
        }

        // 将以 % 分隔的十六进制文本还原为字符串
        private string HexStringToString(string hex, Encoding encoding)
        {
            // Empty entries are dropped, so "%41%42" and "41%%42" both give the bytes 0x41 and
            // 0x42.
            string[] parts = hex.Split(new char[] { '%' }, StringSplitOptions.RemoveEmptyEntries);
            byte[] bytes = new byte[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                // Each part is parsed as base 16. Text that is not hexadecimal, or a value over
                // 0xff, throws.
                bytes[i] = Convert.ToByte(parts[i], 16);
            }
            return encoding.GetString(bytes);
        }
    }
}
