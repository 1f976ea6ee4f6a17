using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ZXing.Common;

namespace LannoVel
{
    /// <summary>
    /// LabelForm members the pieces call but no piece holds: the other names of methods that exist
    /// under one name, and the missing logic written from its callers.
    /// </summary>
    public partial class LabelForm
    {
        // ---- the events towards mainForm --------------------------------------------------------------
        private void SetUndotoolStripButtonHandlerEvent(bool enable)
        {
            SetUndotoolStripButton?.Invoke(enable);
        }

        private void SetRedotoolStripButtonHandlerEvent(bool enable)
        {
            SetRedotoolStripButton?.Invoke(enable);
        }

        private void SetSavetoolStripButtonHandlerEvent(bool enable)
        {
            SetSavetoolStripButton?.Invoke(enable);
        }

        private void SetPastetoolStripButtonHandlerEvent(bool enable)
        {
            SetPastetoolStripButton?.Invoke(enable);
        }

        private void SetCutCopytoolStripButtonHandlerEvent(bool enable)
        {
            SetCutCopytoolStripButton?.Invoke(enable);
        }

        private void SetDatabasetoolStripButtonHandlerEvent(bool enable)
        {
            SetDatabasetoolStripButton?.Invoke(enable);
        }

        /// <summary>Shows the label's size on mainForm's status bar.</summary>
        private void UpdateLablebarText()
        {
            ShowChildFormMessage?.Invoke(labelWidth.ToString(CommonClass.DecLengthString) + " x " + labelHeight.ToString(CommonClass.DecLengthString) + " mm");
        }

        /// <summary>The record buttons of mainForm follow whether the label has records.</summary>
        private void GetMoveButtonEnabled()
        {
            sI3BlQaVE3(dataTable != null && dataTable.Rows.Count > 0);
        }

        // ---- the design panel's handlers under the names labelForm_Load hooks them by ----------------
        private void panelTotal_Paint(object sender, PaintEventArgs e)
        {
            LabelForm_Paint(sender, e);
        }

        private void panelTotal_MouseDown(object sender, MouseEventArgs e)
        {
            DesignPanel_MouseDown(sender, e);
        }

        private void panelTotal_MouseUp(object sender, MouseEventArgs e)
        {
            DesignPanel_MouseUp(sender, e);
        }

        private void panelTotal_MouseMove(object sender, MouseEventArgs e)
        {
            Canvas_MouseMove(sender, e);
        }

        private void panelTotal_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DesignPanel_MouseDoubleClick(sender, e);
        }

        private void panelTotal_MouseWheel(object sender, MouseEventArgs e)
        {
            DesignPanel_MouseWheel(sender, e);
        }

        private void panelTotal_MouseEnter(object sender, EventArgs e)
        {
            FocusDesignPanel(sender, e);
        }

        // ---- the toolbar's enabled states -----------------------------------------------------------
        private void manageTextStripButtons(List<LabelObject> objects)
        {
            UpdateObjectFontToolStripButton(objects);
        }

        private void V3HjoOJJ5f(List<LabelObject> objects)
        {
            UpdateObjectFontToolStripButton(objects);
        }

        private void Manage2stripbuttons(bool enable)
        {
            UpdateToolStripButtonEnabled(enable);
        }

        private void managePlaceObjectForward(bool enable)
        {
            PageRotate_leftToolButton1(enable);
        }

        private void manageEndOfList(bool enable)
        {
            HAlignToolButton(enable);
        }

        /// <summary>ComposeVariableText's name for VariableIdMatcher.</summary>
        private sealed class p0FworYEB9rNprmpn09
        {
            private readonly VariableIdMatcher matcher = new VariableIdMatcher();

            public int iKHYuLUkkN
            {
                get { return matcher.id; }
                set { matcher.id = value; }
            }

            public bool SPpYF6k03b(CommonClass.Variable variable)
            {
                return matcher.Matches(variable);
            }
        }

        /// <summary>The cursor mainForm gives for the picked drawing tool, shown over the label.</summary>
        public void SetCursor(Bitmap cursor)
        {
            // Made from icon data: a bare icon handle is no cursor for X11 (Mono).
            using (MemoryStream stream = new MemoryStream())
            {
                Icon.FromHandle(cursor.GetHicon()).Save(stream);
                stream.Position = 0;
                _labelDesignPanel.Cursor = new Cursor(stream);
            }
        }

        // ---- zoom / fit ------------------------------------------------------------------------------
        private void refreshSize(int zoom)
        {
            scaleGUI(zoom);
        }

        private void RepairLabelResolution(int zoom)
        {
            scaleGUI(zoom);
        }

        private void pCD5FuWCfx(int zoom)
        {
            scaleGUI(zoom);
        }

        /// <summary>True while the view is fitted to the window (SetLabelsize(0)).</summary>
        private bool A86Bghn1J2;
        private ref bool enabledSetBtn => ref A86Bghn1J2;
        /// <summary>Raised after an RFID object is added; the fit then leaves more margin.</summary>
        private int DesignScale;

        /// <summary>Resizing by a dragged handle moves the barcode scale in whole steps.</summary>
        private float RoundScale(float steps)
        {
            return (float)Math.Round(steps, MidpointRounding.AwayFromZero);
        }

        /// <summary>Refits the label after the print dialog changed the printer.</summary>
        private void SetlabeldrawsizeDelegate(bool refit)
        {
            if (refit)
            {
                scaleGUI(A86Bghn1J2 ? 0 : (int)(_scale * 100));
            }
        }

        private void InvalidateMyRegion()
        {
            _labelDesignPanel.Invalidate();
        }

        /// <summary>The printer's dpi may have changed: barcode and image sizes follow it.</summary>
        private void ChangePageSize()
        {
            compareprecision();
        }

        private void zLD5itjr8F()
        {
            compareprecision();
        }

        /// <summary>Printer dpi the object sizes were last set for (compareprecision).</summary>
        private int jFnBRv2u9j;
        private ref int LastPrinterDpi => ref jFnBRv2u9j;
        private ref int precision => ref jFnBRv2u9j;
        private ref int current => ref _PrinterDpi;

        // ---- undo ------------------------------------------------------------------------------------
        private void G0o5erGebm()
        {
            pushIntoUndoStack();
        }

        private void UndoArray()
        {
            pushIntoUndoStack();
        }

        private void UndoArrayModified()
        {
            pushIntoUndoStack();
        }

        private void EEr58nf348()
        {
            pushIntoUndoStack();
        }

        private void pwp5ty7swL(bool ch)
        {
            pushIntoUndoStack1(ch);
        }

        /// <summary>Paste counter: each paste moves the copies one step further.</summary>
        private int zkL4ugJ8Bc;
        private ref int shearTime => ref zkL4ugJ8Bc;

        // ---- hit testing -----------------------------------------------------------------------------
        /// <summary>The topmost object (the list's end is the top) whose body or outline is at x, y.</summary>
        private LabelObject mo4jI0Vmk0(List<LabelObject> objects, int x, int y)
        {
            for (int i = objects.Count - 1; i >= 0; i--)
            {
                if (objects[i].Near(x, y))
                {
                    return objects[i];
                }
            }
            return null;
        }

        private LabelObject HitTestObject(List<LabelObject> objects, int x, int y)
        {
            return mo4jI0Vmk0(objects, x, y);
        }

        /// <summary>The topmost object with a handle at x, y; handle gets NearPoint's number, 0 if none.</summary>
        private LabelObject HitTestHandle(List<LabelObject> objects, ref int handle, int x, int y)
        {
            for (int i = objects.Count - 1; i >= 0; i--)
            {
                int point = objects[i].NearPoint(x, y);
                if (point > 0)
                {
                    handle = point;
                    return objects[i];
                }
            }
            handle = 0;
            return null;
        }

        /// <summary>Distribution works through the selection from left to right or top to bottom.</summary>
        private void sortselectlist()
        {
            selectList.Sort(delegate (LabelObject a, LabelObject b)
            {
                Rectangle ra = a.GetBound();
                Rectangle rb = b.GetBound();
                int c = ra.Left.CompareTo(rb.Left);
                return c != 0 ? c : ra.Top.CompareTo(rb.Top);
            });
        }

        /// <summary>The label's rectangle on the design panel, as the distribution code measures it.</summary>
        private ref Rectangle externalRec => ref _drawRectangle;

        /// <summary>Selects the object at index in the list (nothing if there is none).</summary>
        private void SetSelectedItem(int index)
        {
            _selectedObjects.Clear();
            if (index >= 0 && index < _labelObjects.Count)
            {
                _selectedObjects.Add(_labelObjects[index]);
            }
        }

        /// <summary>After an import: no history, nothing unsaved, the view fitted again.</summary>
        private void Reset()
        {
            _undoStack.Clear();
            _redoStack.Clear();
            SetUndotoolStripButtonHandlerEvent(false);
            SetRedotoolStripButtonHandlerEvent(false);
            u0x4IGjWeY = false;
            scaleGUI(0);
        }

        /// <summary>After a label is opened: ids go on from the highest loaded, no selection, no history.</summary>
        private void ObjectToOperate()
        {
            foreach (LabelObject labelObject in _labelObjects)
            {
                if (XfC4Nxx5fd < labelObject.id)
                {
                    XfC4Nxx5fd = labelObject.id;
                }
            }
            _selectedObjects.Clear();
            _undoStack.Clear();
            _redoStack.Clear();
            SetUndotoolStripButtonHandlerEvent(false);
            SetRedotoolStripButtonHandlerEvent(false);
        }

        /// <summary>Shows the opened file on mainForm's status bar.</summary>
        private void GetFileInfo(int index)
        {
            ShowChildFormMessage?.Invoke(savefilepathname);
        }

        /// <summary>A label package is a zlib-compressed label file (CompressFile / DecompressFile).</summary>
        private void openLabelPackage(string filename)
        {
            string unpacked = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(filename) + "." + Guid.NewGuid().ToString("N"));
            DecompressFile(filename, unpacked);
            try
            {
                OpenLabel(unpacked);
            }
            finally
            {
                File.Delete(unpacked);
            }
            savefilepathname = "";
            this.Text = Path.GetFileNameWithoutExtension(filename);
        }

        // ---- variables and serial numbers --------------------------------------------------------------
        private string parse_variables(string variableIds, List<CommonClass.Variable> variables)
        {
            return ComposeVariableText(variableIds, variables);
        }

        private string textWithoutSplit(string variableIds, List<CommonClass.Variable> variables)
        {
            return ComposeVariableText(variableIds, variables);
        }

        private string GetObjectData(string variableIds, List<CommonClass.Variable> variables)
        {
            return ComposeVariableText(variableIds, variables);
        }

        private string GetObjectText(string variableIds, List<CommonClass.Variable> variables)
        {
            return ComposeVariableText(variableIds, variables);
        }

        private string ResolveObjectData(string variableIds, List<CommonClass.Variable> variables)
        {
            return ComposeVariableText(variableIds, variables);
        }

        private static readonly NumberSystem decimalNumbers = new NumberSystem("0123456789");
        private static readonly NumberSystem hexNumbers = new NumberSystem("0123456789ABCDEF");

        private long KNyjLk8XFP(string digits)
        {
            return decimalNumbers.FromString(digits);
        }

        private string JEpj7YmDJp(long value)
        {
            return decimalNumbers.ToString(value);
        }

        private long rM7jFg0P7d(string hexDigits)
        {
            return hexNumbers.FromString(hexDigits.ToUpperInvariant());
        }

        private string uprjYoLr2K(long value)
        {
            return hexNumbers.ToString(value);
        }

        /// <summary>The serial value a print run hands to keyboard and camera variables.</summary>
        private string snfBarcode = "";

        // ---- fonts and text ----------------------------------------------------------------------------
        private Font CreateFont(string fontName, float size, FontStyle style)
        {
            return CreateLabelFont(fontName, size, style);
        }

        private Font createFont(string fontName, float size, FontStyle style)
        {
            return CreateLabelFont(fontName, size, style);
        }

        private Font getFont(string fontName, float size, FontStyle style)
        {
            return CreateLabelFont(fontName, size, style);
        }

        private void drawItemText(LabelObject labelObject, float scale, Graphics graphics, string text, Font font, PointF origin, Color color, float spacing)
        {
            DrawLabelText(labelObject, scale, graphics, text, font, origin, color, spacing);
        }

        private void DrawString(Graphics graphics, string text, Font font, PointF origin, Color color, float spacing)
        {
            DrawSpacedText(graphics, text, font, origin, color, spacing);
        }

        private void drawTextObject(Graphics graphics, float scale, string text, Font font, Color lineColor, Color fillColor, int lineWidth, int lineStyle, PointF origin)
        {
            DrawOutlinedText(graphics, scale, text, font, lineColor, fillColor, lineWidth, lineStyle, origin);
        }

        private SizeF MeasureText(string textline, Font itemfont, float charGap, float lineGap, int lineGapIndex)
        {
            return measureTextObject(textline, itemfont, charGap, lineGap, lineGapIndex);
        }

        // ---- object painters under their other names ---------------------------------------------------
        private void DrawBarcodeObject(Graphics g, PointF position, LabelObject label, float scale, out Rectangle bounds)
        {
            DrawBarcodes(g, position, label, scale, out bounds);
        }

        private void DrawQRcode(Graphics g, PointF position, LabelObject label, float scale, out Rectangle bounds)
        {
            DrawBarcodes(g, position, label, scale, out bounds);
        }

        private void DrawMatrixCode(Graphics g, PointF position, LabelObject label, float scale, out Rectangle bounds)
        {
            DrawBarcodes(g, position, label, scale, out bounds);
        }

        private void DrawMicroQRCode(Graphics g, PointF position, LabelObject label, float scale, out Rectangle bounds)
        {
            DrawBarcodes(g, position, label, scale, out bounds);
        }

        private void DrawGS1DatamatrixCode(Graphics g, PointF position, LabelObject label, float scale, out Rectangle bounds)
        {
            DrawBarcodes(g, position, label, scale, out bounds);
        }

        private void CreateGs1QRCodeObject()
        {
        }

        private void DrawSingleLineText(Graphics g, PointF position, LabelObject label, float scale, out Rectangle bounds)
        {
            DrawTextObject(g, position, label, scale, out bounds);
        }

        private void DrawMultiLineText(Graphics g, PointF position, LabelObject label, float scale, out Rectangle bounds)
        {
            DrawTextObject2(g, position, label, scale, out bounds);
        }

        private void DrawRichText(Graphics g, PointF position, LabelObject label, float scale, out Rectangle bounds)
        {
            DrawTextObject3(g, position, label, scale, out bounds);
        }

        private void DrawPicture(Graphics g, PointF position, LabelObject label, float dpi, float zoom, out Rectangle bounds)
        {
            DrawImageObject(g, position, label, dpi, zoom, out bounds);
        }

        private void DrawRoundedRectangle(Graphics g, Pen pen, RectangleF rect, int radius)
        {
            DrawRoundedRect(g, pen, rect, radius);
        }

        private void DrawRoundedRectangle(Graphics g, Brush brush, RectangleF rect, int radius)
        {
            DrawFillRoundedRect(g, brush, rect, radius);
        }

        private void FillRoundedRectangle(Graphics g, Brush brush, RectangleF rect, int radius)
        {
            DrawFillRoundedRect(g, brush, rect, radius);
        }

        /// <summary>Height of one read-ID marker row beside the sheet.</summary>
        private int rSV4ogQW5m = 28;
        /// <summary>How many read-ID markers the last paint drew.</summary>
        private int j5o4xE8EIa;

        /// <summary>
        /// A read-ID object prints nothing: beside the sheet it is shown as a marker, filled when the
        /// object only reads the tag id.
        /// </summary>
        private void DrawReadID(Graphics g, PointF position, float dpi, float zoom, bool readIdOnly, out Rectangle bounds)
        {
            bounds = new Rectangle((int)(position.X + 0.5f), (int)(position.Y + 0.5f), 80, rSV4ogQW5m - 4);
            using (Pen pen = new Pen(Color.Blue, 1f))
            {
                if (readIdOnly)
                {
                    using (SolidBrush brush = new SolidBrush(Color.LightSteelBlue))
                    {
                        g.FillRectangle(brush, bounds);
                    }
                }
                g.DrawRectangle(pen, bounds);
            }
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
            {
                g.DrawString("RFID", font, Brushes.Blue, bounds.X + 4, bounds.Y + 4);
            }
        }

        // ---- 1D and 2D symbols -------------------------------------------------------------------------
        private BitMatrix createQRcode(string text, int version, int errorLevel, int charset)
        {
            return EncodeQrCode(text, version, errorLevel, charset);
        }

        private Bitmap createPDF417(string text, int rows, int columns, float heightMm, int moduleWidth, int errorLevel, float dpi, float zoom, bool transparent, Color foreColor, Color backColor)
        {
            return CreatePdf417Bitmap(text, rows, columns, heightMm, moduleWidth, errorLevel, dpi, zoom, transparent, backColor, foreColor);
        }

        private Bitmap generateDataMatrix(string text, int moduleSize, int mode, int sizeIndex, float dpi, float zoom, bool transparent, Color foreColor, Color backColor)
        {
            return CreateDataMatrixBitmap(text, moduleSize, mode, sizeIndex, dpi, zoom, transparent, foreColor, backColor);
        }

        /// <summary>An Aztec symbol painted moduleSize printer dots per module, scaled to dpi and zoom.</summary>
        private Bitmap createAztec(string text, int moduleSize, int layers, int errorLevel, int charset, float dpi, float zoom, bool transparent, Color foreColor, Color backColor)
        {
            BitMatrix matrix = EncodeAztec(text, layers);
            if (matrix == null)
            {
                return null;
            }
            return PaintMatrix(matrix, moduleSize, dpi, zoom, transparent, foreColor, backColor);
        }

        /// <summary>
        /// ZXing.Net has no writer for Codablock, and no package the build can use encodes it. The exception
        /// lands in DrawBarcodes' general catch: each paint shows "Unsupported Barcode Type." in a "Barcode error"
        /// box and draws nothing.
        /// </summary>
        private BitMatrix createCodaBlock(string text, int errorLevel)
        {
            throw new NotSupportedException("Unsupported Barcode Type.");
        }

        private Bitmap PaintMatrix(BitMatrix matrix, int moduleSize, float dpi, float zoom, bool transparent, Color foreColor, Color backColor)
        {
            int module = Math.Max(1, (int)((float)moduleSize * dpi / (float)_PrinterDpi * zoom + 0.5f));
            Bitmap bitmap = new Bitmap(matrix.Width * module, matrix.Height * module);
            bitmap.SetResolution(dpi, dpi);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (SolidBrush fore = new SolidBrush(foreColor))
            {
                graphics.Clear(backColor);
                for (int y = 0; y < matrix.Height; y++)
                {
                    for (int x = 0; x < matrix.Width; x++)
                    {
                        if (matrix[x, y])
                        {
                            graphics.FillRectangle(fore, x * module, y * module, module, module);
                        }
                    }
                }
            }
            if (transparent)
            {
                bitmap = MakeWhiteTransparent(bitmap, dpi, 250);
            }
            return bitmap;
        }

        private Bitmap rotateImage(Bitmap source, int angle)
        {
            return RotateBitmap(source, angle);
        }

        // ---- images ------------------------------------------------------------------------------------
        /// <summary>
        /// Black and white by a threshold: pixels darker than threshold (0–255) turn black, the rest
        /// white; with transparent the white ones become transparent.
        /// </summary>
        private Bitmap MakeMonochrome(Bitmap source, int threshold, bool transparent)
        {
            Bitmap result = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb);
            result.SetResolution(source.HorizontalResolution, source.VerticalResolution);
            for (int y = 0; y < source.Height; y++)
            {
                for (int x = 0; x < source.Width; x++)
                {
                    Color c = source.GetPixel(x, y);
                    int gray = (c.R * 299 + c.G * 587 + c.B * 114) / 1000;
                    if (c.A > 0 && gray < threshold)
                    {
                        result.SetPixel(x, y, Color.Black);
                    }
                    else
                    {
                        result.SetPixel(x, y, transparent ? Color.Transparent : Color.White);
                    }
                }
            }
            return result;
        }

        private Bitmap ConvertToMonochrome(Bitmap source, int threshold)
        {
            return MakeMonochrome(source, threshold, false);
        }

        /// <summary>
        /// Halftone by error diffusion (Floyd–Steinberg): grey shades become a pattern of black dots;
        /// with transparent the white dots become transparent.
        /// </summary>
        private Bitmap MakeHalftone(Bitmap source, bool transparent)
        {
            int w = source.Width;
            int h = source.Height;
            float[,] gray = new float[w, h];
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    Color c = source.GetPixel(x, y);
                    gray[x, y] = c.A == 0 ? 255f : (c.R * 299 + c.G * 587 + c.B * 114) / 1000f;
                }
            }
            Bitmap result = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            result.SetResolution(source.HorizontalResolution, source.VerticalResolution);
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    float old = gray[x, y];
                    float value = old < 128f ? 0f : 255f;
                    float error = old - value;
                    result.SetPixel(x, y, value == 0f ? Color.Black : (transparent ? Color.Transparent : Color.White));
                    if (x + 1 < w) gray[x + 1, y] += error * 7f / 16f;
                    if (y + 1 < h)
                    {
                        if (x > 0) gray[x - 1, y + 1] += error * 3f / 16f;
                        gray[x, y + 1] += error * 5f / 16f;
                        if (x + 1 < w) gray[x + 1, y + 1] += error * 1f / 16f;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Pixels at least as light as threshold (0–255) in all three channels become transparent; the
        /// bitmap keeps dpi as its resolution.
        /// </summary>
        private Bitmap MakeWhiteTransparent(Bitmap source, float dpi, int threshold)
        {
            Bitmap result = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb);
            result.SetResolution(dpi, dpi);
            for (int y = 0; y < source.Height; y++)
            {
                for (int x = 0; x < source.Width; x++)
                {
                    Color c = source.GetPixel(x, y);
                    if (c.R >= threshold && c.G >= threshold && c.B >= threshold)
                    {
                        result.SetPixel(x, y, Color.Transparent);
                    }
                    else
                    {
                        result.SetPixel(x, y, c);
                    }
                }
            }
            return result;
        }

        /// <summary>The printed label as a 1-bit image for the PCX conversion (black stays black).</summary>
        private Bitmap transBMP(Bitmap source)
        {
            Bitmap mono = MakeMonochrome(source, 128, false);
            return mono.Clone(new Rectangle(0, 0, mono.Width, mono.Height), PixelFormat.Format1bppIndexed);
        }

        /// <summary>An imported image file saved again as PNG at path.</summary>
        private void ConvertImageFile(string sourcePath, string path)
        {
            using (Image image = Image.FromFile(sourcePath))
            using (Bitmap copy = new Bitmap(image))
            {
                copy.Save(path, ImageFormat.Png);
            }
        }

        private void GetBitmapBytes(Bitmap bitmap, out int bytesPerRow, out int rowCount, out byte[] data)
        {
            ConvertBitmapToBytes(bitmap, out bytesPerRow, out rowCount, out data);
        }

        // ---- file helpers --------------------------------------------------------------------------
        private byte[] dup50WWBSj(object value)
        {
            return ByteArrayBinaryFormatter(value);
        }

        private object Datadeserialize(byte[] bytes)
        {
            return BinaryFormatterByteArray(bytes);
        }

        private object CopyToObject(object source)
        {
            return DeepCopy(source);
        }

        private T DeepCopy<T>(T source)
        {
            return (T)DeepCopy((object)source);
        }

        private void SetPrinterDefaultPaper(string printerName, short paperSource)
        {
            SetPrinterOrientation(printerName, paperSource);
        }

        private void ParseLayLFNode(XmlNodeList nodes, string linkText, List<CommonClass.Variable> variables, string sourcePath)
        {
            ParseLabelObjects(nodes, linkText, variables, sourcePath);
        }

        /// <summary>Waits on the UI thread while keeping the window responsive.</summary>
        private void threadSleep(int milliseconds)
        {
            Thread.Sleep(milliseconds);
            Application.DoEvents();
        }

        // ---- printing ------------------------------------------------------------------------------
        private bool CheckPrinterReady()
        {
            return FunctionCheckPrintState();
        }

        private void ReadRFID()
        {
            FunctionReadUHFTag();
        }

        private void ReadRFIDEncoder()
        {
            FlashUHFTag();
        }

        private void waitingPrintFinish()
        {
            WaitForPrint();
        }

        private string getIP(string referenceIp)
        {
            return GetLocalIpAddress(referenceIp);
        }

        private bool TcpPortInUse(int port)
        {
            return IsPortInUse(port);
        }

        private byte[] getOneLabel(int column, int row)
        {
            return BuildLabelCommands(column, row);
        }

        private string EncodeToHex(string text, Encoding encoding)
        {
            return StringToHexString(text, encoding);
        }

        private string EncodeTextAsHex(string text, Encoding encoding)
        {
            return StringToHexString(text, encoding);
        }

        private string EncodeToHexByName(string text, string encodingName, bool withSeparator)
        {
            return StringToHex(text, encodingName, withSeparator);
        }

        private string EncodeTextAsHexWithCodePage(string text, string encodingName, bool withSeparator)
        {
            return StringToHex(text, encodingName, withSeparator);
        }

        /// <summary>Frees what a long print run piles up between records.</summary>
        private void clearMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        // CreatePrintCommand and the other print-page members: LabelForm.Print.cs.

        // The state of one print run (PrintLabel and the command builders).
        private bool printtofile;
        private bool printtoprinter;
        private int printercommandtype;
        private int fixcolordirection;
        private bool fixedcontent;
        private bool forcerefreshdraw;
        private bool hasrfidobject;
        private bool hasRFIDwriteobject;
        private bool NeedVerify;
        private bool inprinting;
        private int rfidprocess;
        private int rfidresultindex;
        private int rowPrintNum;
        private int uidindex;
        private int currentPrintNum;
        private bool exportPrinting;
        private bool directPrinting;
        private bool haveSelect;
        private ref int maxrfidretry => ref YO34tRjf03;
        private ref bool savervoutput => ref gBb4bYfbST;
        private ref string filenametosaverv => ref hqX40UK26D;
        private ref bool usePrintNumDataField => ref Qf44REY9Ga;

        // ---- UHF / HF tag reading --------------------------------------------------------------------
        /// <summary>The tag id the last read returned.</summary>
        private string Y4q4GG5nCu = "";
        private ref string rfidsinglereadedid => ref Y4q4GG5nCu;
        private bool IJo4DUMeod;
        private bool bVF4AG6oP3;

        private void changeRFIDInConfigINIFile()
        {
        }

        // ---- activation, OCR -------------------------------------------------------------------------
        /// <summary>True while this form is the active child.</summary>
        private bool cBXB6wcVHM;
        /// <summary>Set by the worker once LabelForm.ImageImport's import has run.</summary>
        private volatile bool workloopflag;

        // ---- Global: the names the image import (LabelForm.ImageImport) uses ------------------------------------
        private LabelGlobal global;

        private LabelGlobal Global
        {
            get
            {
                if (global == null)
                {
                    global = new LabelGlobal(this);
                }
                return global;
            }
        }
    }
}
