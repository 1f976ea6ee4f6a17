/*
 * Renders one barcode label object onto a Graphics surface and reports the device-space box it
 * covers. The payload from parse_variables becomes one of three things: a BitMatrix drawn cell by
 * cell, a finished Bitmap from one of the 2D generators, or a BarcodeLib string of module
 * characters. A caption is then derived from the same data and an optional template. Sizes are
 * turned into pixels from the Graphics DPI and the scale argument; the surface is then translated
 * to the label position and rotated, and background, bars and text are drawn before the transform
 * is reset. Exceptions are shown in a message box instead of propagating.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using BarcodeLib;
using ZXing.Common;

using static LannoVel.mainForm;

namespace LannoVel
{
    public partial class LabelForm : System.Windows.Forms.Form, IMergeToolStrip
    {
		/// <summary>
		/// Draws the label's barcode at position (pixels) plus the label's millimetre offsets,
		/// scaled by scale. It returns in actsize the axis-aligned bounds of the drawn block after
		/// rotation. actsize stays an empty rectangle whenever the method returns early or fails.
		/// </summary>
		private void DrawBarcodes(Graphics g, PointF position, LabelObject label, float scale, out Rectangle actsize)
		{
			Rectangle bounds = default(Rectangle);
			actsize = bounds;
			try
			{
				// An empty payload draws nothing and leaves actsize empty.
				string data = this.parse_variables(label.datachild_IDs, label.Variables);
				if (string.IsNullOrEmpty(data))
				{
					return;
				}
				float dpiX = g.DpiX;
				// Module width in pixels is barcodescale converted from barcodeBaseDpi to the
				// surface DPI, then zoomed. At scale 1 on a surface whose DPI equals
				// barcodeBaseDpi, a barcodescale of 3 gives 3-pixel modules; at twice that DPI it
				// gives 6.
				float moduleWidth = label.barcodescale * dpiX / this.barcodeBaseDpi * scale;
				// ITF-14 bearer bars are five modules thick; the same value later pushes the
				// caption down past the bottom bearer.
				float bearerWidth = 5f * moduleWidth;
				bool transparent = label.transparent;
				Color barColor = label.barcodecolor;
				Color backColor = Color.White;
				// Above 179 dpi with no zoom, any bar color other than white is replaced by black.
				if (dpiX > 179f && scale == 1f && barColor != Color.White)
				{
					barColor = Color.Black;
				}
				int argb = barColor.ToArgb();
				// ARGB 0 is fully transparent black and -1 is opaque white; either would be
				// invisible against the white background, so black is used instead.
				if (argb == 0 || argb == -1)
				{
					barColor = Color.Black;
				}
				// Inverted mode swaps bar and background colors and forces an opaque background,
				// so the inverted area is actually painted.
				if (label.blackbackground)
				{
					Color color = barColor;
					barColor = backColor;
					backColor = color;
					transparent = false;
				}
				Bitmap bitmap = null;
				BitMatrix matrix = null;
				string encoded = "";
				// The 2D families are matched by substring. QRCode and CodaBlock yield a BitMatrix
				// drawn here module by module, while PDF417, Aztec and DataMatrix come back as
				// bitmaps built from the DPI, scale and colors passed in.
				if (label.barcodekind.IndexOf("QRCode") != -1)
				{
					matrix = this.createQRcode(data, label.qrversion, label.errorcorrection, label.charencoding);
				}
				else if (label.barcodekind.IndexOf("PDF417") != -1)
				{
					bitmap = this.createPDF417(data, label.pdf417_rows, label.pdf417_columns, label.barcodeheight, (int)label.barcodescale, label.errorcorrection, dpiX, scale, transparent, barColor, backColor);
				}
				else if (label.barcodekind.IndexOf("Aztec") != -1)
				{
					bitmap = this.createAztec(data, (int)label.barcodescale, label.qrversion, label.errorcorrection, label.charencoding, dpiX, scale, transparent, barColor, backColor);
				}
				else if (label.barcodekind.IndexOf("DataMatrix") != -1)
				{
					bitmap = this.generateDataMatrix(data, (int)label.barcodescale, label.errorcorrection, label.datamatrixShape, dpiX, scale, transparent, barColor, backColor);
				}
				else if (label.barcodekind.IndexOf("CodaBlock") != -1)
				{
					matrix = this.createCodaBlock(data, label.errorcorrection);
				}
				else
				{
					// Linear kinds go through BarcodeLib by exact name. An unknown name shows a
					// message, leaves the type UNSPECIFIED and skips encoding, so encoded stays
					// empty and the method returns at the check below.
					Barcode barcode = new Barcode();
					TYPE barcodeType = TYPE.UNSPECIFIED;
					switch (label.barcodekind)
					{
					case "UPC-A":
						barcodeType = TYPE.UPCA;
						break;
					case "UPC-E":
						barcodeType = TYPE.UPCE;
						break;
					case "UPC-A with supp. 2":
						barcodeType = TYPE.UPC_SUPPLEMENTAL_2DIGIT;
						break;
					case "UPC-A with supp. 5":
						barcodeType = TYPE.UPC_SUPPLEMENTAL_5DIGIT;
						break;
					case "EAN-13":
						barcodeType = TYPE.EAN13;
						break;
					case "EAN-13 JAN":
						barcodeType = TYPE.JAN13;
						break;
					case "EAN-8":
						barcodeType = TYPE.EAN8;
						break;
					case "ITF-14":
						barcodeType = TYPE.ITF14;
						break;
					case "Codabar":
						barcodeType = TYPE.Codabar;
						break;
					case "POSTNET":
						barcodeType = TYPE.PostNet;
						break;
					case "BOOKLAND":
						barcodeType = TYPE.BOOKLAND;
						break;
					case "CODE11":
						barcodeType = TYPE.CODE11;
						break;
					case "CODE39":
						barcodeType = TYPE.CODE39;
						break;
					case "CODE39E":
						barcodeType = TYPE.CODE39Extended;
						break;
					case "CODE93":
						barcodeType = TYPE.CODE93;
						break;
					case "LOGMARS":
						barcodeType = TYPE.LOGMARS;
						break;
					case "MSI_Mod10":
						barcodeType = TYPE.MSI_Mod10;
						break;
					case "INT 2 of 5":
						barcodeType = TYPE.Interleaved2of5;
						break;
					case "IND 2 of 5":
						barcodeType = TYPE.Industrial2of5;
						break;
					case "STD 2 of 5":
						barcodeType = TYPE.Standard2of5;
						break;
					case "CODE128":
						barcodeType = TYPE.CODE128;
						break;
					case "CODE128A":
						barcodeType = TYPE.CODE128A;
						break;
					case "CODE128B":
						barcodeType = TYPE.CODE128B;
						break;
					case "CODE128C":
						barcodeType = TYPE.CODE128C;
						break;
					case "UCC128":
						barcodeType = TYPE.EAN128;
						break;
					case "UCC128A":
						barcodeType = TYPE.EAN128A;
						break;
					case "UCC128B":
						barcodeType = TYPE.EAN128B;
						break;
					case "UCC128C":
						barcodeType = TYPE.EAN128C;
						break;
					default:
						MessageBox.Show("Unsupported Barcode Type.");
						break;
					}
					try
					{
						if (barcodeType != TYPE.UNSPECIFIED)
						{
							// The code39 settings are applied to every linear type, and
							// code39startchar also sets the checksum flag.
							barcode.Widthratio = label.code39widthratio;
							barcode.NeedCheckSum = label.code39startchar;
							barcode.IncludeLabel = false;
							// CODE128A and UCC128A data is upper-cased before encoding, so their
							// caption is upper-case too.
							if (barcodeType == TYPE.CODE128A || barcodeType == TYPE.EAN128A)
							{
								data = data.ToUpper();
							}
							// After encoding, encoded holds one character per module. data is
							// replaced by BarcodeLib's RawData, so the caption and the fixed digit
							// layouts below use that value.
							barcode.Encode2String(barcodeType, data);
							encoded = barcode.EncodedValue;
							data = barcode.RawData;
						}
					}
					catch (Exception)
					{
						// An encoding failure returns silently, without the message box used by
						// the outer handler.
						return;
					}
					if (encoded.Length == 0)
					{
						return;
					}
				}
				string caption = data;
				// CODE39E also contains CODE39, so both kinds enter here. Only the non-extended
				// kind is upper-cased, and asterisks wrap the caption of either whenever
				// code39startchar is set.
				if (label.barcodekind.IndexOf("CODE39") != -1)
				{
					if (label.barcodekind.IndexOf("CODE39E") == -1)
					{
						caption = caption.ToUpper();
					}
					if (label.code39startchar)
					{
						caption = "*" + caption + "*";
					}
				}
				// Templates reshape only the caption; the EAN and UPC digit layouts below draw
				// from data and ignore it.
				if (label.textusetemplate)
				{
					string formatted = "";
					string template = label.texttemplate;
					if (template.Length > 0)
					{
						// A "V," template is a numeric format string after its marker. A caption
						// that is not a number throws and ends in the error message below.
						if (template.StartsWith("V,"))
						{
							formatted = Convert.ToDouble(caption).ToString(template.Substring(2));
						}
						else if (template.IndexOf("A") == -1 && template.IndexOf("N") == -1)
						{
							// A template with neither A nor N is a plain prefix: template No. and
							// caption 42 give No.42.
							formatted = template + caption;
						}
						else
						{
							// Each A in the template takes one leading caption character, N takes
							// everything left, and any other character is copied literally, so A
							// and N can never appear as literal text. Template AA-N with caption
							// 12345 builds 1, 12, 12-, then 12-345. Once the caption is used up,
							// further A and N add nothing.
							for (int i = 0; i < template.Length; i++)
							{
								string part = template.Substring(i, 1);
								if (string.Compare(part, "A") == 0)
								{
									if (caption.Length > 0)
									{
										formatted += caption.Substring(0, 1);
										if (caption.Length > 1)
										{
											caption = caption.Substring(1);
										}
										else
										{
											caption = "";
										}
									}
								}
								else if (string.Compare(part, "N") == 0)
								{
									if (caption.Length > 0)
									{
										formatted += caption;
										caption = "";
									}
								}
								else
								{
									formatted += part;
								}
							}
						}
						caption = formatted;
					}
				}
				// Label coordinates are in millimetres. At 300 dpi and scale 1, one millimetre is
				// 300 / 25.4 ≈ 11.81 pixels, so a 10 mm barcodeheight becomes about 118 pixels.
				float pixelsPerMm = dpiX / 25.4f * scale;
				// Top-left of the whole barcode block in pixels; every later offset is relative to
				// it.
				PointF origin = new PointF(position.X + label.Xposition * pixelsPerMm, position.Y + label.Yposition * pixelsPerMm);
				PointF barOffset = default(PointF);
				PointF textOffset = default(PointF);
				float totalWidth = 0f;
				float totalHeight = 0f;
				float barWidth = 0f;
				float barHeight = label.barcodeheight * pixelsPerMm;
				float textWidth = 0f;
				float textHeight = 0f;
				float textGap = 0f;
				Font font = null;
				// Extra pixels between caption characters; textalign 3 replaces this value below.
				float charGap = label.chargap * pixelsPerMm;
				// POSTNET symbols advance by 2.2 module widths each, leaving a gap after every
				// bar.
				float barSpacing = 2.2f;
				if (matrix != null || bitmap != null)
				{
					if (matrix != null)
					{
						// Matrix modules are square, so both dimensions come from moduleWidth and
						// barcodeheight has no effect.
						barWidth = matrix.Width * moduleWidth;
						barHeight = matrix.Height * moduleWidth;
					}
					else if (bitmap != null)
					{
						// Generator bitmaps are laid out at their own pixel size.
						barWidth = bitmap.Width;
						barHeight = bitmap.Height;
					}
				}
				else
				{
					// Linear width is one module per encoded character, or 2.2 modules for
					// POSTNET; for example, 95 characters at 2-pixel modules give 190 pixels.
					char[] bars = encoded.ToCharArray();
					float sum = 0f;
					for (int j = 0; j != bars.Length; j++)
					{
						if (label.barcodekind.IndexOf("POSTNET") != -1)
						{
							sum += moduleWidth * barSpacing;
						}
						else
						{
							sum += moduleWidth;
						}
					}
					barWidth = sum;
				}
				// textposition 2 means no caption; as the offsets below show, 0 puts it below the
				// bars and 1 above.
				if (label.textposition != 2)
				{
					try
					{
						// fontstyle 0 to 4 picks regular, bold, italic, bold italic or underline.
						// If createFont throws, the default font name in regular style is used.
						if (label.fontstyle == 0)
						{
							font = this.createFont(label.textfont, label.fontsize * scale, FontStyle.Regular);
						}
						else if (label.fontstyle == 1)
						{
							font = this.createFont(label.textfont, label.fontsize * scale, FontStyle.Bold);
						}
						else if (label.fontstyle == 2)
						{
							font = this.createFont(label.textfont, label.fontsize * scale, FontStyle.Italic);
						}
						else if (label.fontstyle == 3)
						{
							font = this.createFont(label.textfont, label.fontsize * scale, FontStyle.Bold | FontStyle.Italic);
						}
						else if (label.fontstyle == 4)
						{
							font = this.createFont(label.textfont, label.fontsize * scale, FontStyle.Underline);
						}
					}
					catch
					{
						font = this.createFont(CommonClass.defaultfontname, label.fontsize * scale, FontStyle.Regular);
					}
					SizeF captionSize = g.MeasureString(caption, font);
					float captionWidth = captionSize.Width;
					float captionHeight = captionSize.Height;
					if (label.textalign == 3)
					{
						// Justified text: the spare width is shared among the gaps so the caption
						// spans the bars. With barWidth 200, caption width 140 and 7 characters,
						// each gap is 60 / 6 = 10 and textWidth becomes 200.
						charGap = (barWidth - captionWidth) / (caption.Length - 1);
					}
					float gapTotal = (caption.Length - 1) * charGap;
					textWidth = captionWidth + gapTotal;
					textHeight = captionHeight;
					textGap = label.textoffset * pixelsPerMm;
					if (label.barcodekind.IndexOf("ITF-14") != -1)
					{
						textGap += bearerWidth;
					}
					// The block is as wide as the wider of bars and text, and stacks bars, gap and
					// text vertically.
					totalWidth = ((barWidth > textWidth) ? barWidth : textWidth);
					totalHeight = barHeight + textGap + textHeight;
				}
				else
				{
					totalWidth = barWidth;
					totalHeight = barHeight;
				}
				// EAN-13 and EAN-13 JAN keep the block at bar width, because their digits are
				// placed at fixed module positions later.
				if (label.barcodekind.IndexOf("EAN-13") != -1)
				{
					totalWidth = barWidth;
					textWidth = barWidth;
				}
				// Text below: a caption wider than the bars centres the bars above it. Otherwise
				// the bars start at 0 and textalign 0, 1 or any other value puts the text left,
				// right or centred.
				if (label.textposition == 0)
				{
					if (textWidth > barWidth)
					{
						barOffset = new PointF((textWidth - barWidth) / 2f, 0f);
						textOffset = new PointF(0f, barHeight + textGap);
					}
					else
					{
						barOffset = new PointF(0f, 0f);
						if (label.textalign == 0)
						{
							textOffset = new PointF(0f, barHeight + textGap);
						}
						else if (label.textalign == 1)
						{
							textOffset = new PointF(barWidth - textWidth, barHeight + textGap);
						}
						else
						{
							textOffset = new PointF((barWidth - textWidth) / 2f, barHeight + textGap);
						}
					}
				}
				else if (label.textposition == 1)
				{
					// Text above mirrors that case, with the bars pushed down by text height plus
					// gap. When text and bars are equally wide, this else branch is taken, which
					// gives the same zero offsets.
					if (textWidth < barWidth)
					{
						barOffset = new PointF(0f, textHeight + textGap);
						if (label.textalign == 0)
						{
							textOffset = new PointF(0f, 0f);
						}
						else if (label.textalign == 1)
						{
							textOffset = new PointF(barWidth - textWidth, 0f);
						}
						else
						{
							textOffset = new PointF((barWidth - textWidth) / 2f, 0f);
						}
					}
					else
					{
						barOffset = new PointF((textWidth - barWidth) / 2f, textHeight + textGap);
						textOffset = new PointF(0f, 0f);
					}
				}
				else
				{
					// Without a caption, textOffset stays at zero and is never used.
					barOffset = new PointF(0f, 0f);
				}
				// Translating first makes every rotation pivot on the block's top-left corner.
				// GDI+ angles turn clockwise on screen, so direction 1 gives a quarter turn
				// counter-clockwise, 2 a half turn, 3 a quarter turn clockwise, and 4 to 7 the
				// diagonals; any other value draws unrotated.
				g.TranslateTransform(origin.X, origin.Y);
				if (label.direction == 1)
				{
					g.RotateTransform(270f);
				}
				else if (label.direction == 2)
				{
					g.RotateTransform(180f);
				}
				else if (label.direction == 3)
				{
					g.RotateTransform(90f);
				}
				else if (label.direction == 4)
				{
					g.RotateTransform(315f);
				}
				else if (label.direction == 5)
				{
					g.RotateTransform(225f);
				}
				else if (label.direction == 6)
				{
					g.RotateTransform(135f);
				}
				else if (label.direction == 7)
				{
					g.RotateTransform(45f);
				}
				else
				{
					g.RotateTransform(0f);
				}
				if (!transparent)
				{
					// The opaque background covers the whole block, text area included, before the
					// bar offset is applied.
					g.FillRectangle(new SolidBrush(backColor), new RectangleF(0f, 0f, totalWidth, totalHeight));
				}
				// Bars are drawn relative to barOffset; the translation is undone after the bars,
				// so the text uses offsets from the block origin.
				g.TranslateTransform(barOffset.X, barOffset.Y);
				if (matrix != null || bitmap != null)
				{
					if (matrix != null)
					{
						for (int row = 0; row < matrix.Height; row++)
						{
							for (int col = 0; col < matrix.Width; col++)
							{
								float cellX = col * moduleWidth;
								float cellY = row * moduleWidth;
								if (matrix[col, row])
								{
									if (label.barcodekind.IndexOf("QRCode") != -1)
									{
										// QR modules inside the three 7-by-7 corner regions stay
										// square. Every other dark module becomes a circle
										// two-thirds of a module wide, anchored at the cell's
										// top-left.
										if ((col < 7 && row < 7) || (col >= matrix.Width - 7 && row < 7) || (col < 7 && row >= matrix.Height - 7))
										{
											g.FillRectangle(new SolidBrush(barColor), new RectangleF(cellX, cellY, moduleWidth, moduleWidth));
										}
										else
										{
											g.FillEllipse(new SolidBrush(barColor), new RectangleF(cellX, cellY, moduleWidth / 1.5f, moduleWidth / 1.5f));
										}
									}
									else
									{
										g.FillRectangle(new SolidBrush(barColor), new RectangleF(cellX, cellY, moduleWidth, moduleWidth));
									}
								}
								else if (!transparent)
								{
									// Light cells are painted only on an opaque background.
									g.FillRectangle(new SolidBrush(backColor), new RectangleF(cellX, cellY, moduleWidth, moduleWidth));
								}
							}
						}
					}
					else if (bitmap != null)
					{
						// The bitmap is drawn at barOffset in the rotated space, at its own pixel
						// size.
						g.DrawImage(bitmap, new Point(0, 0));
					}
				}
				else
				{
					char[] bars = encoded.ToCharArray();
					float x = 0f;
					float height = barHeight;
					if (label.barcodekind.IndexOf("ITF-14") != -1)
					{
						using (Pen pen = new Pen(barColor, bearerWidth))
						{
							pen.DashStyle = DashStyle.Solid;
							// The pen is centred on the rectangle path, so moving the path out by
							// half the pen width puts the frame's inner edge exactly on the bar
							// area from 0 to barWidth. The bearer therefore lies entirely outside
							// the bars.
							g.DrawRectangle(pen, 0f - bearerWidth / 2f, 0f - bearerWidth / 2f, barWidth + bearerWidth, barHeight + bearerWidth);
						}
					}
					float baseModuleWidth = moduleWidth;
					for (int index = 0; index < bars.Length; index++)
					{
						// Bar width adjustment runs only when baradjustvalue is nonzero,
						// barcodescale is at least 2 and the adjustment is below barcodescale.
						// runLength counts the whole run of equal characters around index, both
						// before and after it. Each dark module is widened, and each light module
						// narrowed, by baradjustvalue / (runLength × barcodescale) of a module.
						// With barcodescale 3 and adjustment 1, a dark run of 2 scales by 7/6,
						// growing the run by a third of a module.
						if (label.baradjustvalue != 0 && label.barcodescale >= 2f && label.baradjustvalue < (int)label.barcodescale)
						{
							int runLength = 1;
							for (int next = index + 1; next < bars.Length; next++)
							{
								if (bars[next] != bars[index])
								{
									break;
								}
								runLength++;
							}
							for (int previous = index - 1; previous > -1; previous--)
							{
								if (bars[previous] != bars[index])
								{
									break;
								}
								runLength++;
							}
							if (bars[index] == '1')
							{
								moduleWidth = baseModuleWidth * (runLength * label.barcodescale + label.baradjustvalue) / (runLength * label.barcodescale);
							}
							else
							{
								moduleWidth = baseModuleWidth * (runLength * label.barcodescale - label.baradjustvalue) / (runLength * label.barcodescale);
							}
						}
						if (label.barcodekind.IndexOf("EAN-13") != -1 && label.textposition != 2)
						{
							// For EAN-13 with text, the bars at these encoded positions are
							// lengthened by half the text height. With text below they reach down
							// into the text line; with text above, the rectangle starts above the
							// normal bar top and reaches up into it.
							if (index == 11 || index == 13 || index == 57 || index == 59 || index == 103 || index == 105)
							{
								height = barHeight + textHeight / 2f;
							}
							else
							{
								height = barHeight;
							}
							if (bars[index] == '1')
							{
								if (label.textposition == 0)
								{
									g.FillRectangle(new SolidBrush(barColor), new RectangleF(x, 0f, moduleWidth, height));
								}
								else if (label.textposition == 1)
								{
									g.FillRectangle(new SolidBrush(barColor), new RectangleF(x, barHeight - height, moduleWidth, height));
								}
							}
							else if (!transparent)
							{
								if (label.textposition == 0)
								{
									g.FillRectangle(new SolidBrush(backColor), new RectangleF(x, 0f, moduleWidth, height));
								}
								else if (label.textposition == 1)
								{
									g.FillRectangle(new SolidBrush(backColor), new RectangleF(x, barHeight - height, moduleWidth, height));
								}
							}
						}
						else if (label.barcodekind.IndexOf("EAN-8") != -1 && label.textposition != 2)
						{
							// EAN-8 lengthens bars the same way at its own six positions.
							if (index == 0 || index == 2 || index == 32 || index == 34 || index == 64 || index == 66)
							{
								height = barHeight + textHeight / 2f;
							}
							else
							{
								height = barHeight;
							}
							if (bars[index] == '1')
							{
								if (label.textposition == 0)
								{
									g.FillRectangle(new SolidBrush(barColor), new RectangleF(x, 0f, moduleWidth, height));
								}
								else if (label.textposition == 1)
								{
									g.FillRectangle(new SolidBrush(barColor), new RectangleF(x, barHeight - height, moduleWidth, height));
								}
							}
							else if (!transparent)
							{
								if (label.textposition == 0)
								{
									g.FillRectangle(new SolidBrush(backColor), new RectangleF(x, 0f, moduleWidth, height));
								}
								else if (label.textposition == 1)
								{
									g.FillRectangle(new SolidBrush(backColor), new RectangleF(x, barHeight - height, moduleWidth, height));
								}
							}
						}
						else if (label.barcodekind == "UPC-A" && label.textposition != 2)
						{
							// UPC-A is matched by exact name, so the supplemental variants fall
							// through to plain drawing. It lengthens index ranges rather than
							// single bars: 9 to 18, 54 to 57, and 94 onward.
							if ((index > 8 && index < 19) || (index > 53 && index < 58) || index > 93)
							{
								height = barHeight + textHeight / 2f;
							}
							else
							{
								height = barHeight;
							}
							if (bars[index] == '1')
							{
								if (label.textposition == 0)
								{
									g.FillRectangle(new SolidBrush(barColor), new RectangleF(x, 0f, moduleWidth, height));
								}
								else if (label.textposition == 1)
								{
									g.FillRectangle(new SolidBrush(barColor), new RectangleF(x, barHeight - height, moduleWidth, height));
								}
							}
							else if (!transparent)
							{
								if (label.textposition == 0)
								{
									g.FillRectangle(new SolidBrush(backColor), new RectangleF(x, 0f, moduleWidth, height));
								}
								else if (label.textposition == 1)
								{
									g.FillRectangle(new SolidBrush(backColor), new RectangleF(x, barHeight - height, moduleWidth, height));
								}
							}
						}
						else if (label.barcodekind.IndexOf("UPC-E") != -1 && label.textposition != 2)
						{
							// UPC-E lengthens every bar before index 12 and after index 54.
							if (index < 12 || index > 54)
							{
								height = barHeight + textHeight / 2f;
							}
							else
							{
								height = barHeight;
							}
							if (bars[index] == '1')
							{
								if (label.textposition == 0)
								{
									g.FillRectangle(new SolidBrush(barColor), new RectangleF(x, 0f, moduleWidth, height));
								}
								else if (label.textposition == 1)
								{
									g.FillRectangle(new SolidBrush(barColor), new RectangleF(x, barHeight - height, moduleWidth, height));
								}
							}
							else if (!transparent)
							{
								if (label.textposition == 0)
								{
									g.FillRectangle(new SolidBrush(backColor), new RectangleF(x, 0f, moduleWidth, height));
								}
								else if (label.textposition == 1)
								{
									g.FillRectangle(new SolidBrush(backColor), new RectangleF(x, barHeight - height, moduleWidth, height));
								}
							}
						}
						else if (label.barcodekind.IndexOf("POSTNET") != -1)
						{
							// POSTNET draws '1' as a full-height bar and '0' as a half-height bar
							// resting on the baseline. Any other character draws nothing, and no
							// background is painted.
							if (bars[index] == '1')
							{
								g.FillRectangle(new SolidBrush(barColor), new RectangleF(x, 0f, moduleWidth, height));
							}
							else if (bars[index] == '0')
							{
								g.FillRectangle(new SolidBrush(barColor), new RectangleF(x, height * 0.5f, moduleWidth, height * 0.5f));
							}
						}
						else if (bars[index] == '1')
						{
							g.FillRectangle(new SolidBrush(barColor), new RectangleF(x, 0f, moduleWidth, height));
						}
						else if (!transparent)
						{
							g.FillRectangle(new SolidBrush(backColor), new RectangleF(x, 0f, moduleWidth, height));
						}
						if (label.barcodekind.IndexOf("POSTNET") != -1)
						{
							x += moduleWidth * barSpacing;
						}
						else
						{
							x += moduleWidth;
						}
					}
					// The text below is laid out on the unadjusted module width.
					moduleWidth = baseModuleWidth;
				}
				g.TranslateTransform(0f - barOffset.X, 0f - barOffset.Y);
				if (label.textposition != 2)
				{
					// The EAN and UPC layouts ignore caption and textOffset and draw characters of
					// data at module-based x positions. Data shorter than the substrings expect
					// throws, and the outer handler reports it.
					if (label.barcodekind.IndexOf("EAN-13") != -1)
					{
						float textX = 0f;
						float textY = 0f;
						if (label.textposition == 0)
						{
							textY = barHeight + textGap;
						}
						else if (label.textposition == 1)
						{
							// With text above, the digits start 3 pixels below the block top.
							textY = 3f;
						}
						// The first EAN-13 digit sits at x 0. Digits 2 to 7 start 15 modules in
						// and digits 8 to 13 start at 61 modules, each group spread across 42
						// modules.
						g.DrawString(data.Substring(0, 1), font, new SolidBrush(barColor), 0f, textY);
						textX = 15f * moduleWidth;
						float glyphsWidth = 0f;
						char[] glyphs = data.Substring(1, 6).ToCharArray();
						foreach (char character in glyphs)
						{
							SizeF glyphSize = g.MeasureString(character.ToString(), font);
							glyphsWidth += glyphSize.Width;
						}
						// Five gaps share the space the six glyphs leave in 42 modules. At 2-pixel
						// modules with 60 pixels of glyphs, each gap is (84 - 60) / 5 = 4.8
						// pixels.
						charGap = (42f * moduleWidth - glyphsWidth) / 5f;
						PointF at = new PointF(textX, textY);
						foreach (char character in glyphs)
						{
							SizeF glyphSize = g.MeasureString(character.ToString(), font);
							Brush brush = new SolidBrush(barColor);
							g.DrawString(character.ToString(), font, brush, at);
							at.X += glyphSize.Width + charGap;
						}
						textX = 61f * moduleWidth;
						glyphsWidth = 0f;
						glyphs = data.Substring(7, 6).ToCharArray();
						foreach (char character in glyphs)
						{
							SizeF glyphSize = g.MeasureString(character.ToString(), font);
							glyphsWidth += glyphSize.Width;
						}
						charGap = (42f * moduleWidth - glyphsWidth) / 5f;
						at = new PointF(textX, textY);
						foreach (char character in glyphs)
						{
							SizeF glyphSize = g.MeasureString(character.ToString(), font);
							Brush brush = new SolidBrush(barColor);
							g.DrawString(character.ToString(), font, brush, at);
							at.X += glyphSize.Width + charGap;
						}
					}
					else if (label.barcodekind.IndexOf("EAN-8") != -1)
					{
						float textX = 0f;
						float textY = 0f;
						if (label.textposition == 0)
						{
							textY = barHeight + textGap;
						}
						else if (label.textposition == 1)
						{
							textY = 3f;
						}
						// EAN-8 has no leading digit: two groups of four start at 4 and 36
						// modules, each spread across 28 modules with three gaps.
						textX = 4f * moduleWidth;
						float glyphsWidth = 0f;
						char[] glyphs = data.Substring(0, 4).ToCharArray();
						foreach (char character in glyphs)
						{
							SizeF glyphSize = g.MeasureString(character.ToString(), font);
							glyphsWidth += glyphSize.Width;
						}
						charGap = (28f * moduleWidth - glyphsWidth) / 3f;
						PointF at = new PointF(textX, textY);
						foreach (char character in glyphs)
						{
							SizeF glyphSize = g.MeasureString(character.ToString(), font);
							Brush brush = new SolidBrush(barColor);
							g.DrawString(character.ToString(), font, brush, at);
							at.X += glyphSize.Width + charGap;
						}
						textX = 36f * moduleWidth;
						glyphsWidth = 0f;
						glyphs = data.Substring(4, 4).ToCharArray();
						foreach (char character in glyphs)
						{
							SizeF glyphSize = g.MeasureString(character.ToString(), font);
							glyphsWidth += glyphSize.Width;
						}
						charGap = (28f * moduleWidth - glyphsWidth) / 3f;
						at = new PointF(textX, textY);
						foreach (char character in glyphs)
						{
							SizeF glyphSize = g.MeasureString(character.ToString(), font);
							Brush brush = new SolidBrush(barColor);
							g.DrawString(character.ToString(), font, brush, at);
							at.X += glyphSize.Width + charGap;
						}
					}
					else if (label.barcodekind == "UPC-A")
					{
						float textX = 0f;
						float textY = 0f;
						if (label.textposition == 0)
						{
							textY = barHeight + textGap;
						}
						else if (label.textposition == 1)
						{
							textY = 3f;
						}
						// UPC-A puts its first digit at x 0, then two groups of five at 19 and 59
						// modules, each spread across 35 modules with four gaps. The twelfth
						// character goes at 104 modules.
						g.DrawString(data.Substring(0, 1), font, new SolidBrush(barColor), 0f, textY);
						textX = 19f * moduleWidth;
						float glyphsWidth = 0f;
						char[] glyphs = data.Substring(1, 5).ToCharArray();
						foreach (char character in glyphs)
						{
							SizeF glyphSize = g.MeasureString(character.ToString(), font);
							glyphsWidth += glyphSize.Width;
						}
						charGap = (35f * moduleWidth - glyphsWidth) / 4f;
						PointF at = new PointF(textX, textY);
						foreach (char character in glyphs)
						{
							SizeF glyphSize = g.MeasureString(character.ToString(), font);
							Brush brush = new SolidBrush(barColor);
							g.DrawString(character.ToString(), font, brush, at);
							at.X += glyphSize.Width + charGap;
						}
						textX = 59f * moduleWidth;
						glyphsWidth = 0f;
						glyphs = data.Substring(6, 5).ToCharArray();
						foreach (char character in glyphs)
						{
							SizeF glyphSize = g.MeasureString(character.ToString(), font);
							glyphsWidth += glyphSize.Width;
						}
						charGap = (35f * moduleWidth - glyphsWidth) / 4f;
						at = new PointF(textX, textY);
						foreach (char character in glyphs)
						{
							SizeF glyphSize = g.MeasureString(character.ToString(), font);
							Brush brush = new SolidBrush(barColor);
							g.DrawString(character.ToString(), font, brush, at);
							at.X += glyphSize.Width + charGap;
						}
						textX = 104f * moduleWidth;
						g.DrawString(data.Substring(11, 1), font, new SolidBrush(barColor), textX, textY);
					}
					else if (label.barcodekind.IndexOf("UPC-E") != -1)
					{
						float textX = 0f;
						float textY = 0f;
						if (label.textposition == 0)
						{
							textY = barHeight + textGap;
						}
						else if (label.textposition == 1)
						{
							textY = 3f;
						}
						// UPC-E puts its first digit at x 0, then six digits from 12 modules
						// across 42 modules. The eighth character goes at 60 modules.
						g.DrawString(data.Substring(0, 1), font, new SolidBrush(barColor), 0f, textY);
						textX = 12f * moduleWidth;
						float glyphsWidth = 0f;
						char[] glyphs = data.Substring(1, 6).ToCharArray();
						foreach (char character in glyphs)
						{
							SizeF glyphSize = g.MeasureString(character.ToString(), font);
							glyphsWidth += glyphSize.Width;
						}
						charGap = (42f * moduleWidth - glyphsWidth) / 5f;
						PointF at = new PointF(textX, textY);
						foreach (char character in glyphs)
						{
							SizeF glyphSize = g.MeasureString(character.ToString(), font);
							Brush brush = new SolidBrush(barColor);
							g.DrawString(character.ToString(), font, brush, at);
							at.X += glyphSize.Width + charGap;
						}
						textX = 60f * moduleWidth;
						g.DrawString(data.Substring(7, 1), font, new SolidBrush(barColor), textX, textY);
					}
					else
					{
						// Every other kind draws the formatted caption at textOffset, with charGap
						// pixels between characters.
						DrawString(g, caption, font, textOffset, barColor, charGap);
					}
				}
				// Adding 0.5 before the int cast rounds non-negative values to the nearest pixel,
				// so 12.6 becomes 13; negative values truncate toward zero instead.
				bounds.X = (int)(origin.X + 0.5f);
				bounds.Y = (int)(origin.Y + 0.5f);
				bounds.Width = (int)(totalWidth + 0.5f);
				bounds.Height = (int)(totalHeight + 0.5f);
				// Once the translation is undone, the matrix rotates about the block origin in
				// device space. The unrotated corners therefore map to where the rotated block
				// actually lies.
				g.TranslateTransform(0f - origin.X, 0f - origin.Y);
				Point[] corners = new Point[]
				{
					bounds.Location,
					new Point(bounds.Right, bounds.Top),
					new Point(bounds.Right, bounds.Bottom),
					new Point(bounds.Left, bounds.Bottom)
				};
				g.Transform.TransformPoints(corners);
				// ResetTransform sets the Graphics to identity rather than restoring the transform
				// it had on entry, so callers must reapply any transform they need.
				g.ResetTransform();
				// All four corners are compared, so the box spans the turned barcode at any angle.
				actsize = CornerBounds(corners);
			}
			catch (Exception ex)
			{
				// Failures, including substring errors in the digit layouts, end in this message
				// box; actsize stays empty because it is only assigned on the last line.
				MessageBox.Show(ex.Message, "Barcode error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
    }
}
