using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LannoVel;
using ZXing;

namespace LannoVel;

public partial class LabelForm : Form, mainForm.IMergeToolStrip
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void DesignPanel_MouseDown(object sender, MouseEventArgs e)
	{
		BarcodePropertyForm barcodeForm;
		if (e.Button == MouseButtons.Left && SvKBDQoCak > 0)
		{
			WyOBESaIjv.Clear();
			WZGBJd2oAa = e.Location;
			if (SvKBDQoCak == 11 || SvKBDQoCak == 21)
			{
				LabelObject barcodeObject = new LabelObject();
				XfC4Nxx5fd++;
				barcodeObject.id = XfC4Nxx5fd;
				barcodeForm = new BarcodePropertyForm();
				barcodeForm.PrinterDpi = shGB9UvSq3;
				barcodeForm.BarcodeNewSet = true;
				barcodeForm.LabelObjectList = BvyBMilNGe;
				barcodeForm.BarcodeObject = barcodeObject;
				barcodeForm.LabelDatabase = CZu4fLkmyC;
				barcodeForm.CurrentDatabaseRecordIndex = qGn4rcVp9k;
				if (SvKBDQoCak == 21)
				{
					barcodeForm.barcodekind = 2;
				}
				else
				{
					barcodeForm.barcodekind = 1;
				}
				barcodeForm.RFIDEncodertype = gVK4KXgHgx;
				barcodeForm.ShowDialog();
				if (barcodeForm.DialogResult == DialogResult.Yes)
				{
					barcodeObject.Xposition = Convert.ToSingle(Math.Round((float)(e.X - nlUBig0ouQ.Left) / (float)nlUBig0ouQ.Width * IaBBLnYQ3F, 2));
					barcodeObject.Yposition = Convert.ToSingle(Math.Round((float)(e.Y - nlUBig0ouQ.Top) / (float)nlUBig0ouQ.Height * woIBYZhcu7, 2));
					barcodeObject.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73240) + barcodeForm.barcodekind.ToString() + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3492) + barcodeObject.id.ToString();
					G0o5erGebm();
					BvyBMilNGe.Add(barcodeObject);
				}
				else
				{
					XfC4Nxx5fd--;
					SvKBDQoCak = 0;
					zBwB0vKNHp.Cursor = Cursors.Default;
					return;
				}
			}
			else if (SvKBDQoCak == 31)
			{
				LabelObject textObject = new LabelObject();
				XfC4Nxx5fd++;
				textObject.id = XfC4Nxx5fd;
				TextPropertyForm textForm = new TextPropertyForm();
				textForm.TextNewSet = true;
				textForm.LabelObjectList = BvyBMilNGe;
				textForm.TextObject = textObject;
				textForm.LabelDatabase = CZu4fLkmyC;
				textForm.CurrentDatabaseRecordIndex = qGn4rcVp9k;
				textForm.RFIDEncodertype = gVK4KXgHgx;
				textForm.ShowDialog();
				if (textForm.DialogResult == DialogResult.Yes)
				{
					textObject.Xposition = Convert.ToSingle(Math.Round((float)(e.X - nlUBig0ouQ.Left) / (float)nlUBig0ouQ.Width * IaBBLnYQ3F, 2));
					textObject.Yposition = Convert.ToSingle(Math.Round((float)(e.Y - nlUBig0ouQ.Top) / (float)nlUBig0ouQ.Height * woIBYZhcu7, 2));
					textObject.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(60826) + textObject.id.ToString();
					G0o5erGebm();
					BvyBMilNGe.Add(textObject);
				}
				else
				{
					XfC4Nxx5fd--;
					SvKBDQoCak = 0;
					zBwB0vKNHp.Cursor = Cursors.Default;
					return;
				}
			}
			else if (SvKBDQoCak == 41 || SvKBDQoCak == 51 || SvKBDQoCak == 61)
			{
				ro2BmtHVfh.Clear();
				ro2BmtHVfh.Add(e.Location);
				return;
			}
			if (SvKBDQoCak == 71)
			{
				LabelObject imageObject = new LabelObject();
				XfC4Nxx5fd++;
				imageObject.id = XfC4Nxx5fd;
				ImagePropertyForm imageForm = new ImagePropertyForm();
				imageForm.ImageObject = imageObject;
				imageForm.LabelDatabase = CZu4fLkmyC;
				imageForm.CurrentDatabaseRecordIndex = qGn4rcVp9k;
				imageForm.PrinterDpi = shGB9UvSq3;
				imageForm.LabelWidth = IaBBLnYQ3F;
				imageForm.LabelHeight = woIBYZhcu7;
				imageForm.ShowDialog(this);
				if (imageForm.DialogResult == DialogResult.Yes)
				{
					imageObject.Xposition = Convert.ToSingle(Math.Round((float)(e.X - nlUBig0ouQ.Left) / (float)nlUBig0ouQ.Width * IaBBLnYQ3F, 2));
					imageObject.Yposition = Convert.ToSingle(Math.Round((float)(e.Y - nlUBig0ouQ.Top) / (float)nlUBig0ouQ.Height * woIBYZhcu7, 2));
					imageObject.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(22582) + imageObject.id.ToString();
					G0o5erGebm();
					BvyBMilNGe.Add(imageObject);
				}
				else
				{
					XfC4Nxx5fd--;
					SvKBDQoCak = 0;
					zBwB0vKNHp.Cursor = Cursors.Default;
					return;
				}
			}
			else if (SvKBDQoCak == 81)
			{
				TableForm tableForm = new TableForm();
				tableForm.PrinterDpi = shGB9UvSq3;
				tableForm.LabelWidth = IaBBLnYQ3F;
				tableForm.LabelHeight = woIBYZhcu7;
				tableForm.ShowDialog();
				if (tableForm.DialogResult == DialogResult.Yes)
				{
					float tableWidth = tableForm.TableWidth;
					float tableHeight = tableForm.TableHeight;
					int rowCount = tableForm.TableRownum;
					int columnCount = tableForm.TableColumnnum;
					int lineWidthDots = 4;
					LabelObject tableFrame = new LabelObject();
					XfC4Nxx5fd++;
					tableFrame.id = XfC4Nxx5fd;
					tableFrame.enable = true;
					tableFrame.objectclass = 2;
					tableFrame.rectangleclass = 0;
					tableFrame.cornerRadius = 2f;
					tableFrame.startXposition = 3f;
					tableFrame.startYposition = woIBYZhcu7 - (tableHeight + 3f);
					tableFrame.endXposition = 3f + tableWidth;
					tableFrame.endYposition = woIBYZhcu7 - 3f;
					tableFrame.lineWidth = Convert.ToSingle(Math.Round((float)lineWidthDots / ((float)shGB9UvSq3 / 25.4f), 2));
					tableFrame.lineDashStyle = 0;
					tableFrame.lineColor = Color.Black;
					tableFrame.fillRectangle = false;
					tableFrame.ForeColor = Color.Black;
					tableFrame.LineWidth = lineWidthDots;
					tableFrame.LineStyle = DashStyle.Solid;
					tableFrame.rectangleclass = 0;
					tableFrame.CornerRadius = (int)(2f * ((float)shGB9UvSq3 / 25.4f) + 0.5f);
					tableFrame.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73270) + tableFrame.id.ToString();
					G0o5erGebm();
					BvyBMilNGe.Add(tableFrame);
					if (rowCount > 1)
					{
						int rowLineClass = 1;
						for (int i = 0; i < rowCount - 1; i++)
						{
							LabelObject rowLine = new LabelObject();
							XfC4Nxx5fd++;
							rowLine.id = XfC4Nxx5fd;
							rowLine.enable = true;
							rowLine.objectclass = 1;
							rowLine.lineclass = rowLineClass;
							rowLine.startXposition = 3f;
							rowLine.startYposition = woIBYZhcu7 - (tableHeight / (float)rowCount * (float)(rowCount - 1 - i) + 3f);
							rowLine.endXposition = 3f + tableWidth;
							rowLine.endYposition = rowLine.startYposition;
							rowLine.lineWidth = Convert.ToSingle(Math.Round((float)lineWidthDots / ((float)shGB9UvSq3 / 25.4f), 2));
							rowLine.lineDashStyle = 0;
							rowLine.lineColor = Color.Black;
							rowLine.fillRectangle = false;
							rowLine.ForeColor = Color.Black;
							rowLine.lineclass = rowLineClass;
							rowLine.LineWidth = lineWidthDots;
							rowLine.LineStyle = DashStyle.Solid;
							rowLine.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73258) + rowLineClass + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3492) + rowLine.id;
							G0o5erGebm();
							BvyBMilNGe.Add(rowLine);
						}
					}
					if (columnCount > 1)
					{
						int columnLineClass = 2;
						for (int j = 0; j < columnCount - 1; j++)
						{
							LabelObject columnLine = new LabelObject();
							XfC4Nxx5fd++;
							columnLine.id = XfC4Nxx5fd;
							columnLine.enable = true;
							columnLine.objectclass = 1;
							columnLine.lineclass = columnLineClass;
							columnLine.startXposition = 3f + tableWidth / (float)columnCount * (float)(j + 1);
							columnLine.startYposition = woIBYZhcu7 - (tableHeight + 3f);
							columnLine.endXposition = columnLine.startXposition;
							columnLine.endYposition = woIBYZhcu7 - 3f;
							columnLine.lineWidth = Convert.ToSingle(Math.Round((float)lineWidthDots / ((float)shGB9UvSq3 / 25.4f), 2));
							columnLine.lineDashStyle = 0;
							columnLine.lineColor = Color.Black;
							columnLine.fillRectangle = false;
							columnLine.ForeColor = Color.Black;
							columnLine.lineclass = columnLineClass;
							columnLine.LineWidth = lineWidthDots;
							columnLine.LineStyle = DashStyle.Solid;
							columnLine.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73258) + columnLineClass + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3492) + columnLine.id;
							G0o5erGebm();
							BvyBMilNGe.Add(columnLine);
						}
					}
					ro2BmtHVfh.Clear();
					SvKBDQoCak = 0;
					zBwB0vKNHp.Cursor = Cursors.Default;
				}
				else
				{
					SvKBDQoCak = 0;
					zBwB0vKNHp.Cursor = Cursors.Default;
					return;
				}
			}
			SvKBDQoCak = 0;
			zBwB0vKNHp.Cursor = Cursors.Default;
		}
		else
		{
			LabelObject hitObject = mo4jI0Vmk0(BvyBMilNGe, e.X, e.Y);
			if (hitObject != null)
			{
				if (Control.ModifierKeys == Keys.Control || Control.ModifierKeys == Keys.Shift)
				{
					if (WyOBESaIjv.Contains(hitObject) && Control.ModifierKeys == Keys.Shift)
					{
						WyOBESaIjv.Remove(hitObject);
					}
					else if (!WyOBESaIjv.Contains(hitObject))
					{
						WyOBESaIjv.Add(hitObject);
					}
				}
				else
				{
					if (!WyOBESaIjv.Contains(hitObject))
					{
						WyOBESaIjv.Clear();
						WyOBESaIjv.Add(hitObject);
					}
					V3HjoOJJ5f(WyOBESaIjv);
				}
				D994Y5qZ9l = false;
				pwp5ty7swL(false);
				CdDBsULxoD = hitObject.GetBound();
				NwuBWpxFJI = e.Location;
				if (hitObject.ObjectName.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73240)) != -1)
				{
					SRD4VREvvx = hitObject.barcodeheight;
					Eyp4UHHaf6 = hitObject.barcodescale;
				}
				else if (hitObject.ObjectName.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(60826)) != -1)
				{
					Twn4n7YeCX = hitObject.fontsize;
					eWy4wFqK8F = hitObject.charHZoom;
					JnH42UYuvs = hitObject.textwidth;
					hnf4Xg4943 = hitObject.Xposition;
					b3L4lwYWNG = hitObject.Yposition;
					rDy4haBEaB = hitObject.circularradius;
				}
				else if (hitObject.ObjectName.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73258)) != -1)
				{
					vty459XN65 = hitObject.startXposition;
					W4M4j9kceh = hitObject.startYposition;
					EQI4Bg6KQO = hitObject.endXposition;
					lbq44Zmyd9 = hitObject.endYposition;
				}
				else if (hitObject.ObjectName.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73270)) != -1)
				{
					vty459XN65 = hitObject.startXposition;
					W4M4j9kceh = hitObject.startYposition;
					EQI4Bg6KQO = hitObject.endXposition;
					lbq44Zmyd9 = hitObject.endYposition;
				}
				else if (hitObject.ObjectName.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(22582)) != -1)
				{
					LJd4cJgltu = hitObject.scale;
					e1j4SBIihL = CdDBsULxoD.Width;
					sNT431KnOg = CdDBsULxoD.Height;
				}
			}
			else
			{
				if (e.Button == MouseButtons.Left)
				{
					if (Control.ModifierKeys != Keys.Control && Control.ModifierKeys != Keys.Shift)
					{
						WyOBESaIjv.Clear();
					}
					WZGBJd2oAa = e.Location;
					ro2BmtHVfh.Clear();
					ro2BmtHVfh.Add(e.Location);
					return;
				}
				WyOBESaIjv.Clear();
				SvKBDQoCak = 0;
				zBwB0vKNHp.Cursor = Cursors.Default;
				return;
			}
		}
		zBwB0vKNHp.Invalidate();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void DesignPanel_MouseUp(object sender, MouseEventArgs e)
	{
		if (WyOBESaIjv.Count == 0)
		{
			if (ro2BmtHVfh.Count == 1)
			{
				if (SvKBDQoCak == 41 || SvKBDQoCak == 51)
				{
					int lineClass;
					Point endPoint;
					int endY;
					if (Math.Abs(WZGBJd2oAa.X - ro2BmtHVfh[0].X) < 5)
					{
						if (Math.Abs(WZGBJd2oAa.Y - ro2BmtHVfh[0].Y) < 5)
						{
							Rectangle dotRect = new Rectangle(WZGBJd2oAa, new Size(1, 1));
							dotRect.Inflate(5, 5);
							zBwB0vKNHp.Invalidate(dotRect);
							ro2BmtHVfh.Clear();
							SvKBDQoCak = 0;
							zBwB0vKNHp.Cursor = Cursors.Default;
							return;
						}
					}
					lineClass = 0;
					int endX;
					if (SvKBDQoCak == 41)
					{
						if (Math.Abs(WZGBJd2oAa.X - ro2BmtHVfh[0].X) > Math.Abs(WZGBJd2oAa.Y - ro2BmtHVfh[0].Y))
						{
							endX = WZGBJd2oAa.X;
							endY = ro2BmtHVfh[0].Y;
							lineClass = 1;
						}
						else
						{
							endX = ro2BmtHVfh[0].X;
							endY = WZGBJd2oAa.Y;
							lineClass = 2;
						}
					}
					else
					{
						endX = WZGBJd2oAa.X;
						endY = WZGBJd2oAa.Y;
						lineClass = 3;
					}
					endPoint = new Point(endX, endY);
					ro2BmtHVfh.Add(endPoint);
					int lineWidthDots = 4;
					LabelObject lineObject = new LabelObject(ro2BmtHVfh[0], ro2BmtHVfh[1]);
					XfC4Nxx5fd++;
					lineObject.id = XfC4Nxx5fd;
					lineObject.enable = true;
					lineObject.objectclass = 1;
					lineObject.lineclass = lineClass;
					lineObject.startXposition = Convert.ToSingle(Math.Round((float)(ro2BmtHVfh[0].X - nlUBig0ouQ.Left) / (float)nlUBig0ouQ.Width * IaBBLnYQ3F, 2));
					lineObject.startYposition = Convert.ToSingle(Math.Round((float)(ro2BmtHVfh[0].Y - nlUBig0ouQ.Top) / (float)nlUBig0ouQ.Height * woIBYZhcu7, 2));
					lineObject.endXposition = Convert.ToSingle(Math.Round((float)(ro2BmtHVfh[1].X - nlUBig0ouQ.Left) / (float)nlUBig0ouQ.Width * IaBBLnYQ3F, 2));
					lineObject.endYposition = Convert.ToSingle(Math.Round((float)(ro2BmtHVfh[1].Y - nlUBig0ouQ.Top) / (float)nlUBig0ouQ.Height * woIBYZhcu7, 2));
					lineObject.lineWidth = Convert.ToSingle(Math.Round((float)lineWidthDots / ((float)shGB9UvSq3 / 25.4f), 2));
					lineObject.lineDashStyle = 0;
					lineObject.lineColor = Color.Black;
					lineObject.fillRectangle = false;
					lineObject.ForeColor = Color.Black;
					lineObject.lineclass = lineClass;
					lineObject.LineWidth = lineWidthDots;
					lineObject.LineStyle = DashStyle.Solid;
					lineObject.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73258) + lineClass + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3492) + lineObject.id;
					G0o5erGebm();
					BvyBMilNGe.Add(lineObject);
					ro2BmtHVfh.Clear();
					SvKBDQoCak = 0;
					zBwB0vKNHp.Cursor = Cursors.Default;
				}
				else if (SvKBDQoCak == 61)
				{
					if (Math.Abs(WZGBJd2oAa.X - ro2BmtHVfh[0].X) < 5)
					{
						if (Math.Abs(WZGBJd2oAa.Y - ro2BmtHVfh[0].Y) < 5)
						{
							Rectangle dotRect = new Rectangle(WZGBJd2oAa, new Size(1, 1));
							dotRect.Inflate(5, 5);
							zBwB0vKNHp.Invalidate(dotRect);
							ro2BmtHVfh.Clear();
							SvKBDQoCak = 0;
							zBwB0vKNHp.Cursor = Cursors.Default;
							return;
						}
					}
					ro2BmtHVfh.Add(WZGBJd2oAa);
					int left = ((ro2BmtHVfh[0].X < ro2BmtHVfh[1].X) ? ro2BmtHVfh[0].X : ro2BmtHVfh[1].X);
					int top = ((ro2BmtHVfh[0].Y < ro2BmtHVfh[1].Y) ? ro2BmtHVfh[0].Y : ro2BmtHVfh[1].Y);
					int right = ((ro2BmtHVfh[0].X < ro2BmtHVfh[1].X) ? ro2BmtHVfh[1].X : ro2BmtHVfh[0].X);
					int bottom = ((ro2BmtHVfh[0].Y < ro2BmtHVfh[1].Y) ? ro2BmtHVfh[1].Y : ro2BmtHVfh[0].Y);
					int lineWidthDots = 4;
					LabelObject rectangleObject = new LabelObject(ro2BmtHVfh[0], ro2BmtHVfh[1]);
					XfC4Nxx5fd++;
					rectangleObject.id = XfC4Nxx5fd;
					rectangleObject.enable = true;
					rectangleObject.objectclass = 2;
					rectangleObject.rectangleclass = 0;
					rectangleObject.cornerRadius = 2f;
					rectangleObject.startXposition = Convert.ToSingle(Math.Round((float)(left - nlUBig0ouQ.Left) / (float)nlUBig0ouQ.Width * IaBBLnYQ3F, 2));
					rectangleObject.startYposition = Convert.ToSingle(Math.Round((float)(top - nlUBig0ouQ.Top) / (float)nlUBig0ouQ.Height * woIBYZhcu7, 2));
					rectangleObject.endXposition = Convert.ToSingle(Math.Round((float)(right - nlUBig0ouQ.Left) / (float)nlUBig0ouQ.Width * IaBBLnYQ3F, 2));
					rectangleObject.endYposition = Convert.ToSingle(Math.Round((float)(bottom - nlUBig0ouQ.Top) / (float)nlUBig0ouQ.Height * woIBYZhcu7, 2));
					rectangleObject.lineWidth = Convert.ToSingle(Math.Round((float)lineWidthDots / ((float)shGB9UvSq3 / 25.4f), 2));
					rectangleObject.lineDashStyle = 0;
					rectangleObject.lineColor = Color.Black;
					rectangleObject.fillRectangle = false;
					rectangleObject.ForeColor = Color.Black;
					rectangleObject.LineWidth = lineWidthDots;
					rectangleObject.LineStyle = DashStyle.Solid;
					rectangleObject.rectangleclass = 0;
					rectangleObject.CornerRadius = (int)(2f * ((float)shGB9UvSq3 / 25.4f) + 0.5f);
					rectangleObject.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73270) + rectangleObject.id;
					G0o5erGebm();
					BvyBMilNGe.Add(rectangleObject);
					ro2BmtHVfh.Clear();
					SvKBDQoCak = 0;
					zBwB0vKNHp.Cursor = Cursors.Default;
				}
				else
				{
					ro2BmtHVfh.Add(WZGBJd2oAa);
					int left = ((ro2BmtHVfh[0].X < ro2BmtHVfh[1].X) ? ro2BmtHVfh[0].X : ro2BmtHVfh[1].X);
					int top = ((ro2BmtHVfh[0].Y < ro2BmtHVfh[1].Y) ? ro2BmtHVfh[0].Y : ro2BmtHVfh[1].Y);
					int right = ((ro2BmtHVfh[0].X < ro2BmtHVfh[1].X) ? ro2BmtHVfh[1].X : ro2BmtHVfh[0].X);
					int bottom = ((ro2BmtHVfh[0].Y < ro2BmtHVfh[1].Y) ? ro2BmtHVfh[1].Y : ro2BmtHVfh[0].Y);
					Rectangle selectionRect = Rectangle.FromLTRB(left, top, right, bottom);
					foreach (LabelObject labelObject in BvyBMilNGe)
					{
						if (labelObject.ObjectName.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73258)) != -1)
						{
							float startX = (float)nlUBig0ouQ.Left + labelObject.startXposition * QjhBkC445o / 25.4f * YtEB8rrksU;
							float startY = (float)nlUBig0ouQ.Top + labelObject.startYposition * QjhBkC445o / 25.4f * YtEB8rrksU;
							float endX = (float)nlUBig0ouQ.Left + labelObject.endXposition * QjhBkC445o / 25.4f * YtEB8rrksU;
							float endY = (float)nlUBig0ouQ.Top + labelObject.endYposition * QjhBkC445o / 25.4f * YtEB8rrksU;
							Point startPoint = new Point((int)(startX + 0.5f), (int)(startY + 0.5f));
							Point endPoint = new Point((int)(endX + 0.5f), (int)(endY + 0.5f));
							if ((selectionRect.Contains(startPoint) || selectionRect.Contains(endPoint)) && !WyOBESaIjv.Contains(labelObject))
							{
								WyOBESaIjv.Add(labelObject);
							}
							continue;
						}
						Rectangle bound = labelObject.GetBound();
						Point topLeft = new Point(bound.Left, bound.Top);
						Point topRight = new Point(bound.Right, bound.Top);
						Point bottomRight = new Point(bound.Right, bound.Bottom);
						Point bottomLeft = new Point(bound.Left, bound.Bottom);
						Point topCenter = new Point(bound.Left + bound.Width / 2, bound.Top);
						Point rightCenter = new Point(bound.Right, bound.Top + bound.Height / 2);
						Point bottomCenter = new Point(bound.Left + bound.Width / 2, bound.Bottom);
						Point leftCenter = new Point(bound.Left, bound.Top + bound.Height / 2);
						if ((selectionRect.Contains(topLeft) || selectionRect.Contains(topRight) || selectionRect.Contains(bottomRight) || selectionRect.Contains(bottomLeft) || selectionRect.Contains(topCenter) || selectionRect.Contains(rightCenter) || selectionRect.Contains(bottomCenter) || selectionRect.Contains(leftCenter)) && !WyOBESaIjv.Contains(labelObject))
						{
							WyOBESaIjv.Add(labelObject);
						}
					}
					ro2BmtHVfh.Clear();
				}
			}
			zBwB0vKNHp.Invalidate();
		}
		else if (!D994Y5qZ9l)
		{
			vCm4OQMPDm.Pop();
		}
		else
		{
			u0x4IGjWeY = true;
			jJ8BrehViy.Invoke(true);
			E8s4FKXFQc.Clear();
		}
	}
}
