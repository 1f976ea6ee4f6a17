// Stand-in for the networked UHF reader (a device that is not here): the frames the reader and its library
// exchange, in the shape DLLRFIDHelper parses: [Len][Adr][Cmd][Status or data...][CRC low][CRC high], where
// Len counts the bytes after itself and the CRC (poly 0x8408, start 0xFFFF) comes out 0 over a whole frame.
using System;
using System.IO;

namespace UHFNetReader
{
    public static class Frame
    {
        public const byte Broadcast = 0xFF;
        public const byte CmdSetReadMode = 0x01;
        public const byte CmdSetRfPower = 0x02;
        public const byte CmdSetBeep = 0x03;
        public const byte CmdGetSerialNo = 0x04;
        /// <summary>Answer code of the tag reports the reader sends by itself in auto mode.</summary>
        public const byte ActiveData = 0xEE;

        public static byte[] Make(byte address, byte cmd, byte[] body)
        {
            byte[] frame = new byte[body.Length + 5];
            frame[0] = (byte)(frame.Length - 1);
            frame[1] = address;
            frame[2] = cmd;
            Array.Copy(body, 0, frame, 3, body.Length);
            int crc = Crc(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)(crc & 0xFF);
            frame[frame.Length - 1] = (byte)((crc >> 8) & 0xFF);
            return frame;
        }

        public static int Crc(byte[] data, int length)
        {
            int k = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                k ^= data[i];
                for (int j = 0; j < 8; j++)
                    k = (k & 1) != 0 ? (k >> 1) ^ 0x8408 : k >> 1;
            }
            return k;
        }

        /// <summary>Reads one whole frame; null when the stream has ended.</summary>
        public static byte[] Read(Stream stream)
        {
            int len = stream.ReadByte();
            if (len < 0)
                return null;
            byte[] frame = new byte[len + 1];
            frame[0] = (byte)len;
            int got = 1;
            while (got < frame.Length)
            {
                int n = stream.Read(frame, got, frame.Length - got);
                if (n <= 0)
                    return null;
                got += n;
            }
            return frame;
        }

        public static bool CrcOk(byte[] frame)
        {
            return frame.Length >= 5 && Crc(frame, frame.Length) == 0;
        }
    }
}
