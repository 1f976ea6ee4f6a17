/*
 * Edits the objects on a label design page in place. It pastes clones from a shared copy list,
 * sets text style and black background, turns the whole page or the selection a quarter turn, and
 * aligns or centres the selection. Objects are classed by ObjectName prefix: line and rectangle
 * objects move through their start and end coordinates, and other objects move through Xposition
 * and Yposition. Every editing method except the page rotations first calls G0o5erGebm and ends by
 * invalidating _labelDesignPanel; the page rotations swap _LabelWidth and _LabelHeight and end
 * with pCD5FuWCfx(0). Alignment gaps are measured in integer panel space from GetBound, Bound or
 * StartPoint/EndPoint, then converted to label units by the ratio of _LabelWidth or _LabelHeight
 * to the size of _drawRectangle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static LannoVel.mainForm;
namespace LannoVel
{
	public partial class LabelForm : Form, IMergeToolStrip
	{
		/// <summary>
		/// ObjectName prefix for objects that all four rotation methods skip and that page centring
		/// leaves out of its union of extents. All three prefixes are tested with StartsWith.
		/// </summary>
		private static readonly string FixedObjectPrefix = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73858);

		/// <summary>
		/// ObjectName prefix for line objects, which are placed by a start point and an end point.
		/// Rotation moves both points, keeps their order and swaps lineclass 1 and 2.
		/// </summary>
		private static readonly string LineObjectPrefix = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73258);

		/// <summary>
		/// ObjectName prefix for rectangle objects, which are also placed by start and end points.
		/// After a rotation these are re-sorted so that start holds the smaller x and y and end
		/// holds the larger.
		/// </summary>
		private static readonly string RectangleObjectPrefix = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73270);

		/// <summary>
		/// Clones every object in CommonClass.NeedCopyLabelObjectList onto this page and makes
		/// those clones the whole new selection. Nothing happens if the list is empty. Each clone
		/// gets a fresh id from XfC4Nxx5fd. The whole batch is offset by zkL4ugJ8Bc, which rises by
		/// one on each paste, so repeated pastes are stepped apart instead of stacking on the same
		/// spot.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PasteObject()
		{
			if (CommonClass.NeedCopyLabelObjectList.Count > 0)
			{
				this.G0o5erGebm();
				// The counter is raised before it is used, so the offset is its new value.
				// Example: going from 1 to 2 moves every coordinate of each clone by 2 units.
				this.zkL4ugJ8Bc++;
				// The previous selection is dropped, so only the clones from this paste end up
				// selected.
				this._selectedObjects.Clear();
				foreach (LabelObject labelObject in CommonClass.NeedCopyLabelObjectList)
				{
					LabelObject labelObject2 = labelObject.Clone();
					// Ids go up by one per clone. Example: with XfC4Nxx5fd at 7, pasting three
					// objects gives them ids 8, 9 and 10.
					this.XfC4Nxx5fd++;
					labelObject2.id = this.XfC4Nxx5fd;
					// Variables are rebound only when the source object is no longer in
					// _labelObjects. In that case each variable with a non-empty sharename is
					// replaced by the first variable on the page with the same sharename.
					if (!this._labelObjects.Contains(labelObject))
					{
						for (int i = 0; i < labelObject2.Variables.Count; i++)
						{
							CommonClass.Variable variable = labelObject2.Variables[i];
							// A variable with an empty sharename keeps the values it was cloned
							// with.
							if (variable.sharename.Length > 0)
							{
								// flag carries a match out of the inner loop so that the outer
								// loop over page objects stops too. The first match in
								// _labelObjects order wins, and with no match the cloned variable
								// stays as it is.
								bool flag = false;
								using (List<LabelObject>.Enumerator enumerator2 = this._labelObjects.GetEnumerator())
								{
								    while (enumerator2.MoveNext())
								    {
									    LabelObject current2 = enumerator2.Current;
									    using (List<CommonClass.Variable>.Enumerator enumerator3 = current2.Variables.GetEnumerator())
									    {
										    while (enumerator3.MoveNext())
										    {
											    CommonClass.Variable current3 = enumerator3.Current;
											    // string.Compare with two strings is case-sensitive
											    // and culture-sensitive, and 0 means the names are
											    // equal.
											    if (string.Compare(variable.sharename, current3.sharename) == 0)
											    {
												    // The clone's variable id is saved here and written
												    // onto the variable taken from the page before that
												    // variable is stored in the clone's list.
												    int id = variable.id;
												    variable = current3;
												    variable.id = id;
												    labelObject2.Variables[i] = variable;
												    flag = true;
												    break;
											    }
										    }
									    }
									    if (flag)
										    break;
								    }
								}
							}
						}
					}
					// The same offset goes to the anchor and to both end points, so lines and
					// rectangles shift exactly as other objects do. Example: with the counter at
					// 3, a line from (10, 5) to (20, 5) becomes (13, 8) to (23, 8).
					labelObject2.Xposition += this.zkL4ugJ8Bc * 1f;
					labelObject2.Yposition += this.zkL4ugJ8Bc * 1f;
					labelObject2.startXposition += this.zkL4ugJ8Bc * 1f;
					labelObject2.startYposition += this.zkL4ugJ8Bc * 1f;
					labelObject2.endXposition += this.zkL4ugJ8Bc * 1f;
					labelObject2.endYposition += this.zkL4ugJ8Bc * 1f;
					// Each clone joins the selection and the page list together, so the new
					// selection holds only objects that are on the page.
					this._selectedObjects.Add(labelObject2);
					this._labelObjects.Add(labelObject2);
				}
				// The panel is repainted once, after the whole batch.
				this._labelDesignPanel.Invalidate();
			}
		}

		/// <summary>
		/// Maps a style code onto the fontstyle of every selected object: 110 gives 1, 101 gives 2,
		/// 111 gives 3, and any other code, 100 included, gives 0. With an empty selection nothing
		/// changes and G0o5erGebm is not called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetObjectTextStyle(int fontstyle)
		{
			if (this._selectedObjects.Count > 0)
			{
				this.G0o5erGebm();
				foreach (LabelObject labelObject in this._selectedObjects)
				{
					int num = 0;
					if (fontstyle == 110)
					{
						num = 1;
					}
					else if (fontstyle == 101)
					{
						num = 2;
					}
					// This is a separate if rather than an else-if. It can only match when neither
					// test above did, so each code still maps to exactly one value.
					if (fontstyle == 111)
					{
						num = 3;
					}
					labelObject.fontstyle = num;
				}
				this._labelDesignPanel.Invalidate();
			}
		}

		/// <summary>
		/// Writes the given flag into blackbackground on every selected object. With an empty
		/// selection nothing changes and G0o5erGebm is not called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetObjectTextBlackBack(bool balckback)
		{
			if (this._selectedObjects.Count > 0)
			{
				this.G0o5erGebm();
				foreach (LabelObject labelObject in this._selectedObjects)
				{
					labelObject.blackbackground = balckback;
				}
				this._labelDesignPanel.Invalidate();
			}
		}

		/// <summary>
		/// Rotates the whole page a quarter turn with the 90-degree setting of RotatePoint.
		/// _LabelWidth and _LabelHeight trade values, and every object except those with
		/// FixedObjectPrefix names is turned about the old page centre. It is then shifted by the
		/// gap between the new and old centres. Example: on a 40 by 30 page, the corner at (40, 0)
		/// turns about (20, 15) to (5, -5). The shift of (-5, +5) then brings it to (0, 0) on the
		/// 30 by 40 page.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetPageRotate_left()
		{
			// The old centre is taken before the swap, and it is the pivot for every point turned
			// below.
			float num = this._LabelWidth / 2f;
			float num2 = this._LabelHeight / 2f;
			float iaBBLnYQ3F = this._LabelWidth;
			this._LabelWidth = this._LabelHeight;
			this._LabelHeight = iaBBLnYQ3F;
			// The new centre is taken after width and height trade places. num5 and num6 are the
			// shift from the old centre to the new one.
			float num3 = this._LabelWidth / 2f;
			float num4 = this._LabelHeight / 2f;
			float num5 = num3 - num;
			float num6 = num4 - num2;
			for (int i = 0; i < this._labelObjects.Count; i++)
			{
				LabelObject labelObject = this._labelObjects[i];
				// Fixed-prefix objects keep their coordinates even though the page turns around
				// them.
				if (!labelObject.ObjectName.StartsWith(FixedObjectPrefix))
				{
					if (labelObject.ObjectName.StartsWith(LineObjectPrefix) || labelObject.ObjectName.StartsWith(RectangleObjectPrefix))
					{
						// Both end points turn about the old centre, and a line's start point
						// stays its start point.
						PointF pointF = this.RotatePoint(new PointF(num, num2), new PointF(labelObject.startXposition, labelObject.startYposition), 90.0);
						PointF pointF2 = this.RotatePoint(new PointF(num, num2), new PointF(labelObject.endXposition, labelObject.endYposition), 90.0);
						if (labelObject.ObjectName.StartsWith(LineObjectPrefix))
						{
							labelObject.startXposition = pointF.X + num5;
							labelObject.startYposition = pointF.Y + num6;
							labelObject.endXposition = pointF2.X + num5;
							labelObject.endYposition = pointF2.Y + num6;
							// lineclass values 1 and 2 trade places on each quarter turn, and any
							// other value stays as it is.
							if (labelObject.lineclass == 1)
							{
								labelObject.lineclass = 2;
							}
							else if (labelObject.lineclass == 2)
							{
								labelObject.lineclass = 1;
							}
						}
						else if (labelObject.ObjectName.StartsWith(RectangleObjectPrefix))
						{
							// The turned corners can come out in any order. Example: on a 40 by 30
							// page, a box from (0, 0) to (10, 5) turns and shifts to start (0, 40)
							// and end (5, 30). Taking min and max stores it as (0, 30) and (5,
							// 40).
							labelObject.startXposition = ((pointF.X + num5 < pointF2.X + num5) ? (pointF.X + num5) : (pointF2.X + num5));
							labelObject.startYposition = ((pointF.Y + num6 < pointF2.Y + num6) ? (pointF.Y + num6) : (pointF2.Y + num6));
							labelObject.endXposition = ((pointF.X + num5 > pointF2.X + num5) ? (pointF.X + num5) : (pointF2.X + num5));
							labelObject.endYposition = ((pointF.Y + num6 > pointF2.Y + num6) ? (pointF.Y + num6) : (pointF2.Y + num6));
						}
					}
					else
					{
						// direction steps up by one and wraps from 3 back to 0. The right turn
						// steps it down instead.
						int num7 = labelObject.direction + 1;
						if (num7 > 3)
						{
							num7 = 0;
						}
						labelObject.direction = num7;
						// Only the anchor point of these objects is turned. Their extent changes
						// only through the new direction value.
						PointF pointF3 = this.RotatePoint(new PointF(num, num2), new PointF(labelObject.Xposition, labelObject.Yposition), 90.0);
						labelObject.Xposition = pointF3.X + num5;
						labelObject.Yposition = pointF3.Y + num6;
					}
				}
			}
			this.pCD5FuWCfx(0);
		}

		/// <summary>
		/// Works like SetPageRotate_left with the 270-degree setting, so a point to the right of
		/// the centre ends at a larger y. Example: on a 40 by 30 page, (40, 0) turns about (20, 15)
		/// to (35, 35). The same (-5, +5) shift then puts it at (30, 40), the far corner of the 30
		/// by 40 page. direction steps down by one and wraps from 0 to 3.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetPageRotate_right()
		{
			float num = this._LabelWidth / 2f;
			float num2 = this._LabelHeight / 2f;
			float iaBBLnYQ3F = this._LabelWidth;
			this._LabelWidth = this._LabelHeight;
			this._LabelHeight = iaBBLnYQ3F;
			float num3 = this._LabelWidth / 2f;
			float num4 = this._LabelHeight / 2f;
			float num5 = num3 - num;
			float num6 = num4 - num2;
			for (int i = 0; i < this._labelObjects.Count; i++)
			{
				LabelObject labelObject = this._labelObjects[i];
				if (!labelObject.ObjectName.StartsWith(FixedObjectPrefix))
				{
					if (labelObject.ObjectName.StartsWith(LineObjectPrefix) || labelObject.ObjectName.StartsWith(RectangleObjectPrefix))
					{
						PointF pointF = this.RotatePoint(new PointF(num, num2), new PointF(labelObject.startXposition, labelObject.startYposition), 270.0);
						PointF pointF2 = this.RotatePoint(new PointF(num, num2), new PointF(labelObject.endXposition, labelObject.endYposition), 270.0);
						if (labelObject.ObjectName.StartsWith(LineObjectPrefix))
						{
							labelObject.startXposition = pointF.X + num5;
							labelObject.startYposition = pointF.Y + num6;
							labelObject.endXposition = pointF2.X + num5;
							labelObject.endYposition = pointF2.Y + num6;
							if (labelObject.lineclass == 1)
							{
								labelObject.lineclass = 2;
							}
							else if (labelObject.lineclass == 2)
							{
								labelObject.lineclass = 1;
							}
						}
						else if (labelObject.ObjectName.StartsWith(RectangleObjectPrefix))
						{
							labelObject.startXposition = ((pointF.X + num5 < pointF2.X + num5) ? (pointF.X + num5) : (pointF2.X + num5));
							labelObject.startYposition = ((pointF.Y + num6 < pointF2.Y + num6) ? (pointF.Y + num6) : (pointF2.Y + num6));
							labelObject.endXposition = ((pointF.X + num5 > pointF2.X + num5) ? (pointF.X + num5) : (pointF2.X + num5));
							labelObject.endYposition = ((pointF.Y + num6 > pointF2.Y + num6) ? (pointF.Y + num6) : (pointF2.Y + num6));
						}
					}
					else
					{
						int num7 = labelObject.direction - 1;
						if (num7 < 0)
						{
							num7 = 3;
						}
						labelObject.direction = num7;
						PointF pointF3 = this.RotatePoint(new PointF(num, num2), new PointF(labelObject.Xposition, labelObject.Yposition), 270.0);
						labelObject.Xposition = pointF3.X + num5;
						labelObject.Yposition = pointF3.Y + num6;
					}
				}
			}
			this.pCD5FuWCfx(0);
		}

		/// <summary>
		/// Turns the selection with the 90-degree setting of RotatePoint about the mean of the
		/// members' reference points, with no page shift. A line or rectangle adds the midpoint of
		/// its start-end box, and any other object adds its anchor. Fixed-prefix objects are
		/// neither counted nor moved. Example: a rectangle from (0, 0) to (10, 20) has midpoint (5,
		/// 10); with a text at (15, 10), the pivot is (10, 10) and the text turns to (10, 5).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetObjectRotate_left()
		{
			if (this._selectedObjects.Count > 0)
			{
				this.G0o5erGebm();
				float num = 0f;
				float num2 = 0f;
				int num3 = 0;
				for (int i = 0; i < this._selectedObjects.Count; i++)
				{
					LabelObject labelObject = this._selectedObjects[i];
					if (!labelObject.ObjectName.StartsWith(FixedObjectPrefix))
					{
						if (labelObject.ObjectName.StartsWith(LineObjectPrefix) || labelObject.ObjectName.StartsWith(RectangleObjectPrefix))
						{
							float startXposition = this._selectedObjects[i].startXposition;
							float startYposition = this._selectedObjects[i].startYposition;
							float endXposition = this._selectedObjects[i].endXposition;
							float endYposition = this._selectedObjects[i].endYposition;
							if (startXposition > endXposition)
							{
								float num9 = startXposition;
								startXposition = endXposition;
								endXposition = num9;
							}
							if (startYposition > endYposition)
							{
								float num10 = startYposition;
								startYposition = endYposition;
								endYposition = num10;
							}
							// Midpoint of the box along each axis. Example: start 10 and end 30
							// give 10 + 20 / 2 = 20.
							float num11 = startXposition + (endXposition - startXposition) / 2f;
							float num12 = startYposition + (endYposition - startYposition) / 2f;
							num += num11;
							num2 += num12;
							num3++;
						}
						else
						{
							num += this._selectedObjects[i].Xposition;
							num2 += this._selectedObjects[i].Yposition;
							num3++;
						}
					}
				}
				// The mean is taken over the counted objects only, since num3 counts just the
				// non-fixed ones.
				float num4 = num / (float)num3;
				float num5 = num2 / (float)num3;
				for (int j = 0; j < this._selectedObjects.Count; j++)
				{
					LabelObject labelObject2 = this._selectedObjects[j];
					if (!labelObject2.ObjectName.StartsWith(FixedObjectPrefix))
					{
						if (labelObject2.ObjectName.StartsWith(LineObjectPrefix) || labelObject2.ObjectName.StartsWith(RectangleObjectPrefix))
						{
							PointF pointF = this.RotatePoint(new PointF(num4, num5), new PointF(labelObject2.startXposition, labelObject2.startYposition), 90.0);
							PointF pointF2 = this.RotatePoint(new PointF(num4, num5), new PointF(labelObject2.endXposition, labelObject2.endYposition), 90.0);
							if (labelObject2.ObjectName.StartsWith(LineObjectPrefix))
							{
								// A line's end points keep their order, and only rectangles are
								// re-sorted below.
								labelObject2.startXposition = pointF.X;
								labelObject2.startYposition = pointF.Y;
								labelObject2.endXposition = pointF2.X;
								labelObject2.endYposition = pointF2.Y;
								if (labelObject2.lineclass == 1)
								{
									labelObject2.lineclass = 2;
								}
								else if (labelObject2.lineclass == 2)
								{
									labelObject2.lineclass = 1;
								}
							}
							else if (labelObject2.ObjectName.StartsWith(RectangleObjectPrefix))
							{
								labelObject2.startXposition = ((pointF.X < pointF2.X) ? pointF.X : pointF2.X);
								labelObject2.startYposition = ((pointF.Y < pointF2.Y) ? pointF.Y : pointF2.Y);
								labelObject2.endXposition = ((pointF.X > pointF2.X) ? pointF.X : pointF2.X);
								labelObject2.endYposition = ((pointF.Y > pointF2.Y) ? pointF.Y : pointF2.Y);
							}
						}
						else
						{
							// direction wraps from 3 to 0 here, as it does in the page rotation.
							int num12 = labelObject2.direction + 1;
							if (num12 > 3)
							{
								num12 = 0;
							}
							labelObject2.direction = num12;
							PointF pointF3 = this.RotatePoint(new PointF(num4, num5), new PointF(labelObject2.Xposition, labelObject2.Yposition), 90.0);
							labelObject2.Xposition = pointF3.X;
							labelObject2.Yposition = pointF3.Y;
						}
					}
				}
				this._labelDesignPanel.Invalidate();
			}
		}

		/// <summary>
		/// Works like SetObjectRotate_left with the 270-degree setting, and direction steps down,
		/// wrapping from 0 to 3. Example: with the pivot at (10, 10), a text at (15, 10) turns to
		/// (10, 15).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetObjectRotate_right()
		{
			if (this._selectedObjects.Count > 0)
			{
				this.G0o5erGebm();
				float num = 0f;
				float num2 = 0f;
				int num3 = 0;
				for (int i = 0; i < this._selectedObjects.Count; i++)
				{
					LabelObject labelObject = this._selectedObjects[i];
					if (!labelObject.ObjectName.StartsWith(FixedObjectPrefix))
					{
						if (labelObject.ObjectName.StartsWith(LineObjectPrefix) || labelObject.ObjectName.StartsWith(RectangleObjectPrefix))
						{
							float startXposition = this._selectedObjects[i].startXposition;
							float startYposition = this._selectedObjects[i].startYposition;
							float endXposition = this._selectedObjects[i].endXposition;
							float endYposition = this._selectedObjects[i].endYposition;
							if (startXposition > endXposition)
							{
								float num9 = startXposition;
								startXposition = endXposition;
								endXposition = num9;
							}
							if (startYposition > endYposition)
							{
								float num10 = startYposition;
								startYposition = endYposition;
								endYposition = num10;
							}
							float num11 = startXposition + (endXposition - startXposition) / 2f;
							float num12 = startYposition + (endYposition - startYposition) / 2f;
							num += num11;
							num2 += num12;
							num3++;
						}
						else
						{
							num += this._selectedObjects[i].Xposition;
							num2 += this._selectedObjects[i].Yposition;
							num3++;
						}
					}
				}
				float num4 = num / (float)num3;
				float num5 = num2 / (float)num3;
				for (int j = 0; j < this._selectedObjects.Count; j++)
				{
					LabelObject labelObject2 = this._selectedObjects[j];
					if (!labelObject2.ObjectName.StartsWith(FixedObjectPrefix))
					{
						if (labelObject2.ObjectName.StartsWith(LineObjectPrefix) || labelObject2.ObjectName.StartsWith(RectangleObjectPrefix))
						{
							PointF pointF = this.RotatePoint(new PointF(num4, num5), new PointF(labelObject2.startXposition, labelObject2.startYposition), 270.0);
							PointF pointF2 = this.RotatePoint(new PointF(num4, num5), new PointF(labelObject2.endXposition, labelObject2.endYposition), 270.0);
							if (labelObject2.ObjectName.StartsWith(LineObjectPrefix))
							{
								labelObject2.startXposition = pointF.X;
								labelObject2.startYposition = pointF.Y;
								labelObject2.endXposition = pointF2.X;
								labelObject2.endYposition = pointF2.Y;
								if (labelObject2.lineclass == 1)
								{
									labelObject2.lineclass = 2;
								}
								else if (labelObject2.lineclass == 2)
								{
									labelObject2.lineclass = 1;
								}
							}
							else if (labelObject2.ObjectName.StartsWith(RectangleObjectPrefix))
							{
								labelObject2.startXposition = ((pointF.X < pointF2.X) ? pointF.X : pointF2.X);
								labelObject2.startYposition = ((pointF.Y < pointF2.Y) ? pointF.Y : pointF2.Y);
								labelObject2.endXposition = ((pointF.X > pointF2.X) ? pointF.X : pointF2.X);
								labelObject2.endYposition = ((pointF.Y > pointF2.Y) ? pointF.Y : pointF2.Y);
							}
						}
						else
						{
							int num12 = labelObject2.direction - 1;
							if (num12 < 0)
							{
								num12 = 3;
							}
							labelObject2.direction = num12;
							PointF pointF3 = this.RotatePoint(new PointF(num4, num5), new PointF(labelObject2.Xposition, labelObject2.Yposition), 270.0);
							labelObject2.Xposition = pointF3.X;
							labelObject2.Yposition = pointF3.Y;
						}
					}
				}
				this._labelDesignPanel.Invalidate();
			}
		}

		/// <summary>
		/// Turns point c about pivot b by e degrees, after converting e to radians. 90 sends the
		/// offset (dx, dy) to (dy, -dx), and 270 sends it to (-dy, dx). Example: b at (20, 15), c
		/// at (40, 0) and e of 90 give (5, -5). The double cosine of 90 or 270 degrees is not
		/// exactly zero, so a result can carry a tiny residue before it is narrowed to float.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private PointF RotatePoint(PointF b, PointF c, double e)
		{
			PointF result = default(PointF);
			double num = e * 3.1415926535897931 / 180.0;
			double num2 = (double)(c.X - b.X) * Math.Cos(num) + (double)(c.Y - b.Y) * Math.Sin(num) + (double)b.X;
			double num3 = -(double)(c.X - b.X) * Math.Sin(num) + (double)(c.Y - b.Y) * Math.Cos(num) + (double)b.Y;
			result.X = (float)num2;
			result.Y = (float)num3;
			return result;
		}

		/// <summary>
		/// Aligns the left edges of the selection to the first selected object, which gets a shift
		/// of 0. The edge gap comes from GetBound rectangles. It is scaled by _LabelWidth /
		/// _drawRectangle.Width and rounded to 2 decimals. Example: a gap of 50 with Width 400 and
		/// _LabelWidth 80 gives a shift of 10.00.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetObjectAlignLeft()
		{
			this.G0o5erGebm();
			Rectangle bound = this._selectedObjects[0].GetBound();
			foreach (LabelObject labelObject in this._selectedObjects)
			{
				Rectangle bound2 = labelObject.GetBound();
				// A negative gap moves an object left. Example: an object whose bound starts at X
				// 150, when the first starts at 100, gets (100 - 150) / 400 * 80 = -10.00. There
				// is no prefix test here, so every selected object is shifted.
				float num = Convert.ToSingle(Math.Round((double)((float)(bound.X - bound2.X) / (float)this._drawRectangle.Width * this._LabelWidth), 2));
				// The shift goes into the anchor and into both end fields, so anchor-placed
				// objects and start/end-placed objects both move.
				labelObject.Xposition += num;
				labelObject.startXposition += num;
				labelObject.endXposition += num;
			}
			this._labelDesignPanel.Invalidate();
		}

		/// <summary>
		/// Works like SetObjectAlignLeft but lines up the right edges, X plus Width, of the
		/// GetBound rectangles.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetObjectAlignRight()
		{
			this.G0o5erGebm();
			Rectangle bound = this._selectedObjects[0].GetBound();
			foreach (LabelObject labelObject in this._selectedObjects)
			{
				Rectangle bound2 = labelObject.GetBound();
				// Example: with the first right edge at 300, another at 260, Width 400 and
				// _LabelWidth 80, the other object moves 40 / 400 * 80 = 8.00 to the right.
				float num = Convert.ToSingle(Math.Round((double)((float)(bound.Right - bound2.Right) / (float)this._drawRectangle.Width * this._LabelWidth), 2));
				labelObject.Xposition += num;
				labelObject.startXposition += num;
				labelObject.endXposition += num;
			}
			this._labelDesignPanel.Invalidate();
		}

		/// <summary>
		/// Lines up horizontal centres. Width / 2 is integer division, so a bound 25 wide has its
		/// centre 12 pixels from Left.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetObjectAlignHMid()
		{
			this.G0o5erGebm();
			Rectangle bound = this._selectedObjects[0].GetBound();
			foreach (LabelObject labelObject in this._selectedObjects)
			{
				Rectangle bound2 = labelObject.GetBound();
				float num = Convert.ToSingle(Math.Round((double)((float)(bound.Left + bound.Width / 2 - (bound2.Left + bound2.Width / 2)) / (float)this._drawRectangle.Width * this._LabelWidth), 2));
				labelObject.Xposition += num;
				labelObject.startXposition += num;
				labelObject.endXposition += num;
			}
			this._labelDesignPanel.Invalidate();
		}

		/// <summary>
		/// The vertical alignments use the same method as the horizontal ones, with Height and
		/// _LabelHeight in place of Width and _LabelWidth.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetObjectAlignTop()
		{
			this.G0o5erGebm();
			Rectangle bound = this._selectedObjects[0].GetBound();
			foreach (LabelObject labelObject in this._selectedObjects)
			{
				Rectangle bound2 = labelObject.GetBound();
				// Example: with the first top at 40, another at 60, Height 300 and _LabelHeight
				// 60, the other object moves -20 / 300 * 60 = -4.00, which is up.
				float num = Convert.ToSingle(Math.Round((double)((float)(bound.Top - bound2.Top) / (float)this._drawRectangle.Height * this._LabelHeight), 2));
				labelObject.Yposition += num;
				labelObject.startYposition += num;
				labelObject.endYposition += num;
			}
			this._labelDesignPanel.Invalidate();
		}

		/// <summary>
		/// Lines up the bottom edges, Top plus Height, of the GetBound rectangles.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetObjectAlignBottom()
		{
			this.G0o5erGebm();
			Rectangle bound = this._selectedObjects[0].GetBound();
			foreach (LabelObject labelObject in this._selectedObjects)
			{
				Rectangle bound2 = labelObject.GetBound();
				float num = Convert.ToSingle(Math.Round((double)((float)(bound.Bottom - bound2.Bottom) / (float)this._drawRectangle.Height * this._LabelHeight), 2));
				labelObject.Yposition += num;
				labelObject.startYposition += num;
				labelObject.endYposition += num;
			}
			this._labelDesignPanel.Invalidate();
		}

		/// <summary>
		/// Lines up vertical centres, halving Height with integer division as the horizontal
		/// centring does with Width.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetObjectAlignVMid()
		{
			this.G0o5erGebm();
			Rectangle bound = this._selectedObjects[0].GetBound();
			foreach (LabelObject labelObject in this._selectedObjects)
			{
				Rectangle bound2 = labelObject.GetBound();
				// Rounding to two places happens after scaling. Example: a 1-pixel gap with Height
				// 300 and _LabelHeight 50 gives 0.1666..., which is stored as 0.17.
				float num = Convert.ToSingle(Math.Round((double)((float)(bound.Top + bound.Height / 2 - (bound2.Top + bound2.Height / 2)) / (float)this._drawRectangle.Height * this._LabelHeight), 2));
				labelObject.Yposition += num;
				labelObject.startYposition += num;
				labelObject.endYposition += num;
			}
			this._labelDesignPanel.Invalidate();
		}

		/// <summary>
		/// Centres the selection horizontally on _drawRectangle. It first builds the union of the
		/// extents of the non-fixed selected objects. Lines and rectangles use StartPoint/EndPoint,
		/// and other objects use Bound. Min and max are taken because either point may be the
		/// smaller one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetObjectAlignPHMid()
		{
			this.G0o5erGebm();
			int num = 0;
			int num2 = 0;
			int num3 = 0;
			int num4 = 0;
			for (int i = 0; i < this._selectedObjects.Count; i++)
			{
				LabelObject labelObject = this._selectedObjects[i];
				if (!labelObject.ObjectName.StartsWith(FixedObjectPrefix))
				{
					// The first selected object seeds the union, and later objects only widen it.
					if (i == 0)
					{
						if (labelObject.ObjectName.StartsWith(LineObjectPrefix) || labelObject.ObjectName.StartsWith(RectangleObjectPrefix))
						{
							// StartPoint and EndPoint are integer points here, so the union is
							// built in the same integer space as Bound and _drawRectangle.
							num = ((labelObject.StartPoint.X < labelObject.EndPoint.X) ? labelObject.StartPoint.X : labelObject.EndPoint.X);
							num2 = ((labelObject.StartPoint.Y < labelObject.EndPoint.Y) ? labelObject.StartPoint.Y : labelObject.EndPoint.Y);
							num3 = ((labelObject.StartPoint.X > labelObject.EndPoint.X) ? labelObject.StartPoint.X : labelObject.EndPoint.X);
							num4 = ((labelObject.StartPoint.Y > labelObject.EndPoint.Y) ? labelObject.StartPoint.Y : labelObject.EndPoint.Y);
						}
						else
						{
							num = ((labelObject.Bound.Left < labelObject.Bound.Right) ? labelObject.Bound.Left : labelObject.Bound.Right);
							num2 = ((labelObject.Bound.Top < labelObject.Bound.Bottom) ? labelObject.Bound.Top : labelObject.Bound.Bottom);
							num3 = ((labelObject.Bound.Left > labelObject.Bound.Right) ? labelObject.Bound.Left : labelObject.Bound.Right);
							num4 = ((labelObject.Bound.Top > labelObject.Bound.Bottom) ? labelObject.Bound.Top : labelObject.Bound.Bottom);
						}
					}
					else if (labelObject.ObjectName.StartsWith(LineObjectPrefix) || labelObject.ObjectName.StartsWith(RectangleObjectPrefix))
					{
						// This object's own min and max come first and are then compared with the
						// running union.
						int num5 = (labelObject.StartPoint.X < labelObject.EndPoint.X) ? labelObject.StartPoint.X : labelObject.EndPoint.X;
						int num6 = (labelObject.StartPoint.Y < labelObject.EndPoint.Y) ? labelObject.StartPoint.Y : labelObject.EndPoint.Y;
						int num7 = (labelObject.StartPoint.X > labelObject.EndPoint.X) ? labelObject.StartPoint.X : labelObject.EndPoint.X;
						int num8 = (labelObject.StartPoint.Y > labelObject.EndPoint.Y) ? labelObject.StartPoint.Y : labelObject.EndPoint.Y;
						if (num5 < num)
						{
							num = num5;
						}
						if (num6 < num2)
						{
							num2 = num6;
						}
						if (num7 > num3)
						{
							num3 = num7;
						}
						if (num8 > num4)
						{
							num4 = num8;
						}
					}
					else
					{
						// Objects without the line or rectangle prefix are measured by Bound in
						// the same way.
						int num9 = (labelObject.Bound.Left < labelObject.Bound.Right) ? labelObject.Bound.Left : labelObject.Bound.Right;
						int num10 = (labelObject.Bound.Top < labelObject.Bound.Bottom) ? labelObject.Bound.Top : labelObject.Bound.Bottom;
						int num11 = (labelObject.Bound.Left > labelObject.Bound.Right) ? labelObject.Bound.Left : labelObject.Bound.Right;
						int num12 = (labelObject.Bound.Top > labelObject.Bound.Bottom) ? labelObject.Bound.Top : labelObject.Bound.Bottom;
						if (num9 < num)
						{
							num = num9;
						}
						if (num10 < num2)
						{
							num2 = num10;
						}
						if (num11 > num3)
						{
							num3 = num11;
						}
						if (num12 > num4)
						{
							num4 = num12;
						}
					}
				}
			}
			// Example: union from 100 to 300 has its centre at 200. With _drawRectangle Left 50 and
			// Width 400 the target is 250, so the move is +50 before scaling.
			int num13 = num + (num3 - num) / 2;
			int num15 = this._drawRectangle.Left + this._drawRectangle.Width / 2;
			// num17 is the move in pixels. It is scaled by _LabelWidth over _drawRectangle.Width,
			// so +50 with Width 400 and _LabelWidth 80 gives +10.00. Every selected object gets
			// the same shift, so their spacing is kept.
			int num17 = num15 - num13;
			foreach (LabelObject labelObject2 in this._selectedObjects)
			{
				float num18 = Convert.ToSingle(Math.Round((double)((float)num17 / (float)this._drawRectangle.Width * this._LabelWidth), 2));
				labelObject2.Xposition += num18;
				labelObject2.startXposition += num18;
				labelObject2.endXposition += num18;
			}
			this._labelDesignPanel.Invalidate();
		}

		/// <summary>
		/// The same as the horizontal page centring, worked on the y extents with Top, Height and
		/// _LabelHeight.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetObjectAlignPVMid()
		{
			this.G0o5erGebm();
			int num = 0;
			int num2 = 0;
			int num3 = 0;
			int num4 = 0;
			for (int i = 0; i < this._selectedObjects.Count; i++)
			{
				LabelObject labelObject = this._selectedObjects[i];
				if (!labelObject.ObjectName.StartsWith(FixedObjectPrefix))
				{
					// As in the horizontal centring, the first selected object seeds the union and
					// later objects only widen it.
					if (i == 0)
					{
						if (labelObject.ObjectName.StartsWith(LineObjectPrefix) || labelObject.ObjectName.StartsWith(RectangleObjectPrefix))
						{
							num = ((labelObject.StartPoint.X < labelObject.EndPoint.X) ? labelObject.StartPoint.X : labelObject.EndPoint.X);
							num2 = ((labelObject.StartPoint.Y < labelObject.EndPoint.Y) ? labelObject.StartPoint.Y : labelObject.EndPoint.Y);
							num3 = ((labelObject.StartPoint.X > labelObject.EndPoint.X) ? labelObject.StartPoint.X : labelObject.EndPoint.X);
							num4 = ((labelObject.StartPoint.Y > labelObject.EndPoint.Y) ? labelObject.StartPoint.Y : labelObject.EndPoint.Y);
						}
						else
						{
							num = ((labelObject.Bound.Left < labelObject.Bound.Right) ? labelObject.Bound.Left : labelObject.Bound.Right);
							num2 = ((labelObject.Bound.Top < labelObject.Bound.Bottom) ? labelObject.Bound.Top : labelObject.Bound.Bottom);
							num3 = ((labelObject.Bound.Left > labelObject.Bound.Right) ? labelObject.Bound.Left : labelObject.Bound.Right);
							num4 = ((labelObject.Bound.Top > labelObject.Bound.Bottom) ? labelObject.Bound.Top : labelObject.Bound.Bottom);
						}
					}
					else if (labelObject.ObjectName.StartsWith(LineObjectPrefix) || labelObject.ObjectName.StartsWith(RectangleObjectPrefix))
					{
						int num5 = (labelObject.StartPoint.X < labelObject.EndPoint.X) ? labelObject.StartPoint.X : labelObject.EndPoint.X;
						int num6 = (labelObject.StartPoint.Y < labelObject.EndPoint.Y) ? labelObject.StartPoint.Y : labelObject.EndPoint.Y;
						int num7 = (labelObject.StartPoint.X > labelObject.EndPoint.X) ? labelObject.StartPoint.X : labelObject.EndPoint.X;
						int num8 = (labelObject.StartPoint.Y > labelObject.EndPoint.Y) ? labelObject.StartPoint.Y : labelObject.EndPoint.Y;
						if (num5 < num)
						{
							num = num5;
						}
						if (num6 < num2)
						{
							num2 = num6;
						}
						if (num7 > num3)
						{
							num3 = num7;
						}
						if (num8 > num4)
						{
							num4 = num8;
						}
					}
					else
					{
						int num9 = (labelObject.Bound.Left < labelObject.Bound.Right) ? labelObject.Bound.Left : labelObject.Bound.Right;
						int num10 = (labelObject.Bound.Top < labelObject.Bound.Bottom) ? labelObject.Bound.Top : labelObject.Bound.Bottom;
						int num11 = (labelObject.Bound.Left > labelObject.Bound.Right) ? labelObject.Bound.Left : labelObject.Bound.Right;
						int num12 = (labelObject.Bound.Top > labelObject.Bound.Bottom) ? labelObject.Bound.Top : labelObject.Bound.Bottom;
						if (num9 < num)
						{
							num = num9;
						}
						if (num10 < num2)
						{
							num2 = num10;
						}
						if (num11 > num3)
						{
							num3 = num11;
						}
						if (num12 > num4)
						{
							num4 = num12;
						}
					}
				}
			}
			// Centre of the union's y extent, using integer halving. Example: top 20 and bottom
			// 121 give 20 + 101 / 2 = 70.
			int num14 = num2 + (num4 - num2) / 2;
			// The target and the centre are subtracted in one step. Example: Top 10 and Height 300
			// give 160 - 70 = +90 pixels, which is +18.00 label units with _LabelHeight 60.
			int num16 = this._drawRectangle.Top + this._drawRectangle.Height / 2 - num14;
			foreach (LabelObject labelObject2 in this._selectedObjects)
			{
				// The same rounded shift is recomputed for each object, so all of them move by one
				// amount and keep their vertical spacing.
				float num17 = Convert.ToSingle(Math.Round((double)((float)num16 / (float)this._drawRectangle.Height * this._LabelHeight), 2));
				labelObject2.Yposition += num17;
				labelObject2.startYposition += num17;
				labelObject2.endYposition += num17;
			}
			this._labelDesignPanel.Invalidate();
		}
	}

}
