/*
 * Turns label image objects and 2D symbols into pixels on a Graphics target at a requested dpi and
 * zoom. DrawImageObject loads a picture, either from a file named by a variable or from bytes
 * cached on the LabelObject. It resamples the picture, applies one colour treatment, draws it
 * turned by a direction code and returns the turned bounding box. The Encode methods ask ZXing for
 * a QR, PDF417, Data Matrix or Aztec BitMatrix, while the Create…Bitmap methods paint PDF417, Data
 * Matrix and Han Xin symbols themselves through other encoders. All scaling uses the ratio dpi /
 * _PrinterDpi × zoom, so sizes held in printer pixels come out in target pixels.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using DataMatrix.net;
using ZXing;
using ZXing.Aztec;
using ZXing.Common;
using ZXing.Datamatrix;
using ZXing.Datamatrix.Encoder;
using ZXing.PDF417;
using ZXing.QrCode;
using ZXing.QrCode.Internal;
using zlib;
using LannoVel.Properties;

namespace LannoVel
{
	public partial class LabelForm : Form, mainForm.IMergeToolStrip
	{
		/// <summary>
		/// Positions are in millimetres and image sizes in printer pixels, and both are converted
		/// here. Bounds starts empty and is set only after drawing succeeds, so a failure anywhere
		/// leaves the caller an empty rectangle. Exceptions are caught inside the method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawImageObject(Graphics target, PointF origin, LabelObject labelObject, float dpi, float zoom, out Rectangle bounds)
		{
			Rectangle rect = default;
			bounds = rect;
			try
			{
				// dpi / 25.4 gives dots per millimetre: at dpi 254 and zoom 2 that is 20, so an
				// Xposition of 5 puts the image 100 dots right of origin.
				float dotsPerMm = dpi / 25.4f * zoom;
				PointF position = new PointF(origin.X + (float)labelObject.Xposition * dotsPerMm, origin.Y + (float)labelObject.Yposition * dotsPerMm);
				Bitmap bitmap;
				// Only the first variable is checked. Type 3 takes the file name from that
				// variable's data, appended to imagefilepath with no separator, and the file is
				// read again on every call instead of using imagedata.
				if (labelObject.Variables.Count > 0 && labelObject.Variables[0].type == 3)
				{
					string filePath = labelObject.imagefilepath + labelObject.Variables[0].data;
					Image image;
					if (File.Exists(filePath))
					{
						// Copying into a new Bitmap and disposing the loaded image releases the
						// file, since Image.FromFile keeps the file locked while that image lives.
						Image fileImage = Image.FromFile(filePath);
						image = new Bitmap(fileImage);
						fileImage.Dispose();
					}
					else
					{
						// The fallback resource goes through the same scaling and treatment as a
						// loaded file.
						image = Resources.noimage;
					}
					float scale = labelObject.scale;
					// Pixel size scales by dpi / _PrinterDpi × scale × zoom, rounded to nearest; if
					// _PrinterDpi were 150, 120 px at dpi 300 with scale and zoom 1 gives 240. A
					// result of 0 makes the Bitmap constructor throw.
					int width = (int)((float)image.Width * dpi / (float)_PrinterDpi * scale * zoom + 0.5f);
					int height = (int)((float)image.Height * dpi / (float)_PrinterDpi * scale * zoom + 0.5f);
					// Clearing to white first means transparent parts of the source become white
					// before any treatment below.
					bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
					bitmap.SetResolution(dpi, dpi);
					Graphics graphics = Graphics.FromImage(bitmap);
					graphics.Clear(Color.White);
					// Nearest-neighbour keeps each source pixel a hard block when enlarging, with
					// no grey blending between dots.
					graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
					Rectangle rectangle = new Rectangle(0, 0, width, height);
					graphics.DrawImage(image, rectangle, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
					graphics.Dispose();
				}
				else
				{
					// バイナリデータが無い場合は、グラフィックファイルでバイナリを作る
					if (labelObject.imagedata == null)
					{
						Image image;
						if (File.Exists(labelObject.imagefilepath))
						{
							Image fileImage = Image.FromFile(labelObject.imagefilepath);
							image = new Bitmap(fileImage);
							fileImage.Dispose();
						}
						else
						{
							image = Resources.noimage;
						}
						// The picture is re-encoded as JPEG and stored in imagedata, so later
						// calls skip the file. This also caches the noimage resource when the file
						// was missing, and a file that appears afterwards is read only once
						// imagedata is null again.
						MemoryStream memoryStream = new MemoryStream();
						image.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
						byte[] bytes = new byte[memoryStream.Length];
						// Save leaves the stream at its end, so the position is rewound before the
						// bytes are read back.
						memoryStream.Position = 0L;
						memoryStream.Read(bytes, 0, bytes.Length);
						memoryStream.Close();
						labelObject.imagedata = bytes;
					}
					byte[] imagedata = labelObject.imagedata;
					float scale = labelObject.scale;
					// バイナリデータから画像オブジェクトを作る
					using (MemoryStream dataStream = new MemoryStream(imagedata))
					{
						// GDI+ needs the stream to stay open while an image made by FromStream is
						// in use, so the resample happens inside both using blocks.
						using (Image sourceImage = Image.FromStream(dataStream))
						{
							// Same ratio as the file branch, computed in double: a 100-pixel-wide
							// image with dpi equal to _PrinterDpi, scale 1.5 and zoom 1 becomes
							// 150 pixels.
							double ratio = (double)(dpi / (float)_PrinterDpi * scale * zoom);
							int width = (int)((double)sourceImage.Width * ratio + 0.5);
							int height = (int)((double)sourceImage.Height * ratio + 0.5);
							bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
							bitmap.SetResolution(dpi, dpi);
							Graphics graphics = Graphics.FromImage(bitmap);
							graphics.Clear(Color.White);
							graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
							Rectangle rectangle = new Rectangle(0, 0, width, height);
							graphics.DrawImage(sourceImage, rectangle, 0, 0, sourceImage.Width, sourceImage.Height, GraphicsUnit.Pixel);
							graphics.Dispose();
						}
					}
				}
				// モノクロ二値化処理
				if (labelObject.imagekind == 0)
				{
					// imagekind 0 passes the BWvalue threshold to MakeMonochrome and 1 goes to
					// MakeHalftone. Any other value keeps colour and, if transparent is set,
					// passes 240 to MakeWhiteTransparent. Each helper's result replaces bitmap.
					bitmap = MakeMonochrome(bitmap, labelObject.BWvalue, labelObject.transparent);
				}
				else
				{
					if (labelObject.imagekind == 1)
					{
						bitmap = MakeHalftone(bitmap, labelObject.transparent);
					}
					else
					{
						if (labelObject.transparent)
						{
							bitmap = MakeWhiteTransparent(bitmap, dpi, 240);
						}
					}
				}
				
				// rect holds the unturned box in target pixels: position rounded to nearest, with
				// the bitmap's pixel size.
				rect.X = (int)(position.X + 0.5f);
				rect.Y = (int)(position.Y + 0.5f);
				rect.Width = bitmap.Width;
				rect.Height = bitmap.Height;
				// Moving the origin to position makes the rotation below pivot on the image's
				// top-left corner rather than on the target's origin.
				target.TranslateTransform(position.X, position.Y);
				// 画像の回転
				if (labelObject.direction == 1)
				{
					// direction 1→270°, 2→180°, 3→90°, 4→315°, 5→225°, 6→135°, 7→45°. Zero and any
					// other value draw the image unturned.
					target.RotateTransform(270f);
				}
				else
				{
					if (labelObject.direction == 2)
					{
						target.RotateTransform(180f);
					}
					else
					{
						if (labelObject.direction == 3)
						{
							target.RotateTransform(90f);
						}
						else
						{
							if (labelObject.direction == 4)
							{
								target.RotateTransform(315f);
							}
							else
							{
								if (labelObject.direction == 5)
								{
									target.RotateTransform(225f);
								}
								else
								{
									if (labelObject.direction == 6)
									{
										target.RotateTransform(135f);
									}
									else
									{
										if (labelObject.direction == 7)
										{
											target.RotateTransform(45f);
										}
										else
										{
											target.RotateTransform(0f);
										}
									}
								}
							}
						}
					}
				}
				// 描画
				target.DrawImageUnscaled(bitmap, 0, 0);
				// Translating back leaves the transform as a rotation about position, so the
				// absolute corner points below turn the same way the drawn bitmap did.
				target.TranslateTransform(-position.X, -position.Y);
				Point[] corners = new Point[]
				{
					rect.Location,
					new Point(rect.Right, rect.Top),
					new Point(rect.Right, rect.Bottom),
					new Point(rect.Left, rect.Bottom)
				};
				// 画像の頂点をマトリックスにして回転処理した座標を求める,回転した矩形の座標
				target.Transform.TransformPoints(corners);
				// ResetTransform clears the whole world transform, including any transform the
				// target carried before this call.
				target.ResetTransform();
				// All four corners are compared, so the box spans the whole turned rectangle at
				// any angle: a 40×20 bitmap at (100,100) turned 270 has corners (100,100) and
				// (120,60) among others, so bounds is (100,60)-(120,100).
				bounds = CornerBounds(corners);
			}
			catch (Exception ex)
			{
				string.Concat(new string[]
				{
					labelObject.ObjectName,
					LanguageSetting.GetLanguageText(4652),
					ex.Message,
				});
			}
		}

		/// <summary>
		/// A Width and Height of 1 with no margin make ZXing return the symbol at its natural size,
		/// one matrix cell per module. A version of 0 or less lets ZXing choose. A positive version
		/// that is too small is raised step by step until the text fits.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private BitMatrix EncodeQrCode(string text, int version, int errorLevel, int charset)
		{
			BitMatrix result = null;
			// Each pass builds fresh options. A "with usable version" error bumps the version and
			// loops, and past 40 it shows a message and returns null. Any other error shows a
			// message and leaves result null, and success breaks at once. Example: version 2 too
			// small for the text tries 3, then 4, until one encodes.
			for (; ; )
			{
				try
				{
					BarcodeWriter barcodeWriter = new BarcodeWriter();
					barcodeWriter.Format = BarcodeFormat.QR_CODE;
					QrCodeEncodingOptions qrCodeEncodingOptions = new QrCodeEncodingOptions();
					if (version > 0)
					{
						qrCodeEncodingOptions.QrVersion = new int?(version);
					}
					// charset 1 selects Shift_JIS and anything else UTF-8. With DisableECI no
					// charset marker is written into the symbol, so readers must assume the
					// encoding.
					if (charset == 1)
					{
						qrCodeEncodingOptions.CharacterSet = "Shift_JIS";
					}
					else
					{
						qrCodeEncodingOptions.CharacterSet = "UTF-8";
					}
					qrCodeEncodingOptions.DisableECI = true;
					// Values 0–3 pick L, M, Q and H. Any other value leaves ErrorCorrection unset,
					// so the ZXing default applies.
					if (errorLevel == 0)
					{
						qrCodeEncodingOptions.ErrorCorrection = ErrorCorrectionLevel.L;
					}
					else
					{
						if (errorLevel == 1)
						{
							qrCodeEncodingOptions.ErrorCorrection = ErrorCorrectionLevel.M;
						}
						else
						{
							if (errorLevel == 2)
							{
								qrCodeEncodingOptions.ErrorCorrection = ErrorCorrectionLevel.Q;
							}
							else
							{
								if (errorLevel == 3)
								{
									qrCodeEncodingOptions.ErrorCorrection = ErrorCorrectionLevel.H;
								}
							}
						}
					}
					qrCodeEncodingOptions.Margin = 0;
					qrCodeEncodingOptions.Width = 1;
					qrCodeEncodingOptions.Height = 1;
					barcodeWriter.Options = qrCodeEncodingOptions;
					result = barcodeWriter.Encode(text);
				}
				catch (Exception ex)
				{
					// The retry depends on the wording of ZXing's exception message, not on an
					// exception type.
					if (ex.Message.IndexOf("with usable version") != -1)
					{
						version++;
						// 40 is the largest QR version, so no further step can help.
						if (version > 40)
						{
							version = 40;
							MessageBox.Show(LanguageSetting.GetLanguageText(26886) + ex.Message);
							result = null;
							break;
						}
						continue;
					}
					else
					{
						MessageBox.Show(LanguageSetting.GetLanguageText(73588) + ex.Message);
					}
				}
				break;
			}
			return result;
		}

		/// <summary>
		/// errorLevel 0–8 selects PDF417 level L0–L8, and other values leave the level unset.
		/// Compaction is automatic and ECI stays enabled. Any encoding error is shown in a message
		/// box and null is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private BitMatrix EncodePdf417(string text, int errorLevel)
		{
			BitMatrix result;
			try
			{
				BarcodeWriter barcodeWriter = new BarcodeWriter();
				barcodeWriter.Format = BarcodeFormat.PDF_417;
				PDF417EncodingOptions pDF417EncodingOptions = new PDF417EncodingOptions();
				pDF417EncodingOptions.DisableECI = false;
				pDF417EncodingOptions.Compact = false;
				pDF417EncodingOptions.Compaction = ZXing.PDF417.Internal.Compaction.AUTO;
				if (errorLevel == 0)
				{
					pDF417EncodingOptions.ErrorCorrection = ZXing.PDF417.Internal.PDF417ErrorCorrectionLevel.L0;
				}
				else
				{
					if (errorLevel == 1)
					{
						pDF417EncodingOptions.ErrorCorrection = ZXing.PDF417.Internal.PDF417ErrorCorrectionLevel.L1;
					}
					else
					{
						if (errorLevel == 2)
						pDF417EncodingOptions.ErrorCorrection = ZXing.PDF417.Internal.PDF417ErrorCorrectionLevel.L2;
						else
						{
							if (errorLevel == 3)
								pDF417EncodingOptions.ErrorCorrection = ZXing.PDF417.Internal.PDF417ErrorCorrectionLevel.L3;
							else
							{
								if (errorLevel == 4)
									pDF417EncodingOptions.ErrorCorrection = ZXing.PDF417.Internal.PDF417ErrorCorrectionLevel.L4;
								else
								{
									if (errorLevel == 5)
										pDF417EncodingOptions.ErrorCorrection = ZXing.PDF417.Internal.PDF417ErrorCorrectionLevel.L5;
									else
									{
										if (errorLevel == 6)
											pDF417EncodingOptions.ErrorCorrection = ZXing.PDF417.Internal.PDF417ErrorCorrectionLevel.L6;
										else
										{
											if (errorLevel == 7)
												pDF417EncodingOptions.ErrorCorrection = ZXing.PDF417.Internal.PDF417ErrorCorrectionLevel.L7;
											else
											{
												if (errorLevel == 8)
													pDF417EncodingOptions.ErrorCorrection = ZXing.PDF417.Internal.PDF417ErrorCorrectionLevel.L8;
											}
										}
									}
								}
							}
						}
					}
				}
				pDF417EncodingOptions.Margin = 0;
				int width = 3;
				int height = 1;
				pDF417EncodingOptions.Width = width;
				pDF417EncodingOptions.Height = height;
				barcodeWriter.Options = pDF417EncodingOptions;
				result = barcodeWriter.Encode(text);
			}
			catch (Exception ex)
			{
				MessageBox.Show(LanguageSetting.GetLanguageText(73608) + ex.Message);
				return null;
			}
			return result;
		}

		/// <summary>
		/// Paints PDF417 from Pdf417Class's packed bit rows into a bitmap sized for _PrinterDpi,
		/// then resamples it to dpi and zoom. A rows, columns or errorLevel of 0 or less leaves the
		/// matching Options flag and property untouched. On an error a message is shown, and the
		/// result is null unless the failure came after the scaled bitmap was created. backColor
		/// comes before foreColor here, the opposite order from CreateDataMatrixBitmap.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Bitmap CreatePdf417Bitmap(string text, int rows, int columns, float heightMm, int moduleWidth, int errorLevel, float dpi, float zoom, bool transparent, Color backColor, Color foreColor)
		{
			Bitmap bitmap = null;
			try
			{
				Pdf417Class pdf417Class = new Pdf417Class();
				pdf417Class.setText(text);
				pdf417Class.Options = 128;
				// CodeRowsに0を入力すると最小の行数を求めてバーコードを作成
				if (rows > 0)
				{
					pdf417Class.Options |= 4;
					pdf417Class.CodeRows = rows + 2;
				}
				if (columns > 0)
				{
					pdf417Class.Options |= 2;
					pdf417Class.CodeColumns = columns;
				}
				if (errorLevel > 0)
				{
					pdf417Class.Options |= 16;
					pdf417Class.ErrorLevel = errorLevel;
				}
				pdf417Class.paintCode();
				// Each symbol row fills whole bytes in OutBits, so bytesPerRow is BitColumns / 8
				// rounded up: 69 columns give 68 / 8 + 1 = 9 bytes, with the last 3 bits of each
				// row as padding.
				int bytesPerRow = (pdf417Class.BitColumns - 1) / 8 + 1;
				// rowHeight is in source pixels and may be fractional; the whole symbol is about
				// heightMm × _PrinterDpi / 25.4 pixels high.
				float rowHeight = heightMm * (float)_PrinterDpi / 25.4f / (float)pdf417Class.CodeRows;
				// Each bit becomes moduleWidth pixels wide, so 69 columns at moduleWidth 2 make a
				// 138-pixel-wide source.
				int width = pdf417Class.BitColumns * moduleWidth;

				// Example: heightMm 10 with _PrinterDpi 254 is 100 pixels. Over 20 CodeRows each
				// row is 5 pixels, and the total rounds back to 100.
				int height = (int)((float)pdf417Class.CodeRows * rowHeight + 0.5f);
				Bitmap source = new Bitmap(width, height);
				Graphics graphics = Graphics.FromImage(source);
				graphics.Clear(Color.White);
				sbyte[] outBits = pdf417Class.OutBits;
				int row = -1;
				int column = 0;
				// row advances and column resets whenever the byte index starts a new run of
				// bytesPerRow bytes, so rows are read top to bottom.
				for (int i = 0; i < outBits.Length; i++)
				{
					if (i % bytesPerRow == 0)
					{
						row++;
						column = 0;
					}
					int bits = (int)outBits[i];
					// Bits are taken from most to least significant, so bit 7 is the leftmost
					// module of each byte. The break at BitColumns drops the padding bits in a
					// row's last byte.
					for (int j = 7; j >= 0; j--)
					{
						// Math.Pow gives 128 for j = 7 down to 1 for j = 0. The sbyte is
						// sign-extended to int, but the masks test only the low eight bits, so
						// negative bytes still read correctly.
						int mask = (int)Math.Pow(2.0, (double)j);
						if ((bits & mask) != 0)
						{
							// Set bits fill foreColor and clear bits fill backColor, so inside the
							// symbol the background is backColor even though the canvas was
							// cleared to white.
							graphics.FillRectangle(new SolidBrush(foreColor), (float)(column * moduleWidth), (float)row * rowHeight, (float)moduleWidth, rowHeight);
						}
						else
						{
							graphics.FillRectangle(new SolidBrush(backColor), (float)(column * moduleWidth), (float)row * rowHeight, (float)moduleWidth, rowHeight);
						}
						column++;
						if (column == pdf417Class.BitColumns)
						{
							break;
						}
					}
				}
				graphics.Dispose();
				// 新規のビットマップで印刷解像度に上げる
				int scaledWidth = (int)((float)source.Width * dpi / (float)_PrinterDpi * zoom + 0.5f);
				int scaledHeight = (int)((float)source.Height * dpi / (float)_PrinterDpi * zoom + 0.5f);
				bitmap = new Bitmap(scaledWidth, scaledHeight);
				bitmap.SetResolution(dpi, dpi);
				graphics = Graphics.FromImage(bitmap);
				graphics.Clear(Color.White);
				graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
				Rectangle rectangle = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
				graphics.DrawImage(source, rectangle, 0, 0, source.Width, source.Height, GraphicsUnit.Pixel);
				graphics.Dispose();
				// Transparency is applied after scaling and passes 250, the same value the other
				// symbol builders use.
				if (transparent)
				{
					bitmap = MakeWhiteTransparent(bitmap, dpi, 250);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(LanguageSetting.GetLanguageText(73608) + ex.Message);
			}
			return bitmap;
		}

		/// <summary>
		/// sizeIndex 0 and 1 both ask for an automatic square symbol and 2 for an automatic
		/// rectangle. 3–26 give square sizes from 10×10 to 144×144, and 27–32 give rectangles from
		/// 8×18 to 16×48. Any other value leaves SizeIdx as the options object set it. On an error
		/// a message is shown, and the result is null unless the failure came after the copy was
		/// created.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Bitmap CreateDataMatrixBitmap(string text, int moduleSize, int mode, int sizeIndex, float dpi, float zoom, bool transparent, Color foreColor, Color backColor)
		{
			Bitmap bitmap = null;
			try
			{
				DmtxImageEncoder dmtxImageEncoder = new DmtxImageEncoder();
				DmtxImageEncoderOptions dmtxImageEncoderOptions = new DmtxImageEncoderOptions();
				// サイズ指定無指定の場合はDmtxSymbolSquareAutoやDmtxSymbolRectAutoを指定
				if (sizeIndex == 0)
				{
					dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbolSquareAuto;
				}
				else
				{
					if (sizeIndex == 1)
					{
						dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbolSquareAuto;
					}
					else
					{
						if (sizeIndex == 2)
						{
							dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbolRectAuto;
						}
						else
						{
							if (sizeIndex == 3)
							{
								dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol10x10;
							}
							else
							{
								if (sizeIndex == 4)
								{
									dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol12x12;
								}
								else
								{
									if (sizeIndex == 5)
									{
										dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol14x14;
									}
									else
									{
										if (sizeIndex == 6)
										{
											dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol16x16;
										}
										else
										{
											if (sizeIndex == 7)
											{
												dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol18x18;
											}
											else
											{
												if (sizeIndex == 8)
												{
													dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol20x20;
												}
												else
												{
													if (sizeIndex == 9)
													{
														dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol22x22;
													}
													else
													{
														if (sizeIndex == 10)
														{
															dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol24x24;
														}
														else
														{
															if (sizeIndex == 11)
															{
																dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol26x26;
															}
															else
															{
																if (sizeIndex == 12)
																{
																	dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol32x32;
																}
																else
																{
																	if (sizeIndex == 13)
																	{
																		dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol36x36;
																	}
																	else
																	{
																		if (sizeIndex == 14)
																		{
																			dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol40x40;
																		}
																		else
																		{
																			if (sizeIndex == 15)
																			{
																				dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol44x44;
																			}
																			else
																			{
																				if (sizeIndex == 16)
																				{
																					dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol48x48;
																				}
																				else
																				{
																					if (sizeIndex == 17)
																					{
																						dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol52x52;
																					}
																					else
																					{
																						if (sizeIndex == 18)
																						{
																							dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol64x64;
																						}
																						else
																						{
																							if (sizeIndex == 19)
																							{
																								dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol72x72;
																							}
																							else
																							{
																								if (sizeIndex == 20)
																								{
																									dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol80x80;
																								}
																								else
																								{
																									if (sizeIndex == 21)
																									{
																										dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol88x88;
																									}
																									else
																									{
																										if (sizeIndex == 22)
																										{
																											dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol96x96;
																										}
																										else
																										{
																											if (sizeIndex == 23)
																											{
																												dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol104x104;
																											}
																											else
																											{
																												if (sizeIndex == 24)
																												{
																													dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol120x120;
																												}
																												else
																												{
																													if (sizeIndex == 25)
																													{
																														dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol132x132;
																													}
																													else
																													{
																														if (sizeIndex == 26)
																														{
																															dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol144x144;
																														}
																														else
																														{
																															if (sizeIndex == 27)
																															{
																																dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol8x18;
																															}
																															else
																															{
																																if (sizeIndex == 28)
																																{
																																	dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol8x32;
																																}
																																else
																																{
																																	if (sizeIndex == 29)
																																	{
																																		dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol12x26;
																																	}
																																	else
																																	{
																																		if (sizeIndex == 30)
																																		{
																																			dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol12x36;
																																		}
																																		else
																																		{
																																			if (sizeIndex == 31)
																																			{
																																				dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol16x36;
																																			}
																																			else
																																			{
																																				if (sizeIndex == 32)
																																				{
																																					dmtxImageEncoderOptions.SizeIdx = DmtxSymbolSize.DmtxSymbol16x48;
																																				}
																																			}
																																		}
																																	}
																																}
																															}
																														}
																													}
																												}
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				// Unlike in CreatePdf417Bitmap, the colours go to the encoder rather than being
				// painted here.
				dmtxImageEncoderOptions.ForeColor = foreColor;
				dmtxImageEncoderOptions.BackColor = backColor;
				dmtxImageEncoderOptions.MarginSize = 0;
				// Module size is worked out at print resolution, so the encoder output needs no
				// later scaling; e.g. moduleSize 3 with dpi equal to _PrinterDpi and zoom 1 gives 3
				// dots. The clamp below catches a small zoom rounding it to 0.
				dmtxImageEncoderOptions.ModuleSize = (int)((float)moduleSize * dpi / (float)_PrinterDpi * zoom + 0.5f);
				if (dmtxImageEncoderOptions.ModuleSize < 1)
				{
					dmtxImageEncoderOptions.ModuleSize = 1;
				}
				// The encoder output already has the print size, so the copy below keeps its pixel
				// size. What it adds is the dpi resolution and a white canvas under the drawn
				// image.
				Bitmap image = dmtxImageEncoder.EncodeImage(text, dmtxImageEncoderOptions);
				// 新規のビットマップで印刷解像度に上げる
				bitmap = new Bitmap(image.Width, image.Height);
				bitmap.SetResolution(dpi, dpi);
				Graphics graphics = Graphics.FromImage(bitmap);
				graphics.Clear(Color.White);
				graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
				Rectangle rectangle = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
				graphics.DrawImage(image, rectangle, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
				graphics.Dispose();
				if (transparent)
				{
					bitmap = MakeWhiteTransparent(bitmap, dpi, 250);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(LanguageSetting.GetLanguageText(73628) + ex.Message);
			}
			return bitmap;
		}

		/// <summary>
		/// The string from ZMPCL.ZM_2DMAKE_HANXIN is read as size × size characters in row order,
		/// '0' for a light module and any other character for a dark one. Each module is painted at
		/// moduleSize pixels, then the image is resampled to dpi and zoom. A size of 0 or less, or
		/// an empty string, returns null. There is no try/catch, so exceptions from the call or
		/// from GDI+ reach the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Bitmap CreateHanXinBitmap(string text, int moduleSize, int reserved1, int errorLevel, int reserved2, float dpi, float zoom, bool transparent, Color foreColor, Color backColor)
		{
			Bitmap bitmap = null;
			StringBuilder stringBuilder = new StringBuilder(50000);

			// The text is wrapped on both sides by the same language-table string before encoding.
			int size = ZMPCL.ZM_2DMAKE_HANXIN(1, 1, 0, 0, 0, 0, 2, errorLevel, 2, LanguageSetting.GetLanguageText(3708) + text + LanguageSetting.GetLanguageText(3708), stringBuilder);
			if (size > 0)
			{
				string modules = stringBuilder.ToString();
				if (!string.IsNullOrEmpty(modules))
				{
					int width = size * moduleSize;
					int height = width;
					Bitmap source = new Bitmap(width, height);
					Graphics graphics = Graphics.FromImage(source);
					graphics.Clear(Color.White);
					int x = 0;
					int y = 0;
					// Coordinates walk in row order: with size 23 and moduleSize 2, index 22 lands
					// at x 44, y 0, and index 23 starts the next row at x 0, y 2.
					for (int i = 0; i < modules.Length; i++)
					{
						if (i == 0)
						{
							x = 0;
							y = 0;
						}
						else if (i % size == 0)
						{
							x = 0;
							y += moduleSize;
						}
						else
						{
							x += moduleSize;
						}
						if (modules[i] == '0')
						{
							graphics.FillRectangle(new SolidBrush(backColor), x, y, moduleSize, moduleSize);
						}
						else
						{
							graphics.FillRectangle(new SolidBrush(foreColor), x, y, moduleSize, moduleSize);
						}
					}
					graphics.Dispose();
					// 印刷解像度のビットマップで表示
					int scaledWidth = (int)((float)source.Width * dpi / (float)_PrinterDpi * zoom + 0.5f);
					int scaledHeight = (int)((float)source.Height * dpi / (float)_PrinterDpi * zoom + 0.5f);
					bitmap = new Bitmap(scaledWidth, scaledHeight);
					bitmap.SetResolution(dpi, dpi);
					graphics = Graphics.FromImage(bitmap);
					graphics.Clear(Color.White);
					graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
					Rectangle rectangle = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
					graphics.DrawImage(source, rectangle, 0, 0, source.Width, source.Height, GraphicsUnit.Pixel);
					graphics.Dispose();
					if (transparent)
					{
						bitmap = MakeWhiteTransparent(bitmap, dpi, 250);
					}
				}
			}
			return bitmap;
		}

		/// <summary>
		/// shape 1 forces a square symbol, 2 forces a rectangle and any other value lets ZXing
		/// choose. The 1×1 request with no margin yields one cell per module. Errors show a message
		/// and return null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private BitMatrix EncodeDataMatrix(string text, int size, int shape)
		{
			BitMatrix result;
			try
			{
				BarcodeWriter barcodeWriter = new BarcodeWriter();
				barcodeWriter.Format = BarcodeFormat.DATA_MATRIX;
				DatamatrixEncodingOptions datamatrixEncodingOptions = new DatamatrixEncodingOptions();
				datamatrixEncodingOptions.Margin = 0;
				if (shape == 1)
				{
					datamatrixEncodingOptions.SymbolShape = new SymbolShapeHint?(SymbolShapeHint.FORCE_SQUARE);
				}
				else
				{
					if (shape == 2)
					{
						datamatrixEncodingOptions.SymbolShape = new SymbolShapeHint?(SymbolShapeHint.FORCE_RECTANGLE);
					}
					else
					{
						datamatrixEncodingOptions.SymbolShape = new SymbolShapeHint?(SymbolShapeHint.FORCE_NONE);
					}
				}
				int width = 1;
				int height = 1;
				datamatrixEncodingOptions.Width = width;
				datamatrixEncodingOptions.Height = height;
				barcodeWriter.Options = datamatrixEncodingOptions;
				result = barcodeWriter.Encode(text);
			}
			catch (Exception ex)
			{
				MessageBox.Show(LanguageSetting.GetLanguageText(73656) + ex.Message);
				return null;
			}
			return result;
		}

		/// <summary>
		/// Returns the Aztec symbol from ZXing at its natural size, one cell per module, from a 1×1
		/// request with no margin. Errors show a message and return null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private BitMatrix EncodeAztec(string text, int layers)
		{
			BitMatrix result;
			try
			{
				BarcodeWriter barcodeWriter = new BarcodeWriter();
				barcodeWriter.Format = BarcodeFormat.AZTEC;
				AztecEncodingOptions aztecEncodingOptions = new AztecEncodingOptions();
				aztecEncodingOptions.Margin = 0;
				int width = 1;
				int height = 1;
				aztecEncodingOptions.Width = width;
				aztecEncodingOptions.Height = height;
				barcodeWriter.Options = aztecEncodingOptions;
				result = barcodeWriter.Encode(text);
			}
			catch (Exception ex)
			{
				MessageBox.Show(LanguageSetting.GetLanguageText(73686) + ex.Message);
				return null;
			}
			return result;
		}

		/// <summary>
		/// Draws one of two stored MaxiCode images, chosen by black, at position. bounds is set to
		/// position rounded to whole pixels plus the image's pixel size. On failure a message is
		/// shown and bounds gets whatever emptyRect held by then.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawMaxiCode(Graphics target, PointF position, float dpi, float zoom, bool black, out Rectangle bounds)
		{
			Rectangle emptyRect = default;
			try
			{
				Bitmap bitmap = null;
				if (black)
				{
					bitmap = Resources.maxi_co_blk;
				}
				else
				{
					bitmap = Resources.maxi_co_wht;
				}
				emptyRect.X = (int)(position.X + 0.5f);
				emptyRect.Y = (int)(position.Y + 0.5f);
				emptyRect.Width = bitmap.Width;
				emptyRect.Height = bitmap.Height;
				target.DrawImage(bitmap, position);
				bounds = emptyRect;
				return;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			bounds = emptyRect;
		}

		/// <summary>
		/// Returns a new bitmap with the source turned clockwise by angle degrees about its centre.
		/// The bitmap is sized to hold the turned rectangle, with a white background and bilinear
		/// smoothing, and the source bitmap is not drawn on.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Bitmap RotateBitmap(Bitmap source, int angle)
		{
			// angle becomes 360 minus angle mod 360, and RotateTransform later gets 360 minus
			// that, so the drawing turns by the original angle: 90 becomes 270 here and 90 again
			// below. An input of 0 gives 360 here and a turn of 0.
			angle = 360 - angle % 360;
			double radians = (double)angle * 3.141592653589793 / 180.0;
			double cos = Math.Cos(radians);
			double sin = Math.Sin(radians);
			int width = source.Width;
			int height = source.Height;
			// This is the box around the turned rectangle. For 100 × 50 turned 90°, cos ≈ 0 and
			// sin = −1, so newWidth is 50 and newHeight 100. Truncation to int can trim a
			// fractional pixel.
			int newWidth = (int)Math.Max(Math.Abs((double)width * cos - (double)height * sin), Math.Abs((double)width * cos + (double)height * sin));
			int newHeight = (int)Math.Max(Math.Abs((double)width * sin - (double)height * cos), Math.Abs((double)width * sin + (double)height * cos));
			Bitmap rotated = new Bitmap(newWidth, newHeight);
			rotated.SetResolution(source.HorizontalResolution, source.VerticalResolution);
			Graphics graphics = Graphics.FromImage(rotated);
			graphics.Clear(Color.White);
			graphics.InterpolationMode = InterpolationMode.Bilinear;
			graphics.SmoothingMode = SmoothingMode.HighQuality;
			// The source is centred in the new bitmap. The offset goes negative when a side
			// shrinks, as in the −25 across for the 100 × 50 case.
			Point point = new Point((newWidth - width) / 2, (newHeight - height) / 2);
			Rectangle rect = new Rectangle(point.X, point.Y, width, height);
			Point center = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
			// Translate, rotate and translate back make the turn pivot on the centre of the placed
			// rectangle rather than on the bitmap's origin.
			graphics.TranslateTransform((float)center.X, (float)center.Y);
			graphics.RotateTransform((float)(360 - angle));
			graphics.TranslateTransform((float)(-center.X), (float)(-center.Y));
			graphics.DrawImage(source, rect);
			graphics.ResetTransform();
			graphics.Save();
			graphics.Dispose();
			return rotated;
		}
	}
}
