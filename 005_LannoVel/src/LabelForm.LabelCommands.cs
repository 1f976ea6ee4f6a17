/*
 * Turns the current label design into a byte stream of printer commands for one label cell at a
 * given column and row of the sheet. BuildLabelCommands first works out the cell origin in
 * millimetres from the page margins, gaps and label size, mirrored according to layoutOrder, and
 * converts it to printer dots. It then walks labelObjects once and appends a command for each
 * object whose name starts with one of the pooled prefixes: text, an image header with raw bitmap
 * bytes, or an RFID encoding sequence, with content taken from ResolveObjectData. Batch state
 * shared with BeginBatch and EndBatch, and the CommonClass counters, change on every call, so
 * calls must come in print order.
 */
using static LannoVel.mainForm;
using LannoVel.Properties;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LannoVel
{
	public partial class LabelForm : System.Windows.Forms.Form, IMergeToolStrip
	{
		/// <summary>
		/// Takes zero-based column and row indices, as the columnCount - column - 1 mirroring below
		/// shows, and returns the commands for that cell only. Opening and closing a batch happen
		/// as side effects of this call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private byte[] BuildLabelCommands(int column, int row)
		{
			// Collects encoded command text and raw bitmap bytes in the order the objects are
			// visited; the list is returned as one array at the end.
			List<byte> commandBytes = new List<byte>();
			// Shared by all object branches; the barcode branch sets it to empty for unmatched
			// kinds and the RFID branch resets it before building.
			string command = "";
			// Set when any object takes the RFID branch, even if it writes nothing, so the label
			// counts toward the RFID total.
			bool hasRfid = false;
			// Default layoutOrder 0 fills cells left to right and top to bottom. Values are
			// millimetres, as the later division by 25.4 implies. Example: margin 2, labelOffsetX
			// 1, columnGap 3, labelWidth 40 and column 2 give 2 + 1 + 43 * 2 = 89 mm.
			float offsetX = pageMarginLeft + labelOffsetX + (columnGap + labelWidth) * (float)column;
			// The vertical position has no extra offset term, only the top margin plus whole rows.
			float offsetY = pageMarginTop + (rowGap + labelHeight) * (float)row;
			if (layoutOrder != 0)
			{
				// layoutOrder 1 mirrors the columns: with columnCount 3, column 0 lands in the
				// third slot (3 - 0 - 1 = 2).
				if (layoutOrder == 1)
				{
					offsetX = pageMarginLeft + labelOffsetX + (columnGap + labelWidth) * (float)(columnCount - column - 1);
					offsetY = pageMarginTop + (rowGap + labelHeight) * (float)row;
				}
				else if (layoutOrder == 2)
				{
					// layoutOrder 2 keeps the columns but mirrors the rows, so row 0 goes to the
					// bottom row.
					offsetX = pageMarginLeft + labelOffsetX + (columnGap + labelWidth) * (float)column;
					offsetY = pageMarginTop + (rowGap + labelHeight) * (float)(rowCount - row - 1);
				}
				else if (layoutOrder == 3)
				{
					// layoutOrder 3 mirrors both axes. Any other nonzero value keeps the defaults
					// computed above.
					offsetX = pageMarginLeft + labelOffsetX + (columnGap + labelWidth) * (float)(columnCount - column - 1);
					offsetY = pageMarginTop + (rowGap + labelHeight) * (float)(rowCount - row - 1);
				}
			}
			// Converts millimetres to dots as mm * dpi / 25.4. At 203 dpi, 89 mm becomes about
			// 711.3 dots. The value stays a float until each object adds its own position and
			// rounds.
			PointF origin = new PointF(offsetX * (float)printerDpi / 25.4f, offsetY * (float)printerDpi / 25.4f);
			// The first label of a batch opens it. The counter goes back to 0 only when this
			// method closes the batch at its end.
			if (labelsInBatch == 0)
			{
				BeginBatch();
			}
			// Tracks whether the HF encoder header was already written for this label, so several
			// HF RFID objects share one header.
			bool hfHeaderWritten = false;
			for (int i = 0; i < labelObjects.Count; i++)
			{
				// Barcode objects. The chain below maps barcodekind to a printer type token, and
				// any unmatched kind gets the fallback token in the final else.
				if (labelObjects[i].ObjectName.StartsWith(StringPool.Strings.Get(73240)))
				{
					string printerBarcodeType = StringPool.Strings.Get(3656);
					if (string.Compare(labelObjects[i].barcodekind, StringPool.Strings.Get(23300)) == 0)
					{
						printerBarcodeType = StringPool.Strings.Get(3656);
					}
					else if (string.Compare(labelObjects[i].barcodekind, StringPool.Strings.Get(26420)) == 0)
					{
						printerBarcodeType = StringPool.Strings.Get(85872);
					}
					else if (string.Compare(labelObjects[i].barcodekind, StringPool.Strings.Get(26444)) == 0)
					{
						printerBarcodeType = StringPool.Strings.Get(85880);
					}
					else if (string.Compare(labelObjects[i].barcodekind, StringPool.Strings.Get(26468)) == 0)
					{
						printerBarcodeType = StringPool.Strings.Get(85888);
					}
					else if (string.Compare(labelObjects[i].barcodekind, StringPool.Strings.Get(85896)) == 0)
					{
						printerBarcodeType = StringPool.Strings.Get(85940);
					}
					else if (string.Compare(labelObjects[i].barcodekind, StringPool.Strings.Get(25768)) == 0)
					{
						printerBarcodeType = StringPool.Strings.Get(85948);
					}
					else if (string.Compare(labelObjects[i].barcodekind, StringPool.Strings.Get(26166)) == 0)
					{
						printerBarcodeType = StringPool.Strings.Get(85958);
					}
					else if (string.Compare(labelObjects[i].barcodekind, StringPool.Strings.Get(25326)) == 0)
					{
						printerBarcodeType = StringPool.Strings.Get(3748);
					}
					else if (string.Compare(labelObjects[i].barcodekind, StringPool.Strings.Get(26244)) == 0)
					{
						printerBarcodeType = StringPool.Strings.Get(85968);
					}
					else if (string.Compare(labelObjects[i].barcodekind, StringPool.Strings.Get(25378)) == 0)
					{
						printerBarcodeType = StringPool.Strings.Get(4024);
					}
					else if (string.Compare(labelObjects[i].barcodekind, StringPool.Strings.Get(26308)) == 0)
					{
						printerBarcodeType = StringPool.Strings.Get(3702);
					}
					else if (string.Compare(labelObjects[i].barcodekind, StringPool.Strings.Get(26014)) == 0)
					{
						printerBarcodeType = StringPool.Strings.Get(85976);
					}
					else if (string.Compare(labelObjects[i].barcodekind, StringPool.Strings.Get(26064)) == 0)
					{
						printerBarcodeType = StringPool.Strings.Get(85986);
					}
					else
					{
						printerBarcodeType = StringPool.Strings.Get(85996);
					}
					// Content after variable substitution. Its length also drives the width
					// estimate for the human-readable line.
					string barcodeData = ResolveObjectData(labelObjects[i].datachild_IDs, labelObjects[i].Variables);
					// Bar height goes from mm to dots and is rounded half up by adding 0.5 before
					// truncation: 10 mm at 203 dpi gives (int)(79.92 + 0.5) = 80.
					int barcodeHeightDots = (int)((float)labelObjects[i].barcodeheight * (float)printerDpi / 25.4f + 0.5f);
					int fontId = 1;
					int fontMultiplier = 1;
					// Maps the point size to built-in font index 1 to 5 by thresholds, so 10 pt
					// gives font 3. Anything above 24 uses font 4 doubled through fontMultiplier
					// 2.
					if (labelObjects[i].fontsize <= 6f)
					{
						fontId = 1;
					}
					else if (labelObjects[i].fontsize <= 8f)
					{
						fontId = 2;
					}
					else if (labelObjects[i].fontsize <= 12f)
					{
						fontId = 3;
					}
					else if (labelObjects[i].fontsize <= 16f)
					{
						fontId = 4;
					}
					else if (labelObjects[i].fontsize <= 24f)
					{
						fontId = 5;
					}
					else
					{
						fontId = 4;
						fontMultiplier = 2;
					}
					// Estimated text width in dots: a per-character cell width times the length,
					// plus gaps between characters, from a table per dpi. It is used only to
					// centre the text against the bar code.
					int textWidth = 0;
					if (printerDpi == 203)
					{
						// At 203 dpi, font 5 uses 32-dot cells with 3-dot gaps, and fonts 1 to 4
						// use 8, 10, 12 or 14 dots with 2-dot gaps. Example: 12 characters in font
						// 3 give 12 * 12 + 11 * 2 = 166 dots.
						if (fontId == 5)
						{
							textWidth = fontMultiplier * (barcodeData.Length * 32 + (barcodeData.Length - 1) * 3);
						}
						else
						{
							textWidth = fontMultiplier * (barcodeData.Length * (8 + 2 * (fontId - 1)) + (barcodeData.Length - 1) * 2);
						}
					}
					else if (printerDpi == 300)
					{
						// At 300 dpi, fonts 1 to 4 use 12, 16, 20 or 24-dot cells and font 5 uses
						// 48. Fonts 3 and up use 3-dot gaps.
						if (fontId == 5)
						{
							textWidth = fontMultiplier * (barcodeData.Length * 48 + (barcodeData.Length - 1) * 3);
						}
						else
						{
							textWidth = fontMultiplier * (barcodeData.Length * (12 + 4 * (fontId - 1)) + (barcodeData.Length - 1) * ((fontId > 2) ? 3 : 2));
						}
					}
					else if (fontId == 5)
					{
						// Any other dpi uses the largest table: 76-dot cells with 6-dot gaps for
						// font 5, otherwise 24 + 8 * (fontId - 1) dots with 4 or 6-dot gaps.
						textWidth = fontMultiplier * (barcodeData.Length * 76 + (barcodeData.Length - 1) * 6);
					}
					else
					{
						textWidth = fontMultiplier * (barcodeData.Length * (24 + 8 * (fontId - 1)) + (barcodeData.Length - 1) * ((fontId > 2) ? 6 : 4));
					}
					// The bound is in screen pixels at the current zoom. Expressions below turn it
					// into dots with printerDpi / screenDpi / zoomScale.
					Rectangle bound = labelObjects[i].GetBound();
					// The object's mm position is added to the cell origin, then rounded to whole
					// dots.
					Point barcodePosition = new Point((int)(origin.X + (float)labelObjects[i].Xposition * (float)printerDpi / 25.4f + 0.5f), (int)(origin.Y + (float)labelObjects[i].Yposition * (float)printerDpi / 25.4f + 0.5f));
					int rotation = labelObjects[i].direction;
					// Unless the kind contains the pooled marker, directions 1 and 3 are swapped
					// before being sent as the printer rotation.
					if (labelObjects[i].barcodekind.IndexOf(StringPool.Strings.Get(86004)) == -1)
					{
						if (labelObjects[i].direction == 3)
						{
							rotation = 1;
						}
						else if (labelObjects[i].direction == 1)
						{
							rotation = 3;
						}
					}
					// Directions above 3 fall back to 0.
					if (rotation > 3)
					{
						rotation = 0;
					}
					// Anchor for the human-readable line. It stays at (0,0) only for a negative
					// rotation, which none of the cases below match.
					Point textPosition = new Point(0, 0);
					// Rotation 0 puts the text textoffset below the bars, centred by half the gap
					// between the printed bar code width and textWidth. Example: a 400-dot width
					// and 166-dot text give X + 117.
					if (rotation == 0)
					{
						textPosition = new Point(barcodePosition.X + ((int)((float)bound.Width * (float)printerDpi / screenDpi / zoomScale + 0.5f) - textWidth) / 2, barcodePosition.Y + barcodeHeightDots + (int)((float)labelObjects[i].textoffset * (float)printerDpi / 25.4f + 0.5f));
					}
					else if (rotation == 3)
					{
						// Rotation 3 puts the text to the right of the bars, centred along the
						// printed height and measured upward from the anchor.
						textPosition = new Point(barcodePosition.X + barcodeHeightDots + (int)((float)labelObjects[i].textoffset * (float)printerDpi / 25.4f + 0.5f), barcodePosition.Y - ((int)((float)bound.Height * (float)printerDpi / screenDpi / zoomScale + 0.5f) - textWidth) / 2);
					}
					else if (rotation == 1)
					{
						// Rotation 1 mirrors the previous case: the text goes to the left of the
						// bars and the centring offset is added downward.
						textPosition = new Point(barcodePosition.X - barcodeHeightDots - (int)((float)labelObjects[i].textoffset * (float)printerDpi / 25.4f + 0.5f), barcodePosition.Y + ((int)((float)bound.Height * (float)printerDpi / screenDpi / zoomScale + 0.5f) - textWidth) / 2);
					}
					else if (rotation == 2)
					{
						// Rotation 2 subtracts both offsets, placing the text on the opposite side
						// from rotation 0 on both axes.
						textPosition = new Point(barcodePosition.X - ((int)((float)bound.Width * (float)printerDpi / screenDpi / zoomScale + 0.5f) - textWidth) / 2, barcodePosition.Y - barcodeHeightDots - (int)((float)labelObjects[i].textoffset * (float)printerDpi / 25.4f + 0.5f));
					}
					// Kinds matching either pooled marker pass barcodescale as both width
					// arguments. A separate text command may follow.
					if (labelObjects[i].barcodekind.IndexOf(StringPool.Strings.Get(86012)) != -1 || labelObjects[i].barcodekind.IndexOf(StringPool.Strings.Get(25378)) != -1)
					{
						command = StringPool.Strings.Get(1730) + barcodePosition.X + StringPool.Strings.Get(4158) + barcodePosition.Y + StringPool.Strings.Get(4158) + rotation + StringPool.Strings.Get(4158) + printerBarcodeType + StringPool.Strings.Get(4158) + labelObjects[i].barcodescale + StringPool.Strings.Get(4158) + labelObjects[i].barcodescale + StringPool.Strings.Get(4158) + barcodeHeightDots + StringPool.Strings.Get(86032) + barcodeData + StringPool.Strings.Get(86044);
						// textposition 2 suppresses the human-readable line. Any other value emits
						// it with fontId and fontMultiplier on both axes.
						if (labelObjects[i].textposition != 2)
						{
							command = command + StringPool.Strings.Get(5668) + textPosition.X + StringPool.Strings.Get(4158) + textPosition.Y + StringPool.Strings.Get(4158) + rotation + StringPool.Strings.Get(4158) + fontId + StringPool.Strings.Get(4158) + fontMultiplier + StringPool.Strings.Get(4158) + fontMultiplier + StringPool.Strings.Get(86032) + barcodeData + StringPool.Strings.Get(86044);
						}
					}
					else if (labelObjects[i].barcodekind.IndexOf(StringPool.Strings.Get(25768)) != -1 || labelObjects[i].barcodekind.IndexOf(StringPool.Strings.Get(26166)) != -1 || labelObjects[i].barcodekind.IndexOf(StringPool.Strings.Get(26014)) != -1 || labelObjects[i].barcodekind.IndexOf(StringPool.Strings.Get(26064)) != -1)
					{
						// These kinds emit only the bar command, closed with a different pooled
						// token before the data, and have no separate text command.
						command = StringPool.Strings.Get(1730) + barcodePosition.X + StringPool.Strings.Get(4158) + barcodePosition.Y + StringPool.Strings.Get(4158) + rotation + StringPool.Strings.Get(4158) + printerBarcodeType + StringPool.Strings.Get(4158) + labelObjects[i].barcodescale + StringPool.Strings.Get(4158) + labelObjects[i].barcodescale + StringPool.Strings.Get(4158) + barcodeHeightDots + StringPool.Strings.Get(86054) + barcodeData + StringPool.Strings.Get(86044);
					}
					else if (labelObjects[i].barcodekind.IndexOf(StringPool.Strings.Get(25326)) != -1)
					{
						// For this kind the second width argument is barcodescale times
						// code39widthratio instead of a second copy of the scale.
						command = StringPool.Strings.Get(1730) + barcodePosition.X + StringPool.Strings.Get(4158) + barcodePosition.Y + StringPool.Strings.Get(4158) + rotation + StringPool.Strings.Get(4158) + printerBarcodeType + StringPool.Strings.Get(4158) + labelObjects[i].barcodescale + StringPool.Strings.Get(4158) + (labelObjects[i].barcodescale * labelObjects[i].code39widthratio).ToString() + StringPool.Strings.Get(4158) + barcodeHeightDots + StringPool.Strings.Get(86032) + barcodeData + StringPool.Strings.Get(86044);
						if (labelObjects[i].textposition != 2)
						{
							command = command + StringPool.Strings.Get(5668) + textPosition.X + StringPool.Strings.Get(4158) + textPosition.Y + StringPool.Strings.Get(4158) + rotation + StringPool.Strings.Get(4158) + fontId + StringPool.Strings.Get(4158) + fontMultiplier + StringPool.Strings.Get(4158) + fontMultiplier + StringPool.Strings.Get(86032) + barcodeData + StringPool.Strings.Get(86044);
						}
					}
					else if (labelObjects[i].barcodekind.IndexOf(StringPool.Strings.Get(26308)) != -1)
					{
						// The second width argument here is fixed at twice the scale, and no text
						// command follows.
						command = StringPool.Strings.Get(1730) + barcodePosition.X + StringPool.Strings.Get(4158) + barcodePosition.Y + StringPool.Strings.Get(4158) + rotation + StringPool.Strings.Get(4158) + printerBarcodeType + StringPool.Strings.Get(4158) + labelObjects[i].barcodescale + StringPool.Strings.Get(4158) + (labelObjects[i].barcodescale * 2f) + StringPool.Strings.Get(4158) + barcodeHeightDots + StringPool.Strings.Get(86054) + barcodeData + StringPool.Strings.Get(86044);
					}
					else if (labelObjects[i].barcodekind.IndexOf(StringPool.Strings.Get(86066)) != -1)
					{
						// For this kind the anchor is moved back by the printed height for
						// rotation 1, by both extents for rotation 2, and by the width for
						// rotation 3, before a command of a different shape is built.
						if (rotation == 1)
						{
							barcodePosition.Y -= (int)((float)bound.Height * (float)printerDpi / screenDpi / zoomScale + 0.5f);
						}
						else if (rotation == 2)
						{
							barcodePosition.X -= (int)((float)bound.Width * (float)printerDpi / screenDpi / zoomScale + 0.5f);
							barcodePosition.Y -= (int)((float)bound.Height * (float)printerDpi / screenDpi / zoomScale + 0.5f);
						}
						else if (rotation == 3)
						{
							barcodePosition.X -= (int)((float)bound.Width * (float)printerDpi / screenDpi / zoomScale + 0.5f);
						}
						// Carries rotation, barcodescale and errorcorrection ahead of the data.
						command = StringPool.Strings.Get(6228) + barcodePosition.X + StringPool.Strings.Get(4158) + barcodePosition.Y + StringPool.Strings.Get(86074) + rotation + StringPool.Strings.Get(86096) + labelObjects[i].barcodescale + StringPool.Strings.Get(86104) + labelObjects[i].errorcorrection + StringPool.Strings.Get(86118) + barcodeData + StringPool.Strings.Get(86044);
					}
					else
					{
						// Unmatched kinds produce no command, and the length check below skips
						// them.
						command = "";
					}
					if (command.Length > 0)
					{
						// Encoding.Default depends on the runtime and system settings, so the
						// bytes produced for non-ASCII data can differ between machines.
						commandBytes.AddRange(Encoding.Default.GetBytes(command));
					}
				}
				else if (labelObjects[i].ObjectName.StartsWith(StringPool.Strings.Get(60826)))
				{
					// Text objects pick the font index and multiplier the same way as barcode
					// text, unless the content matches the pooled pattern.
					int textFont = 1;
					int textMultiplier = 1;
					string textData = ResolveObjectData(labelObjects[i].datachild_IDs, labelObjects[i].Variables);
					// Matching content uses font 6, with a multiplier from the bound width per
					// character divided by 24. Example: Bound.Width 240 and 5 characters give
					// (int)(240 / 5 / 24 + 0.5) = 2.
					if (Regex.IsMatch(textData, StringPool.Strings.Get(86132)))
					{
						textFont = 6;
						textMultiplier = (int)((float)labelObjects[i].Bound.Width * 1f / (float)textData.Length / 24f + 0.5f);
						// Narrow bounds would round to 0, so the multiplier is clamped to at least
						// 1.
						if (textMultiplier < 1)
						{
							textMultiplier = 1;
						}
					}
					else if (labelObjects[i].fontsize <= 6f)
					{
						textFont = 1;
					}
					else if (labelObjects[i].fontsize <= 8f)
					{
						textFont = 2;
					}
					else if (labelObjects[i].fontsize <= 12f)
					{
						textFont = 3;
					}
					else if (labelObjects[i].fontsize <= 16f)
					{
						textFont = 4;
					}
					else if (labelObjects[i].fontsize <= 24f)
					{
						textFont = 5;
					}
					else
					{
						textFont = 4;
						textMultiplier = 2;
					}
					// Same mm-to-dot conversion and rounding as the barcode anchor.
					Point textOrigin = new Point((int)(origin.X + (float)labelObjects[i].Xposition * (float)printerDpi / 25.4f + 0.5f), (int)(origin.Y + (float)labelObjects[i].Yposition * (float)printerDpi / 25.4f + 0.5f));
					int textRotation = labelObjects[i].direction;
					// Text always swaps directions 1 and 3, while for barcodes the swap depends on
					// the kind.
					if (labelObjects[i].direction == 3)
					{
						textRotation = 1;
					}
					else if (labelObjects[i].direction == 1)
					{
						textRotation = 3;
					}
					// Directions above 3 fall back to 0.
					if (textRotation > 3)
					{
						textRotation = 0;
					}
					// Font 6 uses a different pooled token in place of the font number field.
					if (textFont == 6)
					{
						// blackbackground chooses between two pooled tokens placed after the
						// multipliers.
						command = StringPool.Strings.Get(5668) + textOrigin.X + StringPool.Strings.Get(4158) + textOrigin.Y + StringPool.Strings.Get(4158) + textRotation + StringPool.Strings.Get(86166) + textMultiplier + StringPool.Strings.Get(4158) + textMultiplier + StringPool.Strings.Get(4158) + (labelObjects[i].blackbackground ? StringPool.Strings.Get(5588) : StringPool.Strings.Get(5428)) + StringPool.Strings.Get(86176) + textData + StringPool.Strings.Get(86044);
						// fontstyle 1 repeats the same text one dot right and one dot down, so the
						// two prints overlap and the strokes get thicker.
						if (labelObjects[i].fontstyle == 1)
						{
							command = command + StringPool.Strings.Get(5668) + (textOrigin.X + 1).ToString() + StringPool.Strings.Get(4158) + (textOrigin.Y + 1).ToString() + StringPool.Strings.Get(4158) + textRotation + StringPool.Strings.Get(86166) + textMultiplier + StringPool.Strings.Get(4158) + textMultiplier + StringPool.Strings.Get(4158) + (labelObjects[i].blackbackground ? StringPool.Strings.Get(5588) : StringPool.Strings.Get(5428)) + StringPool.Strings.Get(86176) + textData + StringPool.Strings.Get(86044);
						}
					}
					else
					{
						command = StringPool.Strings.Get(5668) + textOrigin.X + StringPool.Strings.Get(4158) + textOrigin.Y + StringPool.Strings.Get(4158) + textRotation + StringPool.Strings.Get(4158) + textFont + StringPool.Strings.Get(4158) + textMultiplier + StringPool.Strings.Get(4158) + textMultiplier + StringPool.Strings.Get(4158) + (labelObjects[i].blackbackground ? StringPool.Strings.Get(5588) : StringPool.Strings.Get(5428)) + StringPool.Strings.Get(86176) + textData + StringPool.Strings.Get(86044);
						if (labelObjects[i].fontstyle == 1)
						{
							command = command + StringPool.Strings.Get(5668) + (textOrigin.X + 1).ToString() + StringPool.Strings.Get(4158) + (textOrigin.Y + 1).ToString() + StringPool.Strings.Get(4158) + textRotation + StringPool.Strings.Get(4158) + textFont + StringPool.Strings.Get(4158) + textMultiplier + StringPool.Strings.Get(4158) + textMultiplier + StringPool.Strings.Get(4158) + (labelObjects[i].blackbackground ? StringPool.Strings.Get(5588) : StringPool.Strings.Get(5428)) + StringPool.Strings.Get(86176) + textData + StringPool.Strings.Get(86044);
						}
					}
					// Text commands are always appended, whatever the resolved content is.
					commandBytes.AddRange(Encoding.Default.GetBytes(command));
				}
				else if (labelObjects[i].ObjectName.StartsWith(StringPool.Strings.Get(73258)))
				{
					// Line objects convert both endpoints and the thickness from mm to dots
					// relative to the cell origin.
					int startX = (int)((float)origin.X + (float)labelObjects[i].startXposition * (float)printerDpi / 25.4f + 0.5f);
					int startY = (int)((float)origin.Y + (float)labelObjects[i].startYposition * (float)printerDpi / 25.4f + 0.5f);
					int endX = (int)((float)origin.X + (float)labelObjects[i].endXposition * (float)printerDpi / 25.4f + 0.5f);
					int endY = (int)((float)origin.Y + (float)labelObjects[i].endYposition * (float)printerDpi / 25.4f + 0.5f);
					int thickness = (int)((float)labelObjects[i].lineWidth * (float)printerDpi / 25.4f + 0.5f);
					// lineclass 3 sends both endpoints with the thickness. Classes 2 and 1 send an
					// axis-aligned bar that starts at the smaller coordinate.
					if (labelObjects[i].lineclass == 3)
					{
						command = StringPool.Strings.Get(86184) + startX + StringPool.Strings.Get(4158) + startY + StringPool.Strings.Get(4158) + thickness + StringPool.Strings.Get(4158) + endX + StringPool.Strings.Get(4158) + endY + StringPool.Strings.Get(60988);
					}
					else if (labelObjects[i].lineclass == 2)
					{
						// lineclass 2 is a vertical bar with width = thickness and height = |endY
						// - startY|, starting at the upper end. Example: startY 100 and endY 40
						// give Y 40 and height 60.
						command = StringPool.Strings.Get(86192) + startX + StringPool.Strings.Get(4158) + ((startY < endY) ? startY.ToString() : endY.ToString()) + StringPool.Strings.Get(4158) + thickness + StringPool.Strings.Get(4158) + Math.Abs(endY - startY) + StringPool.Strings.Get(60988);
					}
					else if (labelObjects[i].lineclass == 1)
					{
						// lineclass 1 is a horizontal bar from the leftmost X, with length |endX -
						// startX| and height = thickness.
						command = StringPool.Strings.Get(86192) + ((startX < endX) ? startX.ToString() : endX.ToString()) + StringPool.Strings.Get(4158) + startY + StringPool.Strings.Get(4158) + Math.Abs(endX - startX) + StringPool.Strings.Get(4158) + thickness + StringPool.Strings.Get(60988);
					}
					commandBytes.AddRange(Encoding.Default.GetBytes(command));
				}
				else if (labelObjects[i].ObjectName.StartsWith(StringPool.Strings.Get(73270)))
				{
					// Objects with this prefix use the same conversion and send one command with
					// both corner points and the thickness.
					int startX = (int)((float)origin.X + (float)labelObjects[i].startXposition * (float)printerDpi / 25.4f + 0.5f);
					int startY = (int)((float)origin.Y + (float)labelObjects[i].startYposition * (float)printerDpi / 25.4f + 0.5f);
					int endX = (int)((float)origin.X + (float)labelObjects[i].endXposition * (float)printerDpi / 25.4f + 0.5f);
					int endY = (int)((float)origin.Y + (float)labelObjects[i].endYposition * (float)printerDpi / 25.4f + 0.5f);
					int thickness = (int)((float)labelObjects[i].lineWidth * (float)printerDpi / 25.4f + 0.5f);
					commandBytes.AddRange(Encoding.Default.GetBytes(StringPool.Strings.Get(5828) + startX + StringPool.Strings.Get(4158) + startY + StringPool.Strings.Get(4158) + thickness + StringPool.Strings.Get(4158) + endX + StringPool.Strings.Get(4158) + endY + StringPool.Strings.Get(60988)));
				}
				else if (labelObjects[i].ObjectName.StartsWith(StringPool.Strings.Get(22582)))
				{
					// Image objects take their anchor from the mm position. The object is skipped
					// when it has neither cached bytes nor an existing file.
					Point imagePosition = new Point((int)((float)origin.X + (float)labelObjects[i].Xposition * (float)printerDpi / 25.4f + 0.5f), (int)((float)origin.Y + (float)labelObjects[i].Yposition * (float)printerDpi / 25.4f + 0.5f));
					if (labelObjects[i].imagedata == null && !File.Exists(labelObjects[i].imagefilepath))
					{
						continue;
					}
					// On first use the file is loaded and re-encoded as JPEG into imagedata. Later
					// labels reuse those cached bytes instead of reading the file again.
					if (labelObjects[i].imagedata == null)
					{
						// The loaded image is copied into a Bitmap and disposed at once, which
						// releases the file lock that Image.FromFile holds.
						Image fileImage = Image.FromFile(labelObjects[i].imagefilepath);
						Bitmap fileBitmap = new Bitmap(fileImage);
						fileImage.Dispose();
						using (MemoryStream memoryStream = new MemoryStream())
						{
							fileBitmap.Save(memoryStream, ImageFormat.Jpeg);
							// Save leaves the stream at its end, so the position is reset to 0
							// before the bytes are read back.
							byte[] jpegBytes = new byte[memoryStream.Length];
							memoryStream.Position = 0L;
							memoryStream.Read(jpegBytes, 0, jpegBytes.Length);
							memoryStream.Close();
							labelObjects[i].imagedata = jpegBytes;
						}
					}
					// From here on every image, whether it came from the file or was already
					// stored, goes through the cached byte array.
					byte[] imageBytes = labelObjects[i].imagedata;
					float scale = labelObjects[i].scale;
					Image sourceImage;
					// The stream is disposed right after loading; sourceImage is an independent
					// copy, so it is still usable below.
					using (MemoryStream stream = new MemoryStream(imageBytes))
					using (Image streamImage = Image.FromStream(stream))
					{
						sourceImage = new Bitmap(streamImage);
					}
					// The scaled size is rounded half up: scale 0.5 on a 301 x 200 image gives 151
					// x 100.
					int scaledWidth = (int)((float)sourceImage.Width * scale + 0.5f);
					int scaledHeight = (int)((float)sourceImage.Height * scale + 0.5f);
					Bitmap printBitmap = new Bitmap(scaledWidth, scaledHeight);
					// Sets only the resolution tag; the pixel size is fixed by the constructor
					// above.
					printBitmap.SetResolution(printerDpi, printerDpi);
					Graphics graphics = Graphics.FromImage(printBitmap);
					// The white fill comes first so transparent parts of the source end up white
					// before thresholding.
					graphics.Clear(Color.White);
					// NearestNeighbor keeps hard pixel edges instead of blending in grey values
					// that thresholding would then have to resolve.
					graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
					Rectangle destRect = new Rectangle(0, 0, scaledWidth, scaledHeight);
					graphics.DrawImage(sourceImage, destRect, 0, 0, sourceImage.Width, sourceImage.Height, GraphicsUnit.Pixel);
					graphics.Dispose();
					// Thresholds the image to black and white using the object's BWvalue. The
					// returned bitmap replaces printBitmap.
					printBitmap = ConvertToMonochrome(printBitmap, labelObjects[i].BWvalue);
					// Rotation happens after scaling and thresholding. Direction 1 rotates by 270
					// and moves the anchor up by the new height.
					if (labelObjects[i].direction == 1)
					{
						printBitmap = RotateBitmap(printBitmap, 270);
						imagePosition.Y -= printBitmap.Height;
					}
					else if (labelObjects[i].direction == 2)
					{
						// Direction 2 rotates by 180 and moves the anchor back by both the rotated
						// width and the rotated height.
						printBitmap = RotateBitmap(printBitmap, 180);
						imagePosition.X -= printBitmap.Width;
						imagePosition.Y -= printBitmap.Height;
					}
					else if (labelObjects[i].direction == 3)
					{
						// Direction 3 rotates by 90 and moves the anchor left by the rotated
						// width.
						printBitmap = RotateBitmap(printBitmap, 90);
						imagePosition.X -= printBitmap.Width;
					}
					int widthBytes = 0;
					int heightDots = 0;
					// Returns the row width in bytes, the height in dots and the packed pixel
					// data.
					GetBitmapBytes(printBitmap, out widthBytes, out heightDots, out var bitmapData);
					// The text header carries the position, byte width and height. It must be
					// followed directly by the raw bitmap bytes and then the pooled terminator.
					commandBytes.AddRange(Encoding.Default.GetBytes(StringPool.Strings.Get(86200) + imagePosition.X + StringPool.Strings.Get(4158) + imagePosition.Y + StringPool.Strings.Get(4158) + widthBytes + StringPool.Strings.Get(4158) + heightDots));
					commandBytes.AddRange(bitmapData);
					commandBytes.AddRange(Encoding.Default.GetBytes(StringPool.Strings.Get(60988)));
				}
				else if (labelObjects[i].ObjectName.StartsWith(StringPool.Strings.Get(73292)))
				{
					// RFID objects. ReadIDOnly objects write nothing here but still set hasRfid
					// below.
					if (!labelObjects[i].ReadIDOnly)
					{
						string rfidData = ResolveObjectData(labelObjects[i].datachild_IDs, labelObjects[i].Variables);
						// Empty resolved data skips encoding entirely.
						if (!string.IsNullOrEmpty(rfidData))
						{
							string hexData = "";
							int dataLength = 0;
							// The start address comes from RFIDDatablock: block 2 gives 2 * 2 + 1
							// = 5.
							int startAddress = labelObjects[i].RFIDDatablock * 2 + 1;
							// The memory bank argument is 0 for every write built here.
							int memoryBank = 0;
							// RFIDDatatype 0 treats the data as text and converts it to hex
							// through the chosen encoding. dataLength here is the character count,
							// but every encoder branch below recomputes it.
							if (labelObjects[i].RFIDDatatype == 0)
							{
								if (labelObjects[i].RFIDTextencoding == 0)
								{
									hexData = EncodeTextAsHex(rfidData, Encoding.ASCII);
								}
								else if (labelObjects[i].RFIDTextencoding == 1)
								{
									hexData = EncodeTextAsHex(rfidData, Encoding.UTF8);
								}
								else if (labelObjects[i].RFIDTextencoding == 2)
								{
									// The third encoding uses a code page named by a pooled
									// string, passing false as the last argument.
									hexData = EncodeTextAsHexWithCodePage(rfidData, StringPool.Strings.Get(23164), false);
								}
								dataLength = rfidData.Length;
							}
							else if (rfidData.Length % 2 == 0)
							{
								// Other data types treat the string as hex already. An even length
								// is used as is, at two digits per byte.
								hexData = rfidData;
								dataLength = rfidData.Length / 2;
							}
							else
							{
								// Odd-length hex gets one pooled pad character: alignments 0 and 2
								// append it, and 1 and 3 prepend it, with a different pad
								// character for 2 and 3. Example: 5 digits become 6 and dataLength
								// is 3.
								if (labelObjects[i].DataAlignment == 0)
								{
									hexData = rfidData + StringPool.Strings.Get(1942);
								}
								else if (labelObjects[i].DataAlignment == 1)
								{
									hexData = StringPool.Strings.Get(1942) + rfidData;
								}
								else if (labelObjects[i].DataAlignment == 2)
								{
									hexData = rfidData + StringPool.Strings.Get(5108);
								}
								else if (labelObjects[i].DataAlignment == 3)
								{
									hexData = StringPool.Strings.Get(5108) + rfidData;
								}
								dataLength = (rfidData.Length + 1) / 2;
							}
							command = "";
							// Encoder type 0 pads the hex to whole words or double words,
							// optionally loads passwords from the current record, then builds
							// pre-write, write, kill and post-write commands in that order.
							if (labelObjects[i].RFIDEncodertype == 0)
							{
								string accessPassword;
								// Double-word mode pads to a multiple of 8 hex digits: 10 digits
								// become 16, with dataLength 2 * 4 = 8 bytes.
								if (labelObjects[i].Datalengthdoublewords)
								{
									int doubleWords = Convert.ToInt32(Math.Ceiling(hexData.Length / 8f));
									int padCount = doubleWords * 8 - hexData.Length;
									if (padCount > 0)
									{
										// Each pass adds one pad character, appended or prepended
										// according to DataAlignment, the same way as the
										// odd-length padding above.
										for (int j = 0; j < padCount; j++)
										{
											if (labelObjects[i].DataAlignment == 0)
											{
												hexData += StringPool.Strings.Get(1942);
											}
											else if (labelObjects[i].DataAlignment == 1)
											{
												hexData = StringPool.Strings.Get(1942) + hexData;
											}
											else if (labelObjects[i].DataAlignment == 2)
											{
												hexData += StringPool.Strings.Get(5108);
											}
											else if (labelObjects[i].DataAlignment == 3)
											{
												hexData = StringPool.Strings.Get(5108) + hexData;
											}
										}
									}
									dataLength = doubleWords * 4;
								}
								else
								{
									// Word mode pads to a multiple of 4 digits: 6 digits become 8,
									// with dataLength 2 * 2 = 4 bytes.
									int words = Convert.ToInt32(Math.Ceiling(hexData.Length / 4f));
									int padCount = words * 4 - hexData.Length;
									if (padCount > 0)
									{
										for (int k = 0; k < padCount; k++)
										{
											if (labelObjects[i].DataAlignment == 0)
											{
												hexData += StringPool.Strings.Get(1942);
											}
											else if (labelObjects[i].DataAlignment == 1)
											{
												hexData = StringPool.Strings.Get(1942) + hexData;
											}
											else if (labelObjects[i].DataAlignment == 2)
											{
												hexData += StringPool.Strings.Get(5108);
											}
											else if (labelObjects[i].DataAlignment == 3)
											{
												hexData = StringPool.Strings.Get(5108) + hexData;
											}
										}
									}
									dataLength = words * 2;
								}
								// Each password starts from the object's fixed value and can
								// instead come from a named column of recordTable.
								accessPassword = labelObjects[i].RFIDaccessnewpwd;
								// The row read is currentRecord - 2, so a database value is used
								// only when currentRecord is above 1; otherwise the fixed value
								// stays.
								if (labelObjects[i].accesspwdfromdatabase && currentRecord > 1)
								{
									object accessValue = recordTable.Rows[currentRecord - 2][labelObjects[i].accesspwdfield];
									// DBNull becomes an empty string, and any other value is cast
									// to string.
									accessPassword = ((accessValue != DBNull.Value) ? ((string)accessValue) : "");
								}
								string oldPassword = labelObjects[i].RFIDaccessoldpwd;
								if (labelObjects[i].oldpwdfromdatabase && currentRecord > 1)
								{
									object oldValue = recordTable.Rows[currentRecord - 2][labelObjects[i].oldpwdfield];
									oldPassword = ((oldValue != DBNull.Value) ? ((string)oldValue) : "");
								}
								string killPassword = labelObjects[i].RFIDkillpwd;
								if (labelObjects[i].killpwdfromdatabase && currentRecord > 1)
								{
									object killValue = recordTable.Rows[currentRecord - 2][labelObjects[i].killpwdfield];
									killPassword = ((killValue != DBNull.Value) ? ((string)killValue) : "");
								}
								// The sequence opens with a pooled command carrying
								// RFIDerrortimes.
								command = command + StringPool.Strings.Get(86208) + labelObjects[i].RFIDerrortimes + StringPool.Strings.Get(86228);
								// Before the write, each of the five control fields adds a command
								// with oldPassword: values 2, 5 and 6 choose one pooled command,
								// and 4 chooses another.
								if (labelObjects[i].RFIDepccontrol == 2 || labelObjects[i].RFIDepccontrol == 5 || labelObjects[i].RFIDepccontrol == 6)
								{
									command = command + StringPool.Strings.Get(86240) + oldPassword + StringPool.Strings.Get(86044);
								}
								else if (labelObjects[i].RFIDepccontrol == 4)
								{
									command = command + StringPool.Strings.Get(86258) + oldPassword + StringPool.Strings.Get(86044);
								}
								if (labelObjects[i].RFIDusercontrol == 2 || labelObjects[i].RFIDusercontrol == 5 || labelObjects[i].RFIDusercontrol == 6)
								{
									command = command + StringPool.Strings.Get(86276) + oldPassword + StringPool.Strings.Get(86044);
								}
								else if (labelObjects[i].RFIDusercontrol == 4)
								{
									command = command + StringPool.Strings.Get(86294) + oldPassword + StringPool.Strings.Get(86044);
								}
								if (labelObjects[i].RFIDtidcontrol == 2 || labelObjects[i].RFIDtidcontrol == 5 || labelObjects[i].RFIDtidcontrol == 6)
								{
									command = command + StringPool.Strings.Get(86312) + oldPassword + StringPool.Strings.Get(86044);
								}
								else if (labelObjects[i].RFIDtidcontrol == 4)
								{
									command = command + StringPool.Strings.Get(86330) + oldPassword + StringPool.Strings.Get(86044);
								}
								if (labelObjects[i].RFIDaccesspwdcontrol == 2 || labelObjects[i].RFIDaccesspwdcontrol == 5 || labelObjects[i].RFIDaccesspwdcontrol == 6)
								{
									command = command + StringPool.Strings.Get(86348) + oldPassword + StringPool.Strings.Get(86044);
								}
								else if (labelObjects[i].RFIDaccesspwdcontrol == 4)
								{
									command = command + StringPool.Strings.Get(86366) + oldPassword + StringPool.Strings.Get(86044);
								}
								if (labelObjects[i].RFIDkillpwdcontrol == 2 || labelObjects[i].RFIDkillpwdcontrol == 5 || labelObjects[i].RFIDkillpwdcontrol == 6)
								{
									command = command + StringPool.Strings.Get(86384) + oldPassword + StringPool.Strings.Get(86044);
								}
								else if (labelObjects[i].RFIDkillpwdcontrol == 4)
								{
									command = command + StringPool.Strings.Get(86402) + oldPassword + StringPool.Strings.Get(86044);
								}
								// The data write follows the pre-write commands, carrying memory
								// bank 0, the length in bytes, the start address and the hex data.
								command = command + StringPool.Strings.Get(86420) + memoryBank + StringPool.Strings.Get(86432) + dataLength + StringPool.Strings.Get(4158) + startAddress + StringPool.Strings.Get(86176) + hexData + StringPool.Strings.Get(86044);
								// The kill password is written after the data only when usekillpwd
								// is set.
								if (labelObjects[i].usekillpwd)
								{
									command = command + StringPool.Strings.Get(86442) + killPassword + StringPool.Strings.Get(86044);
								}
								// After the write, the same five control fields add a command with
								// accessPassword: values 1 and 5 choose one pooled command, and 3
								// and 6 another. Values 5 and 6 therefore emit both a pre-write
								// and a post-write command.
								if (labelObjects[i].RFIDepccontrol == 1 || labelObjects[i].RFIDepccontrol == 5)
								{
									command = command + StringPool.Strings.Get(86460) + accessPassword + StringPool.Strings.Get(86044);
								}
								else if (labelObjects[i].RFIDepccontrol == 3 || labelObjects[i].RFIDepccontrol == 6)
								{
									command = command + StringPool.Strings.Get(86478) + accessPassword + StringPool.Strings.Get(86044);
								}
								if (labelObjects[i].RFIDusercontrol == 1 || labelObjects[i].RFIDusercontrol == 5)
								{
									command = command + StringPool.Strings.Get(86496) + accessPassword + StringPool.Strings.Get(86044);
								}
								else if (labelObjects[i].RFIDusercontrol == 3 || labelObjects[i].RFIDusercontrol == 6)
								{
									command = command + StringPool.Strings.Get(86514) + accessPassword + StringPool.Strings.Get(86044);
								}
								if (labelObjects[i].RFIDtidcontrol == 1 || labelObjects[i].RFIDtidcontrol == 5)
								{
									command = command + StringPool.Strings.Get(86532) + accessPassword + StringPool.Strings.Get(86044);
								}
								else if (labelObjects[i].RFIDtidcontrol == 3 || labelObjects[i].RFIDtidcontrol == 6)
								{
									command = command + StringPool.Strings.Get(86550) + accessPassword + StringPool.Strings.Get(86044);
								}
								if (labelObjects[i].RFIDaccesspwdcontrol == 1 || labelObjects[i].RFIDaccesspwdcontrol == 5)
								{
									command = command + StringPool.Strings.Get(86568) + accessPassword + StringPool.Strings.Get(86044);
								}
								else if (labelObjects[i].RFIDaccesspwdcontrol == 3 || labelObjects[i].RFIDaccesspwdcontrol == 6)
								{
									command = command + StringPool.Strings.Get(86586) + accessPassword + StringPool.Strings.Get(86044);
								}
								if (labelObjects[i].RFIDkillpwdcontrol == 1 || labelObjects[i].RFIDkillpwdcontrol == 5)
								{
									command = command + StringPool.Strings.Get(86604) + accessPassword + StringPool.Strings.Get(86044);
								}
								else if (labelObjects[i].RFIDkillpwdcontrol == 3 || labelObjects[i].RFIDkillpwdcontrol == 6)
								{
									command = command + StringPool.Strings.Get(86622) + accessPassword + StringPool.Strings.Get(86044);
								}
							}
							else if (labelObjects[i].RFIDEncodertype == 1)
							{
								// Encoder type 1 pads to a multiple of 8 hex digits. Here
								// dataLength counts 4-byte blocks, so 10 digits give 2.
								dataLength = Convert.ToInt32(Math.Ceiling(hexData.Length / 8f));
								int padCount = dataLength * 8 - hexData.Length;
								if (padCount > 0)
								{
									for (int l = 0; l < padCount; l++)
									{
										if (labelObjects[i].DataAlignment == 0)
										{
											hexData += StringPool.Strings.Get(1942);
										}
										else if (labelObjects[i].DataAlignment == 1)
										{
											hexData = StringPool.Strings.Get(1942) + hexData;
										}
										else if (labelObjects[i].DataAlignment == 2)
										{
											hexData += StringPool.Strings.Get(5108);
										}
										else if (labelObjects[i].DataAlignment == 3)
										{
											hexData = StringPool.Strings.Get(5108) + hexData;
										}
									}
								}
								// The header with encoder type, RFIDerrortimes and HFmodulepower
								// is written once per label. Later HF objects in the same label
								// add only their block write.
								if (!hfHeaderWritten)
								{
									command = command + StringPool.Strings.Get(86640) + labelObjects[i].RFIDEncodertype + StringPool.Strings.Get(4158) + labelObjects[i].RFIDerrortimes + StringPool.Strings.Get(4158) + labelObjects[i].HFmodulepower + StringPool.Strings.Get(60988);
									hfHeaderWritten = true;
								}
								command = command + StringPool.Strings.Get(86652) + labelObjects[i].HFstartblock + StringPool.Strings.Get(4158) + dataLength + StringPool.Strings.Get(86176) + hexData + StringPool.Strings.Get(86044);
							}
							else if (labelObjects[i].RFIDEncodertype == 2)
							{
								// Encoder type 2 pads to a multiple of 32 hex digits, or 16-byte
								// blocks: 40 digits become 64 and dataLength is 2.
								dataLength = Convert.ToInt32(Math.Ceiling(hexData.Length / 32f));
								int padCount = dataLength * 32 - hexData.Length;
								if (padCount > 0)
								{
									for (int m = 0; m < padCount; m++)
									{
										if (labelObjects[i].DataAlignment == 0)
										{
											hexData += StringPool.Strings.Get(1942);
										}
										else if (labelObjects[i].DataAlignment == 1)
										{
											hexData = StringPool.Strings.Get(1942) + hexData;
										}
										else if (labelObjects[i].DataAlignment == 2)
										{
											hexData += StringPool.Strings.Get(5108);
										}
										else if (labelObjects[i].DataAlignment == 3)
										{
											hexData = StringPool.Strings.Get(5108) + hexData;
										}
									}
								}
								// Here the flag is set before the header is appended. The output
								// is the same as in the other HF branches.
								if (!hfHeaderWritten)
								{
									hfHeaderWritten = true;
									command = command + StringPool.Strings.Get(86640) + labelObjects[i].RFIDEncodertype + StringPool.Strings.Get(4158) + labelObjects[i].RFIDerrortimes + StringPool.Strings.Get(4158) + labelObjects[i].HFmodulepower + StringPool.Strings.Get(60988);
								}
								// HFstartblock appears twice in this command, on either side of a
								// pooled separator.
								command = command + StringPool.Strings.Get(86664) + labelObjects[i].HFstartblock + StringPool.Strings.Get(86672) + labelObjects[i].HFstartblock + StringPool.Strings.Get(4158) + dataLength + StringPool.Strings.Get(86176) + hexData + StringPool.Strings.Get(86044);
							}
							else if (labelObjects[i].RFIDEncodertype == 3)
							{
								// Encoder type 3 uses the same 8-digit padding and block write as
								// type 1, but its own type number goes into the header.
								dataLength = Convert.ToInt32(Math.Ceiling(hexData.Length / 8f));
								int padCount = dataLength * 8 - hexData.Length;
								if (padCount > 0)
								{
									for (int n = 0; n < padCount; n++)
									{
										if (labelObjects[i].DataAlignment == 0)
										{
											hexData += StringPool.Strings.Get(1942);
										}
										else if (labelObjects[i].DataAlignment == 1)
										{
											hexData = StringPool.Strings.Get(1942) + hexData;
										}
										else if (labelObjects[i].DataAlignment == 2)
										{
											hexData += StringPool.Strings.Get(5108);
										}
										else if (labelObjects[i].DataAlignment == 3)
										{
											hexData = StringPool.Strings.Get(5108) + hexData;
										}
									}
								}
								if (!hfHeaderWritten)
								{
									command = command + StringPool.Strings.Get(86640) + labelObjects[i].RFIDEncodertype + StringPool.Strings.Get(4158) + labelObjects[i].RFIDerrortimes + StringPool.Strings.Get(4158) + labelObjects[i].HFmodulepower + StringPool.Strings.Get(60988);
									hfHeaderWritten = true;
								}
								command = command + StringPool.Strings.Get(86652) + labelObjects[i].HFstartblock + StringPool.Strings.Get(4158) + dataLength + StringPool.Strings.Get(86176) + hexData + StringPool.Strings.Get(86044);
							}
							// Encoder types outside 0 to 3 leave command empty, so nothing is
							// added.
							if (command.Length > 0)
							{
								commandBytes.AddRange(Encoding.Default.GetBytes(command));
							}
						}
					}
					// Set for every RFID object, including ReadIDOnly ones and those with empty
					// data.
					hasRfid = true;
				}
			}
			// The batch and print counters advance once per cell, whatever objects the label
			// holds.
			labelsInBatch++;
			CommonClass.printednum_Label++;
			if (hasRfid)
			{
				CommonClass.printednum_RFID++;
			}
			// Closes the batch when labelsInBatch reaches a multiple of labelsPerBatch. Since
			// labelsInBatch is at least 1 after the increment, with labelsPerBatch 3 the third
			// call closes it.
			if (labelsInBatch % labelsPerBatch == 0 && (labelsPerBatch <= 1 || labelsInBatch != 0))
			{
				// EndBatch is called before labelsInBatch is reset to 0, so the next call opens a
				// new batch through BeginBatch.
				EndBatch();
				batchCount++;
				CommonClass.currentprintnum++;
				labelsInBatch = 0;
			}
			// Returns this cell's commands only. Batch framing from BeginBatch and EndBatch is not
			// part of this array.
			return commandBytes.ToArray();
		}
	}
}
