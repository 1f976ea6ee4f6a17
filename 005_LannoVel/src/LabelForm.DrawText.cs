/*
 * Draws a LabelObject's text onto a Graphics in three layouts and measures text for one of them.
 * DrawTextObject lets the block size follow the text, DrawTextObject2 fits it to a fixed width,
 * and DrawTextObject3 lays characters around a circle. Each draw method converts the object's
 * millimetre position into pixels with DpiX / 25.4 * ratio and offsets it from dpm. It then
 * applies the rotation picked by lo.direction, fills the background, draws the text, resets g's
 * transform and returns the covered area through CornerBounds as rcBound. Two methods write state
 * back onto lo: DrawTextObject2 can set lo.charHZoom and DrawTextObject3 can set lo.textradian, so
 * later draws read those values.
 */
using DataMatrix.net;
using static LannoVel.mainForm;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ZXing;

namespace LannoVel
{
	public partial class LabelForm : Form,IMergeToolStrip
	{
		/// <summary>
		/// Draws the text with a block size that follows the text. The text comes from
		/// textWithoutSplit and may be reshaped by a template. It is then split into lines and
		/// measured once to size the block. After the transform is set, each line is drawn through
		/// drawItemText and the rotated corners become rcBound. Empty or null text draws nothing.
		/// Any exception is shown in a MessageBox with the object name and message and is not
		/// rethrown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawTextObject(Graphics g, PointF dpm, LabelObject lo, float ratio, out Rectangle rcBound)
        {
            // The out parameter is assigned before anything else, so the early return and the
            // catch path both leave an empty rectangle.
            rcBound = new Rectangle();
            try
            {
                string text2 = textWithoutSplit(lo.datachild_IDs, lo.Variables);
                if (string.IsNullOrEmpty(text2))
                {
                    return;
                }
                //当文字使用模板时
                if (lo.textusetemplate)
                {
                    // Three template forms exist. A template starting with "0.00" formats the text
                    // as a number. A template with no "#" and no "*" is a plain prefix. Otherwise
                    // the template is a pattern read character by character.
                    string strs = "";
                    string str1 = lo.texttemplate;
                    if (str1.Length > 0)
                    {
                        if (str1.StartsWith("0.00"))//数值类型
                        {
                            strs = Convert.ToDouble(text2).ToString(str1);
                        }
                        else if (str1.IndexOf("#") == -1 && str1.IndexOf("*") == -1)
                        {
                            // Example: template "Lot:" and text "A12" give "Lot:A12".
                            strs = str1 + text2;
                        }
                        else
                        {
                            // Each "#" takes the next single character of the text, and "*" takes
                            // all that remain. Any other template character is copied as it
                            // stands. Example: template "##-*" with "ABCDE" gives "A", "B", "-"
                            // and then "CDE", so the result is "AB-CDE".
                            for (int j = 0; j < str1.Length; j++)
                            {
                                string str2 = str1.Substring(j, 1);
                                if (string.Compare(str2, "#") == 0)
                                {
                                    // Once the text is used up, further "#" and "*" add nothing,
                                    // while literal template characters are still copied.
                                    if (text2.Length > 0)
                                    {
                                        strs = strs + text2.Substring(0, 1);
                                        if (text2.Length > 1)
                                        {
                                            text2 = text2.Substring(1);
                                        }
                                        else
                                        {
                                            text2 = "";
                                        }
                                    }
                                }
                                else if (string.Compare(str2, "*") == 0)
                                {
                                    if (text2.Length > 0)
                                    {
                                        strs = strs + text2;
                                        text2 = "";
                                    }
                                }
                                else
                                {
                                    strs = strs + str2;
                                }
                            }
                        }
                        // The result replaces the text only when the template is non-empty. An
                        // empty template leaves the text unchanged.
                        text2 = strs;
                    }
                }
                float resolution = g.DpiX;
                // Pixels per millimetre at the current zoom. Example: at 96 dpi and ratio 1 it is
                // about 3.78, so Xposition 10 lands about 37.8 px right of dpm.X.
                float screenrate = resolution / 25.4f * ratio;
                PointF leftTopOnScreen = new PointF(dpm.X + lo.Xposition * screenrate, dpm.Y + lo.Yposition * screenrate);
                float outWidth = 0;
                float outHeight = 0;
                Font font = null;
                // Character and line gaps are stored in millimetres and converted with the same
                // factor as the position.
                float charGap = lo.chargap * screenrate;
                float lineGap = lo.linegap * screenrate;
                float charGapTotal = 0;
                float textZoomRatio = ratio;
                try
                {
                    // fontstyle values 0 to 4 map to Regular, Bold, Italic, Bold+Italic and
                    // Underline. If getFont throws, the catch falls back to the default font in
                    // Regular at the same scaled size.
                    if (lo.fontstyle == 0)
                    {
                        font = getFont(lo.textfont, lo.fontsize * textZoomRatio, FontStyle.Regular);
                    }
                    else if (lo.fontstyle == 1)
                    {
                        font = getFont(lo.textfont, lo.fontsize * textZoomRatio, FontStyle.Bold);
                    }
                    else if (lo.fontstyle == 2)
                    {
                        font = getFont(lo.textfont, lo.fontsize * textZoomRatio, FontStyle.Italic);
                    }
                    else if (lo.fontstyle == 3)
                    {
                        font = getFont(lo.textfont, lo.fontsize * textZoomRatio, FontStyle.Bold | FontStyle.Italic);
                    }
                    else if (lo.fontstyle == 4)
                    {
                        font = getFont(lo.textfont, lo.fontsize * textZoomRatio, FontStyle.Underline);
                    }
                }
                catch
                {
                    font = getFont(CommonClass.defaultfontname, lo.fontsize * textZoomRatio, FontStyle.Regular);
                }

                // The "$[/n]" marker becomes a real line break. RemoveEmptyEntries drops blank
                // lines, so "A$[/n]$[/n]B" yields two lines, not three.
                text2=text2.Replace("$[/n]", "\r\n");
                string[] textlines;
                if (text2.IndexOf("\r\n") != -1)
                {
                    textlines = text2.Split(new string[] { "\r\n"},StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    textlines = new string[1];
                    textlines[0] = text2;
                }
                // First pass: sizes the block. Width is the widest line plus its gaps, where a
                // line of n characters adds (n - 1) * charGap; 5 characters with a 2 px gap add 8
                // px. Height is the sum of per-line heights chosen by linegapindex.
                for (int i = 0; i < textlines.Length; i++)
                {
                    SizeF s = g.MeasureString(textlines[i], font);
                    float theTextWidth = s.Width;
                    float theTextHeight = s.Height;
                    charGapTotal = (textlines[i].Length - 1) * charGap;
                    outWidth = outWidth > theTextWidth + charGapTotal ? outWidth : theTextWidth + charGapTotal;
                    if (lo.linegapindex == 0)
                    {
                        //自占行高模式
                        outHeight += theTextHeight;
                    }
                    else if (lo.linegapindex == 1)
                    {
                        //1.5倍行距模式
                        outHeight += theTextHeight * 1.5f;
                    }
                    else if (lo.linegapindex == 2)
                    {
                        //2倍行距模式
                        outHeight += theTextHeight * 2;
                    }
                    else if (lo.linegapindex == 3)
                    {
                        //绝对值行距模式
                        outHeight += theTextHeight + lineGap;
                    }
                }

                // Translating first and then rotating makes the rotation pivot on the block's
                // top-left corner. GDI+ angles turn clockwise on screen because y points down, so
                // direction 1 (270°) turns the block a quarter turn counter-clockwise. Any other
                // direction value keeps it upright.
                g.TranslateTransform(leftTopOnScreen.X, leftTopOnScreen.Y);
                if (lo.direction == 1)
                {
                    g.RotateTransform(270f);
                }
                else if (lo.direction == 2)
                {
                    g.RotateTransform(180f);
                }
                else if (lo.direction == 3)
                {
                    g.RotateTransform(90f);
                }
                else if (lo.direction == 4)
                {
                    g.RotateTransform(315f);
                }
                else if (lo.direction == 5)
                {
                    g.RotateTransform(225f);
                }
                else if (lo.direction == 6)
                {
                    g.RotateTransform(135f);
                }
                else if (lo.direction == 7)
                {
                    g.RotateTransform(45f);
                }
                else
                {
                    g.RotateTransform(0f);
                }

                // The horizontal zoom is applied before the fill, so the background and the text
                // are stretched or compressed together.
                g.ScaleTransform(lo.charHZoom, 1f);
                Color col_fore = lo.textcolor;
                Color col_back = Color.White;
                // When DpiX exceeds 179 and ratio is exactly 1, every foreground colour other than
                // Color.White is drawn as black.
                if (resolution > 179 && ratio == 1)
                {
                    if (col_fore != Color.White)
                    {
                        col_fore = Color.Black;
                    }
                }
                // With blackbackground set, the block is filled with the foreground colour and the
                // text is later drawn in white, which inverts it. Otherwise the block gets a white
                // fill unless transparent is set.
                if (lo.blackbackground)
                {
                    g.FillRectangle(new SolidBrush(col_fore), new RectangleF(0, 0, outWidth, outHeight));
                }
                else if (!lo.transparent)
                {
                    g.FillRectangle(new SolidBrush(col_back), new RectangleF(0, 0, outWidth, outHeight));
                }

                // Second pass: line i is placed down the block by the same spacing rule used for
                // the height. Example: 20 px lines with linegapindex 1 start at 0, 30 and 60.
                float theTextLeft = 0f;
                for (int i = 0; i < textlines.Length; i++)
                {
                    SizeF s = g.MeasureString(textlines[i], font);
                    float theTextWidth = s.Width;
                    float theTextHeight = s.Height;
                    if (lo.linegapindex == 0)
                    {
                        theTextLeft = theTextHeight * i;
                    }
                    else if (lo.linegapindex == 1)
                    {
                        theTextLeft = theTextHeight * 1.5f * i;
                    }
                    else if (lo.linegapindex == 2)
                    {
                        theTextLeft = theTextHeight * 2f * i;
                    }
                    else if (lo.linegapindex == 3)
                    {
                        theTextLeft = (theTextHeight + lineGap) * i;
                    }

                    // The text colour is the background colour when inverted, so it stays readable
                    // on the filled block.
                    if (lo.blackbackground)
                    {
                        drawItemText(lo, ratio, g, textlines[i], font, new PointF(0, theTextLeft), col_back, charGap);
                    }
                    else
                    {
                        drawItemText(lo, ratio, g, textlines[i], font, new PointF(0, theTextLeft), col_fore, charGap);
                    }
                }
                // Undoing the zoom leaves only the translate and rotate in the matrix. The bound
                // is then scaled by hand below instead of through the matrix.
                g.ScaleTransform(1.0f / lo.charHZoom, 1f);
                rcBound.X = (int)(leftTopOnScreen.X + 0.5f);
                rcBound.Y = (int)(leftTopOnScreen.Y + 0.5f);
                // The zoom is multiplied in here because it was removed from the matrix. Adding
                // 0.5 before truncation rounds positive sizes to the nearest pixel.
                rcBound.Width = (int)(outWidth * lo.charHZoom + 0.5f);
                rcBound.Height = (int)(outHeight + 0.5f);
                // After this translate-back, the matrix rotates points about leftTopOnScreen,
                // which turns the unrotated rectangle's corners into their drawn positions.
                g.TranslateTransform((0 - leftTopOnScreen.X), (0 - leftTopOnScreen.Y));
                Point[] pts = {
                    rcBound.Location, 
                    new Point(rcBound.Right, rcBound.Top), 
                    new Point(rcBound.Right, rcBound.Bottom), 
                    new Point(rcBound.Left, rcBound.Bottom), 
                };
                // g.Transform returns a matrix that maps the four corners. ResetTransform then
                // leaves g with the identity, which also discards any transform the caller had
                // set.
                g.Transform.TransformPoints(pts);
                g.ResetTransform();
                // The four rotated corners are reduced to a single rectangle by CornerBounds,
                // which becomes the returned rcBound.
                rcBound = CornerBounds(pts);
            }
            catch (Exception ex)
            {
                // The empty string between name and message adds no separator, so the two run
                // together.
                MessageBox.Show(lo.ObjectName + "" + ex.Message);
            }
        }

        //固定宽
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawTextObject2(Graphics g, PointF dpm, LabelObject lo, float ratio, out Rectangle rcBound)
        {
            // Draws the text in a box lo.textwidth millimetres wide. How overflowing text is
            // handled depends on lo.textwidthbeyound. After that, lines are spread evenly over the
            // block height and aligned by lo.texttextalign. Unlike DrawTextObject, there is no
            // template handling and no catch around the drawing.
            rcBound = new Rectangle();
            string text2 = textWithoutSplit(lo.datachild_IDs, lo.Variables);
            if (string.IsNullOrEmpty(text2))
            {
                return;
            }
            float resolution = g.DpiX;
            float screenrate = resolution / 25.4f * ratio;
            PointF leftTopOnScreen = new PointF(dpm.X + lo.Xposition * screenrate, dpm.Y + lo.Yposition * screenrate);
            float outWidth = 0;
            float outHeight = 0;
            Font font = null;
            float charGap = lo.chargap * screenrate;
            float lineGap = lo.linegap * screenrate;
            float charGapTotal = 0;
            // Box width in pixels. Example: textwidth 30 at 96 dpi and ratio 1 is about 113 px.
            float textWidth = lo.textwidth * screenrate;//文本宽度
            try
            {
                if (lo.fontstyle == 0)
                {
                    font = getFont(lo.textfont, lo.fontsize * ratio, FontStyle.Regular);
                }
                else if (lo.fontstyle == 1)
                {
                    font = getFont(lo.textfont, lo.fontsize * ratio, FontStyle.Bold);
                }
                else if (lo.fontstyle == 2)
                {
                    font = getFont(lo.textfont, lo.fontsize * ratio, FontStyle.Italic);
                }
                else if (lo.fontstyle == 3)
                {
                    font = getFont(lo.textfont, lo.fontsize * ratio, FontStyle.Bold | FontStyle.Italic);
                }
                else if (lo.fontstyle == 4)
                {
                    font = getFont(lo.textfont, lo.fontsize * ratio, FontStyle.Underline);
                }
            }
            catch
            {
                font = getFont(CommonClass.defaultfontname, lo.fontsize * ratio, FontStyle.Regular);
            }

            text2 = text2.Replace("$[/n]", "\r\n");
            // Mode 0 wraps lines to the box and mode 2 shrinks the font. Every other value
            // compresses the text horizontally through lo.charHZoom.
            if (lo.textwidthbeyound == 0)
            {
                //超区域强制换行
                string[] textlines;
                if (text2.IndexOf("\r\n") != -1)
                {
                    textlines = text2.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    textlines = new string[1];
                    textlines[0] = text2;
                }
                for (int n = 0; n < textlines.Length; n++)
                {
                    string curstring = textlines[n];
                    string curAftering = "";
                    int intBegin = 0;
                    //逐字判断，如果超宽，则强制换行
                    for (int i = 1; i <= curstring.Length; i++)
                    {
                        string str = curstring.Substring(intBegin, i - intBegin);
                        SizeF s = g.MeasureString(str, font);
                        float theTextWidth = s.Width;
                        float theTextHeight = s.Height;
                        charGapTotal = (str.Length - 1) * charGap;
                        outWidth = outWidth > theTextWidth + charGapTotal ? outWidth : theTextWidth + charGapTotal;
                        // The limit is textWidth minus 10 px. The character that crosses it stays
                        // on the emitted line. Example: with a 100 px box and prefixes measuring
                        // 12 px per character, "ABCDEFGHIJ" breaks after "ABCDEFGH" (96 > 90) and
                        // then emits "IJ" at the end.
                        if (outWidth > textWidth - 10f || i == curstring.Length)
                        {
                            // Resetting the running width starts the next wrapped line's
                            // measurement from zero.
                            outWidth = 0;
                            intBegin = i;
                            curAftering = curAftering + str + "\r\n";
                            if (lo.linegapindex == 0)
                            {
                                //自占行高模式
                                outHeight += theTextHeight;
                            }
                            else if (lo.linegapindex == 1)
                            {
                                //1.5倍行距模式
                                outHeight += theTextHeight * 1.5f;
                            }
                            else if (lo.linegapindex == 2)
                            {
                                //2倍行距模式
                                outHeight += theTextHeight * 2;
                            }
                            else if (lo.linegapindex == 3)
                            {
                                //绝对值行距模式
                                outHeight += theTextHeight + lineGap;
                            }
                        }
                    }
                    // Each original line is now a run of wrapped segments, each ending in "\r\n".
                    textlines[n] = curAftering;
                }
                // In wrap mode the block is the full box width, so background and alignment use
                // textWidth rather than the widest line.
                outWidth = textWidth;
                text2="";
                // Joining adds another "\r\n" after segments that already end in one. The blank
                // entries this creates are removed by the RemoveEmptyEntries split at 514.
                for (int i = 0; i < textlines.Length; i++)
                {
                    text2 = text2 + textlines[i] + "\r\n";
                }
            }
            else if (lo.textwidthbeyound == 2)
            {
                //超区域缩小字号模式
                string[] textlines;
                if (text2.IndexOf("\r\n") != -1)
                {
                    textlines = text2.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    textlines = new string[1];
                    textlines[0] = text2;
                }
                // Shrink mode: for each line, the font drops by 0.5 pt until the line plus gaps
                // fits textWidth, or the size reaches 2. Example: size 12 takes at most 20 steps.
                for (int i = 0; i < textlines.Length; i++)
                {
                    //不换行，缩小字号模式
                    float theFontSize = lo.fontsize; 
                    // theFontSize restarts at lo.fontsize for each line, but font keeps its last
                    // value across lines. The font left after the final line is the one used to
                    // draw every line.
                    float theTextHeight;
                    do
                    {
                        outWidth = 0;
                        SizeF s = g.MeasureString(textlines[i], font);
                        float theTextWidth = s.Width;
                        theTextHeight = s.Height;
                        charGapTotal = (textlines[i].Length - 1) * charGap;
                        outWidth = outWidth > theTextWidth + charGapTotal ? outWidth : theTextWidth + charGapTotal;
                        if (outWidth > textWidth)
                        {
                            theFontSize -= 0.5f;
                            try
                            {
                                if (lo.fontstyle == 0)
                                {
                                    font = getFont(lo.textfont, theFontSize * ratio, FontStyle.Regular);
                                }
                                else if (lo.fontstyle == 1)
                                {
                                    font = getFont(lo.textfont, theFontSize * ratio, FontStyle.Bold);
                                }
                                else if (lo.fontstyle == 2)
                                {
                                    font = getFont(lo.textfont, theFontSize * ratio, FontStyle.Italic);
                                }
                                else if (lo.fontstyle == 3)
                                {
                                    font = getFont(lo.textfont, theFontSize * ratio, FontStyle.Bold | FontStyle.Italic);
                                }
                                else if (lo.fontstyle == 4)
                                {
                                    font = getFont(lo.textfont, theFontSize * ratio, FontStyle.Underline);
                                }
                            }
                            catch
                            {
                                font = getFont(CommonClass.defaultfontname, theFontSize * ratio, FontStyle.Regular);
                            }
                            // continue jumps to the while test, so shrinking stops once
                            // theFontSize is no longer above 2, even if the line is still too
                            // wide.
                            continue;
                        }
                        break;
                    }
                    while (theFontSize > 2);
                    // Height grows by the last measured height of this line under the linegapindex
                    // rule.
                    if (lo.linegapindex == 0)
                    {
                        //自占行高模式
                        outHeight += theTextHeight;
                    }
                    else if (lo.linegapindex == 1)
                    {
                        //1.5倍行距模式
                        outHeight += theTextHeight * 1.5f;
                    }
                    else if (lo.linegapindex == 2)
                    {
                        //2倍行距模式
                        outHeight += theTextHeight * 2;
                    }
                    else if (lo.linegapindex == 3)
                    {
                        //绝对值行距模式
                        outHeight += theTextHeight + lineGap;
                    }
                }
            }
            else
            {
                //超区域缩小横坐标压缩倍数模式
                string[] textlines;
                if (text2.IndexOf("\r\n") != -1)
                {
                    textlines = text2.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    textlines = new string[1];
                    textlines[0] = text2;
                }
                // Compress mode: measures like DrawTextObject to find the widest line and the
                // total height.
                for (int i = 0; i < textlines.Length; i++)
                {
                    SizeF s = g.MeasureString(textlines[i], font);
                    float theTextWidth = s.Width;
                    float theTextHeight = s.Height;
                    charGapTotal = (textlines[i].Length - 1) * charGap;
                    outWidth = outWidth > theTextWidth + charGapTotal ? outWidth : theTextWidth + charGapTotal;
                    if (lo.linegapindex == 0)
                    {
                        //自占行高模式
                        outHeight += theTextHeight;
                    }
                    else if (lo.linegapindex == 1)
                    {
                        //1.5倍行距模式
                        outHeight += theTextHeight * 1.5f;
                    }
                    else if (lo.linegapindex == 2)
                    {
                        //2倍行距模式
                        outHeight += theTextHeight * 2;
                    }
                    else if (lo.linegapindex == 3)
                    {
                        //绝对值行距模式
                        outHeight += theTextHeight + lineGap;
                    }
                }
                // Example: a 100 px box and a 125 px widest line give charHZoom 0.8. The value is
                // stored on lo, so it outlasts this call. Modes 0 and 2 do not set it and use
                // whatever lo already holds.
                if (outWidth > textWidth)
                {
                    lo.charHZoom = textWidth / outWidth;
                }
                else
                {
                    lo.charHZoom = 1;
                }
                // The block is reported as the full box width. The zoom squeezes the drawn content
                // into it.
                outWidth = textWidth;
            }
            string[] points;
            // Re-split of the final text. In wrap mode this yields the wrapped segments, and
            // otherwise the same lines as before.
            if (text2.IndexOf("\r\n") != -1)
            {
                points = text2.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                points = new string[1];
                points[0] = text2;
            }

            // Same pivot and direction-to-angle mapping as in DrawTextObject.
            g.TranslateTransform(leftTopOnScreen.X, leftTopOnScreen.Y);
            if (lo.direction == 1)
            {
                g.RotateTransform(270f);
            }
            else if (lo.direction == 2)
            {
                g.RotateTransform(180f);
            }
            else if (lo.direction == 3)
            {
                g.RotateTransform(90f);
            }
            else if (lo.direction == 4)
            {
                g.RotateTransform(315f);
            }
            else if (lo.direction == 5)
            {
                g.RotateTransform(225f);
            }
            else if (lo.direction == 6)
            {
                g.RotateTransform(135f);
            }
            else if (lo.direction == 7)
            {
                g.RotateTransform(45f);
            }
            else
            {
                g.RotateTransform(0f);
            }

            g.ScaleTransform(lo.charHZoom, 1f);
            Color col_fore = lo.textcolor;
            Color col_back = Color.White;
            // Same colour rule as DrawTextObject: above 179 dpi at ratio 1, non-white text becomes
            // black.
            if (resolution > 179 && ratio == 1)
            {
                if (col_fore != Color.White)
                {
                    col_fore = Color.Black;
                }
            }
            if (lo.blackbackground)
            {
                g.FillRectangle(new SolidBrush(col_fore), new RectangleF(0, 0, outWidth, outHeight));
            }
            else if (!lo.transparent)
            {
                g.FillRectangle(new SolidBrush(col_back), new RectangleF(0, 0, outWidth, outHeight));
            }

            float theTextLeft = 0f;
            // Drawing pass: the block height is divided equally among the lines, whatever
            // linegapindex is. Example: 90 px over 3 lines places them at 0, 30 and 60.
            for (int i = 0; i < points.Length; i++)
            {
                SizeF s = g.MeasureString(points[i], font);
                float theTextWidth = s.Width;
                float theTextHeight = outHeight / points.Length;
                if (lo.linegapindex == 0)
                {
                    theTextLeft = theTextHeight * i;
                }
                else if (lo.linegapindex == 1)
                {
                    theTextLeft = theTextHeight * i;
                }
                else if (lo.linegapindex == 2)
                {
                    theTextLeft = theTextHeight * i;
                }
                else if (lo.linegapindex == 3)
                {
                    theTextLeft = theTextHeight * i;
                }
                PointF textLeftTop;
                // texttextalign 0 left-aligns, 1 centres and any other value right-aligns each
                // line against outWidth. In shrink mode outWidth is the width measured for the
                // last line, not the box width.
                if (lo.texttextalign == 0)
                {
                    textLeftTop = new PointF(0f, theTextLeft);
                }
                else if (lo.texttextalign == 1)
                {
                    textLeftTop = new PointF((outWidth - theTextWidth) / 2f, theTextLeft);
                }
                else
                {
                    textLeftTop = new PointF(outWidth - theTextWidth, theTextLeft);
                }
                if (lo.blackbackground)
                {
                    drawItemText(lo, ratio, g, points[i], font, textLeftTop, col_back, charGap);
                }
                else
                {
                    drawItemText(lo, ratio, g, points[i], font, textLeftTop, col_fore, charGap);
                }
            }
            // Removes the zoom so the matrix used for the bound holds only translate and rotate.
            g.ScaleTransform(1.0f / lo.charHZoom, 1f);
            rcBound.X = (int)(leftTopOnScreen.X + 0.5f);
            rcBound.Y = (int)(leftTopOnScreen.Y + 0.5f);
            // Only wrap mode multiplies the width by charHZoom. The other modes report outWidth as
            // it is.
            if (lo.textwidthbeyound == 0)
            {
                rcBound.Width = (int)(outWidth * lo.charHZoom + 0.5f);
            }
            else
            {
                rcBound.Width = (int)(outWidth + 0.5f);
            }
            rcBound.Height = (int)(outHeight + 0.5f);
            // Translate back so the matrix rotates the corners about leftTopOnScreen, as in
            // DrawTextObject.
            g.TranslateTransform((0 - leftTopOnScreen.X), (0 - leftTopOnScreen.Y));
            Point[] pts = {
				rcBound.Location, 
				new Point(rcBound.Right, rcBound.Top), 
				new Point(rcBound.Right, rcBound.Bottom), 
				new Point(rcBound.Left, rcBound.Bottom), 
			};
            // Maps the corners and then resets g, which discards any transform the caller had set.
            g.Transform.TransformPoints(pts);
            g.ResetTransform();
            rcBound = CornerBounds(pts);
        }

        //文字环形区域
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawTextObject3(Graphics g, PointF dpm, LabelObject lo, float ratio, out Rectangle rcBound)
        {
            // Places each character around a circle of radius lo.circularradius millimetres. It
            // starts at lo.textstartangle and steps by an equal angle over lo.textradian degrees.
            // Each character is drawn centred at its own rotated origin. The background is the
            // circle's bounding square.
            rcBound = new Rectangle();
            string text = textWithoutSplit(lo.datachild_IDs, lo.Variables);
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            float resolution = g.DpiX;
            float screenrate = resolution / 25.4f * ratio;
            PointF leftTopOnScreen = new PointF(dpm.X + lo.Xposition * screenrate, dpm.Y + lo.Yposition * screenrate);
            
            Font font = null;
            float outWidth = 0;
            float outHeight = 0;
            // Example: circularradius 10 at 96 dpi and ratio 1 gives a diameter of about 75.6 px.
            float diameter = lo.circularradius * 2 * screenrate;
            try
            {
                if (lo.fontstyle == 0)
                {
                    font = getFont(lo.textfont, lo.fontsize * ratio, FontStyle.Regular);
                }
                else if (lo.fontstyle == 1)
                {
                    font = getFont(lo.textfont, lo.fontsize * ratio, FontStyle.Bold);
                }
                else if (lo.fontstyle == 2)
                {
                    font = getFont(lo.textfont, lo.fontsize * ratio, FontStyle.Italic);
                }
                else if (lo.fontstyle == 3)
                {
                    font = getFont(lo.textfont, lo.fontsize * ratio, FontStyle.Bold | FontStyle.Italic);
                }
                else if (lo.fontstyle == 4)
                {
                    font = getFont(lo.textfont, lo.fontsize * ratio, FontStyle.Underline);
                }
            }
            catch
            {
                font = getFont(CommonClass.defaultfontname, lo.fontsize * ratio, FontStyle.Regular);
            }

            // The whole string is measured only to get a glyph height for the ring radius. Its
            // width is not used.
            SizeF s = g.MeasureString(text, font);
            float theTextWidth = s.Width;
            float theTextHeight = s.Height;
            outWidth = diameter;
            outHeight = diameter;

            // Half the diameter in whole pixels. Example: (int)(75.6 + 0.5) = 76, then 76 / 2 =
            // 38.
            Point semiDiameter = new Point((int)(outWidth + 0.5)/2, (int)(outHeight + 0.5)/2);
            // Characters are centred on a ring one glyph height smaller than the circle. Example:
            // 75.6 px with a 15 px glyph gives (int)61.1 = 61, then 61 / 2 = 30.
            int theTextRadius = (int)(outWidth - theTextHeight + 0.5) / 2;

            // The origin moves to the circle's centre, so the direction rotation and every
            // per-character rotation pivot there.
            g.TranslateTransform(leftTopOnScreen.X + semiDiameter.X, leftTopOnScreen.Y + semiDiameter.Y);
            if (lo.direction == 1)
            {
                g.RotateTransform(270f);
            }
            else if (lo.direction == 2)
            {
                g.RotateTransform(180f);
            }
            else if (lo.direction == 3)
            {
                g.RotateTransform(90f);
            }
            else if (lo.direction == 4)
            {
                g.RotateTransform(315f);
            }
            else if (lo.direction == 5)
            {
                g.RotateTransform(225f);
            }
            else if (lo.direction == 6)
            {
                g.RotateTransform(135f);
            }
            else if (lo.direction == 7)
            {
                g.RotateTransform(45f);
            }
            else
            {
                g.RotateTransform(0f);
            }


            Color col_fore = lo.textcolor;
            Color col_back = Color.White;
            if (resolution > 179 && ratio == 1)
            {
                if (col_fore != Color.White)
                {
                    col_fore = Color.Black;
                }
            }
            // The fill is offset by -semiDiameter because the origin is now the centre, which
            // makes the square cover the circle.
            if (lo.blackbackground)
            {
                g.FillRectangle(new SolidBrush(col_fore), new RectangleF(0 - semiDiameter.X, 0 - semiDiameter.Y, outWidth, outHeight));
            }
            else if (!lo.transparent)
            {
                g.FillRectangle(new SolidBrush(col_back), new RectangleF(0 - semiDiameter.X, 0 - semiDiameter.Y, outWidth, outHeight));
            }

            // The brush uses the foreground colour, or white when the background is inverted.
            SolidBrush blue = new SolidBrush(col_fore);
            if (lo.blackbackground)
            {
                blue = new SolidBrush(col_back);
            }

            // Centred alignment on both axes puts each character's middle exactly on the ring
            // point.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            bool first = true;
            // A multiple of 360, including 0, is stored back on lo as 360, so a full circle is
            // detected below.
            if (lo.textradian % 360 == 0)
            {
                lo.textradian = 360;
            }
            // A full circle divides by the character count so the last character does not land on
            // the first. An arc divides by count - 1 so the characters span both ends. Example: 5
            // characters give 72° for 360 and 45° for 180. With one character only textstartangle
            // is used, so the zero-divisor step never applies.
            float radian_step;
            if (lo.textradian == 360)
            {
                radian_step = (float)lo.textradian / text.Length;
            }
            else
            {
                radian_step = (float)lo.textradian / (text.Length - 1);
            }
            // Rotations accumulate. Each character turns the frame by one more step from the
            // previous one, not from the start.
            for (int i = 0; i < text.Length; i++)
            {
                char cur_char;
                // A non-zero rewindingdirection takes characters from the end, laying the text in
                // reverse order.
                if (lo.rewindingdirection == 0)
                {
                    cur_char = text[i];
                }
                else
                {
                    cur_char = text[text.Length - 1 - i];
                }
                if (first)
                {
                    g.RotateTransform(lo.textstartangle);
                    first = false;
                }
                else
                {
                    g.RotateTransform(radian_step);
                }
                // Moves out along the rotated frame's negative y by the ring radius to the
                // character's slot.
                g.TranslateTransform(0f, 0 - theTextRadius);

                // literaldirection 1 turns each glyph upside down in its slot.
                if (lo.literaldirection == 1)
                {
                    g.RotateTransform(180);
                }
                g.ScaleTransform(lo.charHZoom, 1f);
                if (lo.textoutline)
                {
                    drawTextObject(g, ratio, cur_char.ToString(), font, lo.textoutline_lineColor, col_fore, lo.textoutline_lineWidth, lo.textoutline_lineStyle, new PointF(0, 0));
                }
                else
                {
                    g.DrawString(cur_char.ToString(), font, blue, 0, 0, format);
                }
                // Zoom, flip and offset are undone in reverse order. This returns the frame to the
                // circle centre, so the next step rotates about it.
                g.ScaleTransform(1.0f / lo.charHZoom, 1f);
                if (lo.literaldirection == 1)
                {
                    g.RotateTransform(-180);
                }
                g.TranslateTransform(0, theTextRadius);
            }
            blue.Dispose();

            // The bound is the unrotated bounding square at leftTopOnScreen, diameter pixels on
            // each side.
            rcBound.X = (int)(leftTopOnScreen.X + 0.5f);
            rcBound.Y = (int)(leftTopOnScreen.Y + 0.5f);
            rcBound.Width = (int)(outWidth + 0.5f);
            rcBound.Height = (int)(outHeight + 0.5f);
            g.TranslateTransform(0 - (leftTopOnScreen.X + semiDiameter.X), 0 - (leftTopOnScreen.Y + semiDiameter.Y));
            Point[] pts = {
				rcBound.Location, 
				new Point(rcBound.Right, rcBound.Top), 
				new Point(rcBound.Right, rcBound.Bottom), 
				new Point(rcBound.Left, rcBound.Bottom), 
			};
            // Resets g, discarding any transform the caller had set. The square's corners then go
            // to CornerBounds as they are.
            g.ResetTransform();
            rcBound = CornerBounds(pts);
        }

		/// <summary>
		/// Returns the size of a possibly multi-line string in the same units the draw methods use.
		/// Width is the widest line plus its gaps, and height is the sum of line heights under the
		/// lineGapIndex rule. Gaps arrive in millimetres, and the font arrives already scaled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		//获取字符串的尺寸 
        private SizeF measureTextObject(string textline, Font itemfont, float charGap, float lineGap, int lineGapIndex)
        {
            float outWidth = 0;
            float outHeight = 0;
            // The gaps arrive in millimetres and are scaled by _GraphicsDpi / 25.4 * _scale, the
            // same form as screenrate in the draw methods.
            float curZoomrate = _GraphicsDpi / 25.4f * _scale;
            // Example: a 1 mm gap at 96 dpi and _scale 1 is about 3.78 px.
            float charGap2 = charGap * curZoomrate;
            float lineGap2 = lineGap * curZoomrate;
            float charGapTotal = 0;
            // Same line-break marker and empty-line removal as in the draw methods.
            textline = textline.Replace("$[/n]", "\r\n");
            string[] textlines;
            if (textline.IndexOf("\r\n") != -1)
            {
                textlines = textline.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                textlines = new string[1];
                textlines[0] = textline;
            }
            for (int i = 0; i < textlines.Length; i++)
            {
                // A 1x1 bitmap set to _GraphicsDpi dpi gives a Graphics to measure with at that
                // resolution. It is disposed after each line.
                Bitmap bitmap = new Bitmap(1, 1);
                bitmap.SetResolution(_GraphicsDpi, _GraphicsDpi);
                Graphics g = Graphics.FromImage(bitmap);
                SizeF s = g.MeasureString(textlines[i], itemfont);
                float theTextWidth = s.Width;
                float theTextHeight = s.Height;
                g.Dispose();
                bitmap.Dispose();
                // Example: with a 3.78 px gap, "AB" adds 3.78 px and "CDE" adds 7.56 px to their
                // measured widths.
                charGapTotal = (textlines[i].Length - 1) * charGap2;
                outWidth = outWidth > theTextWidth + charGapTotal ? outWidth : theTextWidth + charGapTotal;
                // A lineGapIndex outside 0 to 3 adds no height for the line.
                if (lineGapIndex == 0)
                {
                    //自占行高模式
                    outHeight += theTextHeight;
                }
                else if (lineGapIndex == 1)
                {
                    //1.5倍行距模式
                    outHeight += theTextHeight * 1.5f;
                }
                else if (lineGapIndex == 2)
                {
                    //2倍行距模式
                    outHeight += theTextHeight * 2;
                }
                else if (lineGapIndex == 3)
                {
                    //绝对值行距模式
                    outHeight += theTextHeight + lineGap2;
                }
            }
            // A string that is only line breaks splits into no lines and returns a zero size.
            return new SizeF(outWidth, outHeight);
        }
	}
}
