/*
 * Passes each network reader call straight to UHFNetReader's NetReaderLib with the same arguments
 * and returns its integer result. OpenNetPort supplies the Frmhandle that every other method here
 * takes.
 */
using UHFNetReader;

namespace cyriZa.Common
{
    /// <summary>
    /// 网络读写器动态库接口
    /// </summary>
    public static class DLLRFIDRev
    {
        /// <summary>
        /// ComAddr and Frmhandle are passed by ref, so values the library writes into them reach
        /// the caller, who keeps Frmhandle for the later calls.
        /// </summary>
        public static int OpenNetPort(int Port, string IPaddr, ref byte ComAddr, ref int Frmhandle)
        {
            return NetReaderLib.OpenNetPort(Port, IPaddr, ref ComAddr, ref Frmhandle);
        }

        public static int CloseNetPort(int Frmhandle)
        {
            return NetReaderLib.CloseNetPort(Frmhandle);
        }

        public static int SetRfPower(ref byte ComAddr, byte PowerDbm, int Frmhandle)
        {
            return NetReaderLib.SetRfPower(ref ComAddr, PowerDbm, Frmhandle);
        }

        public static int SetBeepNotification(ref byte ComAddr, byte BeepEn, int Frmhandle)
        {
            return NetReaderLib.SetBeepNotification(ref ComAddr, BeepEn, Frmhandle);
        }

        public static int GetSeriaNo(ref byte ComAddr, byte[] SeriaNo, int Frmhandle)
        {
            return NetReaderLib.GetSeriaNo(ref ComAddr, SeriaNo, Frmhandle);
        }

        public static int SetReadMode(ref byte ComAddr, byte ReadMode, int Frmhandle)
        {
            return NetReaderLib.SetReadMode(ref ComAddr, ReadMode, Frmhandle);
        }

        /// <summary>
        /// ActiveModeData is a buffer the caller supplies, and Datalength comes back by ref.
        /// </summary>
        public static int ReadActiveModeData(byte[] ActiveModeData, ref int Datalength, int Frmhandle)
        {
            return NetReaderLib.ReadActiveModeData(ActiveModeData, ref Datalength, Frmhandle);
        }
    }
}
