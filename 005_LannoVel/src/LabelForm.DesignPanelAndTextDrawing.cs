/*
 * Handles mouse input on the label design panel and draws label text. A double-click finds the
 * label object under the pointer and opens the property dialog chosen by a marker in its
 * ObjectName; the undo and redo stacks are then adjusted by the dialog result. A double-click on
 * empty space opens label setup instead. The mouse wheel either steps the label size or scrolls
 * the panel. ComposeVariableText builds a string from variable IDs, and DrawLabelText renders such
 * strings with optional letter spacing and outlines, using DrawOutlinedText and fonts from
 * CreateLabelFont.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using MSScriptControl;

namespace LannoVel
{
    public partial class LabelForm : Form, mainForm.IMergeToolStrip
    {
        /// <summary>
        /// Clears the selection, then looks up the object at the click point through mo4jI0Vmk0.
        /// The branches test ObjectName for one marker each, in order, so the first marker found
        /// decides which dialog opens. Each dialog is given the object itself and edits it in
        /// place. After any hit the panel is invalidated, even when no marker matched. A click that
        /// hits nothing calls LabelSetup(false) instead.
        /// </summary>
        void DesignPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            _selectedObjects.Clear();
            LabelObject labelObject = mo4jI0Vmk0(_labelObjects, e.X, e.Y);
            if (labelObject != null)
            {
                // Runs before any dialog opens, and for every hit object, including one whose name
                // matches no marker.
                EEr58nf348();
                string text = labelObject.ObjectName;
                if (text.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73240)) != -1)
                {
                    // The dialog receives the shared object list, the print table and the current
                    // row, so it can work from the live record rather than a copy of the fields.
                    BarcodePropertyForm barcodePropertyForm = new BarcodePropertyForm();
                    barcodePropertyForm.PrinterDpi = _PrinterDpi;
                    barcodePropertyForm.BarcodeNewSet = false;
                    barcodePropertyForm.LabelObjectList = _labelObjects;
                    barcodePropertyForm.BarcodeObject = labelObject;
                    barcodePropertyForm.LabelDatabase = _printDataTable;
                    barcodePropertyForm.CurrentDatabaseRecordIndex = _currentRow;
                    barcodePropertyForm.RFIDEncodertype = gVK4KXgHgx;
                    barcodePropertyForm.ShowDialog();
                    // On Yes, _redoStack is cleared. On any other result, including closing the
                    // dialog, one entry is popped from _undoStack.
                    if (barcodePropertyForm.DialogResult == DialogResult.Yes)
                    {
                        _redoStack.Clear();
                    }
                    else
                    {
                        _undoStack.Pop();
                    }
                }
                else if (text.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(60826)) != -1)
                {
                    TextPropertyForm textPropertyForm = new TextPropertyForm();
                    textPropertyForm.TextNewSet = false;
                    textPropertyForm.LabelObjectList = _labelObjects;
                    textPropertyForm.TextObject = labelObject;
                    textPropertyForm.LabelDatabase = _printDataTable;
                    textPropertyForm.CurrentDatabaseRecordIndex = _currentRow;
                    textPropertyForm.RFIDEncodertype = gVK4KXgHgx;
                    textPropertyForm.ShowDialog();
                    if (textPropertyForm.DialogResult == DialogResult.Yes)
                    {
                        _redoStack.Clear();
                    }
                    else
                    {
                        _undoStack.Pop();
                    }
                }
                else if (text.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73258)) != -1)
                {
                    // This branch and the next open the same dialog. Here, on Yes, nothing is
                    // copied back to labelObject beyond what the dialog itself does to
                    // LineRectObject.
                    LinePropertyForm linePropertyForm = new LinePropertyForm();
                    linePropertyForm.LineRectObject = labelObject;
                    linePropertyForm.ShowDialog();
                    if (linePropertyForm.DialogResult == DialogResult.Yes)
                    {
                        _redoStack.Clear();
                        // Both line dialog branches reset _LabelObjectModel to 0 on Yes. The other
                        // dialog branches leave it unchanged.
                        _LabelObjectModel = 0;
                    }
                    else
                    {
                        _undoStack.Pop();
                    }
                }
                else if (text.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73270)) != -1)
                {
                    LinePropertyForm linePropertyForm = new LinePropertyForm();
                    linePropertyForm.LineRectObject = labelObject;
                    linePropertyForm.ShowDialog();
                    if (linePropertyForm.DialogResult == DialogResult.Yes)
                    {
                        _redoStack.Clear();
                        _LabelObjectModel = 0;
                        // Unlike the previous branch, this one copies colour, width, dash style,
                        // fill, rectangleclass and corner radius from the dialog's LineRectObject
                        // back onto labelObject.
                        labelObject.ForeColor = linePropertyForm.LineRectObject.lineColor;
                        // The width is converted from millimetres to dots at 25.4 mm per inch,
                        // multiplied by _scale, and rounded by adding 0.5 before truncation.
                        // For example, 0.5 mm at 96 dpi with factor 1 gives 1.89 + 0.5, which
                        // becomes 2.
                        labelObject.LineWidth = (int)(linePropertyForm.LineRectObject.lineWidth * GraphicsDpi / 25.4f * _scale + 0.5f);
                        // Values 0 to 4 map to Solid, Dash, DashDot, DashDotDot and Dot. Any other
                        // value leaves the object's LineStyle as it was.
                        switch (linePropertyForm.LineRectObject.lineDashStyle)
                        {
                            case 0:
                                {
                                    labelObject.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                                    break;
                                }
                            case 1:
                                {
                                    labelObject.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                    break;
                                }
                            case 2:
                                {
                                    labelObject.LineStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                                    break;
                                }
                            case 3:
                                {
                                    labelObject.LineStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                                    break;
                                }
                            case 4:
                                {
                                    labelObject.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                                    break;
                                }
                        }
                        labelObject.fillRectangle = linePropertyForm.LineRectObject.fillRectangle;
                        labelObject.rectangleclass = linePropertyForm.LineRectObject.rectangleclass;
                        // Uses the same millimetre-to-dot conversion as LineWidth. For example, 2
                        // mm at 96 dpi with _scale 1 gives 7.56 + 0.5, which becomes 8.
                        labelObject.CornerRadius = (int)(linePropertyForm.LineRectObject.cornerRadius * GraphicsDpi / 25.4f * _scale + 0.5f);
                    }
                    else
                    {
                        _undoStack.Pop();
                    }
                }
                else if (text.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(22582)) != -1)
                {
                    ImagePropertyForm imagePropertyForm = new ImagePropertyForm();
                    imagePropertyForm.ImageObject = labelObject;
                    imagePropertyForm.LabelDatabase = _printDataTable;
                    imagePropertyForm.CurrentDatabaseRecordIndex = _currentRow;
                    imagePropertyForm.PrinterDpi = _PrinterDpi;
                    imagePropertyForm.LabelWidth = _LabelWidth;
                    imagePropertyForm.LabelHeight = _LabelHeight;
                    // This is the only dialog here shown with the form as its owner.
                    imagePropertyForm.ShowDialog(this);
                    if (imagePropertyForm.DialogResult == DialogResult.Yes)
                    {
                        _redoStack.Clear();
                    }
                    else
                    {
                        _undoStack.Pop();
                    }
                }
                else if (text.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73292)) != -1)
                {
                    RFIDPropertyForm rFIDPropertyForm = new RFIDPropertyForm();
                    rFIDPropertyForm.RfidNewSet = false;
                    rFIDPropertyForm.LabelObjectList = _labelObjects;
                    rFIDPropertyForm.RFIDObject = labelObject;
                    rFIDPropertyForm.LabelDatabase = _printDataTable;
                    rFIDPropertyForm.CurrentDatabaseRecordIndex = _currentRow;
                    // The seven form-level settings are handed in here and read back on Yes. This
                    // keeps the last accepted values on the form for the next RFID dialog.
                    rFIDPropertyForm.PrinterName = _PrinterName;
                    rFIDPropertyForm.RFIDEncodertype = gVK4KXgHgx;
                    rFIDPropertyForm.ReadIDOnly_type = wZy4eerOXY;
                    rFIDPropertyForm.RFIDerrortimes = YO34tRjf03;
                    rFIDPropertyForm.ReadIDTimeout = Cvi4gBR9Vo;
                    rFIDPropertyForm.HFmodulepower = op548OUmre;
                    rFIDPropertyForm.ReadIDSave2File = gBb4bYfbST;
                    rFIDPropertyForm.ReadIDSave2File_path = hqX40UK26D;
                    rFIDPropertyForm.ShowDialog();
                    if (rFIDPropertyForm.DialogResult == DialogResult.Yes)
                    {
                        gVK4KXgHgx = rFIDPropertyForm.RFIDEncodertype;
                        wZy4eerOXY = rFIDPropertyForm.ReadIDOnly_type;
                        YO34tRjf03 = rFIDPropertyForm.RFIDerrortimes;
                        Cvi4gBR9Vo = rFIDPropertyForm.ReadIDTimeout;
                        op548OUmre = rFIDPropertyForm.HFmodulepower;
                        gBb4bYfbST = rFIDPropertyForm.ReadIDSave2File;
                        hqX40UK26D = rFIDPropertyForm.ReadIDSave2File_path;
                        _redoStack.Clear();
                    }
                    else
                    {
                        _undoStack.Pop();
                    }
                }
                _labelDesignPanel.Invalidate();
            }
            else
            {
                LabelSetup(false);
            }
        }

        /// <summary>
        /// Checks for Control or Shift alone, by equality, so a wheel turn with both held falls
        /// through to scrolling. A positive Delta grows the label size and any other value shrinks
        /// it.
        /// </summary>
        void DesignPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            if (ModifierKeys == Keys.Control || ModifierKeys == Keys.Shift)
            {
                if (e.Delta > 0)
                {
                    SetLabelsize(1);
                }
                else
                {
                    SetLabelsize(-1);
                }
            }
            else
            {
                int i;
                // Each wheel event moves the bar 20 units regardless of the size of Delta. A Delta
                // of 0 takes the upward branch. The value is clamped to the range 0 to Maximum.
                if (e.Delta < 0)
                {
                    int scrollvalue = vScrollBar1.Value + 20;
                    if (scrollvalue > vScrollBar1.Maximum)
                    {
                        vScrollBar1.Value = vScrollBar1.Maximum;
                    }
                    else
                    {
                        vScrollBar1.Value = scrollvalue;
                    }
                }
                else
                {
                    int scrollvalue = vScrollBar1.Value - 20;
                    if (scrollvalue < 0)
                    {
                        vScrollBar1.Value = 0;
                    }
                    else
                    {
                        vScrollBar1.Value = scrollvalue;
                    }
                }
                // A value of Maximum/2 gives offset 0, which centres the panel vertically in
                // _backDesignPanel. For example, with Maximum 200 and Value 120, the offset is -20 and
                // the panel moves 20 up.
                i = (vScrollBar1.Maximum / 2) - vScrollBar1.Value;
                _labelDesignPanel.Top = -1 * (_labelDesignPanel.Height - _backDesignPanel.Height) / 2 + i;
                // Invalidates the form itself rather than the design panel.
                Invalidate(false);
            }
        }

        void FocusDesignPanel(object sender, EventArgs e)
        {
            _labelDesignPanel.Focus();
        }

        /// <summary>
        /// variableIds is split on a separator, and each part is parsed as an int. A non-numeric
        /// part makes int.Parse throw a FormatException, which is not caught here. IDs with no
        /// matching variable are skipped silently. The texts of the found variables are joined in
        /// the order the IDs are listed.
        /// </summary>
        string ComposeVariableText(string variableIds, List<CommonClass.Variable> variables)
        {
            string text = "";
            string[] array = variableIds.Split(new string[]
            {
                agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4158)
            }, StringSplitOptions.RemoveEmptyEntries);
            int i;
            for (i = 0; i < array.Length; i++)
            {
                p0FworYEB9rNprmpn09 p0FworYEB9rNprmpn = new p0FworYEB9rNprmpn09();
                p0FworYEB9rNprmpn.iKHYuLUkkN = int.Parse(array[i]);
                // The parsed ID is placed in iKHYuLUkkN, and SPpYF6k03b on the same instance is
                // the predicate FindIndex uses. FindIndex returns -1 when nothing matches.
                int num = variables.FindIndex(new Predicate<CommonClass.Variable>(p0FworYEB9rNprmpn.SPpYF6k03b));
                if (num > -1)
                {
                    string text2 = variables[num].data;
                    int fixedlength = variables[num].fixedlength;
                    if (fixedlength > 0)
                    {
                        if (text2.Length > fixedlength)
                        {
                            // Overlong data keeps only its rightmost characters. For example,
                            // "12345" with fixedlength 3 becomes "345".
                            text2 = text2.Substring(text2.Length - fixedlength, fixedlength);
                        }
                        else if (text2.Length < fixedlength)
                        {
                            int padCount = fixedlength - text2.Length;
                            int j = 0;
                            // Adds padCount copies of the pad string to the left, one per loop
                            // pass.
                            while (j < padCount)
                            {
                                text2 = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(1942) + text2;
                                j++;
                            }
                        }
                    }
                    // Expression handling runs only when both marker strings occur somewhere in
                    // the text. Otherwise the text is used as it is.
                    if (text2.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73398)) != -1 && text2.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73412)) != -1)
                    {
                        string text3 = string.Empty;
                        // Splitting on both markers with RemoveEmptyEntries drops the markers
                        // themselves. The text between marked sections also becomes a piece and
                        // goes through evaluation.
                        string[] array2 = text2.Split(new string[]
                        {
                            agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73398),
                             agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73412)
                         }, StringSplitOptions.RemoveEmptyEntries);
                        string[] array3 = array2;
                        for (int k = 0; k < array3.Length; k++)
                        {
                            string text4 = array3[k];
                            try
                            {
                                // Every sharename found in any variable of any label object is
                                // replaced by that variable's data. Replacement follows the order
                                // of the objects and variables, so when one sharename contains
                                // another, the earlier one wins.
                                foreach (LabelObject labelObject in _labelObjects)
                                {
                                    foreach (CommonClass.Variable variable in labelObject.Variables)
                                    {
                                        if (variable.sharename.Length > 0)
                                        {
                                            text4 = text4.Replace(variable.sharename, variable.data);
                                        }
                                    }
                                }
                                // A new script engine is created for each piece. If Eval throws,
                                // or returns null so that ToString throws, the catch appends the
                                // piece with its sharenames already replaced.
                                ScriptControlClass scriptControlClass = new ScriptControlClass();
                                scriptControlClass.Language = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73428);
                                scriptControlClass.UseSafeSubset = true;
                                scriptControlClass.AllowUI = false;
                                object obj = scriptControlClass.Eval(text4);
                                text3 += obj.ToString();
                            }
                            catch
                            {
                                text3 += text4;
                            }
                        }
                        text2 = text3;
                    }
                    text += text2;
                }
            }
            return text;
        }

        /// <summary>
        /// Builds the glyph outlines of the text as a path, fills the path with fillColor, then
        /// strokes it with the pen. The stroke is drawn last, so the outline lies on top of the
        /// fill. The path and pen are disposed before returning.
        /// </summary>
        void DrawOutlinedText(Graphics graphics, float scale, string text, Font font, Color lineColor, Color fillColor, int lineWidth, int lineStyle, PointF origin)
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            Pen pen = new Pen(lineColor);
            // lineWidth is counted in dots at _PrinterDpi, the value also handed to dialogs as
            // PrinterDpi, and is rescaled to this surface. For example, with scale 2, lineWidth 3,
            // DpiX 96 and _PrinterDpi 300, the width is 2*3*96/300 = 1.92.
            pen.Width = scale * lineWidth * graphics.DpiX / _PrinterDpi;
            // Values 0 to 4 pick the dash pattern. Any other value keeps the pen's default Solid
            // style.
            switch (lineStyle)
            {
                case 0:
                    {
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                        break;
                    }
                case 1:
                    {
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        break;
                    }
                case 2:
                    {
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                        break;
                    }
                case 3:
                    {
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                        break;
                    }
                case 4:
                    {
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        break;
                    }
            }
            // Converts points to device units at the surface's horizontal DPI. For example, a 12
            // pt font at 96 dpi gives an em size of 12 * 96 / 72 = 16.
            float emSize = graphics.DpiX * font.SizeInPoints / 72f;
            // FontStyle flags are passed as their int value, as AddString expects.
            graphicsPath.AddString(text, font.FontFamily, (int)font.Style, emSize, origin, new StringFormat());
            graphics.FillPath(new SolidBrush(fillColor), graphicsPath);
            graphics.DrawPath(pen, graphicsPath);
            graphicsPath.Dispose();
            pen.Dispose();
        }

        /// <summary>
        /// With positive spacing, each character is drawn on its own. The gap after each character
        /// is chosen so the total run equals the whole-string width plus spacing times (length -
        /// 1). Otherwise the string is drawn once.
        /// </summary>
        void DrawSpacedText(Graphics graphics, string text, Font font, PointF origin, Color color, float spacing)
        {
            PointF point = origin;
            if (spacing > 0f)
            {
                SizeF layoutRectangle = graphics.MeasureString(text, font);
                float num = layoutRectangle.Width + spacing * (float)(text.Length - 1);
                float num2 = 0f;
                char[] array = text.ToCharArray();
                char[] array2 = array;
                for (int i = 0; i < array2.Length; i++)
                {
                    char value = array2[i];
                    SizeF sizeF = graphics.MeasureString(value.ToString(), font);
                    num2 += sizeF.Width;
                }
                // For example, "AB" measured at 30 with spacing 4 gives a target of 34. If each
                // letter measures 14, the sum is 28, so the gap is (34 - 28) / 1 = 6. The run
                // spans 14 + 6 + 14 = 34.
                float num3 = (num - num2) / (float)(text.Length - 1);
                char[] array3 = array;
                for (int j = 0; j < array3.Length; j++)
                {
                    char value2 = array3[j];
                    float width = 0f;
                    width = graphics.MeasureString(value2.ToString(), font).Width;
                    Brush brush = new SolidBrush(color);
                    graphics.DrawString(value2.ToString(), font, brush, point);
                    // Advances by the character's own measured width plus the shared gap, so
                    // narrow and wide glyphs keep even spacing between them.
                    point.X += width + num3;
                }
            }
            else
            {
                Brush brush2 = new SolidBrush(color);
                graphics.DrawString(text, font, brush2, point);
            }
        }

        /// <summary>
        /// Uses the same spacing arithmetic as DrawSpacedText. It also honours the object's
        /// textoutline flag, drawing each character, or the whole string, through DrawOutlinedText
        /// with the object's outline width and style and with color as the fill.
        /// </summary>
        void DrawLabelText(LabelObject labelObject, float scale, Graphics graphics, string text, Font font, PointF origin, Color color, float spacing)
        {
            PointF point = origin;
            if (spacing > 0f)
            {
                SizeF layoutRectangle = graphics.MeasureString(text, font);
                float num = layoutRectangle.Width + spacing * (float)(text.Length - 1);
                float num2 = 0f;
                char[] array = text.ToCharArray();
                char[] array2 = array;
                for (int i = 0; i < array2.Length; i++)
                {
                    char value = array2[i];
                    SizeF sizeF = graphics.MeasureString(value.ToString(), font);
                    num2 += sizeF.Width;
                }
                float num3 = (num - num2) / (float)(text.Length - 1);
                char[] array3 = array;
                for (int j = 0; j < array3.Length; j++)
                {
                    char value2 = array3[j];
                    float width = 0f;
                    width = graphics.MeasureString(value2.ToString(), font).Width;
                    if (labelObject.textoutline)
                    {
                        Color lineColor = labelObject.textoutline_lineColor;
                        // When the surface's DpiX is above 179 and scale is exactly 1, any outline
                        // colour other than white is drawn black. For example, a red outline stays
                        // red at 96 dpi but turns black at 300 dpi.
                        if (graphics.DpiX > 179f && scale == 1f && lineColor != Color.White)
                        {
                            lineColor = Color.Black;
                        }
                        DrawOutlinedText(graphics, scale, value2.ToString(), font, lineColor, color, labelObject.textoutline_lineWidth, labelObject.textoutline_lineStyle, point);
                    }
                    else
                    {
                        Brush brush = new SolidBrush(color);
                        graphics.DrawString(value2.ToString(), font, brush, point);
                    }
                    point.X += width + num3;
                }
            }
            else if (labelObject.textoutline)
            {
                Color lineColor2 = labelObject.textoutline_lineColor;
                if (graphics.DpiX > 179f && scale == 1f && lineColor2 != Color.White)
                {
                    lineColor2 = Color.Black;
                }
                DrawOutlinedText(graphics, scale, text, font, lineColor2, color, labelObject.textoutline_lineWidth, labelObject.textoutline_lineStyle, point);
            }
            else
            {
                Brush brush2 = new SolidBrush(color);
                graphics.DrawString(text, font, brush2, point);
            }
        }

        /// <summary>
        /// A name ending in the marker is looked up, with the marker removed, among the first
        /// family names of the collections in CommonClass.myfontlist. Replace strips every
        /// occurrence of the marker, not only the one at the end. If no collection matches, the
        /// method returns null, and callers must handle that. Any other name is passed straight to
        /// the Font constructor.
        /// </summary>
        Font CreateLabelFont(string fontName, float size, FontStyle style)
        {
            Font result = null;
            if (fontName.EndsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73062)))
            {
                List<System.Drawing.Text.PrivateFontCollection>.Enumerator enumerator = CommonClass.myfontlist.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    System.Drawing.Text.PrivateFontCollection current = enumerator.Current;
                    // string.Compare without options is case-sensitive, so names that differ only
                    // in case do not match.
                    if (string.Compare(current.Families[0].Name, fontName.Replace(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73062), "")) == 0)
                    {
                        result = new Font(current.Families[0], size, style);
                        break;
                    }
                }
            }
            else
            {
                result = new Font(fontName, size, style);
            }
            return result;
        }
    }
}
