/*
 * Turns a scanned label image into editable label objects. ZXing first decodes every barcode it
 * can find, and each supported result becomes a barcode LabelObject whose size and place come from
 * mapping its result points from image pixels into label units. OCR text from the same image then
 * becomes text objects. Every object draws its id from the shared Global.maxToolObjectID counter
 * and is appended to Global.labelobjects. Linear codes are re-encoded with BarcodeLib to get a
 * scale and are measured by scanning pixels; 2D codes grow a scale until a generated symbol
 * reaches the detected size.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;

using BarcodeLib;
using ZXing;
using ZXing.Common;
using System.Drawing.Imaging;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;//DllImport

namespace LannoVel
{
    public partial class LabelForm : System.Windows.Forms.Form, mainForm.IMergeToolStrip
    {
		/// <summary>
		/// Builds barcode and text objects from oImage and appends them to Global.labelobjects. It
		/// raises no error to the caller: the outer catch only sets Global.flag_IsShowFlushImage,
		/// so any objects added before a failure stay in the collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LabelContent_ImportRecognizingImage(Bitmap oImage)
		{
			try
			{
				// Restricts decoding to all linear formats plus QR, Data Matrix, Aztec and PDF417.
				// A decoded format that the chain below does not name is skipped by its final
				// continue.
				DecodingOptions decodingOptions = new DecodingOptions();
				decodingOptions.PossibleFormats = new List<BarcodeFormat>()
					{
						BarcodeFormat.All_1D,
						BarcodeFormat.QR_CODE,
						BarcodeFormat.DATA_MATRIX,
						BarcodeFormat.AZTEC,
						BarcodeFormat.PDF_417
					};

				BarcodeReader br = new BarcodeReader();
				br.Options = decodingOptions;
				ZXing.Result[] rr = null;
				try
				{
					// If the decode throws, rr stays null and the barcode pass is skipped, but the
					// OCR pass below still runs.
					rr = br.DecodeMultiple((Bitmap)oImage);
				}
				catch (Exception)
				{

				}
				if (rr != null)
				{
					if (rr.Length > 0)
					{
						for (int i = 0; i < rr.Length; i++)
						{
							string t = rr[i].Text;
							if (string.IsNullOrEmpty(t))
							{
								// do nothing
							}
							else
							{
								// Each decoded result with non-empty text gets its own object, and
								// the id counter is bumped before use so ids never repeat within a
								// run. textposition starts at 2; only EAN-13, EAN-8, UPC-A and
								// UPC-E change it to 0, which later switches the font size to one
								// derived from the scale.
								LabelObject lo = new LabelObject();
								Global.maxToolObjectID = Global.maxToolObjectID + 1;
								lo.id = Global.maxToolObjectID;
								lo.enable = true;
								lo.transparent = true;
								lo.textposition = 2;
								if (rr[i].BarcodeFormat == ZXing.BarcodeFormat.CODE_128)
								{
									lo.barcodekind = "CODE128";
								}
								else if (rr[i].BarcodeFormat == ZXing.BarcodeFormat.CODABAR)
								{
									lo.barcodekind = "Codabar";
								}
								else if (rr[i].BarcodeFormat == ZXing.BarcodeFormat.CODE_39)
								{
									lo.barcodekind = "CODE39";
								}
								else if (rr[i].BarcodeFormat == ZXing.BarcodeFormat.CODE_93)
								{
									lo.barcodekind = "CODE93";
								}
								else if (rr[i].BarcodeFormat == ZXing.BarcodeFormat.EAN_13)
								{
									lo.barcodekind = "EAN-13";
									lo.textposition = 0;
								}
								else if (rr[i].BarcodeFormat == ZXing.BarcodeFormat.EAN_8)
								{
									lo.barcodekind = "EAN-8";
									lo.textposition = 0;
								}
								else if (rr[i].BarcodeFormat == ZXing.BarcodeFormat.ITF)
								{
									lo.barcodekind = "ITF-14";
								}
								else if (rr[i].BarcodeFormat == ZXing.BarcodeFormat.UPC_A)
								{
									lo.barcodekind = "UPC-A";
									lo.textposition = 0;
								}
								else if (rr[i].BarcodeFormat == ZXing.BarcodeFormat.UPC_E)
								{
									lo.barcodekind = "UPC-E";
									lo.textposition = 0;
								}
								else if (rr[i].BarcodeFormat == ZXing.BarcodeFormat.DATA_MATRIX)
								{
									lo.barcodekind = "DataMatrix";
								}
								else if (rr[i].BarcodeFormat == ZXing.BarcodeFormat.QR_CODE)
								{
									lo.barcodekind = "QRCode";
								}
								else if (rr[i].BarcodeFormat == ZXing.BarcodeFormat.PDF_417)
								{
									lo.barcodekind = "PDF417";
								}
								else if (rr[i].BarcodeFormat == ZXing.BarcodeFormat.AZTEC)
								{
									lo.barcodekind = "Aztec";
								}
								else
									continue;

								// These are fixed defaults for a new barcode object. Only
								// barcodekind, textposition, fontsize, barcodescale, barcodeheight
								// and the position depend on the decoded result.
								lo.code39widthratio = 3;//二维码
								lo.pdf417_rows = 0;//二维码
								lo.pdf417_columns = 0;//二维码
								//style
								lo.direction = 0;
								lo.code39startchar = true;
								lo.errorcorrection = 0;
								lo.textoffset = 0.2f;
								lo.textalign = 2;
								lo.textusetemplate = false;
								lo.texttemplate = "";
								lo.charencoding = 0;	//二维码
								lo.qrversion = 0;	//二维码
								lo.datamatrixShape = 0;//DataMatrix形状
								//font
								//setting
								lo.barcodecolor = Color.Black;
								lo.textfont = CommonClass.defaultfontname;
								lo.fontstyle = 0;
								lo.fontsize = 10f;
								lo.blackbackground = false;
								lo.chargap = 0;
								lo.charHZoom = 1f;
								//perm
								lo.disallowprint = false;
								lo.disallowdrag = false;
								//datasource
								CommonClass.Variable var = default(CommonClass.Variable);
								// The variable holds the decoded text as fixed data. Its id and
								// the object's datachild_IDs both use the result index i.
								var.type = 0;
								var.id = i;
								var.status = 0;
								var.sharename = "";
								var.sharetimes = 0;
								var.data = t;
								var.serialtype = 0;
								var.serialstep = 1;
								var.fixedlength = 0;
								var.serialchars = "";
								var.databasefield = -1;
								var.keyboardprompt = "";
								var.datetimetype = 0;
								var.datetimeoffset = 0;
								lo.Variables.Add(var);
								lo.datachild_IDs = i.ToString();

								// bch and w are starting values. Branches that cannot measure the
								// symbol leave them at height 5 and scale 1.
								float bch = 5f;//barcodeheight
								float w = 1f;//code39widthratio
								float x1 = 1f; //表达式位置x
								float y1 = 1f; //表达式位置y

								//表达式位置
								x1 = System.Convert.ToSingle(Math.Round(Global.UnitLogicalWidth * rr[i].ResultPoints[0].X / oImage.Width, 2)) - 1;
								y1 = System.Convert.ToSingle(Math.Round(Global.UnitLogicalHeight * rr[i].ResultPoints[0].Y / oImage.Height, 2)) - 1;

								//表达式大小
								if (lo.barcodekind.IndexOf("QR") == -1 && lo.barcodekind.IndexOf("Matrix") == -1 && lo.barcodekind.IndexOf("PDF") == -1 && lo.barcodekind.IndexOf("Aztec", StringComparison.OrdinalIgnoreCase) == -1)
								{
									float iBarcodeWidth = rr[i].ResultPoints[1].X - rr[i].ResultPoints[0].X;
									// h is the detected width between result points 0 and 1,
									// scaled to label units and then by UnitPhysicalWidth / 25.4,
									// the millimetres in an inch. For example, 100 * (203 / 25.4)
									// * 300 / 1000 ≈ 239.8.
									float h = Global.UnitLogicalWidth * (Global.UnitPhysicalWidth / 25.4f) * iBarcodeWidth / oImage.Width;
									string sEAN = "";
									Barcode b = new Barcode();
									TYPE eType = TYPE.UNSPECIFIED;

									// Maps the kind name to a BarcodeLib TYPE. A name with no case
									// leaves eType UNSPECIFIED, so no encoding is done and sEAN
									// stays empty.
									switch (lo.barcodekind)
									{
										case "UPC 12 digit with 2 digit supplemental":     //开头的两位数是01-99得返回 12 位数字    
											eType = TYPE.UPCA;
											break;
										case "UPC-A":     //返回 12 位
											eType = TYPE.UPCA;
											break;
										case "UPC-E":     //返回 6 - 8 位
											eType = TYPE.UPCE;
											break;
										case "UPC 6 and 8 digit with 2 digit supplemental":
											eType = TYPE.UPC_SUPPLEMENTAL_2DIGIT;
											break;
										case "UPC 6 and 8 digit with 5 digit supplemental":
											eType = TYPE.UPC_SUPPLEMENTAL_5DIGIT;
											break;
										case "EAN-13":     //开头的两位数是02和03得返回13 位数字
											eType = TYPE.EAN13;
											break;
										case "JAN13":     //返回 13位数字
											eType = TYPE.JAN13;
											break;
										case "EAN-8":     //返回 8 位
											eType = TYPE.EAN8;
											break;
										case "ITF-14":     //开头的两位数是05和06得返回14 位数字
											eType = TYPE.ITF14;
											break;
										case "Codabar":
											eType = TYPE.Codabar;
											break;
										case "PostNet":  // PostNet形码（特殊编码）
											eType = TYPE.PostNet;
											break;
										case "UK Postal (CEPNet)":  // 英国邮政编码
											eType = TYPE.BOOKLAND;
											break;
										case "Code 11":
											eType = TYPE.CODE11;
											break;
										case "CODE39":  // 包括A-Z,0-9,-,+,//, $,% 等
											eType = TYPE.CODE39;
											break;
										case "Code 39 Extended":  // 包括是ASCII字符，全部加起来一共128个字符
											eType = TYPE.CODE39Extended;
											break;
										case "CODE93":  // 这种类型的条码可以包括所有的128个ASCII字符，包含这种类型的条码可能包含 (A-Z, 0-9, #, $, /, %, +, -, *, .)
											eType = TYPE.CODE93;
											break;
										case "LOGMARS":  // LOGMARS条码
											eType = TYPE.LOGMARS;
											break;
										case "MSI Mod10": // Variation of MSI (Checksum built from Mod 10)
											eType = TYPE.MSI_Mod10;
											break;
										case "Interleaved 2 of 5":
											eType = TYPE.Interleaved2of5;
											break;
										case "Industrial 2 of 5":  // No Checksum
											eType = TYPE.Industrial2of5;
											break;
										case "Standard 2 of 5":
											eType = TYPE.Standard2of5;
											break;
										case "CODE128":
											eType = TYPE.CODE128;
											break;
										case "CODE 128-A":
											eType = TYPE.CODE128A;
											break;
										case "CODE 128-B":
											eType = TYPE.CODE128B;
											break;
										case "CODE 128-C":
											eType = TYPE.CODE128C;
											break;
										case "GS1-128":
											eType = TYPE.EAN128;
											break;
										case "GS1-128-A":
											eType = TYPE.EAN128A;
											break;
										case "GS1-128-B":
											eType = TYPE.EAN128B;
											break;
										case "GS1-128-C":
											eType = TYPE.EAN128C;
											break;
										default:
											MessageBox.Show(" 不支持的编码格式！");
											break;
									}

									try
									{
										if (eType != TYPE.UNSPECIFIED)
										{
											b.Widthratio = lo.code39widthratio;
											b.IncludeLabel = false; ;
											// The length of EncodedValue is used by the loop below
											// as the count of equal-width units across the symbol.
											b.Encode2String(eType, t);
											sEAN = b.EncodedValue;

											t = b.RawData;
										}
									}
									catch (Exception ex)
									{
										// An encoding failure drops only this result; the loop
										// moves on to the next decoded barcode.
										continue;	//出错，跳过
									}
									if (sEAN.Length == 0)
										continue;

									//确认有多大可以放得下
									while (true)
									{
										char[] barcodeArray = sEAN.ToCharArray();
										float textWidth = 0;
										for (int j = 0; j != barcodeArray.Length; j++)
										{
											textWidth += w;
										}
										if (h <= textWidth)
											break;

										w = w + 0.5f;
									}
									if (lo.textposition != 2)
									{
										// Only for kinds that set textposition 0. For example, w =
										// 1.5 gives a font size of 5.
										lo.fontsize = w * 2f + 2f;
									}

									//Rectangle内容区
									System.Drawing.Rectangle rect = new System.Drawing.Rectangle();         //内容区
									Bitmap barcodeBmp = Global.CreateReverseBitmap((Bitmap)oImage, 80);

									// Starts the scan at the first result point, rounded to the
									// nearest pixel.
									int x = (int)(rr[i].ResultPoints[0].X + 0.5f);
									int y = (int)(rr[i].ResultPoints[0].Y + 0.5f);
									int grayValue = 0;

									// Copies one byte per pixel into an array indexed [x, y]. In
									// Format24bppRgb the bytes run blue, green, red, so ptr[2] is
									// the red channel.
									int[,] barcodeBmpPixel = new int[barcodeBmp.Width, barcodeBmp.Height];
									BitmapData barcodeBmpData = barcodeBmp.LockBits(
										new System.Drawing.Rectangle(0, 0, barcodeBmp.Width, barcodeBmp.Height),
										ImageLockMode.ReadOnly,
										PixelFormat.Format24bppRgb);

									unsafe
									{
										byte* ptr = (byte*)barcodeBmpData.Scan0.ToPointer();

										for (int k = 0; k < barcodeBmpData.Height; k++)
										{
											for (int j = 0; j < barcodeBmpData.Width; j++)
											{
												barcodeBmpPixel[j, k] = ptr[2];
												ptr += 3;
											}
											ptr += (barcodeBmpData.Stride - barcodeBmpData.Width * 3);//Stride是每行占的字节长度，可能会存在一些多余的字节用于边界处理(比如行字节数要求必须为4的倍数)
										}
									}
									barcodeBmp.UnlockBits(barcodeBmpData);
									// Walks right along row y from the start point until it finds
									// a pixel whose value is 0 or reaches the right edge.
									while (true)
									{
										if ((x >= barcodeBmp.Width) || (barcodeBmpPixel[x, y] == 0))
										{
											break;
										}
										x = x + 1;
									}
									// Only a zero pixel found inside the image seeds the fill.
									// When grayValue comes back above 0, the bounding rectangle of
									// the filled pixels is taken from the array.
									if ((x < barcodeBmp.Width) && (barcodeBmpPixel[x, y] == 0))
									{
										grayValue = 0;
										Global.FillPixel(ref barcodeBmpPixel, x,y, ref  grayValue);
										if (grayValue > 0)
										{
											rect = Global.GetRectangle(ref barcodeBmpPixel);
										}

									}

									// A found rectangle replaces the default top and height. These
									// are scaled by height only, so x1 from the result point is
									// kept.
									if (rect.Height > 0)
									{
										y1 = System.Convert.ToSingle(Math.Round(Global.UnitLogicalHeight * rect.Top / oImage.Height, 2));
										bch = System.Convert.ToSingle(Math.Round(Global.UnitLogicalHeight * rect.Height / oImage.Height, 2));
									}
								}
								else
								{
									if (lo.barcodekind.IndexOf("Maxi") != -1)
									{
										int barcodeHeight = Global.CreateMaxiCodeSize(t, lo.qrversion, lo.errorcorrection,  lo.charencoding).Height - 6;
										float h = rr[i].ResultPoints[0].Y - rr[i].ResultPoints[1].Y;
										w = (int)(Global.UnitLogicalHeight * (Global.UnitPhysicalWidth / 25.4f) * h / oImage.Height / barcodeHeight + 0.5f);
										x1 = System.Convert.ToSingle(Math.Round(Global.UnitLogicalWidth * (rr[i].ResultPoints[1].X - 3 * w) / oImage.Width, 2));
										y1 = System.Convert.ToSingle(Math.Round(Global.UnitLogicalHeight * (rr[i].ResultPoints[1].Y - 3 * w) / oImage.Height, 2));

									}
									else if (lo.barcodekind.IndexOf("PDF") != -1)
									{
										// For PDF417 the bar height comes straight from the
										// vertical span of points 0 and 1. The target width h
										// comes from the horizontal span of points 0 and 2, scaled
										// like the linear case.
										float iBarcodeHeight = rr[i].ResultPoints[1].Y - rr[i].ResultPoints[0].Y;
										float iBarcodeWidth = rr[i].ResultPoints[2].X - rr[i].ResultPoints[0].X;
										bch = Global.UnitLogicalHeight * iBarcodeHeight / oImage.Height;
										float h = Global.UnitLogicalWidth * (Global.UnitPhysicalWidth / 25.4f) * iBarcodeWidth / oImage.Width;
										// Raises the integer scale by 1 until the generated PDF417
										// width reaches h. The cap at 80 ends the loop when the
										// target is never met.
										while (true)
										{
											if ((Global.CreatePDF417Size(t, lo.pdf417_rows, lo.pdf417_columns, bch, (int)w, lo.errorcorrection, Global.UnitPhysicalWidth, 1.0f, false, Color.Black, Color.White).Width >= h) || (w >= 80))
												break;
											w = w + 1;
										}
									}
									else if (lo.barcodekind.IndexOf("Matrix") != -1)
									{
										// Same search for Data Matrix, but it compares the
										// generated bitmap's height with the vertical span of
										// points 1 and 0, and it stops at 80 as well.
										while (true)
										{
											Bitmap barcodeBmp = Global.CreateDataMatrixSize(t, (int)w, lo.errorcorrection, lo.datamatrixShape, Global.UnitPhysicalWidth, 1.0f, false, Color.Black, Color.White);
											float iBarcodeHeight = rr[i].ResultPoints[1].Y - rr[i].ResultPoints[0].Y;
											float h = Global.UnitLogicalHeight * (Global.UnitPhysicalWidth / 25.4f) * iBarcodeHeight / oImage.Height;
											if ((barcodeBmp.Height >= h) || (w >= 80))
												break;
											w = w + 1;
										}
									}
									else if (lo.barcodekind.IndexOf("Aztec", StringComparison.OrdinalIgnoreCase) != -1)
									{
										// The Aztec scale is the span between points 0 and 3
										// divided by the height of a symbol generated at the base
										// size, rounded to the nearest integer. The object is
										// placed at point 3 with no shift.
										int barcodeHeight = Global.CreateAztecSize(t, (int)lo.errorcorrection).Height;
										float h = rr[i].ResultPoints[0].X - rr[i].ResultPoints[3].X;
										w = (int)(Global.UnitLogicalHeight * (Global.UnitPhysicalWidth / 25.4f) * h / oImage.Height / barcodeHeight + 0.5f);
										x1 = System.Convert.ToSingle(Math.Round(Global.UnitLogicalWidth * rr[i].ResultPoints[3].X / oImage.Width, 2));
										y1 = System.Convert.ToSingle(Math.Round(Global.UnitLogicalHeight * rr[i].ResultPoints[3].Y / oImage.Height, 2));
									}
								}

								// In every path, w and bch end up as the object's scale and
								// height.
								lo.barcodescale = w;
								lo.barcodeheight = bch;

								//表达式位置
								lo.Xposition = x1;
								lo.Yposition = y1;

								int iConvertSeial = 1;
								// Named as a hand-placed barcode (LabelForm.Designer.cs, LabelForm.ParseObjects): the
								// barcode marker, 2 for QR and 1 for the other codes, the separator, the id.
								if (lo.barcodekind.IndexOf("QR") != -1)
								{
									iConvertSeial = 2;
								}
								else
								{
									iConvertSeial = 1;
								}
								lo.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73240) + iConvertSeial.ToString() + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3492) + lo.id.ToString();

								//添加到集合
								Global.labelobjects.Add(lo);
							}
						}
					}
				}
				// The OCR pass runs whether or not any barcodes were found, so its text objects
				// are added alongside them.
				string sBarcode = BaiduAIHelper.Ocr(oImage);
				if (sBarcode.Length > 0)
				{
					if (sBarcode.IndexOf("direction") != -1)
					{
						// Unescapes quotes, then splits on "direction". Each piece after the first
						// is treated as one text item.
						sBarcode = sBarcode.Replace("\\\"", "\"");
						string[] lines = sBarcode.Split(new string[] { "direction" }, StringSplitOptions.RemoveEmptyEntries);
						for (int j = 1; j < lines.Length; j++)
						{
							int iLeft = 0;
							int iTop = 0;
							int iHeight = 0;
							string sWord = string.Empty;
							// Within an item, the pieces after splitting on "words_result" are
							// read by their order. The first three, cut at the first colon and
							// stripped of quotes and braces, give height, top and left; the fifth
							// gives the word. A non-numeric value makes int.Parse throw, which
							// ends the whole method through the outer catch.
							string[] words = lines[j].Split(new string[] { "words_result" }, StringSplitOptions.RemoveEmptyEntries);
							for (int i = 1; i < words.Length; i++)
							{
								string[] params1 = words[i].Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
								if (i == 1)
								{
									iHeight = int.Parse(params1[0].Replace("\"", "").Replace("}", ""));
								}
								else if (i == 2)
								{
									iTop = int.Parse(params1[0].Replace("\"", "").Replace("}", ""));
								}
								else if (i == 3)
								{
									iLeft = int.Parse(params1[0].Replace("\"", "").Replace("}", ""));
								}
								else if (i == 4)
								{
									int.Parse(params1[0].Replace("\"", "").Replace("}", ""));
								}
								else if (i == 5)
								{
									sWord = params1[0].Replace("words", "").Replace("}", "");
								}
							}
							// Items without a word are skipped. Left and top are mapped to label
							// units the same way as barcode points; the height uses the width
							// ratio.
							if (sWord.Length > 0)
							{
								float x1 = System.Convert.ToSingle(Math.Round(Global.UnitLogicalWidth * iLeft / oImage.Width, 2));
								float y1 = System.Convert.ToSingle(Math.Round(Global.UnitLogicalHeight * iTop / oImage.Height, 2));
								float h = System.Convert.ToSingle(Math.Round(Global.UnitLogicalWidth * iHeight / oImage.Width, 2));

								//文本区域
								float sFontSize = Global.CalcTextZoomByHeight(sWord, h, CommonClass.defaultfontname, 0);

								LabelObject lo = new LabelObject();
								Global.maxToolObjectID = Global.maxToolObjectID + 1;
								lo.id = Global.maxToolObjectID;
								lo.enable = true;
								lo.transparent = true;
								//style
								lo.direction = 0;
								//font
								lo.textfont = CommonClass.defaultfontname;
								lo.fontstyle = 0;
								lo.fontsize = sFontSize;
								//setting
								lo.blackbackground = false;
								lo.textusetemplate = false;
								lo.texttemplate = "";
								lo.textcolor = Color.Black;
								lo.textoutline = false;
								lo.textoutline_lineWidth = 1;
								lo.textoutline_lineStyle = 0;
								lo.textoutline_lineColor = Color.Black;
								lo.texttype = 0;
								lo.texttextalign = 0;
								// Text width is the logical label width less 6 units.
								lo.textwidth = Global.UnitLogicalWidth - 6;
								lo.textwidthbeyound = 0;
								lo.chargap = 0;
								lo.charHZoom = 1f;
								lo.linegapindex = 0;
								lo.linegap = 0;
								//perm
								lo.disallowprint = false;
								lo.disallowdrag = false;
								//arc
								lo.circularradius = 10f;
								lo.textradian = 360;
								lo.textstartangle = 0;
								lo.rewindingdirection = 0;
								lo.literaldirection = 0;
								//position
								lo.Xposition = x1;
								lo.Yposition = y1;
								//datasource
								CommonClass.Variable var = default(CommonClass.Variable);
								var.type = 0;
								var.id = j;
								var.status = 0;
								var.sharename = "";
								var.sharetimes = 0;
								var.data = sWord;
								var.serialtype = 0;
								var.serialstep = 1;
								var.fixedlength = 0;
								var.serialchars = "";
								var.databasefield = -1;
								var.keyboardprompt = "";
								var.datetimetype = 0;
								var.datetimeoffset = 0;
								lo.Variables.Add(var);
								lo.datachild_IDs = j.ToString();
								// Text objects are named from a fixed prefix and the id. Unlike
								// barcodes, they have no kind digit.
								lo.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(60826) + lo.id.ToString();

								//添加到集合
								Global.labelobjects.Add(lo);
							}
						}
					}
					else
					{
						// Used when the OCR reply has no "direction" marker and so gives no
						// positions. The text is split on the words marker, and every piece after
						// the first becomes one object.
						string[] lines = sBarcode.Split(new string[] { "words" + "\":" }, StringSplitOptions.RemoveEmptyEntries);
						for (int i = 1; i < lines.Length; i++)
						{
							// The piece is used as it is, including anything that follows the text
							// up to the next marker.
							string sWord = lines[i];

							LabelObject lo = new LabelObject();
							Global.maxToolObjectID = Global.maxToolObjectID + 1;
							lo.id = Global.maxToolObjectID;
							lo.enable = true;
							lo.transparent = true;
							//style
							lo.direction = 0;
							//font
							lo.textfont = CommonClass.defaultfontname;
							lo.fontstyle = 0;
							lo.fontsize = 10f;
							//setting
							lo.blackbackground = false;
							lo.textusetemplate = false;
							lo.texttemplate = "";
							lo.textcolor = Color.Black;
							lo.textoutline = false;
							lo.textoutline_lineWidth = 1;
							lo.textoutline_lineStyle = 0;
							lo.textoutline_lineColor = Color.Black;
							lo.texttype = 0;
							lo.texttextalign = 0;
							lo.textwidth = Global.UnitLogicalWidth - 6;
							lo.textwidthbeyound = 0;
							lo.chargap = 0;
							lo.charHZoom = 1f;
							lo.linegapindex = 0;
							lo.linegap = 0;
							//perm
							lo.disallowprint = false;
							lo.disallowdrag = false;
							//arc
							lo.circularradius = 10f;
							lo.textradian = 360;
							lo.textstartangle = 0;
							lo.rewindingdirection = 0;
							lo.literaldirection = 0;
							//position
							lo.Xposition = 3f;
							// With no positions available, objects are stacked at x = 3, with y
							// rising 5 per item: item 1 at 3, item 2 at 8, item 3 at 13.
							lo.Yposition = 3f + ((i - 1) * 5f);
							//datasource
							CommonClass.Variable var = default(CommonClass.Variable);
							var.type = 0;
							var.id = i;
							var.status = 0;
							var.sharename = "";
							var.sharetimes = 0;
							var.data = sWord;
							var.serialtype = 0;
							var.serialstep = 1;
							var.fixedlength = 0;
							var.serialchars = "";
							var.databasefield = -1;
							var.keyboardprompt = "";
							var.datetimetype = 0;
							var.datetimeoffset = 0;
							lo.Variables.Add(var);
							lo.datachild_IDs = i.ToString();
							lo.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(60826) + lo.id.ToString();

							//添加到集合
							Global.labelobjects.Add(lo);
						}
					}
				}

				// The flag is set on both the normal path and the failure path below.
				Global.flag_IsShowFlushImage = true;
			}
			catch
			{
				Global.flag_IsShowFlushImage = true;
			}
		}
    }//End public class LabelForm 
}
