// Stand-in (stubs/): the cloud text recognition service LabelForm.ImageImport's image import calls. The
// service is remote and not here; the stand-in hands the image to Debian's tesseract-ocr (languages
// eng and chi_sim) on this machine and answers with the lines tesseract read (its words of 60% confidence
// or more), in the reply form the import parses. It makes up no text: an image tesseract reads nothing
// in gives "".
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;

namespace LannoVel
{
	public static class BaiduAIHelper
	{
		/// <summary>
		/// The reply for the image: "words_result_num", the number of lines and a line break (the
		/// import skips what comes before the first line), then for each line the marker "direction"
		/// and a line break and five fields each after "words_result": the line's height, top, left
		/// and width in pixels of the image and its words (joined by spaces), closed by "}". "" when
		/// no text is found.
		/// </summary>
		public static string Ocr(Image image)
		{
			string file = Path.GetTempFileName();
			try
			{
				image.Save(file, ImageFormat.Png);
				ProcessStartInfo start = new ProcessStartInfo("tesseract", "\"" + file + "\" stdout -l eng+chi_sim tsv");
				start.UseShellExecute = false;
				start.RedirectStandardOutput = true;
				start.RedirectStandardError = true;
				start.StandardOutputEncoding = Encoding.UTF8;
				string tsv;
				using (Process tesseract = Process.Start(start))
				{
					tesseract.ErrorDataReceived += delegate { };
					tesseract.BeginErrorReadLine();
					tsv = tesseract.StandardOutput.ReadToEnd();
					tesseract.WaitForExit();
				}
				// tsv rows: level page block par line word left top width height conf text; level 4 is a
				// line's box, level 5 a word in the line before it. Words tesseract is less than 60%
				// sure of are left out (the patterns of a code read as letters).
				StringBuilder reply = new StringBuilder();
				string box = null;
				List<string> words = new List<string>();
				int lines = 0;
				foreach (string row in (tsv + "\n4").Split('\n'))
				{
					string[] f = row.TrimEnd('\r').Split('\t');
					if (f[0] == "5" && f.Length > 11 && f[11].Trim().Length > 0 && float.Parse(f[10], CultureInfo.InvariantCulture) >= 60)
					{
						words.Add(f[11].Trim());
					}
					else if (f[0] == "4")
					{
						if (box != null && words.Count > 0)
						{
							reply.Append(box).Append("words_result").Append(string.Join(" ", words)).Append("}");
							lines++;
						}
						box = f.Length > 9 ? "direction\n" + "words_result" + f[9] + "words_result" + f[7] + "words_result" + f[6] + "words_result" + f[8] : null;
						words.Clear();
					}
				}
				return lines == 0 ? "" : "words_result_num" + lines + "\n" + reply;
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}
