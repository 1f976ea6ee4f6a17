using System.Collections.Generic;
using System.Drawing;
using ZXing;

namespace LannoVel
{
	/// <summary>
	/// Reads the codes in an image for LabelForm.ReadFromImage. The decoding is ZXing.Net's reader.
	/// </summary>
	public static class Ocr
	{
		/// <summary>
		/// The values of all barcodes and 2D codes found in the image, one per line in the order
		/// the reader finds them; an empty string when the image holds none.
		/// </summary>
		public static string ReadCode(Image image)
		{
			BarcodeReader reader = new BarcodeReader();
			Result[] results;
			using (Bitmap bitmap = new Bitmap(image))
			{
				results = reader.DecodeMultiple(bitmap);
			}
			if (results == null)
			{
				return "";
			}
			List<string> values = new List<string>();
			foreach (Result result in results)
			{
				values.Add(result.Text);
			}
			return string.Join("\r\n", values);
		}
	}
}
