using LannoVel;

namespace RFIDCalibration
{
	/// <summary>
	/// Form1's names for what LannoVel keeps under others: systemlanguage is
	/// CommonClass.LannoVelLanguage, SendBytestoPrinterNoDriver(devpath, bytes) is
	/// PrinterClass.SendBytestoPrinterNoDriver without the status report.
	/// </summary>
	internal static class CommonClassNames
	{
		extension(CommonClass)
		{
			public static string systemlanguage
			{
				get { return CommonClass.LannoVelLanguage; }
				set { CommonClass.LannoVelLanguage = value; }
			}

			public static bool SendBytestoPrinterNoDriver(string devpath, byte[] bytes)
			{
				return PrinterClass.SendBytestoPrinterNoDriver(devpath, bytes, false);
			}
		}
	}
}
