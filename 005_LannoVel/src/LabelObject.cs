/*
 * Holds one label element's settings (barcode, text, shape, image and RFID fields) and the
 * geometry used to edit that element on a canvas. Position is kept as a StartPoint/EndPoint pair:
 * SetBound and SetLinePoint write the pair, and GetBound turns it into a normalized rectangle.
 * Near, NearPoint and DrawBound each branch on the prefix of ObjectName. The first prefix is
 * handled as a line segment, the second as a box, rounded box or ellipse, and any other name as a
 * plain box with eight handles. Clone makes a deep copy through binary serialization, so every
 * field's type must stay serializable.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;

namespace LannoVel
{
	/// <summary>
	/// Clone relies on this attribute. BinaryFormatter throws SerializationException for a type
	/// without it, and the same applies to each field's type, including the items of the Variables
	/// list.
	/// </summary>
	[Serializable]
	public class LabelObject
	{
		#region 繼承物件所沒有的屬性
		public String ObjectName = "";   //物件名稱：文字、方型、線條
		#endregion

		#region Public Property
		public bool enable ;	
		public int id;	
		public bool disallowprint;
		public bool disallowdrag;
		public float Xposition;
		public float Yposition;
		public string barcodekind; 
		public string codedata;
		public string datachild_IDs = "";
        public List<CommonClass.Variable> Variables = new List<CommonClass.Variable>();
		public float barcodescale = 1;
		public float barcodeheight = 14;
		public int direction = 0;
        public int errorcorrection;
        public int charencoding = 0;
		public int qrversion = 0;
		public int code39widthratio = 0;
		public bool code39startchar = false;
		
		public Color barcodecolor = Color.Black;
        public int pdf417_rows = 0;
        public int pdf417_columns = 0;
          

        public int datamatrixShape = 0;
        

        public int baradjustvalue = 0;

        public int textposition;
        public float textoffset;
        public int textalign;
        public bool textusetemplate;
        public string texttemplate = "";
        public string textfont;
        public int fontstyle;
        public float fontsize;
        public int fontscale;
        public bool blackbackground;
        public float chargap = 100;
        public float charHZoom = 100;
        public int texttype;
        public int texttextalign;
        public float textwidth;
		public int textwidthbeyound ;
        
        public Color textcolor = Color.Black;
        public bool textoutline = false;
        public int textoutline_lineWidth = 1;
        public int textoutline_lineStyle = 0;
        public Color textoutline_lineColor = Color.Black;
        public int linegapindex;
        public float linegap;

        public float circularradius = 0;
        public int textradian = 0;
        public int textstartangle = 0;
        public int rewindingdirection = 1;
        public int literaldirection = 0;

        public int objectclass;

       
        
		
		public int lineclass;

        
        public int rectangleclass;
        public float cornerRadius = 0;
        public float startXposition;
        public float startYposition;
        public float endXposition;
        public float endYposition;
       
		
        public float lineWidth;
		public int lineDashStyle;
        public Color lineColor = Color.Black;
        public bool fillRectangle;

		public int imagefilesource;
		public string imagefilepath;
		public byte[] imagedata;		
		public float scale;
		public int BWvalue;
		public int imagekind;
		public bool transparent;
        
        public int RFIDEncodertype;
        public int RFIDDatablock;
        public int RFIDDatatype;
        public int RFIDTextencoding;
		public int DataAlignment;
        
        public int RFIDerrortimes = 2;

        public bool ReadIDOnly;
        public int ReadIDOnly_type;
        public int ReadIDProcess;
        public int ReadIDTimeout = 1000;
        public bool ReadIDSave2File;
        public string ReadIDSave2File_path = "" ;

        public int RFIDepccontrol;
        public int RFIDusercontrol;
        public int RFIDtidcontrol;
        public int RFIDaccesspwdcontrol;
        public int RFIDkillpwdcontrol;

        public string RFIDaccessnewpwd = "00000000";
        public string RFIDaccessoldpwd = "00000000";

        public bool usekillpwd;
        public string RFIDkillpwd = "00000000";

        public bool accesspwdfromdatabase;
        public int accesspwdfield = -1;
        public bool oldpwdfromdatabase;
        public int oldpwdfield = -1;

        public bool killpwdfromdatabase;
        public int killpwdfield = -1;

        public bool Datalengthdoublewords;
        // HF
        public int HFstartblock;
        public int HFmodulepower;
        public bool HFlocklabel;
        public int HFlabeltype;
        public bool HFreadverifylabel;
		#endregion
		
		#region Public Filed
        /// <summary>
        /// Static, so one value is shared by every instance. Near grows boxes and corner grab
        /// squares by it, which gives 3 pixels of slack on each side.
        /// </summary>
        public static int HalfGrab = 3;
		/// <summary>
		/// StartPoint and EndPoint are the only geometry read by GetBound, Near, NearPoint and the
		/// line branch of DrawBound. They may be in any order, because GetBound sorts the
		/// coordinates.
		/// </summary>
		public Point StartPoint;
		public Point EndPoint;
		/// <summary>
		/// Written only by SetBound here. GetBound recomputes the rectangle from the two points and
		/// never reads this field.
		/// </summary>
		public Rectangle Bound;
		public Color BackColor ;
		public Color ForeColor ;
		public System.Drawing.Drawing2D.DashStyle LineStyle;
		/// <summary>
		/// Integer pen width that Near uses as its hit tolerance: half of it, at least 1. The float
		/// lineWidth field above is not read by these methods.
		/// </summary>
		public int LineWidth ;
		/// <summary>
		/// Integer radius that Near passes to CreateRoundedRectangle. The float cornerRadius field
		/// is not used by the methods in this class.
		/// </summary>
		public int CornerRadius ;
		#endregion
		
		/// <summary>
		/// Leaves StartPoint and EndPoint at (0,0), so GetBound returns an empty rectangle until
		/// SetBound or SetLinePoint is called.
		/// </summary>
		public LabelObject() 
		{ 
			this.ObjectName = "物件"; 
            // Constructor code runs after the field initializers, so the HexToString results here,
            // not the initializer text, become the starting password values.
            RFIDaccessnewpwd = CommonClass.Util.HexToString("0000") + CommonClass.Util.HexToString("0000");
            RFIDaccessoldpwd = CommonClass.Util.HexToString("0000") + CommonClass.Util.HexToString("0000");
            RFIDkillpwd = CommonClass.Util.HexToString("0000") + CommonClass.Util.HexToString("0000");
            BackColor = Color.White; ;
            ForeColor = Color.Black;
		}
		
		/// <summary>
		/// Same defaults as the parameterless constructor, plus the two corner points. The points
		/// need not be ordered.
		/// </summary>
		public LabelObject(Point start,Point end) 
		{ 
			this.ObjectName = "物件"; 
            RFIDaccessnewpwd = CommonClass.Util.HexToString("0000") + CommonClass.Util.HexToString("0000");
            RFIDaccessoldpwd = CommonClass.Util.HexToString("0000") + CommonClass.Util.HexToString("0000");
            RFIDkillpwd = CommonClass.Util.HexToString("0000") + CommonClass.Util.HexToString("0000");
            BackColor = Color.White;
            ForeColor = Color.Black;
			StartPoint = start;
			EndPoint = end;			
		}
		
		/// <summary>
		/// Stores bound and makes StartPoint its top-left and EndPoint its bottom-right. A later
		/// GetBound therefore returns the same rectangle whenever width and height are
		/// non-negative.
		/// </summary>
		public void SetBound(Rectangle bound)
		{
			Bound = bound;
			StartPoint = new Point(bound.Left,bound.Top);
			EndPoint = new Point(bound.Right,bound.Bottom);
		}
		
		/// <summary>
		/// Normalizes the two points so width and height are never negative, whichever way the user
		/// dragged. Example: StartPoint (10,20) and EndPoint (5,30) give left 5, top 20, right 10,
		/// bottom 30, a 5×10 rectangle at (5,20).
		/// </summary>
		public Rectangle GetBound()
		{
			int left,top,right,bottom;
			left = StartPoint.X < EndPoint.X ? StartPoint.X : EndPoint.X;
			top = StartPoint.Y < EndPoint.Y ? StartPoint.Y : EndPoint.Y;
			right = StartPoint.X < EndPoint.X ? EndPoint.X : StartPoint.X;
			bottom = StartPoint.Y < EndPoint.Y ? EndPoint.Y : StartPoint.Y;
			return Rectangle.FromLTRB(left,top,right,bottom);
		}
		
		/// <summary>
		/// Hit test for selecting the object at (x,y). Any exception during the test is swallowed
		/// and reported as false.
		/// </summary>
		public bool Near(int x, int y) 
		{ 
			bool ret = false;
			try
			{
				// Line branch: measures the perpendicular distance from (x,y) to the infinite line
				// through the two points, then clips the hit to the segment's inflated box.
				if(this.ObjectName.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73258)))
				{
					float dy = (float)(EndPoint.Y - StartPoint.Y);
					float dx = (float)(EndPoint.X - StartPoint.X);
					// d makes dy*x - dx*y + d equal zero for every point on the line through
					// StartPoint and EndPoint, so that expression's sign and size measure the
					// offset from the line.
					float d = dx * StartPoint.Y - dy * StartPoint.X;
					
					// Dividing by the segment length gives a signed pixel distance. Example: start
					// (0,0) and end (10,0) give dy 0, dx 10, d 0, so dis = -y, and (5,1) has dis
					// -1. If both points coincide, the division is 0/0, so dis is NaN, every
					// comparison fails and the result is false.
					double dis = (dy * x - dx * y + d) / System.Math.Sqrt(dy * dy + dx * dx);
					int halfLineWidth = LineWidth / 2;
					// Keeps a tolerance of at least 1 pixel so that lines with LineWidth 0 or 1
					// can still be clicked.
					if(halfLineWidth < 1)
						halfLineWidth = 1;
					if(dis>= -halfLineWidth && dis <= halfLineWidth)
					{
						// The distance test alone also accepts points past the ends of the
						// segment, so the hit is limited to the bound grown by the tolerance. In
						// the example with LineWidth 4, the box becomes (-2,-2) to (12,2), so
						// (5,1) hits and (20,1) misses.
						RectangleF roundBound = GetBound();
						roundBound.Inflate(halfLineWidth,halfLineWidth);
						ret = roundBound.Contains(x,y);
					}
					else
						ret = false;
				}
				else if(this.ObjectName.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73270)))
				{
					// Shape branch: a filled shape is hit anywhere inside it, an unfilled one only
					// on its outline band. rectangleclass 0 is a plain box, 1 a rounded box, and
					// any other value an ellipse.
					if(fillRectangle == true )
					{
						if(rectangleclass == 0)
						{
							Rectangle rect = this.GetBound();
							// Grows the box by HalfGrab on each side so that clicks just outside
							// the edge still count.
							rect.Inflate(HalfGrab, HalfGrab);
                            Region Rgn = new Region(rect);
                            ret = Rgn.IsVisible(x,y);
							
						}
						else if(rectangleclass == 1)
						{
							Rectangle bound = this.GetBound();
							GraphicsPath Line;
							// CreateRoundedRectangle can return null. The AddRectangle calls below
							// would then throw, and the catch turns that into false.
							Line = CreateRoundedRectangle(bound, CornerRadius);
							Point start = new Point(bound.Left,bound.Top);
							Point end = new Point(bound.Right,bound.Top);
							Point end2 = new Point(bound.Right,bound.Bottom);
							Point end3 = new Point(bound.Left,bound.Bottom);
					        Rectangle Rectstart = new Rectangle(start.X, start.Y, 1, 1);
					        Rectangle Rectend = new Rectangle(end.X, end.Y, 1, 1);
					        Rectangle Rectend2 = new Rectangle(end2.X, end2.Y, 1, 1);
					        Rectangle Rectend3 = new Rectangle(end3.X, end3.Y, 1, 1);
					        // Each corner gets a 1×1 square grown by HalfGrab into a 7×7 square,
					        // covering the corner ±3. These are added to the path so the box
					        // corners stay hittable where the rounding cuts them off.
					        Rectstart.Inflate(HalfGrab, HalfGrab);
					        Rectend.Inflate(HalfGrab, HalfGrab);
					        Rectend2.Inflate(HalfGrab, HalfGrab);
					        Rectend3.Inflate(HalfGrab, HalfGrab);
							Line.AddRectangle(Rectstart);
							Line.AddRectangle(Rectend);
							Line.AddRectangle(Rectend2);
							Line.AddRectangle(Rectend3);							
							Region RectR = new Region(Line);
							ret = RectR.IsVisible(x, y);
						}
						else
						{
							Rectangle bound = this.GetBound();
							GraphicsPath p = new GraphicsPath();
							// Ellipse inscribed in the bound, plus the same four corner squares as
							// in the rounded case.
							p.AddEllipse(bound);
							Point start = new Point(bound.Left,bound.Top);
							Point end = new Point(bound.Right,bound.Top);
							Point end2 = new Point(bound.Right,bound.Bottom);
							Point end3 = new Point(bound.Left,bound.Bottom);
					        Rectangle Rectstart = new Rectangle(start.X, start.Y, 1, 1);
					        Rectangle Rectend = new Rectangle(end.X, end.Y, 1, 1);
					        Rectangle Rectend2 = new Rectangle(end2.X, end2.Y, 1, 1);
					        Rectangle Rectend3 = new Rectangle(end3.X, end3.Y, 1, 1);
					        Rectstart.Inflate(HalfGrab, HalfGrab);
					        Rectend.Inflate(HalfGrab, HalfGrab);
					        Rectend2.Inflate(HalfGrab, HalfGrab);
					        Rectend3.Inflate(HalfGrab, HalfGrab);
							p.AddRectangle(Rectstart);
							p.AddRectangle(Rectend);
							p.AddRectangle(Rectend2);
							p.AddRectangle(Rectend3);							
							Region RectR = new Region(p);
							ret = RectR.IsVisible(x, y);
						}
					}
					else
					{
						// Outline branch: the hit band is the shape grown by halfLineWidth minus
						// the shape shrunk by it, so the band is centred on the edge.
						int halfLineWidth = LineWidth / 2;
						if(halfLineWidth < 1)
							halfLineWidth = 1;
						if(rectangleclass == 0)
						{
							Rectangle rect = this.GetBound();
							Rectangle rectsmall = rect;
							Rectangle rectbig = rect;
							// Example: bound (10,10,100,50) with LineWidth 6 gives half 3, a small
							// box (13,13,94,44) and a big box (7,7,106,56). A click at (50,30)
							// lies inside the small box, so it misses.
							rectsmall.Inflate(-halfLineWidth,-halfLineWidth);
							rectbig.Inflate(halfLineWidth,halfLineWidth);
                            Region Rgn = new Region(rectbig);
                            Rgn.Exclude(rectsmall);
                            ret = Rgn.IsVisible(x,y);
						}
						else if(rectangleclass == 1)
						{
							Rectangle rectt = this.GetBound();
							Rectangle rectsmall = rectt;
							Rectangle rectbig = rectt;
							rectsmall.Inflate(-halfLineWidth,-halfLineWidth);
							rectbig.Inflate(halfLineWidth,halfLineWidth);
							GraphicsPath smallrectange = CreateRoundedRectangle(rectsmall, CornerRadius);
							GraphicsPath bigrectange = CreateRoundedRectangle(rectbig, CornerRadius);
							Point start = new Point(rectt.Left,rectt.Top);
							Point end = new Point(rectt.Right,rectt.Top);
							Point end2 = new Point(rectt.Right,rectt.Bottom);
							Point end3 = new Point(rectt.Left,rectt.Bottom);
					        Rectangle Rectstart = new Rectangle(start.X, start.Y, 1, 1);
					        Rectangle Rectend = new Rectangle(end.X, end.Y, 1, 1);
					        Rectangle Rectend2 = new Rectangle(end2.X, end2.Y, 1, 1);
					        Rectangle Rectend3 = new Rectangle(end3.X, end3.Y, 1, 1);
					        // Here the corner squares grow by halfLineWidth, not HalfGrab. They
					        // are added to the outer path before the inner path is excluded.
					        Rectstart.Inflate(halfLineWidth, halfLineWidth);
					        Rectend.Inflate(halfLineWidth, halfLineWidth);
					        Rectend2.Inflate(halfLineWidth, halfLineWidth);
					        Rectend3.Inflate(halfLineWidth, halfLineWidth);
							bigrectange.AddRectangle(Rectstart);
							bigrectange.AddRectangle(Rectend);
							bigrectange.AddRectangle(Rectend2);
							bigrectange.AddRectangle(Rectend3);							
							Region Rgn = new Region(bigrectange);
                            Rgn.Exclude(smallrectange);							
                            ret = Rgn.IsVisible(x,y);
						}
						else
						{
							Rectangle rectt = this.GetBound();
							Rectangle rectsmall = rectt;
							Rectangle rectbig = rectt;
							rectsmall.Inflate(-halfLineWidth,-halfLineWidth);
							rectbig.Inflate(halfLineWidth,halfLineWidth);
							GraphicsPath smallrectange = new GraphicsPath();
							GraphicsPath bigrectange = new GraphicsPath();
							// Two concentric ellipses: excluding the inner one from the outer one
							// leaves an elliptical ring around the bound's edge.
							smallrectange.AddEllipse(rectsmall);
							bigrectange.AddEllipse(rectbig);							
							Point start = new Point(rectt.Left,rectt.Top);
							Point end = new Point(rectt.Right,rectt.Top);
							Point end2 = new Point(rectt.Right,rectt.Bottom);
							Point end3 = new Point(rectt.Left,rectt.Bottom);
					        Rectangle Rectstart = new Rectangle(start.X, start.Y, 1, 1);
					        Rectangle Rectend = new Rectangle(end.X, end.Y, 1, 1);
					        Rectangle Rectend2 = new Rectangle(end2.X, end2.Y, 1, 1);
					        Rectangle Rectend3 = new Rectangle(end3.X, end3.Y, 1, 1);
					        Rectstart.Inflate(halfLineWidth, halfLineWidth);
					        Rectend.Inflate(halfLineWidth, halfLineWidth);
					        Rectend2.Inflate(halfLineWidth, halfLineWidth);
					        Rectend3.Inflate(halfLineWidth, halfLineWidth);
							bigrectange.AddRectangle(Rectstart);
							bigrectange.AddRectangle(Rectend);
							bigrectange.AddRectangle(Rectend2);
							bigrectange.AddRectangle(Rectend3);							
							Region Rgn = new Region(bigrectange);
                            Rgn.Exclude(smallrectange);							
                            ret = Rgn.IsVisible(x,y);
						}
					}
				}
				else 
				{					
					// Any other object type is hit anywhere inside its bound grown by HalfGrab,
					// regardless of the fill or line settings.
					Rectangle rectbound = this.GetBound();
					rectbound.Inflate(HalfGrab, HalfGrab);
                    Region Rgn = new Region(rectbound);					
						ret = Rgn.IsVisible(x,y);
				}
			}
			catch{ret = false;}
			return ret;
		}
		
		/// <summary>
		/// Reports which grab handle, if any, lies under (x,y), so the caller can choose what to
		/// resize. Any exception yields 0.
		/// </summary>
		public int NearPoint(int x, int y) 
		{ 			
			//0:沒有接近控制點
			//1:StartPoint(Line)/Upperleft(Rest)
			//2:EndPoint(Line)/Upperright(Rest)
			//3:Lowerright(Rest)
			//4:Lowerleft(Rest)
			//5:Upperleft_half(Rest)
			//6:Right_half(Rest)
			//7:Lower_half(Rest)
			//8:Left_half(Rest)
			int ret =0;
			try
			{
				if(this.ObjectName.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73258)))
				{
					// Handles are 6×6 squares covering point−3 to point+2, because
					// Rectangle.Contains excludes the right and bottom edges. Start is tested
					// before end, so 1 wins when the two points are within a few pixels of each
					// other.
					Rectangle StartR = new Rectangle(StartPoint.X - 3, StartPoint.Y - 3, 6, 6);
					Rectangle EndR = new Rectangle(EndPoint.X - 3, EndPoint.Y - 3, 6, 6);
					if (StartR.Contains(x, y))
						ret = 1;
					else if (EndR.Contains(x, y))
						ret = 2;
					else
						ret = 0;
				}
				else if(this.ObjectName.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73270)))
				{
					// The shape branch offers only the four corner handles, tested in order 1 to
					// 4, so the first match wins where they overlap on a tiny shape.
					Rectangle boundR = this.GetBound();
					Point leftUpper = new Point(boundR.Left, boundR.Top);
					Point rightUpper = new Point(boundR.Right, boundR.Top);
					Point rightLower = new Point(boundR.Right, boundR.Bottom);
					Point leftLower = new Point(boundR.Left, boundR.Bottom);
					
					Rectangle leftUpperR = new Rectangle(leftUpper.X - 3, leftUpper.Y - 3, 6, 6);
					Rectangle rightUpperR = new Rectangle(rightUpper.X - 3, rightUpper.Y - 3, 6, 6);
					Rectangle rightLowerR = new Rectangle(rightLower.X - 3, rightLower.Y - 3, 6, 6);
					Rectangle leftLowerR = new Rectangle(leftLower.X - 3, leftLower.Y - 3, 6, 6);
					
					if (leftUpperR.Contains(x, y))
						ret = 1;
					else if (rightUpperR.Contains(x, y))
						ret = 2;
					else if (rightLowerR.Contains(x, y))
						ret = 3;
					else if (leftLowerR.Contains(x, y))
						ret = 4;
					else
						ret = 0;
				}
				else
				{	
					Rectangle boundR = this.GetBound();
					Point leftUpper = new Point(boundR.Left, boundR.Top);
					Point rightUpper = new Point(boundR.Right, boundR.Top);
					Point rightLower = new Point(boundR.Right, boundR.Bottom);
					Point leftLower = new Point(boundR.Left, boundR.Bottom);
					// Midpoints use integer division: for a bound at (0,0) with width 7, the top
					// handle is centred at x=3.
					Point leftUpperHalf = new Point(boundR.Left + boundR.Width / 2, boundR.Top);
					Point rightHalf = new Point(boundR.Right, boundR.Top + boundR.Height / 2);
					Point lowerHalf = new Point(boundR.Left + boundR.Width / 2, boundR.Bottom);
					Point leftHalf = new Point(boundR.Left, boundR.Top + boundR.Height / 2);
									
					Rectangle leftUpperR = new Rectangle(leftUpper.X - 3, leftUpper.Y - 3, 6, 6);
					Rectangle rightUpperR = new Rectangle(rightUpper.X - 3, rightUpper.Y - 3, 6, 6);
					Rectangle rightLowerR = new Rectangle(rightLower.X - 3, rightLower.Y - 3, 6, 6);
					Rectangle leftLowerR = new Rectangle(leftLower.X - 3, leftLower.Y - 3, 6, 6);
					Rectangle leftUpperHalfR = new Rectangle(leftUpperHalf.X - 3, leftUpperHalf.Y - 3, 6, 6);
					Rectangle rightHalfR = new Rectangle(rightHalf.X - 3, rightHalf.Y - 3, 6, 6);
					Rectangle lowerHalfR = new Rectangle(lowerHalf.X - 3, lowerHalf.Y - 3, 6, 6);
					Rectangle leftHalfR = new Rectangle(leftHalf.X - 3, leftHalf.Y - 3, 6, 6);

					// Corners are tested before midpoints, so on small boxes where a corner square
					// and a midpoint square overlap, the corner code is returned.
					if (leftUpperR.Contains(x, y))
						ret = 1;
					else if (rightUpperR.Contains(x, y))
						ret = 2;
					else if (rightLowerR.Contains(x, y))
						ret = 3;
					else if (leftLowerR.Contains(x, y))
						ret = 4;
					else if (leftUpperHalfR.Contains(x, y))
						ret = 5;
					else if (rightHalfR.Contains(x, y))
						ret = 6;
					else if (lowerHalfR.Contains(x, y))
						ret = 7;
					else if (leftHalfR.Contains(x, y))
						ret = 8;
					else
						ret = 0;
				}
				
			}
			catch{ret =0;}
			return ret;
		}

		/// <summary>
		/// Paints blue handle squares at the spots NearPoint tests. The shape and default branches
		/// use the bound argument rather than GetBound, so the handles drawn match the ones tested
		/// only when the caller passes the current bound. Drawing errors are swallowed.
		/// </summary>
		public void DrawBound(Graphics g, Rectangle bound)
		{
			try
			{
				if(this.ObjectName.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73258)))
				{
					Rectangle StartR = new Rectangle(StartPoint.X - 3, StartPoint.Y - 3, 6, 6);
					Rectangle EndR = new Rectangle(EndPoint.X - 3, EndPoint.Y - 3, 6, 6);
					// The using block disposes the brush once the handles are painted.
					using (SolidBrush brush = new SolidBrush(System.Drawing.Color.Blue))
					{
						g.FillRectangle(brush, StartR);
						g.FillRectangle(brush, EndR);
					}
				}
				else if(this.ObjectName.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73270)))
				{
					Point leftUpper = new Point(bound.Left, bound.Top);
					Point rightUpper = new Point(bound.Right, bound.Top);
					Point rightLower = new Point(bound.Right, bound.Bottom);
					Point leftLower = new Point(bound.Left, bound.Bottom);

					Rectangle leftUpperR = new Rectangle(leftUpper.X - 3, leftUpper.Y - 3, 6, 6);
					Rectangle rightUpperR = new Rectangle(rightUpper.X - 3, rightUpper.Y - 3, 6, 6);
					Rectangle rightLowerR = new Rectangle(rightLower.X - 3, rightLower.Y - 3, 6, 6);
					Rectangle leftLowerR = new Rectangle(leftLower.X - 3, leftLower.Y - 3, 6, 6);
					using (SolidBrush brush = new SolidBrush(System.Drawing.Color.Blue))
					{
						g.FillRectangle(brush, leftUpperR);
						g.FillRectangle(brush, rightUpperR);
						g.FillRectangle(brush, rightLowerR);
						g.FillRectangle(brush, leftLowerR);
					}
				}
				else
				{					
					Point leftUpper = new Point(bound.Left, bound.Top);
					Point rightUpper = new Point(bound.Right, bound.Top);
					Point rightLower = new Point(bound.Right, bound.Bottom);
					Point leftLower = new Point(bound.Left, bound.Bottom);
					Point leftUpperHalf = new Point(bound.Left + bound.Width / 2, bound.Top);
					Point rightHalf = new Point(bound.Right, bound.Top + bound.Height / 2);
					Point lowerHalf = new Point(bound.Left + bound.Width / 2, bound.Bottom);
					Point leftHalf = new Point(bound.Left, bound.Top + bound.Height / 2);
									
					Rectangle leftUpperR = new Rectangle(leftUpper.X - 3, leftUpper.Y - 3, 6, 6);
					Rectangle rightUpperR = new Rectangle(rightUpper.X - 3, rightUpper.Y - 3, 6, 6);
					Rectangle rightLowerR = new Rectangle(rightLower.X - 3, rightLower.Y - 3, 6, 6);
					Rectangle leftLowerR = new Rectangle(leftLower.X - 3, leftLower.Y - 3, 6, 6);
					Rectangle leftUpperHalfR = new Rectangle(leftUpperHalf.X - 3, leftUpperHalf.Y - 3, 6, 6);
					Rectangle rightHalfR = new Rectangle(rightHalf.X - 3, rightHalf.Y - 3, 6, 6);
					Rectangle lowerHalfR = new Rectangle(lowerHalf.X - 3, lowerHalf.Y - 3, 6, 6);
					Rectangle leftHalfR = new Rectangle(leftHalf.X - 3, leftHalf.Y - 3, 6, 6);
					using (SolidBrush brush = new SolidBrush(System.Drawing.Color.Blue))
					{
						g.FillRectangle(brush, leftUpperR);
						g.FillRectangle(brush, rightUpperR);
						g.FillRectangle(brush, rightLowerR);
						g.FillRectangle(brush, leftLowerR);
						g.FillRectangle(brush, leftUpperHalfR);
						g.FillRectangle(brush, rightHalfR);
						g.FillRectangle(brush, lowerHalfR);
						g.FillRectangle(brush, leftHalfR);
					}
				}
			}
			catch{}
		}
		
		public void SetLinePoint(Point start, Point end)
		{
			StartPoint = start;
			EndPoint = end;
		}
		
		/// <summary>
		/// Moves one end of a line: PointNo 1 is StartPoint and 2 is EndPoint, matching NearPoint's
		/// line codes. Any other value changes nothing.
		/// </summary>
		public void SetLinePoint(int PointNo, Point newPoint)
		{
			if (PointNo == 1)
			{
				StartPoint = newPoint;
			}
			else if (PointNo == 2)
			{
				EndPoint = newPoint;
			}
		}

        /// <summary>
        /// Builds a closed rounded-corner outline for Near. The radius is capped at a third of the
        /// shorter side: width 90, height 30 and radius 20 give maxRadius 10 and r 10. A zero or
        /// negative r yields a plain rectangle path, and any exception yields null.
        /// </summary>
        private GraphicsPath CreateRoundedRectangle(Rectangle rect, int radius)
        {
            try
            {
                Int32 width = rect.Width, height = rect.Height, maxRadius = (width > height) ? height / 3 : width / 3,
                r = (radius < maxRadius) ? radius : maxRadius;


                GraphicsPath path = new GraphicsPath();

                if (r <= 0)
                {
                    path.AddRectangle(rect);
                    return path;
                }

                // Each corner arc sits in a 2r×2r box. GDI+ angles start at the right and run
                // clockwise, so the arcs are added top-left, top-right, bottom-right, bottom-left
                // in turn.
                path.AddArc(rect.X, rect.Y, r * 2, r * 2, 180F, 90F);
                path.AddLine(rect.X + r, rect.Y, rect.Right - r * 2, rect.Y);
                path.AddArc(rect.X + rect.Width - r * 2, rect.Y, r * 2, r * 2, 270F, 90F);
                path.AddLine(rect.Right, rect.Y + r * 2, rect.Right, rect.Y + rect.Height - r * 2);
                path.AddArc(rect.X + rect.Width - r * 2, rect.Y + rect.Height - r * 2, r * 2, r * 2, 0F, 90F);
                path.AddLine(rect.Right - r * 2, rect.Bottom, rect.X + r * 2, rect.Bottom);
                path.AddArc(rect.X, rect.Bottom - r * 2, r * 2, r * 2, 90F, 90F);
                path.AddLine(rect.X, rect.Bottom - r * 2, rect.X, rect.Y + r * 2);
                // Closes the outline with a segment back to the start, so the Region built from it
                // in Near covers the whole shape.
                path.CloseFigure();
                return path;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Deep copy: serializes this object into memory and reads it back, so the Variables list
        /// and the imagedata array are new instances, not shared ones. Serialization errors
        /// propagate, because nothing here catches them.
        /// </summary>
        public LabelObject Clone()
        {
            object destObject;
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter bFormatter = new BinaryFormatter();
                bFormatter.Serialize(stream, this);
                // Rewinds the stream. Without this, Deserialize would start reading at the end of
                // the written data and fail.
                stream.Seek(0, SeekOrigin.Begin);
                destObject = bFormatter.Deserialize(stream);
                stream.Close();
            }
            // The as cast yields null rather than throwing if the stream held some other type.
            return destObject as LabelObject;
        }
    }
}
