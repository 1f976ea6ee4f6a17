// Stand-in for the networked UHF reader's native library (not to be had), the one cyriZa.Common.DLLRFIDRev
// wraps. It reaches the reader over TCP at the address and port it is given, sends it command frames and
// returns the status byte of its answer; ReadActiveModeData hands over the bytes the reader sent, as they came.
// Error codes are the ones DLLRFIDHelper documents: 0x30 communication error, 0x31 CRC error,
// 0x37 invalid handle; 0xFB (no tag) when the reader sent nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;

namespace UHFNetReader
{
    public static class NetReaderLib
    {
        private const int CommError = 0x30;
        private const int CrcError = 0x31;
        private const int InvalidHandle = 0x37;
        private const int NoData = 0xFB;

        private static readonly Dictionary<int, TcpClient> ports = new Dictionary<int, TcpClient>();
        private static int lastHandle;

        public static int OpenNetPort(int Port, string IPaddr, ref byte ComAddr, ref int Frmhandle)
        {
            TcpClient client = new TcpClient();
            try
            {
                if (!client.ConnectAsync(IPaddr, Port).Wait(3000))
                {
                    client.Close();
                    return CommError;
                }
            }
            catch (Exception)
            {
                client.Close();
                return CommError;
            }
            client.ReceiveTimeout = 3000;
            lock (ports)
            {
                Frmhandle = ++lastHandle;
                ports[Frmhandle] = client;
            }
            return 0;
        }

        public static int CloseNetPort(int Frmhandle)
        {
            TcpClient client;
            lock (ports)
            {
                if (!ports.TryGetValue(Frmhandle, out client))
                    return InvalidHandle;
                ports.Remove(Frmhandle);
            }
            client.Close();
            return 0;
        }

        public static int SetRfPower(ref byte ComAddr, byte PowerDbm, int Frmhandle)
        {
            byte[] answer;
            return Command(Frmhandle, ref ComAddr, Frame.CmdSetRfPower, new[] { PowerDbm }, out answer);
        }

        public static int SetBeepNotification(ref byte ComAddr, byte BeepEn, int Frmhandle)
        {
            byte[] answer;
            return Command(Frmhandle, ref ComAddr, Frame.CmdSetBeep, new[] { BeepEn }, out answer);
        }

        public static int GetSeriaNo(ref byte ComAddr, byte[] SeriaNo, int Frmhandle)
        {
            byte[] answer;
            int ret = Command(Frmhandle, ref ComAddr, Frame.CmdGetSerialNo, new byte[0], out answer);
            if (ret == 0)
                Array.Copy(answer, 0, SeriaNo, 0, Math.Min(SeriaNo.Length, answer.Length));
            return ret;
        }

        public static int SetReadMode(ref byte ComAddr, byte ReadMode, int Frmhandle)
        {
            byte[] answer;
            return Command(Frmhandle, ref ComAddr, Frame.CmdSetReadMode, new[] { ReadMode }, out answer);
        }

        public static int ReadActiveModeData(byte[] ActiveModeData, ref int Datalength, int Frmhandle)
        {
            Datalength = 0;
            TcpClient client = Client(Frmhandle);
            if (client == null)
                return InvalidHandle;
            try
            {
                Socket socket = client.Client;
                if (!socket.Poll(100000, SelectMode.SelectRead))
                    return NoData;
                if (socket.Available == 0)
                    return CommError;
                Datalength = client.GetStream().Read(ActiveModeData, 0, Math.Min(socket.Available, ActiveModeData.Length));
                return 0;
            }
            catch (Exception)
            {
                return CommError;
            }
        }

        private static TcpClient Client(int handle)
        {
            lock (ports)
            {
                TcpClient client;
                return ports.TryGetValue(handle, out client) ? client : null;
            }
        }

        /// <summary>Sends a command and waits for its answer; tag reports arriving meanwhile are passed over.</summary>
        private static int Command(int handle, ref byte comAddr, byte cmd, byte[] data, out byte[] answer)
        {
            answer = new byte[0];
            TcpClient client = Client(handle);
            if (client == null)
                return InvalidHandle;
            try
            {
                NetworkStream stream = client.GetStream();
                byte[] frame = Frame.Make(comAddr, cmd, data);
                stream.Write(frame, 0, frame.Length);
                while (true)
                {
                    byte[] reply = Frame.Read(stream);
                    if (reply == null || reply.Length < 6)
                        return CommError;
                    if (!Frame.CrcOk(reply))
                        return CrcError;
                    if (reply[2] != cmd)
                        continue;
                    comAddr = reply[1];
                    answer = new byte[reply.Length - 6];
                    Array.Copy(reply, 4, answer, 0, answer.Length);
                    return reply[3];
                }
            }
            catch (IOException)
            {
                return CommError;
            }
            catch (SocketException)
            {
                return CommError;
            }
        }
    }
}
