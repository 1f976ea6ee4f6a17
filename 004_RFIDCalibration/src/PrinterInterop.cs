using System.Runtime.InteropServices;
using System.Text;

namespace RFIDCalibration
{
	/// <summary>
	/// The four UHF/RFID queries of the printer maker's SDK, the native library behind LannoVel's
	/// ZMPCL. port 1 is the USB port; the reply is written into buf, which must be large enough
	/// for it. 0 means success, any other value is the SDK's error code.
	/// </summary>
	internal static class PrinterInterop
	{
		/// <summary>
		/// The detector curve (type 5).
		/// </summary>
		[DllImport("LannoVel.dll")]
		public static extern int ZM_Get_DectAD(int port, int type, StringBuilder buf, int timeoutMs);

		/// <summary>
		/// The UHF/RFID unit's state: 1 firmware, 2 reader, 5 code table settings, 7 table type.
		/// </summary>
		[DllImport("LannoVel.dll")]
		public static extern int ZM_GetUHFRfidState(int port, int type, StringBuilder buf, int timeoutMs);

		/// <summary>
		/// The readings of the light-sensitive area (type 5).
		/// </summary>
		[DllImport("LannoVel.dll")]
		public static extern int ZM_Get_UHF_RSSI(int port, int type, StringBuilder buf, int timeoutMs);

		/// <summary>
		/// The inlay state (type 8), shown as it comes.
		/// </summary>
		[DllImport("LannoVel.dll")]
		public static extern int ZM_Get_DectInlay(int port, int type, StringBuilder buf, int timeoutMs);
	}
}
