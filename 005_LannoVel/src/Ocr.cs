using System.Drawing;

namespace LannoVel
{
	/// <summary>
	/// The text recognition LabelForm.ReadFromImage's worker calls (region "圖像文字識別"): the image
	/// goes to the cloud text recognition service (BaiduAIHelper), whose reply the worker turns into
	/// a text object. The codes in the image are read by LabelForm.25's import.
	/// </summary>
	public static class Ocr
	{
		/// <summary>
		/// The service's reply for the image; an empty string when it recognizes no text.
		/// </summary>
		public static string ReadCode(Image image)
		{
			return BaiduAIHelper.Ocr(image);
		}
	}
}
