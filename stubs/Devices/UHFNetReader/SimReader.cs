// Stand-in for the networked UHF reader itself (a device that is not here). It listens at an address and port
// of this machine and answers NetReaderLib's commands with its address; in auto mode (read mode 0x01) it
// reports each tag in its field every 200 ms as [Len][Adr][0xEE][0x00][antenna][EPC length][EPC][RSSI][CRC],
// the frame DLLRFIDHelper.GetRealtiemeData parses. Tags are put in the field with PutTag. One client at a time.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace UHFNetReader
{
    public class SimReader : IDisposable
    {
        private readonly TcpListener listener;
        private readonly Thread thread;
        private readonly List<KeyValuePair<byte[], byte>> field = new List<KeyValuePair<byte[], byte>>();
        private volatile bool stopped;

        public SimReader(string address, int port, byte readerAddress, byte[] serialNo)
        {
            Address = readerAddress;
            SerialNo = serialNo;
            listener = new TcpListener(IPAddress.Parse(address), port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            thread = new Thread(Run) { IsBackground = true };
            thread.Start();
        }

        public int Port { get; private set; }
        public byte Address { get; private set; }
        public byte[] SerialNo { get; private set; }
        public byte Power { get; private set; }
        public byte Beep { get; private set; }
        public byte ReadMode { get; private set; }

        /// <summary>Puts a tag (EPC as hex) in the field, seen by the given antenna (bit 0 = antenna 1).</summary>
        public void PutTag(string epcHex, byte antenna)
        {
            byte[] epc = new byte[epcHex.Length / 2];
            for (int i = 0; i < epc.Length; i++)
                epc[i] = Convert.ToByte(epcHex.Substring(i * 2, 2), 16);
            lock (field)
                field.Add(new KeyValuePair<byte[], byte>(epc, antenna));
        }

        public void ClearTags()
        {
            lock (field)
                field.Clear();
        }

        private void Run()
        {
            while (!stopped)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                using (client)
                {
                    try
                    {
                        Serve(client);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private void Serve(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            DateTime nextReport = DateTime.Now;
            while (!stopped && client.Connected)
            {
                if (client.Client.Poll(20000, SelectMode.SelectRead))
                {
                    if (client.Available == 0)
                        return;
                    byte[] frame = Frame.Read(stream);
                    if (frame == null)
                        return;
                    byte[] answer = Answer(frame);
                    if (answer != null)
                        stream.Write(answer, 0, answer.Length);
                }
                if (ReadMode == 0x01 && DateTime.Now >= nextReport)
                {
                    nextReport = DateTime.Now.AddMilliseconds(200);
                    lock (field)
                    {
                        foreach (KeyValuePair<byte[], byte> tag in field)
                        {
                            byte[] body = new byte[tag.Key.Length + 4];
                            body[0] = 0x00;
                            body[1] = tag.Value;
                            body[2] = (byte)tag.Key.Length;
                            Array.Copy(tag.Key, 0, body, 3, tag.Key.Length);
                            body[body.Length - 1] = 0x50;
                            byte[] report = Frame.Make(Address, Frame.ActiveData, body);
                            stream.Write(report, 0, report.Length);
                        }
                    }
                }
            }
        }

        private byte[] Answer(byte[] frame)
        {
            if (!Frame.CrcOk(frame) || (frame[1] != Address && frame[1] != Frame.Broadcast))
                return null;
            byte cmd = frame[2];
            byte arg = frame.Length > 5 ? frame[3] : (byte)0;
            byte[] data = new byte[0];
            switch (cmd)
            {
                case Frame.CmdSetReadMode:
                    ReadMode = arg;
                    break;
                case Frame.CmdSetRfPower:
                    Power = arg;
                    break;
                case Frame.CmdSetBeep:
                    Beep = arg;
                    break;
                case Frame.CmdGetSerialNo:
                    data = SerialNo;
                    break;
                default:
                    return Frame.Make(Address, cmd, new byte[] { 0xFE });
            }
            byte[] body = new byte[data.Length + 1];
            Array.Copy(data, 0, body, 1, data.Length);
            return Frame.Make(Address, cmd, body);
        }

        public void Dispose()
        {
            stopped = true;
            listener.Stop();
        }
    }
}
