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
		if (e.Button == MouseButtons.Left && _LabelObjectModel > 0)
		{
			_selectedObjects.Clear();
			_lastPoint = e.Location;
			if (_LabelObjectModel == 11 || _LabelObjectModel == 21)
			{
				LabelObject barcodeObject = new LabelObject();
				XfC4Nxx5fd++;
				barcodeObject.id = XfC4Nxx5fd;
				barcodeForm = new BarcodePropertyForm();
				barcodeForm.PrinterDpi = _PrinterDpi;
				barcodeForm.BarcodeNewSet = true;
				barcodeForm.LabelObjectList = _labelObjects;
				barcodeForm.BarcodeObject = barcodeObject;
				barcodeForm.LabelDatabase = _printDataTable;
				barcodeForm.CurrentDatabaseRecordIndex = _currentRow;
				if (_LabelObjectModel == 21)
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
					barcodeObject.Xposition = Convert.ToSingle(Math.Round((float)(e.X - _drawRectangle.Left) / (float)_drawRectangle.Width * _LabelWidth, 2));
					barcodeObject.Yposition = Convert.ToSingle(Math.Round((float)(e.Y - _drawRectangle.Top) / (float)_drawRectangle.Height * _LabelHeight, 2));
					barcodeObject.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73240) + barcodeForm.barcodekind.ToString() + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3492) + barcodeObject.id.ToString();
					G0o5erGebm();
					_labelObjects.Add(barcodeObject);
				}
				else
				{
					XfC4Nxx5fd--;
					_LabelObjectModel = 0;
					_labelDesignPanel.Cursor = Cursors.Default;
					return;
				}
			}
			else if (_LabelObjectModel == 31)
			{
				LabelObject textObject = new LabelObject();
				XfC4Nxx5fd++;
				textObject.id = XfC4Nxx5fd;
				TextPropertyForm textForm = new TextPropertyForm();
				textForm.TextNewSet = true;
				textForm.LabelObjectList = _labelObjects;
				textForm.TextObject = textObject;
				textForm.LabelDatabase = _printDataTable;
				textForm.CurrentDatabaseRecordIndex = _currentRow;
				textForm.RFIDEncodertype = gVK4KXgHgx;
				textForm.ShowDialog();
				if (textForm.DialogResult == DialogResult.Yes)
				{
					textObject.Xposition = Convert.ToSingle(Math.Round((float)(e.X - _drawRectangle.Left) / (float)_drawRectangle.Width * _LabelWidth, 2));
					textObject.Yposition = Convert.ToSingle(Math.Round((float)(e.Y - _drawRectangle.Top) / (float)_drawRectangle.Height * _LabelHeight, 2));
					textObject.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(60826) + textObject.id.ToString();
					G0o5erGebm();
					_labelObjects.Add(textObject);
				}
				else
				{
					XfC4Nxx5fd--;
					_LabelObjectModel = 0;
					_labelDesignPanel.Cursor = Cursors.Default;
					return;
				}
			}
			else if (_LabelObjectModel == 41 || _LabelObjectModel == 51 || _LabelObjectModel == 61)
			{
				_points.Clear();
				_points.Add(e.Location);
				return;
			}
			if (_LabelObjectModel == 71)
			{
				LabelObject imageObject = new LabelObject();
				XfC4Nxx5fd++;
				imageObject.id = XfC4Nxx5fd;
				ImagePropertyForm imageForm = new ImagePropertyForm();
				imageForm.ImageObject = imageObject;
				imageForm.LabelDatabase = _printDataTable;
				imageForm.CurrentDatabaseRecordIndex = _currentRow;
				imageForm.PrinterDpi = _PrinterDpi;
				imageForm.LabelWidth = _LabelWidth;
				imageForm.LabelHeight = _LabelHeight;
				imageForm.ShowDialog(this);
				if (imageForm.DialogResult == DialogResult.Yes)
				{
					imageObject.Xposition = Convert.ToSingle(Math.Round((float)(e.X - _drawRectangle.Left) / (float)_drawRectangle.Width * _LabelWidth, 2));
					imageObject.Yposition = Convert.ToSingle(Math.Round((float)(e.Y - _drawRectangle.Top) / (float)_drawRectangle.Height * _LabelHeight, 2));
					imageObject.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(22582) + imageObject.id.ToString();
					G0o5erGebm();
					_labelObjects.Add(imageObject);
				}
				else
				{
					XfC4Nxx5fd--;
					_LabelObjectModel = 0;
					_labelDesignPanel.Cursor = Cursors.Default;
					return;
				}
			}
			else if (_LabelObjectModel == 81)
			{
				TableForm tableForm = new TableForm();
				tableForm.PrinterDpi = _PrinterDpi;
				tableForm.LabelWidth = _LabelWidth;
				tableForm.LabelHeight = _LabelHeight;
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
					tableFrame.startYposition = _LabelHeight - (tableHeight + 3f);
					tableFrame.endXposition = 3f + tableWidth;
					tableFrame.endYposition = _LabelHeight - 3f;
					tableFrame.lineWidth = Convert.ToSingle(Math.Round((float)lineWidthDots / ((float)_PrinterDpi / 25.4f), 2));
					tableFrame.lineDashStyle = 0;
					tableFrame.lineColor = Color.Black;
					tableFrame.fillRectangle = false;
					tableFrame.ForeColor = Color.Black;
					tableFrame.LineWidth = lineWidthDots;
					tableFrame.LineStyle = DashStyle.Solid;
					tableFrame.rectangleclass = 0;
					tableFrame.CornerRadius = (int)(2f * ((float)_PrinterDpi / 25.4f) + 0.5f);
					tableFrame.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73270) + tableFrame.id.ToString();
					G0o5erGebm();
					_labelObjects.Add(tableFrame);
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
							rowLine.startYposition = _LabelHeight - (tableHeight / (float)rowCount * (float)(rowCount - 1 - i) + 3f);
							rowLine.endXposition = 3f + tableWidth;
							rowLine.endYposition = rowLine.startYposition;
							rowLine.lineWidth = Convert.ToSingle(Math.Round((float)lineWidthDots / ((float)_PrinterDpi / 25.4f), 2));
							rowLine.lineDashStyle = 0;
							rowLine.lineColor = Color.Black;
							rowLine.fillRectangle = false;
							rowLine.ForeColor = Color.Black;
							rowLine.lineclass = rowLineClass;
							rowLine.LineWidth = lineWidthDots;
							rowLine.LineStyle = DashStyle.Solid;
							rowLine.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73258) + rowLineClass + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3492) + rowLine.id;
							G0o5erGebm();
							_labelObjects.Add(rowLine);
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
							columnLine.startYposition = _LabelHeight - (tableHeight + 3f);
							columnLine.endXposition = columnLine.startXposition;
							columnLine.endYposition = _LabelHeight - 3f;
							columnLine.lineWidth = Convert.ToSingle(Math.Round((float)lineWidthDots / ((float)_PrinterDpi / 25.4f), 2));
							columnLine.lineDashStyle = 0;
							columnLine.lineColor = Color.Black;
							columnLine.fillRectangle = false;
							columnLine.ForeColor = Color.Black;
							columnLine.lineclass = columnLineClass;
							columnLine.LineWidth = lineWidthDots;
							columnLine.LineStyle = DashStyle.Solid;
							columnLine.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73258) + columnLineClass + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3492) + columnLine.id;
							G0o5erGebm();
							_labelObjects.Add(columnLine);
						}
					}
					_points.Clear();
					_LabelObjectModel = 0;
					_labelDesignPanel.Cursor = Cursors.Default;
				}
				else
				{
					_LabelObjectModel = 0;
					_labelDesignPanel.Cursor = Cursors.Default;
					return;
				}
			}
			_LabelObjectModel = 0;
			_labelDesignPanel.Cursor = Cursors.Default;
		}
		else
		{
			LabelObject hitObject = mo4jI0Vmk0(_labelObjects, e.X, e.Y);
			if (hitObject != null)
			{
				if (Control.ModifierKeys == Keys.Control || Control.ModifierKeys == Keys.Shift)
				{
					if (_selectedObjects.Contains(hitObject) && Control.ModifierKeys == Keys.Shift)
					{
						_selectedObjects.Remove(hitObject);
					}
					else if (!_selectedObjects.Contains(hitObject))
					{
						_selectedObjects.Add(hitObject);
					}
				}
				else
				{
					if (!_selectedObjects.Contains(hitObject))
					{
						_selectedObjects.Clear();
						_selectedObjects.Add(hitObject);
					}
					V3HjoOJJ5f(_selectedObjects);
				}
				D994Y5qZ9l = false;
				pwp5ty7swL(false);
				origBounds = hitObject.GetBound();
				_mouseDownPoint = e.Location;
				if (hitObject.ObjectName.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73240)) != -1)
				{
					origBarcodeHeight = hitObject.barcodeheight;
					origBarcodeScale = hitObject.barcodescale;
				}
				else if (hitObject.ObjectName.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(60826)) != -1)
				{
					origFontSize = hitObject.fontsize;
					origCharHZoom = hitObject.charHZoom;
					origTextWidth = hitObject.textwidth;
					origXposition = hitObject.Xposition;
					origYposition = hitObject.Yposition;
					origCircularRadius = hitObject.circularradius;
				}
				else if (hitObject.ObjectName.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73258)) != -1)
				{
					origStartX = hitObject.startXposition;
					origStartY = hitObject.startYposition;
					origEndX = hitObject.endXposition;
					origEndY = hitObject.endYposition;
				}
				else if (hitObject.ObjectName.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73270)) != -1)
				{
					origStartX = hitObject.startXposition;
					origStartY = hitObject.startYposition;
					origEndX = hitObject.endXposition;
					origEndY = hitObject.endYposition;
				}
				else if (hitObject.ObjectName.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(22582)) != -1)
				{
					origImageScale = hitObject.scale;
					origImageWidth = origBounds.Width;
					origImageHeight = origBounds.Height;
				}
			}
			else
			{
				if (e.Button == MouseButtons.Left)
				{
					if (Control.ModifierKeys != Keys.Control && Control.ModifierKeys != Keys.Shift)
					{
						_selectedObjects.Clear();
					}
					_lastPoint = e.Location;
					_points.Clear();
					_points.Add(e.Location);
					return;
				}
				_selectedObjects.Clear();
				_LabelObjectModel = 0;
				_labelDesignPanel.Cursor = Cursors.Default;
				return;
			}
		}
		_labelDesignPanel.Invalidate();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void DesignPanel_MouseUp(object sender, MouseEventArgs e)
	{
		if (_selectedObjects.Count == 0)
		{
			if (_points.Count == 1)
			{
				if (_LabelObjectModel == 41 || _LabelObjectModel == 51)
				{
					int lineClass;
					Point endPoint;
					int endY;
					if (Math.Abs(_lastPoint.X - _points[0].X) < 5)
					{
						if (Math.Abs(_lastPoint.Y - _points[0].Y) < 5)
						{
							Rectangle dotRect = new Rectangle(_lastPoint, new Size(1, 1));
							dotRect.Inflate(5, 5);
							_labelDesignPanel.Invalidate(dotRect);
							_points.Clear();
							_LabelObjectModel = 0;
							_labelDesignPanel.Cursor = Cursors.Default;
							return;
						}
					}
					lineClass = 0;
					int endX;
					if (_LabelObjectModel == 41)
					{
						if (Math.Abs(_lastPoint.X - _points[0].X) > Math.Abs(_lastPoint.Y - _points[0].Y))
						{
							endX = _lastPoint.X;
							endY = _points[0].Y;
							lineClass = 1;
						}
						else
						{
							endX = _points[0].X;
							endY = _lastPoint.Y;
							lineClass = 2;
						}
					}
					else
					{
						endX = _lastPoint.X;
						endY = _lastPoint.Y;
						lineClass = 3;
					}
					endPoint = new Point(endX, endY);
					_points.Add(endPoint);
					int lineWidthDots = 4;
					LabelObject lineObject = new LabelObject(_points[0], _points[1]);
					XfC4Nxx5fd++;
					lineObject.id = XfC4Nxx5fd;
					lineObject.enable = true;
					lineObject.objectclass = 1;
					lineObject.lineclass = lineClass;
					lineObject.startXposition = Convert.ToSingle(Math.Round((float)(_points[0].X - _drawRectangle.Left) / (float)_drawRectangle.Width * _LabelWidth, 2));
					lineObject.startYposition = Convert.ToSingle(Math.Round((float)(_points[0].Y - _drawRectangle.Top) / (float)_drawRectangle.Height * _LabelHeight, 2));
					lineObject.endXposition = Convert.ToSingle(Math.Round((float)(_points[1].X - _drawRectangle.Left) / (float)_drawRectangle.Width * _LabelWidth, 2));
					lineObject.endYposition = Convert.ToSingle(Math.Round((float)(_points[1].Y - _drawRectangle.Top) / (float)_drawRectangle.Height * _LabelHeight, 2));
					lineObject.lineWidth = Convert.ToSingle(Math.Round((float)lineWidthDots / ((float)_PrinterDpi / 25.4f), 2));
					lineObject.lineDashStyle = 0;
					lineObject.lineColor = Color.Black;
					lineObject.fillRectangle = false;
					lineObject.ForeColor = Color.Black;
					lineObject.lineclass = lineClass;
					lineObject.LineWidth = lineWidthDots;
					lineObject.LineStyle = DashStyle.Solid;
					lineObject.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73258) + lineClass + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3492) + lineObject.id;
					G0o5erGebm();
					_labelObjects.Add(lineObject);
					_points.Clear();
					_LabelObjectModel = 0;
					_labelDesignPanel.Cursor = Cursors.Default;
				}
				else if (_LabelObjectModel == 61)
				{
					if (Math.Abs(_lastPoint.X - _points[0].X) < 5)
					{
						if (Math.Abs(_lastPoint.Y - _points[0].Y) < 5)
						{
							Rectangle dotRect = new Rectangle(_lastPoint, new Size(1, 1));
							dotRect.Inflate(5, 5);
							_labelDesignPanel.Invalidate(dotRect);
							_points.Clear();
							_LabelObjectModel = 0;
							_labelDesignPanel.Cursor = Cursors.Default;
							return;
						}
					}
					_points.Add(_lastPoint);
					int left = ((_points[0].X < _points[1].X) ? _points[0].X : _points[1].X);
					int top = ((_points[0].Y < _points[1].Y) ? _points[0].Y : _points[1].Y);
					int right = ((_points[0].X < _points[1].X) ? _points[1].X : _points[0].X);
					int bottom = ((_points[0].Y < _points[1].Y) ? _points[1].Y : _points[0].Y);
					int lineWidthDots = 4;
					LabelObject rectangleObject = new LabelObject(_points[0], _points[1]);
					XfC4Nxx5fd++;
					rectangleObject.id = XfC4Nxx5fd;
					rectangleObject.enable = true;
					rectangleObject.objectclass = 2;
					rectangleObject.rectangleclass = 0;
					rectangleObject.cornerRadius = 2f;
					rectangleObject.startXposition = Convert.ToSingle(Math.Round((float)(left - _drawRectangle.Left) / (float)_drawRectangle.Width * _LabelWidth, 2));
					rectangleObject.startYposition = Convert.ToSingle(Math.Round((float)(top - _drawRectangle.Top) / (float)_drawRectangle.Height * _LabelHeight, 2));
					rectangleObject.endXposition = Convert.ToSingle(Math.Round((float)(right - _drawRectangle.Left) / (float)_drawRectangle.Width * _LabelWidth, 2));
					rectangleObject.endYposition = Convert.ToSingle(Math.Round((float)(bottom - _drawRectangle.Top) / (float)_drawRectangle.Height * _LabelHeight, 2));
					rectangleObject.lineWidth = Convert.ToSingle(Math.Round((float)lineWidthDots / ((float)_PrinterDpi / 25.4f), 2));
					rectangleObject.lineDashStyle = 0;
					rectangleObject.lineColor = Color.Black;
					rectangleObject.fillRectangle = false;
					rectangleObject.ForeColor = Color.Black;
					rectangleObject.LineWidth = lineWidthDots;
					rectangleObject.LineStyle = DashStyle.Solid;
					rectangleObject.rectangleclass = 0;
					rectangleObject.CornerRadius = (int)(2f * ((float)_PrinterDpi / 25.4f) + 0.5f);
					rectangleObject.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73270) + rectangleObject.id;
					G0o5erGebm();
					_labelObjects.Add(rectangleObject);
					_points.Clear();
					_LabelObjectModel = 0;
					_labelDesignPanel.Cursor = Cursors.Default;
				}
				else
				{
					_points.Add(_lastPoint);
					int left = ((_points[0].X < _points[1].X) ? _points[0].X : _points[1].X);
					int top = ((_points[0].Y < _points[1].Y) ? _points[0].Y : _points[1].Y);
					int right = ((_points[0].X < _points[1].X) ? _points[1].X : _points[0].X);
					int bottom = ((_points[0].Y < _points[1].Y) ? _points[1].Y : _points[0].Y);
					Rectangle selectionRect = Rectangle.FromLTRB(left, top, right, bottom);
					foreach (LabelObject labelObject in _labelObjects)
					{
						if (labelObject.ObjectName.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73258)) != -1)
						{
							float startX = (float)_drawRectangle.Left + labelObject.startXposition * _GraphicsDpi / 25.4f * _scale;
							float startY = (float)_drawRectangle.Top + labelObject.startYposition * _GraphicsDpi / 25.4f * _scale;
							float endX = (float)_drawRectangle.Left + labelObject.endXposition * _GraphicsDpi / 25.4f * _scale;
							float endY = (float)_drawRectangle.Top + labelObject.endYposition * _GraphicsDpi / 25.4f * _scale;
							Point startPoint = new Point((int)(startX + 0.5f), (int)(startY + 0.5f));
							Point endPoint = new Point((int)(endX + 0.5f), (int)(endY + 0.5f));
							if ((selectionRect.Contains(startPoint) || selectionRect.Contains(endPoint)) && !_selectedObjects.Contains(labelObject))
							{
								_selectedObjects.Add(labelObject);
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
						if ((selectionRect.Contains(topLeft) || selectionRect.Contains(topRight) || selectionRect.Contains(bottomRight) || selectionRect.Contains(bottomLeft) || selectionRect.Contains(topCenter) || selectionRect.Contains(rightCenter) || selectionRect.Contains(bottomCenter) || selectionRect.Contains(leftCenter)) && !_selectedObjects.Contains(labelObject))
						{
							_selectedObjects.Add(labelObject);
						}
					}
					_points.Clear();
				}
			}
			_labelDesignPanel.Invalidate();
		}
		else if (!D994Y5qZ9l)
		{
			_undoStack.Pop();
		}
		else
		{
			u0x4IGjWeY = true;
			jJ8BrehViy.Invoke(true);
			_redoStack.Clear();
		}
	}
}
