// Stand-in for the desktop UHF tag writer's library ReaderB (a device that is not here). The writer sits on a
// serial port that AutoOpenComPort opens; on it lies a tag field (Field, one blank 12-byte tag to begin with).
// WriteEPC_G2 writes the EPC of the tag on the writer and Inventory_G2 reads the EPCs in the field.
// Return codes are the ones DLLRFIDWtiteEPCHelper knows: 0 done, 1 inventory ended, 0xFB no tag, 0x36 port
// closed, 0x37 invalid handle.
using System;
using System.Collections.Generic;

namespace ReaderB
{
    public static class StaticClassReaderB
    {
        public static readonly List<byte[]> Field = new List<byte[]> { new byte[12] };

        private const int ComPort = 1;
        private const int PortIndex = 1;
        private static bool open;

        public static int AutoOpenComPort(ref int Port, ref byte ComAdr, byte Baud, ref int FrmPortIndex)
        {
            open = true;
            Port = ComPort;
            FrmPortIndex = PortIndex;
            return 0;
        }

        public static int CloseSpecComPort(int Port)
        {
            if (!open || Port != ComPort)
                return 0x36;
            open = false;
            return 0;
        }

        public static int WriteEPC_G2(ref byte ComAdr, byte[] Password, byte[] WriteEPC, byte WriteEPClen, ref int errorcode, int FrmPortIndex)
        {
            if (!open || FrmPortIndex != PortIndex)
                return 0x37;
            lock (Field)
            {
                if (Field.Count == 0)
                    return 0xFB;
                byte[] epc = new byte[WriteEPClen];
                Array.Copy(WriteEPC, epc, WriteEPClen);
                Field[0] = epc;
            }
            errorcode = 0;
            return 0;
        }

        public static int Inventory_G2(ref byte ComAdr, byte AdrTID, byte LenTID, byte TIDFlag, byte[] EPClenandEPC, ref int Totallen, ref int CardNum, int FrmPortIndex)
        {
            if (!open || FrmPortIndex != PortIndex)
                return 0x37;
            Totallen = 0;
            CardNum = 0;
            lock (Field)
            {
                foreach (byte[] epc in Field)
                {
                    Array.Copy(epc, 0, EPClenandEPC, Totallen, epc.Length);
                    Totallen += epc.Length;
                    CardNum++;
                }
            }
            return CardNum > 0 ? 1 : 0xFB;
        }
    }
}
