// Stand-in (stubs/): the cloud text recognition service LabelForm.25's image import calls. The
// service is remote and not here; this stand-in lets the import run and recognizes nothing: it
// sends nothing anywhere and makes up no text.
using System.Drawing;

namespace LannoVel
{
	public static class BaiduAIHelper
	{
		/// <summary>
		/// The service's reply for the image. With no service there is no reply: always "", which
		/// the import reads as "no text found".
		/// </summary>
		public static string Ocr(Image image)
		{
			return "";
		}
	}
}
