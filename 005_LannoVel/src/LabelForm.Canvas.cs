/*
 * Lays out and scrolls the label design canvas, handles the editor's keyboard shortcuts, draws
 * rounded rectangles, opens the RFID setup dialog, imports objects from an image file or a screen
 * capture, and keeps undo, redo, cut and copy working. These methods share LabelObjectList (the
 * objects on the label), SelectedObjectList (the current selection) and the stkUndo and stkRedo
 * snapshot stacks. Every method shown here that changes LabelObjectList through a dialog or a
 * shortcut first calls pushIntoUndoStack, so Undo can restore the earlier list. scaleGUI must run
 * before drawing or scrolling, because it sets scale, the size of designPanel and designRectangle,
 * and the scroll bar ranges that the scroll handlers later use.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Threading;
using System.IO;
using System.IO.Ports;

using System.Runtime.Remoting;
using ZXing.Aztec;
using ZXing.Datamatrix.Encoder;
using ZXing.IMB;
using System.Xml.Linq;
using CaptureImageTool;

namespace LannoVel
{
    public partial class LabelForm : System.Windows.Forms.Form, mainForm.IMergeToolStrip
    {
        #region 修改GUI解析度的方法
        /// <summary>
        /// 修改GUI解析度的方法
        /// </summary>
        /// <param name="zoom"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void scaleGUI(int zoom)
        {
            // Computes the zoom factor, sizes designPanel to at least twice both the label and the
            // visible area, centres the label rectangle in it and resets both scroll bars to the
            // middle. A zoom of 0 fits the label to the window; any other value is a percentage.
            try
            {
                #region Validate variable
                // Clamps the label size before any division, so the width stays within 3..420 and
                // the height within 2..10000. These values are in millimetres, because the next
                // lines multiply them by dots per inch and divide by 25.4.
                if (labelWidth < 3)
                {
                    labelWidth = 3;
                }
                else if (labelWidth > 420)
                {
                    labelWidth = 420;
                }

                if (labelHeight < 2)
                {
                    labelHeight = 2;
                }
                else if (labelHeight > 10000)
                {
                    labelHeight = 10000;
                }
                #endregion
                #region 初始化實際標籤的尺寸

                //實際標籤的尺寸(以"末"為單位)
                float actualLabelWidth = labelWidth * this._Dpi / 25.4f;
                // Converts millimetres to printer dots: a label 60 mm wide at 203 dpi is 60 * 203
                // / 25.4 = 479.5 dots, and one 40 mm high is 319.7 dots. These dot sizes are
                // multiplied by scale to get screen pixels.
                float actualLabelHeight = labelHeight * this._Dpi / 25.4f;
                #endregion



                // DesignPanel is the visible frame, inset 20 pixels from each edge of the client
                // area. The larger designPanel below is sized and placed relative to DesignPanel's
                // width and height.
                DesignPanel.Left = 20;
                DesignPanel.Top = 20;
                DesignPanel.Width = this.ClientRectangle.Width - DesignPanel.Left * 2;
                DesignPanel.Height = this.ClientRectangle.Height - DesignPanel.Top * 2;



                #region 初始化設計區域的比例
                // Fits the label by its limiting side. With an 800 x 400 frame (ratio 2) and a 60
                // x 40 mm label (ratio 1.5), the frame is relatively wider, so the height limits
                // the fit: scale = 400 / 319.7 = 1.25.
                if (zoom == 0)//若縮放的比例為0,則自動更到合適視窗大小的比例
                {

                    float dpWHscale = (float)DesignPanel.Width / (float)DesignPanel.Height;
                    float labelWHscale = labelWidth / labelHeight;

                    if (dpWHscale > labelWHscale)
                    {
                        scale = DesignPanel.Height / actualLabelHeight;
                    }
                    else
                    {
                        scale = DesignPanel.Width / actualLabelWidth;
                    }

                    // DesignScale goes up each time SetNewRFID adds an object. When it is above
                    // zero, the fitted scale is cut by 10% before rounding.
                    if (DesignScale > 0)
                    {
                        scale = scale * 0.9f;
                    }

                    // Takes 0.1 off the fitted scale and rounds it to one decimal, so the fit
                    // always leaves some margin. For example, 0.87 becomes 0.77, which rounds to
                    // 0.8. A fit below about 0.15 (a long label) would come to 0 or less, so it
                    // is kept as fitted.
                    float fittedScale = scale;
                    scale = float.Parse((Math.Round((double)(scale - 0.1f), 1, MidpointRounding.AwayFromZero)).ToString());
                    if (scale <= 0f)
                    {
                        scale = fittedScale;
                    }
                }
                else
                {
                    // An explicit zoom is a percentage; for example, 150 gives a scale of 1.5.
                    scale = ((float)zoom) / 100f;
                }
                #endregion

                float maxX, maxY;

                //設計區的尺寸比較標籤尺寸大兩倍
                maxX = 1f;
                maxY = 1f;

                // Gives in millimetres how much of the label's space the frame shows at this
                // scale. With an 800-pixel frame, 203 dpi and scale 1.25, the frame shows 800 /
                // (7.992 * 1.25) = 80 mm across.
                float areawidth = DesignPanel.Width * labelWidth / (actualLabelWidth * scale);
                float areaheight = DesignPanel.Height * labelHeight / (actualLabelHeight * scale);

                // Takes the larger of the visible span and the label size, then doubles it. In the
                // example, the width becomes max(80, 60) * 2 = 160 mm and the height becomes
                // max(40, 40) * 2 = 80 mm. This leaves room to scroll past the label on every
                // side.
                maxX = areawidth > labelWidth ? areawidth : labelWidth;
                maxY = areaheight > labelHeight ? areaheight : labelHeight;

                maxX *= 2;
                maxY *= 2;

                #region 設定設計區域(designPanel)的尺寸
                // Turns the canvas size back into pixels, rounding to nearest: 160 * 7.992 * 1.25
                // + 0.5 gives 1598 pixels wide, and 80 mm gives 799 pixels high.
                designPanel.Width = (int)(maxX * this._Dpi / 25.4f * scale + 0.5f);
                designPanel.Height = (int)(maxY * this._Dpi / 25.4f * scale + 0.5f);
                // Negative offsets centre the oversized canvas over the frame. For a 1598-pixel
                // canvas in an 800-pixel frame, Left = -(1598 - 800) / 2 = -399.
                designPanel.Left = -(designPanel.Width - DesignPanel.Width) / 2;
                designPanel.Top = -(designPanel.Height - DesignPanel.Height) / 2;
                #endregion


                #region 設置標籤在設計區域(designPanel)的標簽的長寬
                // The label's on-screen size, rounded to nearest. In the example, 479.5 * 1.25
                // gives 599 and 319.7 * 1.25 gives 400.
                Size size = new Size((int)(actualLabelWidth * scale + 0.5f), (int)(actualLabelHeight * scale + 0.5f));
                #endregion

                #region 設定最原始的列印座標值
                // Centres the label inside designPanel: X = (1598 - 599) / 2 = 499 and Y = (799 -
                // 400) / 2 = 199.
                int X = (int)(designPanel.Width - size.Width) / 2;
                int Y = (int)(designPanel.Height - size.Height) / 2;
                #endregion
                #region 設定設計面板的矩形
                // designRectangle holds the label's place in designPanel pixel coordinates, as
                // computed at this zoom.
                this.designRectangle = new Rectangle(X, Y, size.Width, size.Height);
                #endregion

                #region 設置左右和上下的水平位置
                // Each scroll bar's range equals the canvas size in pixels, and one large step is
                // a twentieth of it. The scroll handlers measure their offset from Maximum / 2.
                designPanelHScrollBar.Maximum = designPanel.Width;
                designPanelVScrollBar.Maximum = designPanel.Height;
                designPanelHScrollBar.LargeChange = designPanelHScrollBar.Maximum / 20;
                designPanelVScrollBar.LargeChange = designPanelVScrollBar.Maximum / 20;

                // The midpoint value matches the centred Left and Top set above, so the scroll
                // handlers compute a delta of 0 here and the view does not jump on the first
                // scroll.
                designPanelHScrollBar.Value = designPanelHScrollBar.Maximum / 2;
                designPanelVScrollBar.Value = designPanelVScrollBar.Maximum / 2;
                #endregion


                this.designPanel.Invalidate();
                this.Invalidate(false);


                changeRFIDInConfigINIFile();
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region 繪製圓角矩形
        /// <summary>
        /// 繪製圓角矩形
        /// </summary>
        /// <param name="g">繪圖GDI物件</param>
        /// <param name="p">繪圖筆刷</param>
        /// <param name="rect">矩形區域</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawRoundedRect(Graphics g, Pen p, RectangleF rect, int roundRadius)
        {
            // CreateRoundedPath returns null when building the path throws. A using block accepts
            // null, and the null check skips drawing in that case.
            using (GraphicsPath path = CreateRoundedPath(rect, roundRadius))
            {
                if (path != null)
                {
                    g.DrawPath(p, path);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawFillRoundedRect(Graphics g, Brush p, RectangleF rect, int roundRadius)
        {
            // Fills rather than outlines, using the same path rules and the same null handling as
            // DrawRoundedRect.
            using (GraphicsPath path = CreateRoundedPath(rect, roundRadius))
            {
                if (path != null)
                {
                    g.FillPath(p, path);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal GraphicsPath CreateRoundedPath(RectangleF rect, int roundRadius)
        {
            try
            {
                float width = rect.Width;
                float height = rect.Height;
                // Caps the radius at a third of the shorter side. A 30 x 90 rectangle with radius
                // 20 gets radius 10, so opposite corner arcs cannot overlap.
                float tempSize = (width > height ? height : width) / 3;
                float realRoundRadius = roundRadius < tempSize ? roundRadius : tempSize;

                GraphicsPath path = new GraphicsPath();
                // A zero or negative radius gives a plain rectangle path, so callers can pass 0 to
                // get square corners.
                if (realRoundRadius <= 0)
                {
                    path.AddRectangle(rect);
                    return path;
                }
                // Adds the four corner arcs clockwise from the top-left, each inside a square 2r
                // on a side, with edge lines in between. GraphicsPath joins each new segment to
                // the end of the previous one, and CloseFigure joins the last segment back to the
                // start.
                path.AddArc(rect.X, rect.Y, realRoundRadius * 2, realRoundRadius * 2, 180, 90);
                path.AddLine(rect.X + realRoundRadius, rect.Y, rect.Right - realRoundRadius * 2, rect.Y);
                path.AddArc(rect.X + rect.Width - realRoundRadius * 2, rect.Y, realRoundRadius * 2, realRoundRadius * 2, 270, 90);
                path.AddLine(rect.Right, rect.Y + realRoundRadius * 2, rect.Right, rect.Y + rect.Height - realRoundRadius * 2);
                path.AddArc(rect.X + rect.Width - realRoundRadius * 2, rect.Y + rect.Height - realRoundRadius * 2, realRoundRadius * 2, realRoundRadius * 2, 0, 90);
                path.AddLine(rect.Right - realRoundRadius * 2, rect.Bottom, rect.X + realRoundRadius * 2, rect.Bottom);
                path.AddArc(rect.X, rect.Bottom - realRoundRadius * 2, realRoundRadius * 2, realRoundRadius * 2, 90, 90);
                path.AddLine(rect.X, rect.Bottom - realRoundRadius * 2, rect.X, rect.Y + realRoundRadius * 2);
                path.CloseFigure();
                return path;
            }
            catch (System.Exception)
            {
                // Returns null instead of throwing, which is why both drawing helpers check the
                // result.
                return null;
            }
        }
        #endregion

        #region 判斷垂直touchBar 的滑動事件
        /// <summary>
        /// 滑動完成後,移動面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DesignPanelVScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // The delta is measured from the centred midpoint, so moving the thumb down moves the
            // canvas up. With Maximum 799 and Value 499, delta = 399 - 499 = -100, which puts Top
            // 100 pixels above its centred position.
            int delta = designPanelVScrollBar.Maximum / 2 - designPanelVScrollBar.Value;
            designPanel.Top = -(designPanel.Height - DesignPanel.Height) / 2 + delta;
            this.Invalidate(false);
        }
        #endregion

        #region 判斷水平touchBar 的滑動事件
        /// <summary>
        /// 水平touchbar滾動事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DesignPanelHScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Works like the vertical handler. With Maximum 1598 and Value 899, delta = -100, so
            // Left goes from -399 to -499.
            int delta = designPanelHScrollBar.Maximum / 2 - designPanelHScrollBar.Value;
            designPanel.Left = -(designPanel.Width - DesignPanel.Width) / 2 + delta;
            this.Invalidate(false);
        }

        #endregion

        #region 處理鍵盤按鍵事件
        /// <summary>
        /// 處理鍵盤按鍵事件
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ProcessKeyPress(Keys keyData)
        {
            // The return value tells the caller whether the key was handled. Several branches
            // return early, before the designPanel.Invalidate call at the end of the method.
            bool isProcessKey = false;

            int intkey = (int)keyData;
            if (keyData == (Keys.P | Keys.Control))
            {
                PrintLabel(true, true);
                return true;
            }

            if (keyData == (Keys.A | Keys.Control))
            {
                //將所有標籤物件全部標記為選取狀態
                selectAllObject();
                return true;
            }
            else if (keyData == (Keys.X | Keys.Control))
            {
                //剪下
                CutObject();
                return true;
            }
            else if (keyData == (Keys.C | Keys.Control))
            {
                //複製
                CopyObject();
                return true;
            }
            else if (keyData == (Keys.V | Keys.Control))
            {
                //貼上
                PasteObject();
                return true;
            }
            else if (keyData == (Keys.Z | Keys.Control))
            {
                //撤銷
                Undo();
                return true;
            }
            else if (keyData == (Keys.Y | Keys.Control))
            {
                //重做
                Redo();
                return true;
            }
            else if (keyData == Keys.Delete)
            {
                //刪除物件
                if (SelectedObjectList.Count > 0)
                {
                    // Delete is only handled when something is selected; otherwise the method
                    // returns false, so the key is reported as unhandled.
                    deleteObject();
                    return true;
                }
                else
                {
                    return false;
                }

            }
            #region 如果按下的是數字鍵,也返回false
            else if (intkey > 95 && intkey < 106)
            {
                // Values 96 to 105 are Keys.NumPad0 to NumPad9, and 48 to 57 below are Keys.D0 to
                // D9. Both ranges return false, so they are reported as unhandled.
                return false;
            }
            else if (intkey > 47 && intkey < 58)
            {
                return false;
            }
            #endregion

            #region 如果按下的是回車鈕，句點鈕或小數點，也返回false
            else if (intkey == 13 || intkey == 8 || intkey == 110 || intkey == 190)
            {
                // 13 is Enter, 8 is Back, 110 is Decimal and 190 is OemPeriod. These also return
                // false unhandled.
                return false;
            }
            #endregion
            #region 控制方向按鍵
            else if (keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Up || keyData == Keys.Down ||
                keyData == (Keys.Left | Keys.Control) ||
                keyData == (Keys.Right | Keys.Control) ||
                keyData == (Keys.Up | Keys.Control) ||
                keyData == (Keys.Down | Keys.Control))
            {


                // Each arrow press moves every selected object: Ctrl gives a 0.05 step and a plain
                // arrow gives a 0.2 step, four times as large. No pushIntoUndoStack call is made
                // for these moves.
                foreach (LabelObject laobj in SelectedObjectList)
                {
                    float deltaX = 0;//x軸的偏移增量
                    float deltaY = 0;//y軸的偏移增量

                    if (keyData == (Keys.Left | Keys.Control))//向左移動一個dot
                    {
                        deltaX = -0.05f;
                    }
                    else if (keyData == (Keys.Right | Keys.Control))//向右移動一個dot
                    {
                        deltaX = 0.05f;
                    }
                    else if (keyData == (Keys.Up | Keys.Control))//向上移動一個dot
                    {
                        deltaY = -0.05f;
                    }
                    else if (keyData == (Keys.Down | Keys.Control))//向下移動一個dot
                    {
                        deltaY = 0.05f;
                    }
                    else if (keyData == Keys.Left)
                    {
                        deltaX = -0.2f;
                    }
                    else if (keyData == Keys.Right)
                    {
                        deltaX = 0.2f;
                    }
                    else if (keyData == Keys.Up)
                    {
                        deltaY = -0.2f;
                    }
                    else if (keyData == Keys.Down)
                    {
                        deltaY = 0.2f;
                    }

                    // The same delta is added to the main position and to both start and end
                    // points, so the object's shape stays the same and only its place changes.
                    laobj.Xposition += deltaX;
                    laobj.Yposition += deltaY;

                    laobj.startXposition += deltaX;
                    laobj.startYposition += deltaY;

                    laobj.endXposition += deltaX;
                    laobj.endYposition += deltaY;

                    // With an empty selection the loop does not run and Editored stays as it was,
                    // but the key is still reported as handled.
                    Editored = true;
                }
                //刷新保存按鈕
                SetSavetoolStripButtonHandlerEvent(Editored);
                isProcessKey = true;
            }
            #endregion
            else
            {
                isProcessKey = false;
            }

            // Only the arrow-key branch and the final else reach this repaint; the other branches
            // have already returned.
            designPanel.Invalidate();
            return isProcessKey;
        }
        #endregion

        #region SetNewRFID
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetNewRFID()  // 打开RFID设计界面
        {
            // The id is reserved by bumping ObjectID before the dialog opens. The cancel branch
            // below decrements ObjectID again, so ids stay consecutive.
            LabelObject selobj = new LabelObject();
            ObjectID++;
            selobj.id = ObjectID;

            RFIDPropertyForm selform = new RFIDPropertyForm();

            // Hands the dialog the new object, the current object list, the database record and
            // the printer. The current RFID settings are passed in so they appear in the dialog.
            selform.RfidNewSet = true;
            selform.LabelObjectList = this.LabelObjectList;
            selform.RFIDObject = selobj;

            selform.LabelDatabase = this.LabelDatabase;
            selform.CurrentDatabaseRecordIndex = this.CurrentDatabaseRecordIndex;

            selform.PrinterName = this.curPrinterName;

            //添加RFID初始化参数的设置.

            selform.RFIDEncodertype = this.RFIDEncodertype;
            selform.ReadIDOnly_type = this.ReadIDOnly_type;
            selform.RFIDerrortimes = this.RFIDerrortimes;
            selform.HFmodulepower = this.HFmodulepower;
            selform.ReadIDTimeout = this.ReadIDTimeout;
            selform.ReadIDSave2File = this.ReadIDSave2File;
            selform.ReadIDSave2File_path = this.ReadIDSave2File_path;

            selform.ShowDialog();

            if (selform.DialogResult == DialogResult.Yes)
            {
                // The name is the string returned by
                // agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV with the object's id
                // appended.
                selobj.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73292) + selobj.id.ToString();

                // Only a Yes result copies the dialog's RFID settings back to the form; any other
                // result keeps the earlier values.
                this.RFIDEncodertype = selform.RFIDEncodertype;
                this.ReadIDOnly_type = selform.ReadIDOnly_type;
                this.RFIDerrortimes = selform.RFIDerrortimes;
                this.HFmodulepower = selform.HFmodulepower;
                this.ReadIDTimeout = selform.ReadIDTimeout;
                this.ReadIDSave2File = selform.ReadIDSave2File;
                this.ReadIDSave2File_path = selform.ReadIDSave2File_path;

                // The snapshot is taken before the Add, so Undo removes the new RFID object.
                pushIntoUndoStack();
                LabelObjectList.Add(selobj);
                // Raising DesignScale makes the refit in scaleGUI(0) take 90% of the fitted scale.
                DesignScale++;
                this.scaleGUI(0);
            }
            else
            {
                selobj = null;
                ObjectID--;
            }
        }
        #endregion

        #region 圖像文字識別


        #region 工作线程截图
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float GetBestFontSize(string text, float areaWidth, string fontFamily, int style)
        {
            // Finds a font size by linear search from 1 point in 0.5 steps and returns the first
            // size whose measured text width reaches the target width.
            float initialFontSize = 1;
            System.Drawing.Font font = null;
            SizeF textSize;

            // Converts the target width from millimetres to printer dots. For example, 50 mm at
            // 203 dpi is 399.6 dots.
            float areaWidth1 = areaWidth * (printerHorizontalDpi / 25.4f);

            Bitmap bmp = new Bitmap(100, 100, PixelFormat.Format24bppRgb);
            // The scratch bitmap takes the printer's dpi, so MeasureString works at the same
            // resolution as the target width.
            bmp.SetResolution(printerHorizontalDpi, printerHorizontalDpi);
            Graphics g = Graphics.FromImage(bmp);

            while (true)
            {
                try
                {
                    if (style == 0)
                    {
                        font = CreateFont(fontFamily, initialFontSize, System.Drawing.FontStyle.Regular);
                    }
                    else if (style == 1)
                    {
                        font = CreateFont(fontFamily, initialFontSize, System.Drawing.FontStyle.Bold);
                    }
                    else if (style == 2)
                    {
                        font = CreateFont(fontFamily, initialFontSize, System.Drawing.FontStyle.Italic);
                    }
                    else if (style == 3)
                    {
                        font = CreateFont(fontFamily, initialFontSize, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                    }
                    else if (style == 4)
                    {
                        font = CreateFont(fontFamily, initialFontSize, System.Drawing.FontStyle.Underline);
                    }
                }
                catch
                {
                    // If creating the requested font throws, the default font in the regular style
                    // is used for this size step.
                    font = CreateFont(CommonClass.defaultfontname, initialFontSize, System.Drawing.FontStyle.Regular);
                }
                #region 文本的宽度和字体的大小要根据DPI进行调整

                textSize = g.MeasureString(text, font);
                float cm = textSize.Width;

                // Stops at the first size that is as wide as or wider than the area. The result
                // can therefore be up to half a point larger than an exact fit.
                if (areaWidth1 > cm)
                {
                    initialFontSize += 0.5f;
                }
                else
                {
                    break;
                }

                #endregion
            }

            return initialFontSize;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void floodFill(ref int[,] bt, int x, int y, ref Stack<int> stackX, ref Stack<int> stackY, ref int count)
        {
            // Marks and counts one cell. Only cells in bounds and still 0 change, to 2. Each
            // marked cell is pushed so its neighbours get checked; because it is marked before the
            // push, it cannot be queued twice.
            if (x >= 0 && x < bt.GetLength(0))
            {
                if (y >= 0 && y < bt.GetLength(1))
                {
                    if (bt[x, y] == 0)
                    {
                        count++;

                        bt[x, y] = 2;
                        stackX.Push(x);
                        stackY.Push(y);
                    }
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void floodFillX(ref int[,] bt, int x, int y, ref int count)
        {
            // Fills the connected region of 0 cells from (x, y) using explicit stacks rather than
            // recursion, so a large region does not need a deep call chain. count ends up as the
            // number of cells changed to 2.
            Stack<int> stackX = new Stack<int>();
            Stack<int> stackY = new Stack<int>();

            stackX.Push(x);
            stackY.Push(y);
            while (stackX.Count > 0)
            {
                x = stackX.Pop();
                y = stackY.Pop();

                // The seed is pushed without a mark, so this centre call is what marks and counts
                // it. For a cell that is already marked, the call does nothing.
                floodFill(ref bt, x, y, ref stackX, ref stackY, ref count);//4邻居 中

                floodFill(ref bt, x + 1, y, ref stackX, ref stackY, ref count);//4邻居 右
                floodFill(ref bt, x - 1, y, ref stackX, ref stackY, ref count);//4邻居 左
                floodFill(ref bt, x, y + 1, ref stackX, ref stackY, ref count);//4邻居 上
                floodFill(ref bt, x, y - 1, ref stackX, ref stackY, ref count);//4邻居 下
                #region 扩展为8领域
                // The diagonal neighbours make the fill 8-connected, so cells that touch only at a
                // corner join the same region.
                floodFill(ref bt, x + 1, y + 1, ref stackX, ref stackY, ref count);//8邻居 右上
                floodFill(ref bt, x - 1, y - 1, ref stackX, ref stackY, ref count);//8邻居 左下
                floodFill(ref bt, x - 1, y + 1, ref stackX, ref stackY, ref count);//8邻居 左上
                floodFill(ref bt, x + 1, y - 1, ref stackX, ref stackY, ref count);//8邻居 右下
                #endregion
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Rectangle CalBounds(ref int[,] bt)
        {
            // Scans for cells marked 2 and keeps the smallest and largest first and second
            // indices, with 0 standing for a bound not yet set.
            int l = 0;
            int r = 0;
            int t = 0;
            int b = 0;

            for (int i = 0; i < bt.GetLength(0); i++)
            {
                for (int j = 0; j < bt.GetLength(1); j++)
                {
                    if (bt[i, j] == 2)
                    {
                        if (l == 0 || i < l)
                        {
                            l = i;
                        }

                        if (r == 0 || i > r)
                        {
                            r = i;
                        }

                        if (t == 0 || j < t)
                        {
                            t = j;
                        }

                        if (b == 0 || j > b)
                        {
                            b = j;
                        }
                    }
                }
            }

            // Sets every cell in the box, edges included, to 255. Those cells then match neither 0
            // for floodFill nor 2 for a later CalBounds scan.
            for (int i = l; i <= r; i++)
            {
                for (int j = t; j <= b; j++)
                {
                    bt[i, j] = 255;
                }
            }

            // FromLTRB uses the inclusive maximum indices as right and bottom. For l = 3 and r = 7
            // the width is 4, although the box covers 5 cells.
            return Rectangle.FromLTRB(l, t, r, b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ReadFromImage()
        {
            /* use Ocr process */

            Ocr_Form selform = new Ocr_Form();
            selform.ShowDialog();

            // The choice dialog's Yes result means load from a file and No means screen capture;
            // any other result does nothing.
            if (selform.DialogResult == DialogResult.Yes)  //Load from file
            {
                openFileDialogForm.Title = CommonClass.LannoVelLanguage.StartsWith("EN") ? "Import Image File" : "导入图象档";

                openFileDialogForm.FileName = "";

                openFileDialogForm.Filter = CommonClass.LannoVelLanguage.StartsWith("EN") ? "Image files (PNG,JPG,BMP,TIFF files)|*.bmp;*.png;*.jpg;*.tif*|All Files(*.*)|*.*"
                    : "图象文件(PNG,JPG,BMP,TIFF等档)|*.bmp;*.png;*.jpg;*.tif*|所有文件|*.*";

                if (openFileDialogForm.ShowDialog() == DialogResult.OK)
                {
                    Image readImage = Image.FromFile(openFileDialogForm.FileName);  //源图


                    Image originimage = null;

                    // Wide images are scaled to 2000 pixels, keeping the aspect ratio: a 4000 x
                    // 3000 image becomes 2000 x 1500. Nearest-neighbour sampling keeps hard pixel
                    // edges.
                    if (readImage.Width > 2000)
                    {
                        //解决读取超大图
                        //新建一个位图，并按所需宽度设置为新的大小，屏蔽不必要的数据
                        int newWidth = 2000;
                        int newHeight = Convert.ToInt32((float)2000 * readImage.Height / readImage.Width);
                        originimage = new Bitmap(newWidth, newHeight);        //设置一个画图
                        Graphics dc = Graphics.FromImage(originimage);        //所画图形的优化
                        dc.Clear(Color.White);
                        dc.InterpolationMode = InterpolationMode.NearestNeighbor;
                        Rectangle r = new Rectangle(0, 0, newWidth, newHeight);    //重绘画
                        dc.DrawImage(readImage, r, 0, 0, readImage.Width, readImage.Height, GraphicsUnit.Pixel);
                        dc.Dispose();		//释放画图的动作  
                    }
                    else
                    {
                        // Smaller images are copied into a new Bitmap. This lets readImage be
                        // disposed right away, which releases the file that Image.FromFile holds
                        // open.
                        originimage = new Bitmap(readImage);
                    }

                    readImage.Dispose();


                    ProcessTextOcrForm selform1 = new ProcessTextOcrForm();
                    selform1.Show();

                    // The flag is reset before the worker starts, so the wait loop cannot see a
                    // value left over from an earlier import.
                    workloopflag = false;

                    startWorkLoop(originimage);

                    // Waits until the worker has run LabelForm.ImageImport's import.
                    while (workloopflag != true)
                    {
                        threadSleep(100);
                    }
                    selform1.Close();

                    designPanel.Invalidate();
                }

            }
            else if (selform.DialogResult == DialogResult.No) //screen capture
            {
                // Hides this form and its MDI parent so they are not on screen during the capture.
                // Both the OK branch and the cancel branch show them again.
                this.Visible = false;
                this.MdiParent.Visible = false;
                ScreenCaptureForm csf = new ScreenCaptureForm();
                csf.TopMost = true;
                if (csf.ShowDialog() == DialogResult.OK)
                {
                    this.MdiParent.Visible = true;
                    this.Visible = true;



                    ProcessTextOcrForm selform1 = new ProcessTextOcrForm();
                    selform1.Show();

                    workloopflag = false;

                    // startWorkLoop casts the image to Bitmap. Both paths here pass either a new
                    // Bitmap or the capture form's capturedImage.
                    startWorkLoop(csf.capturedImage);

                    while (workloopflag != true)
                    {
                        threadSleep(100);
                    }

                    selform1.Close();

                    designPanel.Invalidate();
                }
                else
                {
                    this.MdiParent.Visible = true;
                    this.Visible = true;

                }
            }

        }

        /// <summary>
        /// 在线程中启动循环
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void startWorkLoop(Image captureImage)
        {

            // The thread only hands the work to the UI thread (UpdateFormUI), where the undo snapshot is
            // taken and the import and its recognition run, and ends the wait in ReadFromImage; it is a
            // background thread so it cannot keep the process alive.
            Thread loopThread = new Thread(() =>
            {
                /* 识别图片转换成文本 */
                // LabelForm.ImageImport's import reads the codes (ZXing.Net) and the text (BaiduAIHelper) and adds
                // their objects.
                this.UpdateFormUI(() =>
                {
                    // The snapshot comes first, so one Undo removes every object the import adds.
                    pushIntoUndoStack();
                    LabelContent_ImportRecognizingImage((Bitmap)captureImage);
                });
                // Invoke blocks until the UI thread has run the action, so the flag is set only
                // after the import has finished.
                workloopflag = true;

            });
            loopThread.IsBackground = true;
            loopThread.Start();

        }

        #endregion


        #region 委派刷新UI的方法
        /// <summary>
        /// 委派刷新UI的方法
        /// </summary>
        /// <param name="action"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateFormUI(System.Action action)
        {
            // Control.Invoke is synchronous, so the caller waits for the action to finish. On the
            // UI thread the action runs directly, because marshalling is not needed.
            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }
        #endregion

        #endregion

        #region Cut(剪下),Copy(複製),Paste(貼上),Cancel(取消),Delete(刪除),Undo(撤銷),Redo(重做)

        /// <summary>
        /// 全選所有物件模擬Ctrl+A事件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void selectAllObject()
        {
            // Clears the selection first, so objects that were already selected are not added
            // twice.
            this.SelectedObjectList.Clear();
            //將所有標籤物件全部標記為選取狀態
            foreach (LabelObject selobj in this.LabelObjectList)
            {
                SelectedObjectList.Add(selobj);
            }

            this.designPanel.Invalidate();


        }

        #region 刪除物件
        /// <summary>
        /// 刪除物件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void deleteObject()
        {
            if (SelectedObjectList.Count > 0)
            {
                //刪除物件
                DialogResult dr;

                if (CommonClass.LannoVelLanguage.StartsWith("EN"))
                {
                    dr = MessageBox.Show("Do you really want to delete， otherwise you can press Ctrl+Z to undo the operation!", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                }
                else
                {
                    dr = MessageBox.Show("确定要刪除物件，否则你可以使用Undo(Ctrl+Z)撤銷操作!", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                }



                #region
                // The snapshot is taken only after the user confirms, so cancelling leaves the
                // undo history unchanged.
                if (dr == DialogResult.Yes)
                {
                    pushIntoUndoStack();

                    foreach (LabelObject selobj in SelectedObjectList)
                    {
                        //如果是讀取ID，那撤銷后選取序號 ItemIndex 恢復成 -1

                        if (selobj.ReadIDOnly == true)
                        {
                            // Removing a read-ID-only object sets RFIDEncodertype to -1.
                            this.RFIDEncodertype = -1;
                        }

                        // The loop removes items from LabelObjectList while it iterates
                        // SelectedObjectList, which is a separate list, so the loop is not
                        // disturbed. The selection is cleared afterwards because it would
                        // otherwise still hold the removed objects.
                        LabelObjectList.Remove(selobj);
                    }

                    //重繪設計界面
                    this.designPanel.Invalidate();
                    //清空選取項

                    SelectedObjectList.Clear();
                }
                #endregion
            }
        }

        #endregion
        /// <summary>
        /// 保存快照到堆棧
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void pushIntoUndoStack()
        {
            //每次清空重做堆棧
            stkRedo.Clear();

            //將現在界面上的物件保存到列表中,用於撤銷
            List<LabelObject> undoList = new List<LabelObject>();
            // The snapshot holds Clone() results rather than the live objects, and the redo stack
            // is cleared just before it. After the push, stkUndo is never empty and stkRedo is
            // always empty, so Undo is enabled and Redo disabled.
            foreach (LabelObject laobj in LabelObjectList)
            {
                undoList.Add(laobj.Clone());
            }

            //把撤銷列表加到撤銷堆棧
            stkUndo.Push(undoList);

            //如果撤銷堆棧有值,那麼令撤銷按鈕和主視窗的撤銷按鈕可用
            if (stkUndo.Count > 0)
            {
                SetUndotoolStripButtonHandlerEvent(true);
            }
            else
            {
                SetUndotoolStripButtonHandlerEvent(false);
            }
            //同理,令主視窗的重做按鈕不可用
            if (stkRedo.Count > 0)
            {
                SetRedotoolStripButtonHandlerEvent(true);
            }
            else
            {
                SetRedotoolStripButtonHandlerEvent(false);
            }
            //編輯過了就是true
            Editored = true;
            //觸發設置保存按鈕事件
            SetSavetoolStripButtonHandlerEvent(Editored);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void pushIntoUndoStack1(bool ch)
        {
            //将现在界面上的物件保存到列表中,用于撤销
            List<LabelObject> undoList = new List<LabelObject>();
            // Unlike pushIntoUndoStack, this keeps the redo stack and marks the label as edited
            // only when ch is true.
            foreach (LabelObject laobj in LabelObjectList)
            {
                undoList.Add(laobj.Clone());
            }

            //把撤销列表加到撤销堆栈
            stkUndo.Push(undoList);

            //如果撤销堆栈有值,那么令撤销按钮和主窗体的撤销按钮可用
            if (stkUndo.Count > 0)
            {
                SetUndotoolStripButtonHandlerEvent(true);
            }
            else
            {
                SetUndotoolStripButtonHandlerEvent(false);
            }
            //同理,令主窗体的重做按钮不可用
            if (stkRedo.Count > 0)
            {
                SetRedotoolStripButtonHandlerEvent(true);
            }
            else
            {
                SetRedotoolStripButtonHandlerEvent(false);
            }

            if (ch == true)
            {
                Editored = true;

                //触发设置保存按鈕事件
                SetSavetoolStripButtonHandlerEvent(Editored);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void pushIntoUndoStack2()
        {
            //將現在界面上的物件保存到列表中,用於撤銷
            List<LabelObject> undoList = new List<LabelObject>();
            // Like pushIntoUndoStack, this always marks the label as edited, but it does not clear
            // the redo stack.
            foreach (LabelObject laobj in LabelObjectList)
            {
                undoList.Add(laobj.Clone());
            }

            //把撤銷列表加到撤銷堆棧
            stkUndo.Push(undoList);

            //如果撤銷堆棧有值,那麼令撤銷按鈕和主視窗的撤銷按鈕可用
            if (stkUndo.Count > 0)
            {
                SetUndotoolStripButtonHandlerEvent(true);
            }
            else
            {
                SetUndotoolStripButtonHandlerEvent(false);
            }
            //同理,令主視窗的重做按鈕不可用
            if (stkRedo.Count > 0)
            {
                SetRedotoolStripButtonHandlerEvent(true);
            }
            else
            {
                SetRedotoolStripButtonHandlerEvent(false);
            }
            //編輯過了就是true
            Editored = true;
            //觸發設置保存按鈕事件
            SetSavetoolStripButtonHandlerEvent(Editored);

        }

        /// <summary>
        /// 撤銷
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Undo()
        {
            if (stkUndo.Count > 0)
            {
                //現將現在介面的物件清單快照到重做堆棧
                List<LabelObject> redoList = new List<LabelObject>();
                // The current list is cloned onto the redo stack before being replaced. For
                // example, with snapshots S1 and S2 on the undo stack and current list C, Undo
                // leaves C on redo, makes S2 current and keeps S1 on undo.
                foreach (LabelObject label in LabelObjectList)
                {
                    redoList.Add(label.Clone());
                }
                stkRedo.Push(redoList);

                //清空選取物件列表
                this.SelectedObjectList.Clear();
                //清空現在的物件列表
                this.LabelObjectList.Clear();

                //從撤銷堆棧彈出
                this.LabelObjectList = stkUndo.Pop();

                //重繪畫布
                this.designPanel.Invalidate();

                if (stkUndo.Count > 0)
                {
                    SetUndotoolStripButtonHandlerEvent(true);
                }
                else
                {
                    SetUndotoolStripButtonHandlerEvent(false);
                }
                if (stkRedo.Count > 0)
                {
                    SetRedotoolStripButtonHandlerEvent(true);
                }
                else
                {
                    SetRedotoolStripButtonHandlerEvent(false);
                }
            }
            else
            {
                //撤到底了,令撤銷按鈕都不可用了
                SetUndotoolStripButtonHandlerEvent(false);
            }
        }
        /// <summary>
        /// 重做
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Redo()
        {
            if (stkRedo.Count > 0)
            {
                //現將現在介面的物件清單快照到撤銷堆棧
                List<LabelObject> undoList = new List<LabelObject>();
                // This mirrors Undo. Continuing the example, Redo pushes a clone of S2 back onto
                // undo and makes C current again, leaving the redo stack empty.
                foreach (LabelObject label in LabelObjectList)
                {
                    undoList.Add(label.Clone());
                }
                stkUndo.Push(undoList);

                //清空選取項
                this.SelectedObjectList.Clear();
                //清空現在的物件列表
                this.LabelObjectList.Clear();

                //從重做堆棧彈出
                this.LabelObjectList = stkRedo.Pop();

                //重繪畫布
                this.designPanel.Invalidate();

                if (stkUndo.Count > 0)
                {
                    SetUndotoolStripButtonHandlerEvent(true);
                }
                else
                {
                    SetUndotoolStripButtonHandlerEvent(false);
                }
                if (stkRedo.Count > 0)
                {
                    SetRedotoolStripButtonHandlerEvent(true);
                }
                else
                {
                    SetRedotoolStripButtonHandlerEvent(false);
                }
            }
            else
            {
                //重到底了,令重做按鈕不可用
                SetRedotoolStripButtonHandlerEvent(false);
            }
        }

        /// <summary>
        /// 剪下物件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CutObject()
        {
            // Cutting an empty selection does nothing, including no undo snapshot.
            if (SelectedObjectList.Count > 0)
            {
                //將要剪下物件的計數歸零
                shearTime = 0;
                //把現在的介面物件中的快照放到撤銷堆棧 
                pushIntoUndoStack();
                //清空緩存群組
                CommonClass.NeedCopyLabelObjectList.Clear();

                foreach (LabelObject selobj in SelectedObjectList)
                {
                    // The clipboard list is reached through the CommonClass name, not this form,
                    // so a paste can read it from any LabelForm. It stores clones, so later edits
                    // to the live objects do not change what gets pasted.
                    CommonClass.NeedCopyLabelObjectList.Add(selobj.Clone());
                    LabelObjectList.Remove(selobj);
                }

                SelectedObjectList.Clear();

                //重繪設計區域
                this.designPanel.Invalidate();


            }
        }
        /// <summary>
        /// 複製物件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CopyObject()
        {
            // Copying does not change LabelObjectList, so no undo snapshot is taken. Like
            // CutObject, it replaces the clipboard list and resets shearTime to 0.
            if (SelectedObjectList.Count > 0)
            {
                //將要複製物件的計數歸零
                shearTime = 0;
                //清空緩存群組
                CommonClass.NeedCopyLabelObjectList.Clear();

                foreach (LabelObject selobj in SelectedObjectList)
                {
                    CommonClass.NeedCopyLabelObjectList.Add(selobj.Clone());
                }
                //傳出貼上事件通知編輯表單
                this.SetPastetoolStripButtonHandlerEvent(true);
            }
        }

        #endregion
    }
}
