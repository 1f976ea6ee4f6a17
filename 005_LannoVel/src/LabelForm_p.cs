/*
 * Paints the label editor surface in one pass: a white rounded sheet, then every label object in
 * list order, then selection frames or drag guides. Before drawing, each object's Variables are
 * refreshed in place, type 2 from the current clock and type 3 from the current row of
 * _printDataTable, so the draw routines below render current values. Every drawing branch turns
 * millimetre or object data into pixel geometry from _drawRectangle's top-left corner and _scale,
 * and records it back on the object through SetBound or through StartPoint, EndPoint and
 * LineWidth. Selection frames are later drawn from GetBound. Finally, toolbar state is set through
 * the manage* methods and by invoking PsXB1mfs7t and F9tBphn5AK, driven by the selection count and
 * CommonClass.NeedCopyLabelObjectList.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LannoVel
{
    public partial class LabelForm : Form, mainForm.IMergeToolStrip
    {
        /// <summary>
        /// All output goes to e.Graphics. Each call redoes the variable refresh, the recording of
        /// bounds and the toolbar updates, so these stay in step with what was last painted.
        /// </summary>
        private void LabelForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            //紙再新描画
            using (SolidBrush whitebrush = new SolidBrush(Color.White))
            {
                // The sheet is a white rounded rectangle whose corner radius scales with
                // _scale and is rounded to the nearest pixel. For example, at 1.5 the radius
                // is (int)(7.5 + 0.5) = 8.
                DrawRoundedRectangle(e.Graphics, whitebrush, (RectangleF)this._drawRectangle,
                            (int)(5.0f * this._scale + 0.5f));
            }

            //ラベルオブジェクトを描画
            foreach (LabelObject labelobj in _labelObjects)
            {
                //動的変数
                for (int i = 0; i < labelobj.Variables.Count; i++)
                {
                    // Values are refreshed before any object is drawn, so this pass renders the
                    // time or record current at this paint. Only types 2 and 3 are touched; any
                    // other type keeps its data as it is.
                    CommonClass.Variable tmpval = labelobj.Variables[i];
                    if (tmpval.type == 2)
                    {
                        //時間
                        DateTime nowtime = DateTime.Now;
                        // datetimetype picks the format, and a value outside 0 to 19 leaves data
                        // unchanged. Month, day, hour, minute and second are unpadded unless a D2
                        // format is used.
                        if (tmpval.datetimetype == 0)
                        {
                            // Format 0 follows CommonClass.LannoVelLanguage. A value starting with
                            // "ja" gives year, month and day with unit suffixes; anything else
                            // gives a slash-separated form identical to format 3.
                            if (CommonClass.LannoVelLanguage.StartsWith("ja"))
                            {
                                tmpval.data = nowtime.Year + "年" + nowtime.Month + "月" + nowtime.Day + "日";
                            }
                            else
                            {
                                tmpval.data = nowtime.Year + "/" + nowtime.Month + "/" + nowtime.Day;
                            }
                        }
                        else if (tmpval.datetimetype == 1)
                        {
                            // The parts are joined with no separators or padding, so the length
                            // varies: a single-digit month and day give seven characters, and
                            // two-digit ones give eight.
                            tmpval.data = nowtime.Year.ToString() + nowtime.Month.ToString() + nowtime.Day.ToString();
                        }
                        else if (tmpval.datetimetype == 2)
                        {
                            // Substring(2, 2) keeps the last two digits of a four-digit year.
                            // Month and day stay unpadded.
                            tmpval.data = nowtime.Year.ToString().Substring(2, 2) + nowtime.Month + nowtime.Day;
                        }
                        else if (tmpval.datetimetype == 3)
                        {
                            tmpval.data = nowtime.Year + "/" + nowtime.Month + "/" + nowtime.Day;
                        }
                        else if (tmpval.datetimetype == 4)
                        {
                            // Format 4 is the full year, format 5 its last two digits and format 6
                            // its last digit.
                            tmpval.data = nowtime.Year.ToString();
                        }
                        else if (tmpval.datetimetype == 5)
                        {
                            tmpval.data = nowtime.Year.ToString().Substring(2, 2);
                        }
                        else if (tmpval.datetimetype == 6)
                        {
                            // Substring(3, 1) keeps only the final digit of a four-digit year.
                            tmpval.data = nowtime.Year.ToString().Substring(3, 1);
                        }
                        else if (tmpval.datetimetype == 7)
                        {
                            // D2 pads to two digits, so month 3 becomes "03". Format 8 uses D with
                            // no width and gives "3"; the later D2/D pairs for day, hour, minute
                            // and second follow the same pattern.
                            tmpval.data = nowtime.Month.ToString("D2");
                        }
                        else if (tmpval.datetimetype == 8)
                        {
                            tmpval.data = nowtime.Month.ToString("D");
                        }
                        else if (tmpval.datetimetype == 9)
                        {
                            tmpval.data = nowtime.Day.ToString("D2");
                        }
                        else if (tmpval.datetimetype == 10)
                        {
                            tmpval.data = nowtime.Day.ToString("D");
                        }
                        else if (tmpval.datetimetype == 11)
                        {
                            // Hour, minute and second are joined unpadded, so seven seconds past
                            // nine o'clock reads 9:0:7.
                            tmpval.data = nowtime.Hour + ":" + nowtime.Minute + ":" + nowtime.Second;
                        }
                        else if (tmpval.datetimetype == 12)
                        {
                            tmpval.data = nowtime.Hour.ToString("D2");
                        }
                        else if (tmpval.datetimetype == 13)
                        {
                            tmpval.data = nowtime.Hour.ToString("D");
                        }
                        else if (tmpval.datetimetype == 14)
                        {
                            tmpval.data = nowtime.Minute.ToString("D2");
                        }
                        else if (tmpval.datetimetype == 15)
                        {
                            tmpval.data = nowtime.Minute.ToString("D");
                        }
                        else if (tmpval.datetimetype == 16)
                        {
                            tmpval.data = nowtime.Second.ToString("D2");
                        }
                        else if (tmpval.datetimetype == 17)
                        {
                            tmpval.data = nowtime.Second.ToString("D");
                        }
                        else if (tmpval.datetimetype == 18)
                        {
                            // The week number comes from CommonClass.GetWeekOfYear. Format 18 pads
                            // it to two digits and format 19 leaves it unpadded.
                            tmpval.data = CommonClass.GetWeekOfYear().ToString("D2");
                        }
                        else if (tmpval.datetimetype == 19)
                        {
                            tmpval.data = CommonClass.GetWeekOfYear().ToString("D");
                        }
                    }
                    else if (tmpval.type == 3)
                    {
                        //データソース
                        if (_printDataTable != null && _printDataTable.Rows.Count > 0)
                        {
                                #region データソース

                                // _currentRow is a 1-based record number. Values below 1 are raised
                                // to 1.
                                if (_currentRow < 1)
                                {
                                    //RecordNoの干渉対策
                                    _currentRow = 1;
                                }
                                // A record number past the last row wraps back to 1 instead of
                                // being clamped to the last row. With 5 rows, a _currentRow of 6
                                // becomes 1. The change persists in the field for later paints.
                                if (_currentRow > _printDataTable.Rows.Count)
                                {
                                    //最終行から印刷させない　RecordNoの干渉対策
                                    _currentRow = 1;
                                }
                                // An out-of-range column index is reset to 0. Because tmpval is
                                // written back below, the variable keeps field 0 from then on.
                                if (tmpval.databasefield < 0 || tmpval.databasefield > _printDataTable.Columns.Count - 1)
                                {
                                    //フィールドの指定を修正
                                    tmpval.databasefield = 0;
                                }

                                // Rows are indexed with _currentRow - 1 because the record number
                                // is 1-based. A null cell leaves data with its previous value.
                                if (_printDataTable.Rows[_currentRow - 1][tmpval.databasefield] != null)
                                {
                                    // The cell is converted with ToString, so numbers and dates
                                    // appear in their default string form. After this,
                                    // CreateGs1QRCodeObject runs once for every data-source
                                    // variable on every paint, each time after that variable's
                                    // data is updated.
                                    tmpval.data = _printDataTable.Rows[_currentRow - 1][tmpval.databasefield].ToString();
                                }
                                //GS1QRコードを作成
                                CreateGs1QRCodeObject();
                                #endregion
                        }
                    }
                    // Stores tmpval back at index i, so the changes made above are kept in the
                    // list whether Variable is a class or a struct.
                    labelobj.Variables[i] = tmpval;
                }
            }
            // _cnt counts the objects handled by the DrawReadID branch. It decides each one's
            // layout slot and ends up in j5o4xE8EIa.
            int _cnt = 0;
            // Objects are drawn in list order, so a later object paints over an earlier one where
            // they overlap. The branch is chosen by the start of ObjectName, and the first match
            // wins.
            for (int i = 0; i < this._labelObjects.Count; i++)
            {
                if (this._labelObjects[i].ObjectName.StartsWith("QRCODEOBJECT"))
                {
                    Rectangle objBounds = new Rectangle();
                    DrawQRcode(e.Graphics, new PointF(this._drawRectangle.Left,
                                this._drawRectangle.Top),
                                this._labelObjects[i], this._scale, out objBounds);
                    // SetBound stores the pixel rectangle that the drawer reported through
                    // objBounds. The selection frames at the end of this method are drawn from
                    // GetBound.
                    this._labelObjects[i].SetBound(objBounds);
                }
                else if (this._labelObjects[i].ObjectName.StartsWith("MATRIXCODEOBJECT"))
                {
                    Rectangle objBounds = new Rectangle();
                    // texttype picks the symbology: 0 uses DrawMatrixCode, 1 Micro QR and 2 GS1
                    // DataMatrix. Any other value draws nothing, and objBounds is still stored as
                    // an empty rectangle.
                    if (_labelObjects[i].texttype == 0)
                    {
                        DrawMatrixCode(e.Graphics, new PointF(this._drawRectangle.Left,
                                this._drawRectangle.Top),
                                this._labelObjects[i], this._scale, out objBounds);
                    }
                    else if (_labelObjects[i].texttype == 1)
                    {
                        DrawMicroQRCode(e.Graphics, new PointF(this._drawRectangle.Left,
                                this._drawRectangle.Top),
                                this._labelObjects[i], this._scale, out objBounds);
                    }
                    else if (_labelObjects[i].texttype == 2)
                    {
                         DrawGS1DatamatrixCode(e.Graphics, new PointF(this._drawRectangle.Left,
                                this._drawRectangle.Top),
                                this._labelObjects[i], this._scale, out objBounds);
                    }
                    this._labelObjects[i].SetBound(objBounds);
                }
                else if (this._labelObjects[i].ObjectName.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73240)))
                {
                    Rectangle objBounds = new Rectangle();
                    // Barcodes follow the same pattern as the codes above: the drawer reports
                    // pixel bounds through out objBounds, and SetBound keeps them.
                    DrawBarcodes(e.Graphics, new PointF(this._drawRectangle.Left, this._drawRectangle.Top), this._labelObjects[i], this._scale, out objBounds);
                    this._labelObjects[i].SetBound(objBounds);
                }
                else if (this._labelObjects[i].ObjectName.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(60826)))
                {
                    Rectangle objBounds = new Rectangle();
                    // texttype 0 is single-line, 1 multi-line in a fixed width, 2 text on an arc.
                    if (this._labelObjects[i].texttype == 0)
                        DrawTextObject(e.Graphics, new PointF(this._drawRectangle.Left, this._drawRectangle.Top), this._labelObjects[i], this._scale, out objBounds);
                    else if (this._labelObjects[i].texttype == 1)
                        DrawTextObject2(e.Graphics, new PointF(this._drawRectangle.Left, this._drawRectangle.Top), this._labelObjects[i], this._scale, out objBounds);
                    else if (this._labelObjects[i].texttype == 2)
                        DrawTextObject3(e.Graphics, new PointF(this._drawRectangle.Left, this._drawRectangle.Top), this._labelObjects[i], this._scale, out objBounds);
                    // As with the matrix codes, a texttype outside 0 to 2 draws nothing but still
                    // stores an empty rectangle.
                    this._labelObjects[i].SetBound(objBounds);
                }
                else if (this._labelObjects[i].ObjectName.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73258)))
                {
                    // Positions are held in millimetres and converted with mm * DPI / 25.4 *
                    // _scale, then offset by the sheet's top-left corner. At 96 DPI and scale 1,
                    // 10 mm becomes 10 * 96 / 25.4 ≈ 37.8 px.
                    float startx = this._drawRectangle.Left +
                            this._labelObjects[i].startXposition * e.Graphics.DpiX / 25.4f * this._scale;
                    float starty = this._drawRectangle.Top +
                        this._labelObjects[i].startYposition * e.Graphics.DpiX / 25.4f * this._scale;

                    float endx = this._drawRectangle.Left +
                        this._labelObjects[i].endXposition * e.Graphics.DpiX / 25.4f * this._scale;
                    float endy = this._drawRectangle.Top +
                        this._labelObjects[i].endYposition * e.Graphics.DpiX / 25.4f * this._scale;

                    // Pen width uses the same millimetre conversion, so line thickness scales with
                    // zoom along with the geometry.
                    float linewidth = this._labelObjects[i].lineWidth * e.Graphics.DpiX / 25.4f * this._scale;

                    using (Pen linepen = new Pen(this._labelObjects[i].lineColor, linewidth))
                    {
                        // A value outside 0 to 4 leaves the new pen at its default solid style.
                        // The rectangle branch below maps such values to Dot instead.
                        if (this._labelObjects[i].lineDashStyle == 0)
                            linepen.DashStyle = DashStyle.Solid;
                        else if (this._labelObjects[i].lineDashStyle == 1)
                            linepen.DashStyle = DashStyle.Dash;
                        else if (this._labelObjects[i].lineDashStyle == 2)
                            linepen.DashStyle = DashStyle.DashDot;
                        else if (this._labelObjects[i].lineDashStyle == 3)
                            linepen.DashStyle = DashStyle.DashDotDot;
                        else if (this._labelObjects[i].lineDashStyle == 4)
                            linepen.DashStyle = DashStyle.Dot;

                        e.Graphics.DrawLine(linepen,
                            new PointF(startx, starty),
                            new PointF(endx, endy));
                    }

                    // Pixel geometry is kept on the object, rounded to the nearest pixel, so 37.8
                    // becomes (int)38.3 = 38. Lines get no SetBound call; these three properties
                    // hold their placement instead.
                    this._labelObjects[i].StartPoint = new Point((int)(startx + 0.5f), (int)(starty + 0.5f));
                    this._labelObjects[i].EndPoint = new Point((int)(endx + 0.5f), (int)(endy + 0.5f));
                    this._labelObjects[i].LineWidth = (int)(linewidth + 0.5f);
                }
                else if (this._labelObjects[i].ObjectName.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73270)))
                {
                    // This uses the same millimetre-to-pixel conversion as the line branch above.
                    float startx = this._drawRectangle.Left +
                            this._labelObjects[i].startXposition * e.Graphics.DpiX / 25.4f * this._scale;
                    float starty = this._drawRectangle.Top +
                        this._labelObjects[i].startYposition * e.Graphics.DpiX / 25.4f * this._scale;

                    float endx = this._drawRectangle.Left +
                        this._labelObjects[i].endXposition * e.Graphics.DpiX / 25.4f * this._scale;
                    float endy = this._drawRectangle.Top +
                        this._labelObjects[i].endYposition * e.Graphics.DpiX / 25.4f * this._scale;

                    float linewidth = this._labelObjects[i].lineWidth * e.Graphics.DpiX / 25.4f * this._scale;

                    // The corners are sorted so that start is top-left and end is bottom-right;
                    // otherwise RectangleF.FromLTRB would yield a negative width or height for a
                    // shape dragged up or left. Start (50,40) with end (10,20) becomes start
                    // (10,20), end (50,40).
                    if (startx > endx)
                    {
                        float wk = startx;
                        startx = endx;
                        endx = wk;
                    }

                    if (starty > endy)
                    {
                        float wk = starty;
                        starty = endy;
                        endy = wk;
                    }

                    RectangleF rect = RectangleF.FromLTRB(startx, starty, endx, endy);

                    // Any lineDashStyle other than 0 to 3 falls through to Dot here, including
                    // values above 4.
                    DashStyle linedashstyle;
                    if (this._labelObjects[i].lineDashStyle == 0)
                        linedashstyle = DashStyle.Solid;
                    else if (this._labelObjects[i].lineDashStyle == 1)
                        linedashstyle = DashStyle.Dash;
                    else if (this._labelObjects[i].lineDashStyle == 2)
                        linedashstyle = DashStyle.DashDot;
                    else if (this._labelObjects[i].lineDashStyle == 3)
                        linedashstyle = DashStyle.DashDotDot;
                    else
                        linedashstyle = DashStyle.Dot;

                    // Filled shapes use lineColor as the brush colour and ignore dash style and
                    // line width. rectangleclass 0 is a plain rectangle, 1 is rounded, and any
                    // other value is an ellipse, the same mapping as the outline branches below.
                    if (this._labelObjects[i].fillRectangle)
                    {
                        if (this._labelObjects[i].rectangleclass == 0)
                        {
                            using (SolidBrush brush = new SolidBrush(this._labelObjects[i].lineColor))
                            {
                                e.Graphics.FillRectangle(brush, rect);
                            }
                        }
                        else if (this._labelObjects[i].rectangleclass == 1)
                        {
                            // cornerRadius is in millimetres, so it is converted like the
                            // coordinates and then rounded to whole pixels before
                            // DrawRoundedRectangle uses it.
                            int cornerRadius = (int)(this._labelObjects[i].cornerRadius * e.Graphics.DpiX / 25.4f * this._scale + 0.5f);
                            using (SolidBrush brush = new SolidBrush(this._labelObjects[i].lineColor))
                            {
                                DrawRoundedRectangle(e.Graphics, brush, rect, cornerRadius);
                            }
                        }
                        else
                        {
                            using (SolidBrush brush = new SolidBrush(this._labelObjects[i].lineColor))
                            {
                                e.Graphics.FillEllipse(brush, rect);
                            }
                        }
                    }
                    else if (this._labelObjects[i].rectangleclass == 0)
                    {
                        using (Pen linepen = new Pen(this._labelObjects[i].lineColor, linewidth))
                        {
                            linepen.DashStyle = linedashstyle;

                            // DrawRectangle takes a width and height, so one pixel is added to
                            // include the end coordinate: edges at 10 and 50 give a width of 41.
                            e.Graphics.DrawRectangle(linepen, startx, starty, endx - startx + 1.0f, endy - starty + 1.0f);
                        }
                    }
                    else if (this._labelObjects[i].rectangleclass == 1)
                    {
                        int cornerRadius = (int)(this._labelObjects[i].cornerRadius * e.Graphics.DpiX / 25.4f * this._scale + 0.5f);
                        using (Pen linepen = new Pen(this._labelObjects[i].lineColor, linewidth))
                        {
                            linepen.DashStyle = linedashstyle;

                            // Here DrawRoundedRectangle gets a Pen for the outline, while the
                            // filled case and the white sheet pass a SolidBrush.
                            DrawRoundedRectangle(e.Graphics, linepen, rect, cornerRadius);
                        }
                    }
                    else
                    {
                        using (Pen linepen = new Pen(this._labelObjects[i].lineColor, linewidth))
                        {
                            linepen.DashStyle = linedashstyle;

                            e.Graphics.DrawEllipse(linepen, rect);
                        }
                    }

                    // The stored values are the sorted corners. After this, StartPoint is the
                    // top-left and EndPoint the bottom-right whichever way the shape was dragged.
                    this._labelObjects[i].StartPoint = new Point((int)(startx + 0.5f), (int)(starty + 0.5f));
                    this._labelObjects[i].EndPoint = new Point((int)(endx + 0.5f), (int)(endy + 0.5f));
                    this._labelObjects[i].LineWidth = (int)(linewidth + 0.5f);
                }                
                else if (this._labelObjects[i].ObjectName.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(22582)))
                {
                    Rectangle objBounds = new Rectangle();
                    DrawPicture(e.Graphics, new PointF(this._drawRectangle.Left,
                                this._drawRectangle.Top),
                                this._labelObjects[i], e.Graphics.DpiX, this._scale, out objBounds);
                    // DrawPicture is the only drawer also given DpiX; like the others, it reports
                    // its pixel bounds for SetBound.
                    this._labelObjects[i].SetBound(objBounds);
                }
                else if (this._labelObjects[i].ObjectName.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73292)))
                {
                    Rectangle objBounds = new Rectangle();
                    // Read-ID items are laid out in columns of ten, outside the left edge of the
                    // sheet. ch is the 1-based column and cw the row within it. With _cnt at 13,
                    // ch is 2 and cw is 3, so the item sits 180 px left of the sheet edge and 10 +
                    // 3 * rSV4ogQW5m px below its top.
                    int ch = 1 + _cnt / 10;
                    int cw = _cnt % 10;
                    // The position depends only on _cnt, not on any coordinates stored on the
                    // object. ReadIDOnly is passed through to the drawer.
                    DrawReadID(e.Graphics, new PointF(this._drawRectangle.Left - 90*ch,
                                this._drawRectangle.Top + 10 + this.rSV4ogQW5m*cw),
                                e.Graphics.DpiX, this._scale, this._labelObjects[i].ReadIDOnly, out objBounds);
                    this._labelObjects[i].SetBound(objBounds);
                    _cnt++;
                }
            }

            // j5o4xE8EIa receives the number of objects that went through the DrawReadID branch in
            // this paint.
            this.j5o4xE8EIa = _cnt;

            // _selectedObjects holds the selected objects. When it is non-empty, frames are drawn and
            // the selection toolbar buttons are enabled.
            if (this._selectedObjects.Count > 0)
            {
                bool freethin = false;

                // Frames are drawn after every object, so they stay visible on top of overlapping
                // content.
                foreach (LabelObject tmpobj in this._selectedObjects)
                {
                    Rectangle rect = tmpobj.GetBound();
                    tmpobj.DrawBound(e.Graphics, rect);
                    // IndexOf matches the name anywhere, not only at the start. One matrix or QR
                    // code in the selection is enough to pass the whole selection to
                    // manageTextStripButtons; otherwise it gets null.
                    if (tmpobj.ObjectName.IndexOf("MATRIXCODEOBJECT") != -1 ||
                       tmpobj.ObjectName.IndexOf("QRCODEOBJECT") != -1)
                    {
                        freethin = true;
                    }
                }

                if (freethin)
                    this.manageTextStripButtons(this._selectedObjects);
                else
                    this.manageTextStripButtons(null);

                // Manage2stripbuttons is enabled only when two or more objects are selected.
                if (this._selectedObjects.Count > 1)
                    this.Manage2stripbuttons(true);
                else
                    this.Manage2stripbuttons(false);

                this.managePlaceObjectForward(true);
                this.manageEndOfList(true);
                // These controls are set on every paint, so their enabled state follows
                // _selectedObjects without separate update calls.
                this.PsXB1mfs7t.Invoke(true);
            }
            else
            {
                // With nothing selected, each selection-dependent control is switched off, the
                // mirror of the branch above.
                this.manageTextStripButtons(null);
                this.Manage2stripbuttons(false);
                this.managePlaceObjectForward(false);
                this.manageEndOfList(false);
                this.PsXB1mfs7t.Invoke(false);

                // Drag guides are drawn only when nothing is selected and exactly one anchor point
                // exists in _points.
                if (this._LabelObjectModel == (int)PointingDevice.RECTANGLE && this._points.Count == 1)
                {
                    using (Pen pen = new Pen(Color.Blue, 2.0f))
                    {
                        int width = 0;
                        int height = 0;
                        // Rectangle mode draws a guide locked to one axis from the anchor. The
                        // larger movement wins, and the other axis stays at the anchor. Anchor
                        // (10,10) with the cursor at (50,20) gives 40 > 10, so the guide runs to
                        // (50,10). A tie takes the vertical case.
                        if (Math.Abs(this._lastPoint.X - this._points[0].X) > Math.Abs(this._lastPoint.Y - this._points[0].Y))
                        {
                            //横方向の移動量が多いので、斜め補正値を横の移動量に固定する
                            width = this._lastPoint.X;
                            height = this._points[0].Y;
                        }
                        else
                        {
                            //縦方向の移動量が多いので、斜め補正値を縦の移動量に固定する
                            width = this._points[0].X;
                            height = this._lastPoint.Y;
                        }
                        //移動量の点に描画する(Pointクラスの点が1のライン)
                        Point point = new Point(width, height);

                        pen.DashStyle = DashStyle.DashDot;
                        e.Graphics.DrawLine(pen, this._points[0], point);
                    }
                }
                else if (this._LabelObjectModel == (int)PointingDevice.LINE && this._points.Count == 1)
                {
                    using (Pen pen = new Pen(Color.Blue, 2.0f))
                    {
                        pen.DashStyle = DashStyle.DashDot;
                        // Line mode follows the cursor freely, with no axis lock.
                        e.Graphics.DrawLine(pen, this._points[0], this._lastPoint);
                    }
                }
                else if (this._LabelObjectModel == (int)PointingDevice.ELLIPSE && this._points.Count == 1)
                {
                    using (Pen pen = new Pen(Color.Blue, 2.0f))
                    {
                        pen.DashStyle = DashStyle.DashDot;
                        // Min and Max sort the anchor and cursor, so the guide box is right
                        // whichever way the mouse moved. The +1 makes the box include the cursor
                        // pixel.
                        int startx = Math.Min(this._points[0].X, this._lastPoint.X);
                        int starty = Math.Min(this._points[0].Y, this._lastPoint.Y);
                        int endx = Math.Max(this._points[0].X, this._lastPoint.X);
                        int endy = Math.Max(this._points[0].Y, this._lastPoint.Y);
                        e.Graphics.DrawRectangle(pen, startx, starty, endx - startx + 1, endy - starty + 1);
                    }
                }
                else if (this._points.Count == 1)
                {
                    // Any other mode with one anchor point draws a thinner grey box, using the
                    // same geometry as the ellipse guide.
                    using (Pen pen = new Pen(Color.Gray, 1.0f))
                    {
                        pen.DashStyle = DashStyle.DashDot;
                        int startx = Math.Min(this._points[0].X, this._lastPoint.X);
                        int starty = Math.Min(this._points[0].Y, this._lastPoint.Y);
                        int endx = Math.Max(this._points[0].X, this._lastPoint.X);
                        int endy = Math.Max(this._points[0].Y, this._lastPoint.Y);
                        e.Graphics.DrawRectangle(pen, startx, starty, endx - startx + 1, endy - starty + 1);
                    }
                }
            }

            // F9tBphn5AK is invoked with whether CommonClass.NeedCopyLabelObjectList holds any
            // entries. This runs on every paint, whether or not anything is selected.
            if (CommonClass.NeedCopyLabelObjectList.Count > 0)
                F9tBphn5AK.Invoke(true);
            else
                F9tBphn5AK.Invoke(false);
        }
    }
}
