/*
 * Places one label on a sheet of labels and renders it, either straight onto the page or through
 * an off-screen bitmap sized from printerDpi. DrawLabelCell first works out the cell's millimetre
 * position from the margins, gaps and printOrder. If the page has no labels yet, it opens the page
 * with BeginLabelPage. It then walks labelObjects in order, passing barcodes, text and images to
 * helper routines and drawing lines and shapes inline. RFID objects do not draw; they turn their
 * data into hex digits and wrap them in XML encoder instructions whose layout depends on the
 * encoder type. Finally it updates the per-page count and the shared counters in CommonClass,
 * closes the page with EndLabelPage when it is full, and returns the collected RFID text.
 */
using System;
using System.Drawing;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using ZXing.Common;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Net.Sockets;
using System.Xml.Serialization;


namespace LannoVel
{
    public partial class LabelForm : Form, mainForm.IMergeToolStrip
    {
        /// <summary>
        /// Places the label for one sheet cell, draws its printable objects and builds the RFID
        /// encoder instructions for that cell. It also advances the per-page and global print
        /// counters. Returns the RFID instruction text, or an empty string when no RFID object on
        /// the label produced any.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string DrawLabelCell(int column, int row, Graphics pageGraphics)
        {
            // Default order, also used for any printOrder outside 1–3: columns left to right, rows
            // top to bottom. Example: margin 5, offset 0, width 50, gap 3, column 2 gives 5 + 53 *
            // 2 = 111 mm.
            float offsetX = this.pageLeftMargin + this.horizontalOffset + (this.labelWidth + this.horizontalGap) * (float)column;
            // The vertical position has no offset term, unlike the horizontal one; it uses only
            // the top margin, the row pitch and the row index. Example: top margin 3, height 30,
            // gap 2 and row 1 give 3 + 32 * 1 = 35 mm.
            float offsetY = this.pageTopMargin + (this.labelHeight + this.verticalGap) * (float)row;
            // Order 1 mirrors the column, order 2 mirrors the row and order 3 mirrors both.
            // Example: with 3 columns, column 0 under order 1 lands in the third slot.
            if (this.printOrder != 0)
            {
                // Each branch recomputes both coordinates from scratch rather than adjusting the
                // defaults above. The defaults therefore survive only when printOrder is 0 or
                // outside 1–3.
                if (this.printOrder == 1)
                {

                    // columnCount - 1 - column swaps the first and last slots. A column index at
                    // or beyond columnCount makes the slot negative, placing the cell left of the
                    // page margin rather than failing.
                    offsetX = this.pageLeftMargin + this.horizontalOffset + (this.labelWidth + this.horizontalGap) * (float)(this.columnCount - 1 - column);
                    // Under order 1 the row keeps its natural top-to-bottom position, so only the
                    // horizontal order is reversed.
                    offsetY = this.pageTopMargin + (this.labelHeight + this.verticalGap) * (float)row;

                }
                else
                {
                    // Order 2 is the vertical counterpart of order 1: rows are mirrored and
                    // columns are left as they are.
                    if (this.printOrder == 2)
                    {

                        // Columns keep their left-to-right order under order 2, so this line
                        // equals the default horizontal position.
                        offsetX = this.pageLeftMargin + this.horizontalOffset + (this.labelWidth + this.horizontalGap) * (float)column;
                        // Example: with 4 rows, row 0 maps to slot 3 and row 3 to slot 0, so the
                        // first row prints at the bottom of the sheet.
                        offsetY = this.pageTopMargin + (this.labelHeight + this.verticalGap) * (float)(this.rowCount - 1 - row);

                    }
                    else
                    {
                        // Order 3 combines orders 1 and 2. Any other nonzero value falls through
                        // every branch and keeps the default positions computed first.
                        if (this.printOrder == 3)
                        {

                            // Column mirroring is the same formula as under order 1.
                            offsetX = this.pageLeftMargin + this.horizontalOffset + (this.labelWidth + this.horizontalGap) * (float)(this.columnCount - 1 - column);
                            // With both indices mirrored, cell (0,0) lands in the bottom-right
                            // slot. Example: with 3 columns and 2 rows, column 0, row 0 goes to
                            // slot (2,1).
                            offsetY = this.pageTopMargin + (this.labelHeight + this.verticalGap) * (float)(this.rowCount - 1 - row);

                        }
                    }
                }
            }

            // Millimetres to page pixels, rounded to nearest for non-negative values. Example: 111
            // mm at 300 dpi is 111 * 300 / 25.4 = 1311.02, which becomes 1311.
            Point labelOrigin = new Point((int)(offsetX * pageGraphics.DpiX / 25.4f + 0.5f),
                (int)(offsetY * pageGraphics.DpiX / 25.4f + 0.5f));

            // The page is opened before its first label is drawn.
            if (this.labelsOnPage == 0)
            {
                // labelsOnPage is 0 on the first call and again after the page-closing step at the
                // end of this method resets it. Every cell drawn in between shares the page opened
                // here.
                this.BeginLabelPage();
            }

            // hasRfid is set by the first printable RFID object and never cleared during the loop.
            // It drives the printednum_RFID increment after drawing.
            bool hasRfid = false;
            // Starting empty means a label without RFID objects, or whose RFID objects emit
            // nothing, returns an empty string to the caller.
            string rfidXml = "";
            // Stays (0,0) in the bitmap path because objects are drawn relative to the bitmap's
            // corner. The bitmap itself is then placed at labelOrigin.
            PointF drawOrigin = new PointF(0, 0);

            // labelBitmap stays null in the direct drawing path. It is created, drawn into, pasted
            // and disposed only when usesBitmap is true.
            Bitmap labelBitmap = null;
            // drawGraphics is assigned in both branches below. It is the single surface every
            // object in the loop draws on, so the object code does not need to know which path was
            // chosen.
            Graphics drawGraphics;

            // The flag records which path was taken, so the cleanup after the loop disposes a
            // Graphics and pastes a bitmap only in the bitmap case.
            bool usesBitmap = false;

            // Bitmap size uses printerDpi, while labelOrigin uses the page graphics DpiX.
            int bitmapWidth = ((int)(labelWidth * printerDpi / 25.4f + 0.5f));
            // Height uses the same nearest rounding as width. Example: 30 mm at 203 dpi is 30 *
            // 203 / 25.4 = 239.76, which becomes 240 px.
            int bitmapHeight = ((int)(labelHeight * printerDpi / 25.4f + 0.5f));


            // Example: a 100 x 50 mm label at 300 dpi is 1181 x 591 px (1181.1 and 590.55
            // rounded), a count of 697971. That is below the threshold, so on a monochrome printer
            // it takes the bitmap path.
            int pixelCount = bitmapWidth * bitmapHeight;

            // Colour printers, and labels at or above this pixel count, draw straight onto the
            // page graphics at the cell origin. All other labels render into an off-screen bitmap
            // first.
            if ((CommonClass.isColorPrinter) || ((pixelCount) >= 32769600))
            {
                // Drawing directly on the page means each object's millimetre offsets are added to
                // drawOrigin, so the cell's page position is baked into every coordinate.
                drawGraphics = pageGraphics;
                // Point converts implicitly to PointF here. The origin carries the rounded pixel
                // position of the cell computed from the page DpiX.
                drawOrigin = labelOrigin;
            }
            else
            {
                // A non-indexed pixel format is needed because Graphics.FromImage throws for
                // indexed formats. The alpha channel is then covered by the white fill below.
                labelBitmap = new Bitmap(bitmapWidth, bitmapHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                // Drawing routines scale millimetres by drawGraphics.DpiX. Setting the bitmap
                // resolution to printerDpi makes that scale match the pixel size computed for the
                // bitmap.
                labelBitmap.SetResolution(printerDpi, printerDpi);
                // This Graphics belongs to this method and is disposed after the loop, before the
                // bitmap is drawn onto the page.
                drawGraphics = Graphics.FromImage(labelBitmap);
                // A new 32bpp ARGB bitmap starts fully transparent. Filling it with white makes
                // the pasted cell opaque, so unpainted label areas print white.
                drawGraphics.Clear(Color.White);
                // The flag is set only after the bitmap and its Graphics both exist, so the
                // cleanup branch never sees a null bitmap.
                usesBitmap = true;
            }



            // Shared by the RFIDEncodertype 1–3 branches for the whole loop. The first such object
            // sets it, so the header CONFIGURATION element is written at most once per label
            // rather than once per object.
            bool flagFirstRFIDObject = false;
            // index walks labelObjects once. It is advanced at the bottom of the loop body whether
            // or not the object was printable.
            int index = 0;
            // List order is drawing order, so later objects paint over earlier ones. RFID objects
            // contribute their instructions in the same order.
            while (index < this.labelObjects.Count)
            {
                // Flagged objects are neither drawn nor encoded and do not mark the label as RFID.
                if (!this.labelObjects[index].disallowprint)
                {

                    // The object kind is chosen by comparing the start of ObjectName with pooled
                    // strings, tested in the order shown. An object whose name matches none of the
                    // prefixes is skipped silently.
                    if (this.labelObjects[index].ObjectName.StartsWith(StringPool.Strings.Get(73240)))
                    {
                        Rectangle bounds;
                        // Barcode drawing is delegated with the current surface and origin, so it
                        // behaves the same in the bitmap and direct paths. A scale of 1f is
                        // passed, as for the text and image calls.
                        this.DrawBarcodeObject(drawGraphics, drawOrigin, this.labelObjects[index], 1f, out bounds);
                    }

                    else if (this.labelObjects[index].ObjectName.StartsWith(StringPool.Strings.Get(60826)))
                    {
                        Rectangle bounds;

                        // A texttype outside 0–2 draws nothing.
                        if (this.labelObjects[index].texttype == 0)
                        {
                            // All three text routines receive the same surface, origin and scale.
                            // Only texttype decides which layout routine runs for this object.
                            this.DrawSingleLineText(drawGraphics, drawOrigin, this.labelObjects[index], 1f, out bounds);
                        }
                        else if (this.labelObjects[index].texttype == 1)
                        {
                            this.DrawMultiLineText(drawGraphics, drawOrigin, this.labelObjects[index], 1f, out bounds);
                        }
                        else if (this.labelObjects[index].texttype == 2)
                        {
                            this.DrawRichText(drawGraphics, drawOrigin, this.labelObjects[index], 1f, out bounds);
                        }

                    }
                    else if (this.labelObjects[index].ObjectName.StartsWith(StringPool.Strings.Get(73258)))
                    {

                        // Each endpoint is drawOrigin plus millimetres times DpiX / 25.4, and the
                        // result stays fractional. Example: start x 10 mm at 300 dpi in the bitmap
                        // path is 10 * 300 / 25.4 = 118.11 px.
                        PointF lineStart = new PointF(drawOrigin.X + this.labelObjects[index].startXposition * drawGraphics.DpiX / 25.4f, drawOrigin.Y + this.labelObjects[index].startYposition * drawGraphics.DpiX / 25.4f);
                        // Endpoints are not reordered, unlike shape corners below; a line drawn
                        // from end to start covers the same pixels.
                        PointF lineEnd = new PointF(drawOrigin.X + this.labelObjects[index].endXposition * drawGraphics.DpiX / 25.4f, drawOrigin.Y + this.labelObjects[index].endYposition * drawGraphics.DpiX / 25.4f);
                        // Lines are always black; lineColor applies only to rectangle-class
                        // shapes. Width is in millimetres, so 0.25 mm at 300 dpi is about 2.95 px.
                        using (Pen linePen = new System.Drawing.Pen(Color.Black, this.labelObjects[index].lineWidth * drawGraphics.DpiX / 25.4f))
                        {
                            // lineDashStyle values 0–4 map to five GDI+ dash styles. Shapes reuse
                            // this coding, except that for them 4 and every other value become
                            // Dot.
                            if (this.labelObjects[index].lineDashStyle == 0)
                            {
                                linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                            }
                            else if (this.labelObjects[index].lineDashStyle == 1)
                            {
                                linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                            }
                            else if (this.labelObjects[index].lineDashStyle == 2)
                            {
                                linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                            }
                            else if (this.labelObjects[index].lineDashStyle == 3)
                            {
                                linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                            }
                            else if (this.labelObjects[index].lineDashStyle == 4)
                            {
                                linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                            }
                            // The draw happens inside the using block so the pen is still valid.
                            // The pen is disposed as soon as the line is drawn.
                            drawGraphics.DrawLine(linePen, lineStart, lineEnd);
                        }
                    }
                    else if (this.labelObjects[index].ObjectName.StartsWith(StringPool.Strings.Get(73270)))
                    {

                        // Shape corners use the same millimetre-to-pixel conversion as line
                        // endpoints, each offset by drawOrigin.
                        float left = drawOrigin.X + this.labelObjects[index].startXposition * drawGraphics.DpiX / 25.4f;
                        float top = drawOrigin.Y + this.labelObjects[index].startYposition * drawGraphics.DpiX / 25.4f;
                        float right = drawOrigin.X + this.labelObjects[index].endXposition * drawGraphics.DpiX / 25.4f;
                        float bottom = drawOrigin.Y + this.labelObjects[index].endYposition * drawGraphics.DpiX / 25.4f;
                        // penWidth is computed even for filled shapes but used only by outlines.
                        // Example: 0.5 mm at 203 dpi is 0.5 * 203 / 25.4 ≈ 4.0 px.
                        float penWidth = this.labelObjects[index].lineWidth * drawGraphics.DpiX / 25.4f;
                        // Corners are normalised so FromLTRB gets non-negative width and height.
                        // This lets a shape be drawn from either corner order.
                        if (left > right)
                        {
                            // Example: a start x of 40 mm and an end x of 10 mm arrive with left
                            // greater than right, so they swap to left 10 and right 40 (in
                            // pixels).
                            float swap = left;
                            left = right;
                            right = swap;
                        }
                        if (top > bottom)
                        {
                            float swap = top;
                            top = bottom;
                            bottom = swap;
                        }
                        // rect drives the fills, rounded shapes and ellipses. Only the plain
                        // rectangle outline reads the corner values directly.
                        RectangleF rect = RectangleF.FromLTRB(left, top, right, bottom);
                        DashStyle dashStyle;
                        if (this.labelObjects[index].lineDashStyle == 0)
                        {
                            dashStyle = DashStyle.Solid;
                        }
                        else if (this.labelObjects[index].lineDashStyle == 1)
                        {
                            dashStyle = DashStyle.Dash;
                        }
                        else if (this.labelObjects[index].lineDashStyle == 2)
                        {
                            dashStyle = DashStyle.DashDot;
                        }
                        else if (this.labelObjects[index].lineDashStyle == 3)
                        {
                            dashStyle = DashStyle.DashDotDot;
                        }
                        else
                        {
                            // Any value outside 0–3 draws dotted. For lines, the same out-of-range
                            // values keep the pen's default solid style.
                            dashStyle = DashStyle.Dot;
                        }
                        // Only the brightness of lineColor is used. The chosen colour itself never
                        // reaches the page; it is replaced by pure white or pure black just below.
                        Color lineColor = this.labelObjects[index].lineColor;

                        // The weights 38, 75 and 15 sum to 128, so the shift by 7 yields a 0–255
                        // brightness. White (255,255,255) gives 255 and stays white, while yellow
                        // (255,255,0) gives 225 and prints black. Only near-white colours survive;
                        // they paint white over objects drawn earlier in the list.
                        if (((lineColor.R * 38 + lineColor.G * 75 + lineColor.B * 15) >> 7) > 250)
                        {
                            lineColor = Color.White;
                        }
                        else
                        {
                            lineColor = Color.Black;
                        }

                        // Filled shapes use the black-or-white colour only. The dash style and pen
                        // width apply just to outlines.
                        if (this.labelObjects[index].fillRectangle)
                        {
                            // rectangleclass 0 gives a plain rectangle, 1 a rounded rectangle and
                            // every other value an ellipse, both here and in the outline branch.
                            if (this.labelObjects[index].rectangleclass == 0)
                            {
                                // Each brush is created and disposed within its own branch, so no
                                // brush outlives the single fill it makes.
                                using (SolidBrush fillBrush = new SolidBrush(lineColor))
                                {
                                    drawGraphics.FillRectangle(fillBrush, rect);
                                }
                            }
                            else if (this.labelObjects[index].rectangleclass == 1)
                            {
                                // Corner radius is converted from millimetres and rounded to whole
                                // pixels.
                                int cornerRadius = (int)(this.labelObjects[index].cornerRadius * drawGraphics.DpiX / 25.4f + 0.5f);
                                using (SolidBrush fillBrush = new SolidBrush(lineColor))
                                {
                                    this.FillRoundedRectangle(drawGraphics, fillBrush, rect, cornerRadius);
                                }
                            }
                            else
                            {
                                using (SolidBrush fillBrush = new SolidBrush(lineColor))
                                {
                                    // The ellipse is inscribed in rect, so equal width and height
                                    // give a circle.
                                    drawGraphics.FillEllipse(fillBrush, rect);
                                }
                            }
                        }
                        else
                        {

                            // Outlines follow the same three-way rectangleclass split as fills.
                            // Each pen is built with the black-or-white colour, penWidth and
                            // dashStyle.
                            if (this.labelObjects[index].rectangleclass == 0)
                            {
                                using (Pen outlinePen = new System.Drawing.Pen(lineColor, penWidth))
                                {
                                    outlinePen.DashStyle = dashStyle;
                                    // The square outline is one pixel wider and taller than the
                                    // rect used for fills, rounded shapes and ellipses.
                                    drawGraphics.DrawRectangle(outlinePen, left, top, right - left + 1f, bottom - top + 1f);
                                }
                            }
                            else if (this.labelObjects[index].rectangleclass == 1)
                            {
                                // Rounded outlines use the same radius rounding as rounded fills,
                                // so a filled and an outlined shape of equal settings match.
                                int cornerRadius = (int)(this.labelObjects[index].cornerRadius * drawGraphics.DpiX / 25.4f + 0.5f);
                                using (Pen outlinePen = new System.Drawing.Pen(lineColor, penWidth))
                                {
                                    outlinePen.DashStyle = dashStyle;
                                    // The pen passes through with its dash style, so dashes apply
                                    // to rounded outlines as well.
                                    this.DrawRoundedRectangle(drawGraphics, outlinePen, rect, cornerRadius);
                                }
                            }
                            else
                            {
                                using (Pen outlinePen = new System.Drawing.Pen(lineColor, penWidth))
                                {
                                    outlinePen.DashStyle = dashStyle;
                                    // Ellipse outlines use rect without the one-pixel enlargement
                                    // that the plain rectangle outline gets.
                                    drawGraphics.DrawEllipse(outlinePen, rect);
                                }
                            }

                        }

                    }
                    else if (this.labelObjects[index].ObjectName.StartsWith(StringPool.Strings.Get(22582)))
                    {
                        Rectangle bounds;
                        // Unlike the other delegated calls, the image call also receives
                        // drawGraphics.DpiX. That is printerDpi in the bitmap path, because of
                        // SetResolution, and the page resolution in the direct path.
                        this.DrawImageObject(drawGraphics, drawOrigin, this.labelObjects[index], drawGraphics.DpiX, 1f, out bounds);
                    }
                    else if (this.labelObjects[index].ObjectName.StartsWith(StringPool.Strings.Get(73292)))
                    {

                        // With ReadIDOnly set no write instructions are built, but the label still
                        // counts as RFID.
                        if (!this.labelObjects[index].ReadIDOnly)
                        {
                            // The object's datachild_IDs and Variables are passed to
                            // GetObjectData, and its returned string is the only payload fed to
                            // the encoding branches below.
                            string data = this.GetObjectData(this.labelObjects[index].datachild_IDs, this.labelObjects[index].Variables);
                            // Empty or null data adds nothing to rfidXml for this object.
                            if (!string.IsNullOrEmpty(data))
                            {
                                // hexData holds the payload as hex digits, two per byte. A
                                // datatype branch fills it and the encoder branch then pads it. A
                                // datatype outside 0–3 leaves it empty, which pads to zero length.
                                string hexData = "";
                                int dataLength = 0;
                                // Block numbers are odd. Datablock 0 maps to 1 and datablock 1
                                // maps to 3. The value is only emitted in the UHF WRITE element.
                                int blockNumber = this.labelObjects[index].RFIDDatablock * 2 + 1;
                                // Stays 0, so every UHF write starts at offset 0 of the chosen
                                // block.
                                int dataOffset = 0;
                                // RFIDDatatype selects how data becomes hex: 0 encodes text with a
                                // chosen character set, 1 takes the text as hex digits, 2 builds a
                                // record from epc-prefixed text, and 3 builds a text record with
                                // fixed framing bytes.
                                if (this.labelObjects[index].RFIDDatatype == 0)
                                {
                                    if (this.labelObjects[index].RFIDTextencoding == 0)
                                    {
                                        // EncodeToHex takes an Encoding object, while the UTF-16
                                        // case goes through EncodeToHexByName with an encoding
                                        // name and a false flag.
                                        hexData = this.EncodeToHex(data, Encoding.ASCII);
                                    }
                                    else if (this.labelObjects[index].RFIDTextencoding == 1)
                                    {
                                        hexData = this.EncodeToHex(data, Encoding.UTF8);
                                    }
                                    else if (this.labelObjects[index].RFIDTextencoding == 2)
                                    {
                                        hexData = this.EncodeToHexByName(data, "UTF-16", false);
                                    }
                                    // Each encoder branch below recomputes dataLength from the
                                    // padded hex. Text encodings outside 0–2 leave hexData empty.
                                    dataLength = data.Length;
                                }
                                else if (this.labelObjects[index].RFIDDatatype == 1)
                                {
                                    // An odd hex digit count gets one nibble by DataAlignment. 0
                                    // appends "0", 1 prepends "0", 2 appends "F" and 3 prepends
                                    // "F". Example: "ABC" with alignment 1 becomes "0ABC", 2
                                    // bytes.
                                    if (data.Length % 2 == 0)
                                    {
                                        // Even-length input passes through unchanged. Example:
                                        // "0A1B" stays "0A1B", which is 2 bytes.
                                        hexData = data;
                                        dataLength = data.Length / 2;
                                    }
                                    else
                                    {
                                        // An alignment outside 0–3 assigns nothing, so for
                                        // odd-length input hexData stays empty even though
                                        // dataLength is still set.
                                        if (this.labelObjects[index].DataAlignment == 0)
                                        {
                                            hexData = data + "0";
                                        }
                                        else if (this.labelObjects[index].DataAlignment == 1)
                                        {
                                            hexData = "0" + data;
                                        }
                                        else if (this.labelObjects[index].DataAlignment == 2)
                                        {
                                            hexData = data + "F";
                                        }
                                        else if (this.labelObjects[index].DataAlignment == 3)
                                        {
                                            hexData = "F" + data;
                                        }
                                        dataLength = (data.Length + 1) / 2;
                                    }
                                }
                                else if (this.labelObjects[index].RFIDDatatype == 2)
                                {
                                    // epcHeader is the byte placed after the fixed "08" in the
                                    // record assembled below.
                                    string epcHeader = "80";
                                    string epcBody = "";
                                    // Each prefix selects its own header byte. The remaining text
                                    // is hex-encoded as ASCII characters, not parsed as a number.
                                    if (data.StartsWith("urn:epc:bin:"))
                                    {
                                        epcHeader = "79";
                                        // Substring(12, Length - 12) keeps the text after the
                                        // 12-character prefix, which the StartsWith check
                                        // guarantees is present. A value equal to the prefix alone
                                        // gives an empty body.
                                        epcBody = data.Substring(12, data.Length - 12);
                                        epcBody = this.StringToHex(epcBody, "ASCII");
                                    }
                                    else if (data.StartsWith("urn:epc:hex:"))
                                    {
                                        epcHeader = "7B";
                                        epcBody = data.Substring(12, data.Length - 12);
                                        epcBody = this.StringToHex(epcBody, "ASCII");
                                    }
                                    else if (data.StartsWith("epc:bin:"))
                                    {
                                        epcHeader = "80";
                                        // The 8-character prefixes are tested after the urn forms.
                                        // Neither urn form starts with "epc:", so this order does
                                        // not change which branch matches.
                                        epcBody = data.Substring(8, data.Length - 8);
                                        epcBody = this.StringToHex(epcBody, "ASCII");
                                    }
                                    else if (data.StartsWith("epc:hex:"))
                                    {
                                        epcHeader = "81";
                                        epcBody = data.Substring(8, data.Length - 8);
                                        epcBody = this.StringToHex(epcBody, "ASCII");
                                    }
                                    // epcLength counts the header byte plus the body bytes, and
                                    // totalLength counts every byte after the totalLength byte
                                    // itself. Example: a body of "414243" (3 bytes) gives
                                    // epcLength 4 and totalLength 8, producing 80 08 30 04 08
                                    // header 41 42 43 5A. Input matching none of the prefixes
                                    // keeps header 80 with an empty body, giving epcLength 1 and
                                    // totalLength 5.
                                    int epcLength = epcBody.Length / 2 + 1;
                                    int totalLength = epcLength + 1 + 3;
                                    // Lengths are formatted with X2, which pads to at least two
                                    // digits. A length above 255 would print as three digits and
                                    // shift every later byte in the record.
                                    hexData = string.Concat(new string[]
                                    {
                                        "80",
                                        totalLength.ToString("X2"),
                                        "30",
                                        epcLength.ToString("X2"),
                                        "08",
                                        epcHeader,
                                        epcBody,
                                        "5A"
                                    });
                                }
                                else if (this.labelObjects[index].RFIDDatatype == 3)
                                {
                                    string encodedText = "";
                                    // Any encoding value other than 0 or 1 falls back to the
                                    // Unicode form here.
                                    if (this.labelObjects[index].RFIDTextencoding == 0)
                                    {
                                        // StringToHex takes an encoding name string here, unlike
                                        // datatype 0, where EncodeToHex receives an Encoding
                                        // object.
                                        encodedText = this.StringToHex(data, "ASCII");
                                    }
                                    else if (this.labelObjects[index].RFIDTextencoding == 1)
                                    {
                                        encodedText = this.StringToHex(data, "UTF-8");
                                    }
                                    else
                                    {
                                        encodedText = this.StringToHex(data, "Unicode");
                                    }
                                    // textLength is the encoded byte count plus 3, and totalLength
                                    // adds 4 more, whatever the encoding. Example: ASCII "AB"
                                    // encodes to "4142", giving textLength 5 and totalLength 9.
                                    int textLength = encodedText.Length / 2 + 3;
                                    int totalLength = textLength + 4;
                                    // The fixed block after the length byte differs by encoding.
                                    // ASCII uses 5 bytes, UTF-8 uses 7 and the Unicode form uses
                                    // 9.
                                    if (this.labelObjects[index].RFIDTextencoding == 0)
                                    {
                                        // The layout is 80, totalLength, 31, textLength, the fixed
                                        // block, the encoded text and a closing 5A. Only the fixed
                                        // block differs between the three encodings.
                                        hexData = string.Concat(new string[]
                                        {
                                            "80",
                                            totalLength.ToString("X2"),
                                            "31",
                                            textLength.ToString("X2"),
                                            "5008003030",
                                            encodedText,
                                            "5A"
                                        });
                                    }
                                    else if (this.labelObjects[index].RFIDTextencoding == 1)
                                    {
                                        hexData = string.Concat(new string[]
                                        {
                                            "80",
                                            totalLength.ToString("X2"),
                                            "31",
                                            textLength.ToString("X2"),
                                            "50080030303030",
                                            encodedText,
                                            "5A"
                                        });
                                    }
                                    else
                                    {
                                        hexData = string.Concat(new string[]
                                        {
                                            "80",
                                            totalLength.ToString("X2"),
                                            "31",
                                            textLength.ToString("X2"),
                                            "500830303030303630",
                                            encodedText,
                                            "5A"
                                        });
                                    }
                                }
                                // Each UHF object appends its own complete CONFIGURATION entry to
                                // rfidXml. Several UHF objects on one label therefore produce
                                // several entries in list order.
                                if (this.labelObjects[index].RFIDEncodertype == 0)
                                {
                                    // Datalengthdoublewords chooses 4-byte or 2-byte padding
                                    // units. In both cases LENGTH is reported in bytes.
                                    if (this.labelObjects[index].Datalengthdoublewords)
                                    {
                                        // Pads to a multiple of 8 hex digits (4 bytes), and LENGTH
                                        // is given in bytes. Example: 10 digits round up to 2
                                        // double words, get 6 pad digits to make 16, and give
                                        // dataLength 8. Empty hex gives dataLength 0.
                                        int doubleWordCount = Convert.ToInt32(Math.Ceiling((double)((float)hexData.Length / 8f)));
                                        // padding counts hex digits, not bytes, so each loop step
                                        // adds one digit at the end or the front.
                                        int padding = doubleWordCount * 8 - hexData.Length;
                                        if (padding > 0)
                                        {
                                            // Prepending alignments (1 and 3) push the payload to
                                            // the right of the padded field, and appending ones (0
                                            // and 2) keep it on the left. Any other alignment adds
                                            // nothing, leaving hexData shorter than dataLength
                                            // bytes.
                                            for (int i = 0; i < padding; i++)
                                            {
                                                if (this.labelObjects[index].DataAlignment == 0)
                                                {
                                                    hexData += "0";
                                                }
                                                else if (this.labelObjects[index].DataAlignment == 1)
                                                {
                                                    hexData = "0" + hexData;
                                                }
                                                else if (this.labelObjects[index].DataAlignment == 2)
                                                {
                                                    hexData += "F";
                                                }
                                                else if (this.labelObjects[index].DataAlignment == 3)
                                                {
                                                    hexData = "F" + hexData;
                                                }
                                            }
                                        }
                                        // dataLength comes from the unit count rather than the
                                        // string, so it always reports the padded size. Example: 5
                                        // digits give 1 double word and dataLength 4.
                                        dataLength = doubleWordCount * 4;
                                    }
                                    else
                                    {
                                        // Pads to a multiple of 4 hex digits (one 2-byte word).
                                        // Example: 6 digits make 2 words, get 2 pad digits and
                                        // give dataLength 4 bytes.
                                        int wordCount = Convert.ToInt32(Math.Ceiling((double)((float)hexData.Length / 4f)));
                                        // Example: a single digit gives 1 word and 3 pad digits.
                                        // Empty hex gives 0 words and no padding.
                                        int padding = wordCount * 4 - hexData.Length;
                                        if (padding > 0)
                                        {
                                            for (int j = 0; j < padding; j++)
                                            {
                                                if (this.labelObjects[index].DataAlignment == 0)
                                                {
                                                    hexData += "0";
                                                }
                                                else if (this.labelObjects[index].DataAlignment == 1)
                                                {
                                                    hexData = "0" + hexData;
                                                }
                                                else if (this.labelObjects[index].DataAlignment == 2)
                                                {
                                                    hexData += "F";
                                                }
                                                else if (this.labelObjects[index].DataAlignment == 3)
                                                {
                                                    hexData = "F" + hexData;
                                                }
                                            }
                                        }
                                        // Two bytes per word. Example: 6 digits give 2 words and
                                        // dataLength 4, matching the comment above.
                                        dataLength = wordCount * 2;
                                    }
                                    // Each of the three passwords starts from the value typed on
                                    // the object and may be replaced from the current data row
                                    // just below it.
                                    string newPassword = this.labelObjects[index].RFIDaccessnewpwd;
                                    // Database-sourced passwords read data row currentRecordNumber
                                    // - 2, so record 2 reads row 0. At record 1 or below the
                                    // password typed on the object is used. A DBNull field gives
                                    // an empty password, and a non-string field value throws on
                                    // the cast.
                                    if (this.labelObjects[index].accesspwdfromdatabase && this.currentRecordNumber > 1)
                                    {
                                        // The column is named by accesspwdfield. The row index
                                        // comes from currentRecordNumber, so a record number
                                        // beyond the table's row count throws from the Rows
                                        // indexer.
                                        object value = this.recordTable.Rows[this.currentRecordNumber - 2][this.labelObjects[index].accesspwdfield];
                                        if (value != DBNull.Value)
                                        {
                                            newPassword = (string)value;
                                        }
                                        else
                                        {
                                            newPassword = "";
                                        }
                                    }
                                    string oldPassword = this.labelObjects[index].RFIDaccessoldpwd;
                                    // The old password follows the same row rule as the new one,
                                    // with its own fromdatabase flag and field name.
                                    if (this.labelObjects[index].oldpwdfromdatabase && this.currentRecordNumber > 1)
                                    {
                                        object value = this.recordTable.Rows[this.currentRecordNumber - 2][this.labelObjects[index].oldpwdfield];
                                        if (value != DBNull.Value)
                                        {
                                            oldPassword = (string)value;
                                        }
                                        else
                                        {
                                            oldPassword = "";
                                        }
                                    }
                                    string killPassword = this.labelObjects[index].RFIDkillpwd;
                                    // The kill password is looked up the same way, but it is read
                                    // even when usekillpwd is off, in which case the value goes
                                    // unused.
                                    if (this.labelObjects[index].killpwdfromdatabase && this.currentRecordNumber > 1)
                                    {
                                        object value = this.recordTable.Rows[this.currentRecordNumber - 2][this.labelObjects[index].killpwdfield];
                                        if (value != DBNull.Value)
                                        {
                                            killPassword = (string)value;
                                        }
                                        else
                                        {
                                            killPassword = "";
                                        }
                                    }



                                    // Object values such as RFIDerrortimes are joined through
                                    // their string form by string.Concat over an object array.
                                    rfidXml += string.Concat(new object[]
                                    {
                                        "<CONFIGURATION><RETRIES>",
                                        this.labelObjects[index].RFIDerrortimes,
                                        "</RETRIES><PRE_OP>"
                                    });
                                    // Codes 2, 5 and 6 put a non-permanent lock step keyed with
                                    // the old password before the write, and code 4 puts a
                                    // permalock step before it. Codes 0, 1 and 3 add nothing here.
                                    // The same coding applies to the user, TID, access-password
                                    // and kill-password areas below.
                                    if (this.labelObjects[index].RFIDepccontrol == 2 || this.labelObjects[index].RFIDepccontrol == 5 || this.labelObjects[index].RFIDepccontrol == 6)
                                    {
                                        rfidXml = rfidXml + "<KEY_LOCK_UNLOCK>" + oldPassword + "</KEY_LOCK_UNLOCK>";
                                    }
                                    else if (this.labelObjects[index].RFIDepccontrol == 4)
                                    {
                                        rfidXml = rfidXml + "<KEY_LOCK_PERMALOCK>" + oldPassword + "</KEY_LOCK_PERMALOCK>";
                                    }
                                    // Lock steps are written in a fixed order, EPC, user, TID,
                                    // access password and then kill password, in both the
                                    // pre-write and post-write groups.
                                    if (this.labelObjects[index].RFIDusercontrol == 2 || this.labelObjects[index].RFIDusercontrol == 5 || this.labelObjects[index].RFIDusercontrol == 6)
                                    {
                                        rfidXml = rfidXml + "<KEY_LOCK_USER>" + oldPassword + "</KEY_LOCK_USER>";
                                    }
                                    else if (this.labelObjects[index].RFIDusercontrol == 4)
                                    {
                                        rfidXml = rfidXml + "<KEY_LOCK_PERMALOCK_USER>" + oldPassword + "</KEY_LOCK_PERMALOCK_USER>";
                                    }
                                    if (this.labelObjects[index].RFIDtidcontrol == 2 || this.labelObjects[index].RFIDtidcontrol == 5 || this.labelObjects[index].RFIDtidcontrol == 6)
                                    {
                                        rfidXml = rfidXml + "<KEY_LOCK_TID>" + oldPassword + "</KEY_LOCK_TID>";
                                    }
                                    else if (this.labelObjects[index].RFIDtidcontrol == 4)
                                    {
                                        rfidXml = rfidXml + "<KEY_LOCK_PERMALOCK_TID>" + oldPassword + "</KEY_LOCK_PERMALOCK_TID>";
                                    }
                                    if (this.labelObjects[index].RFIDaccesspwdcontrol == 2 || this.labelObjects[index].RFIDaccesspwdcontrol == 5 || this.labelObjects[index].RFIDaccesspwdcontrol == 6)
                                    {
                                        rfidXml = rfidXml + "<KEY_LOCK_PASS>" + oldPassword + "</KEY_LOCK_PASS>";
                                    }
                                    else if (this.labelObjects[index].RFIDaccesspwdcontrol == 4)
                                    {
                                        rfidXml = rfidXml + "<KEY_LOCK_PERMALOCK_PASS>" + oldPassword + "</KEY_LOCK_PERMALOCK_PASS>";
                                    }
                                    if (this.labelObjects[index].RFIDkillpwdcontrol == 2 || this.labelObjects[index].RFIDkillpwdcontrol == 5 || this.labelObjects[index].RFIDkillpwdcontrol == 6)
                                    {
                                        rfidXml = rfidXml + "<KEY_LOCK_KILL>" + oldPassword + "</KEY_LOCK_KILL>";
                                    }
                                    else if (this.labelObjects[index].RFIDkillpwdcontrol == 4)
                                    {
                                        rfidXml = rfidXml + "<KEY_LOCK_PERMALOCK_KILL>" + oldPassword + "</KEY_LOCK_PERMALOCK_KILL>";
                                    }
                                    // Closing PRE_OP here ensures every pre-write lock step comes
                                    // before the WRITE element.
                                    rfidXml += "</PRE_OP><POST_OP><WRITE>";
                                    // OFFSET, LENGTH, BLOCK and DATA are written in that order.
                                    // LENGTH is the padded byte count from the branch above.
                                    rfidXml = rfidXml + "<OFFSET>" + dataOffset + "</OFFSET>";
                                    rfidXml = rfidXml + "<LENGTH>" + dataLength + "</LENGTH>";
                                    rfidXml = rfidXml + "<BLOCK>" + blockNumber + "</BLOCK>";
                                    rfidXml = rfidXml + "<DATA>" + hexData + "</DATA>";
                                    // TYPE and WRITE_MODE are fixed literals for every UHF write,
                                    // whatever the data type or encoding.
                                    rfidXml += "<TYPE>ECS</TYPE><WRITE_MODE>NONE</WRITE_MODE></WRITE></POST_OP>";

                                    // KEY_KILL is placed after POST_OP closes and before the
                                    // post-write lock steps.
                                    if (this.labelObjects[index].usekillpwd)
                                    {
                                        // killPassword is used only when usekillpwd is set.
                                        rfidXml = rfidXml + "<KEY_KILL>" + killPassword + "</KEY_KILL>";
                                    }

                                    // After the write, codes 1 and 5 add a non-permanent lock with
                                    // the new password and codes 3 and 6 add a permalock with it.
                                    // So 5 and 6 each produce one step before the write and one
                                    // after it. Every lock step, including the kill-password
                                    // area's, takes the old or new access password; killPassword
                                    // is only used in KEY_KILL.
                                    if (this.labelObjects[index].RFIDepccontrol == 1 || this.labelObjects[index].RFIDepccontrol == 5)
                                    {
                                        rfidXml = rfidXml + "<KEY_LOCK_UNLOCK_NEW>" + newPassword + "</KEY_LOCK_UNLOCK_NEW>";
                                    }
                                    else if (this.labelObjects[index].RFIDepccontrol == 3 || this.labelObjects[index].RFIDepccontrol == 6)
                                    {
                                        rfidXml = rfidXml + "<KEY_LOCK_PERMALOCK_NEW>" + newPassword + "</KEY_LOCK_PERMALOCK_NEW>";
                                    }
                                    if (this.labelObjects[index].RFIDusercontrol == 1 || this.labelObjects[index].RFIDusercontrol == 5)
                                    {
                                        rfidXml = rfidXml + "<KEY_LOCK_USER_NEW>" + newPassword + "</KEY_LOCK_USER_NEW>";
                                    }
                                    else if (this.labelObjects[index].RFIDusercontrol == 3 || this.labelObjects[index].RFIDusercontrol == 6)
                                    {
                                        rfidXml = rfidXml + "<KEY_LOCK_PERMALOCK_USER_NEW>" + newPassword + "</KEY_LOCK_PERMALOCK_USER_NEW>";
                                    }
                                    if (this.labelObjects[index].RFIDtidcontrol == 1 || this.labelObjects[index].RFIDtidcontrol == 5)
                                    {
                                        rfidXml = rfidXml + "<KEY_LOCK_TID_NEW>" + newPassword + "</KEY_LOCK_TID_NEW>";
                                    }
                                    else if (this.labelObjects[index].RFIDtidcontrol == 3 || this.labelObjects[index].RFIDtidcontrol == 6)
                                    {
                                        rfidXml = rfidXml + "<KEY_LOCK_PERMALOCK_TID_NEW>" + newPassword + "</KEY_LOCK_PERMALOCK_TID_NEW>";
                                    }
                                    if (this.labelObjects[index].RFIDaccesspwdcontrol == 1 || this.labelObjects[index].RFIDaccesspwdcontrol == 5)
                                    {
                                        rfidXml = rfidXml + "<KEY_LOCK_PASS_NEW>" + newPassword + "</KEY_LOCK_PASS_NEW>";
                                    }
                                    else if (this.labelObjects[index].RFIDaccesspwdcontrol == 3 || this.labelObjects[index].RFIDaccesspwdcontrol == 6)
                                    {
                                        rfidXml = rfidXml + "<KEY_LOCK_PERMALOCK_PASS_NEW>" + newPassword + "</KEY_LOCK_PERMALOCK_PASS_NEW>";
                                    }
                                    if (this.labelObjects[index].RFIDkillpwdcontrol == 1 || this.labelObjects[index].RFIDkillpwdcontrol == 5)
                                    {
                                        rfidXml = rfidXml + "<KEY_LOCK_KILL_NEW>" + newPassword + "</KEY_LOCK_KILL_NEW>";
                                    }
                                    else if (this.labelObjects[index].RFIDkillpwdcontrol == 3 || this.labelObjects[index].RFIDkillpwdcontrol == 6)
                                    {
                                        rfidXml = rfidXml + "<KEY_LOCK_PERMALOCK_KILL_NEW>" + newPassword + "</KEY_LOCK_PERMALOCK_KILL_NEW>";
                                    }
                                    // Each UHF object closes its own CONFIGURATION. HF types
                                    // instead close their single header CONFIGURATION immediately
                                    // and append their entries after it.
                                    rfidXml += "</CONFIGURATION>";

                                }

                                else if (this.labelObjects[index].RFIDEncodertype == 1)
                                {
                                    // Here Length counts 8-digit blocks, not bytes. Example: 10
                                    // digits pad to 16 and give Length 2.
                                    dataLength = Convert.ToInt32(Math.Ceiling((double)((float)hexData.Length / 8f)));
                                    // The padding digit count is derived from the block count, and
                                    // it uses the same alignment rule as the UHF branch.
                                    int padding = dataLength * 8 - hexData.Length;
                                    if (padding > 0)
                                    {
                                        for (int k = 0; k < padding; k++)
                                        {
                                            if (this.labelObjects[index].DataAlignment == 0)
                                            {
                                                hexData += "0";
                                            }
                                            else if (this.labelObjects[index].DataAlignment == 1)
                                            {
                                                hexData = "0" + hexData;
                                            }
                                            else if (this.labelObjects[index].DataAlignment == 2)
                                            {
                                                hexData += "F";
                                            }
                                            else if (this.labelObjects[index].DataAlignment == 3)
                                            {
                                                hexData = "F" + hexData;
                                            }
                                        }
                                    }
                                    // Only the first HF-type object on this label writes the
                                    // configuration header. Its retry count and power level
                                    // therefore apply to every later HF object on the same label,
                                    // which append only their own EC entries. The UHF branch never
                                    // sets this flag.
                                    if (!flagFirstRFIDObject)
                                    {
                                        // START_AT_BLOCK carries the value of RFIDEncodertype, not
                                        // HFstartblock. The retry count and power level come from
                                        // the first HF object only.
                                        rfidXml = string.Concat(new object[]
                                        {
                                            rfidXml,
                                            "<CONFIGURATION><START_AT_BLOCK>",
                                            this.labelObjects[index].RFIDEncodertype,
                                            "</START_AT_BLOCK><RETRIES>",
                                            this.labelObjects[index].RFIDerrortimes,
                                            "</RETRIES><DBP_POWER_LEVEL>",
                                            this.labelObjects[index].HFmodulepower,
                                            "</DBP_POWER_LEVEL></CONFIGURATION>"
                                        });
                                        flagFirstRFIDObject = true;
                                    }
                                    // Start comes from HFstartblock and Length is the block count
                                    // computed above. The padded hex is placed inside a CDATA
                                    // section.
                                    rfidXml = string.Concat(new object[]
                                    {
                                        rfidXml,
                                        "<ECs><EC><USERMEMORY Start=\"",
                                        this.labelObjects[index].HFstartblock,
                                        "\" Length=\"",
                                        dataLength,
                                        "\"><![CDATA[",
                                        hexData,
                                        "]]></USERMEMORY>"
                                    });
                                    // Each HF entry ends with a VERIFY element, Read when
                                    // HFreadverifylabel is set and NoVerify otherwise.
                                    if (this.labelObjects[index].HFreadverifylabel)
                                    {
                                        rfidXml += "<VERIFY>Read</VERIFY>";
                                    }
                                    else
                                    {
                                        rfidXml += "<VERIFY>NoVerify</VERIFY>";
                                    }
                                }
                                else if (this.labelObjects[index].RFIDEncodertype == 2)
                                {
                                    // Length counts 32-digit units (16 bytes). Example: 20 digits
                                    // pad to 32 and give Length 1.
                                    dataLength = Convert.ToInt32(Math.Ceiling((double)((float)hexData.Length / 32f)));
                                    int padding = dataLength * 32 - hexData.Length;
                                    if (padding > 0)
                                    {
                                        for (int l = 0; l < padding; l++)
                                        {
                                            if (this.labelObjects[index].DataAlignment == 0)
                                            {
                                                hexData += "0";
                                            }
                                            else if (this.labelObjects[index].DataAlignment == 1)
                                            {
                                                hexData = "0" + hexData;
                                            }
                                            else if (this.labelObjects[index].DataAlignment == 2)
                                            {
                                                hexData += "F";
                                            }
                                            else if (this.labelObjects[index].DataAlignment == 3)
                                            {
                                                hexData = "F" + hexData;
                                            }
                                        }
                                    }
                                    if (!flagFirstRFIDObject)
                                    {
                                        rfidXml = string.Concat(new object[]
                                        {
                                            rfidXml,
                                            "<CONFIGURATION><START_AT_BLOCK>",
                                            this.labelObjects[index].RFIDEncodertype,
                                            "</START_AT_BLOCK><RETRIES>",
                                            this.labelObjects[index].RFIDerrortimes,
                                            "</RETRIES><DBP_POWER_LEVEL>",
                                            this.labelObjects[index].HFmodulepower,
                                            "</DBP_POWER_LEVEL></CONFIGURATION>"
                                        });
                                        flagFirstRFIDObject = true;
                                    }
                                    // Type 2 writes HFstartblock twice: once as the UID text and
                                    // once as the EPC Start attribute.
                                    rfidXml = string.Concat(new object[]
                                    {
                                        rfidXml,
                                        "<ECs><EC><UID><![CDATA[",
                                        this.labelObjects[index].HFstartblock,
                                        "]]></UID><EPC Start=\"",
                                        this.labelObjects[index].HFstartblock,
                                        "\" Length=\"",
                                        dataLength,
                                        "\"><![CDATA[",
                                        hexData,
                                        "]]></EPC>"
                                    });
                                    if (this.labelObjects[index].HFreadverifylabel)
                                    {
                                        rfidXml += "<VERIFY>Read</VERIFY>";
                                    }
                                    else
                                    {
                                        rfidXml += "<VERIFY>NoVerify</VERIFY>";
                                    }
                                }
                                else if (this.labelObjects[index].RFIDEncodertype == 3)
                                {
                                    // Type 3 pads in 8-digit blocks and writes USERMEMORY exactly
                                    // like type 1. It differs only in the lock elements added
                                    // afterwards.
                                    dataLength = Convert.ToInt32(Math.Ceiling((double)((float)hexData.Length / 8f)));
                                    int padding = dataLength * 8 - hexData.Length;
                                    if (padding > 0)
                                    {
                                        for (int m = 0; m < padding; m++)
                                        {
                                            if (this.labelObjects[index].DataAlignment == 0)
                                            {
                                                hexData += "0";
                                            }
                                            else if (this.labelObjects[index].DataAlignment == 1)
                                            {
                                                hexData = "0" + hexData;
                                            }
                                            else if (this.labelObjects[index].DataAlignment == 2)
                                            {
                                                hexData += "F";
                                            }
                                            else if (this.labelObjects[index].DataAlignment == 3)
                                            {
                                                hexData = "F" + hexData;
                                            }
                                        }
                                    }
                                    if (!flagFirstRFIDObject)
                                    {
                                        rfidXml = string.Concat(new object[]
                                        {
                                            rfidXml,
                                            "<CONFIGURATION><START_AT_BLOCK>",
                                            this.labelObjects[index].RFIDEncodertype,
                                            "</START_AT_BLOCK><RETRIES>",
                                            this.labelObjects[index].RFIDerrortimes,
                                            "</RETRIES><DBP_POWER_LEVEL>",
                                            this.labelObjects[index].HFmodulepower,
                                            "</DBP_POWER_LEVEL></CONFIGURATION>"
                                        });
                                        flagFirstRFIDObject = true;
                                    }
                                    rfidXml = string.Concat(new object[]
                                    {
                                        rfidXml,
                                        "<ECs><EC><USERMEMORY Start=\"",
                                        this.labelObjects[index].HFstartblock,
                                        "\" Length=\"",
                                        dataLength,
                                        "\"><![CDATA[",
                                        hexData,
                                        "]]></USERMEMORY>"
                                    });
                                    // Label type 0 locks the user and TID areas, and type 3 only
                                    // sets SECURED. Other types add no lock element even when
                                    // locking is requested.
                                    if (this.labelObjects[index].HFlocklabel)
                                    {
                                        if (this.labelObjects[index].HFlabeltype == 0)
                                        {
                                            rfidXml += "<SECURED>ON</SECURED>";
                                            rfidXml += "<LOCKAREA>USER+TID</LOCKAREA>";
                                        }
                                        else if (this.labelObjects[index].HFlabeltype == 3)
                                        {
                                            rfidXml += "<SECURED>ON</SECURED>";
                                        }
                                    }
                                    if (this.labelObjects[index].HFreadverifylabel)
                                    {
                                        rfidXml += "<VERIFY>Read</VERIFY>";
                                    }
                                    else
                                    {
                                        rfidXml += "<VERIFY>NoVerify</VERIFY>";
                                    }
                                }
                            }
                        }
                        // Set for every RFID object that is allowed to print, even when ReadIDOnly
                        // is set or the data is empty. Such a label still counts toward
                        // printednum_RFID.
                        hasRfid = true;
                    }
                }
                // Advanced after every object, printable or not, so the loop visits each list
                // entry exactly once.
                index++;
            }
            if (usesBitmap)
            {

                // Only the bitmap's own Graphics is disposed here. In the direct path drawGraphics
                // is the caller's page graphics and must stay open.
                drawGraphics.Dispose();

                // The bitmap is placed at the cell origin at its physical size, which follows from
                // the resolution set when it was created.
                pageGraphics.DrawImageUnscaled(labelBitmap, labelOrigin);
                // The bitmap is disposed after DrawImageUnscaled returns, so each call releases
                // its label bitmap before the next cell is drawn.
                labelBitmap.Dispose();
            }

            // Incremented before the page-full check, so the cell just drawn counts toward closing
            // the page.
            this.labelsOnPage++;

            // Counts every cell, with or without RFID.
            CommonClass.printednum_Label++;
            if (hasRfid)
            {
                // This counter rises once per label regardless of how many RFID objects the label
                // holds.
                CommonClass.printednum_RFID++;
            }

            // labelsPerPage must be nonzero, or the modulo throws. The page is closed once the
            // count of labels on it reaches a multiple of labelsPerPage.
            if (this.labelsOnPage % this.labelsPerPage == 0)
            {


                if ((this.labelsPerPage <= 1) || (this.labelsOnPage != 0))
                {
                    // EndLabelPage closes the page opened by BeginLabelPage. The reset below makes
                    // the next call open a fresh one.
                    this.EndLabelPage();
                    // printedPageCount is this form's own tally, while currentprintnum is the
                    // shared counter in CommonClass. Both rise once per closed page.
                    this.printedPageCount++;

                    CommonClass.currentprintnum++;

                    // Resetting to 0 triggers BeginLabelPage on the next call. A page that is only
                    // partly filled stays open when this method returns.
                    this.labelsOnPage = 0;
                }

            }
            // Holds instructions from every RFID object on this label, concatenated in list order.
            return rfidXml;
        }
    }
}
