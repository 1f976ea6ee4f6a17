/*
 * A Windows Forms child form for designing labels. It exposes page and printer settings as plain
 * get/set properties, raises events that let a host window update its toolbar buttons and status
 * display, and hands its own tool strip to the host through IMergeToolStrip. Design-time label
 * geometry is kept apart from a second set of fields for print-time geometry. The same form also
 * holds the database rows used for printing, the object lists, selection and drag state, and the
 * undo/redo snapshots. The constructor must run InitializeComponent before it sets any defaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Runtime;

using System.Drawing.Drawing2D;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;


using static LannoVel.CommonClass;
using static LannoVel.mainForm;


namespace LannoVel
{
	public partial class LabelForm : Form, IMergeToolStrip
	{
	    /// <summary>
	    /// Each event stays null until a subscriber attaches. The form can only report mouse
	    /// position, messages and toolbar button states to a host that has attached a handler.
	    /// </summary>
	    public event ShowMousePositionHandler ShowMousePosition;
		public event ShowChildFormMessageHandler ShowChildFormMessage;
		public event SetDatabasetoolStripButtonHandler SetDatabasetoolStripButton;
		public event SetUndotoolStripButtonHandler SetUndotoolStripButton;
		public event SetRedotoolStripButtonHandler SetRedotoolStripButton;
		public event SetCutCopytoolStripButtonHandler SetCutCopytoolStripButton;
		public event SetPastetoolStripButtonHandler SetPastetoolStripButton;
		public event SetSavetoolStripButtonHandler SetSavetoolStripButton;

		/// <summary>
		/// Left at its default of false; no code here sets it.
		/// </summary>
		private bool _isInitialized;

		//The Graphics Dpi for on the form drawing
		private float _GraphicsDpi = 0;
		/// <summary>
		/// Has no initializer and the constructor never assigns it, so it stays 0 until something
		/// else writes it.
		/// </summary>
		private int _ScreenDpi;
		//The printer dpi for printing
		private int _PrinterDpi = 0;


		//Printer Name
		private System.String _PrinterName;
		//Printer Port
		private System.String _PrinterPort;
		//Print Status
		private System.String _PrinterStatus;



		/// <summary>
		/// The constructor overwrites these layout defaults. Field initializers run before the
		/// constructor body, so _LabelHeight goes from 0 to 13.
		/// </summary>
		private float _LabelWidth = 0;
		private float _LabelHeight = 0;

		//Label print speed
		private int _PrintSpeed = 0;
		//Label print darkness
		private int _PrintDarkness = 0;
		//Label have gap
		private bool _LabelHaveGap = false;

		/// <summary>
		/// Row and column counts start at 1 from the constructor, so a new layout holds a single
		/// label.
		/// </summary>
		private float _LabelRowGap = 0;
		private float _LabelColumnGap = 0;
		private int _LabelRowNum = 0;
		private int _LabelColumnNum = 0;

		private float _LeftOffset = 0;
		private float _TopOffset = 0;

		/// <summary>
		/// Edges, start location, label order and direction keep their zero defaults, because the
		/// constructor does not set them.
		/// </summary>
		private float _PageLeftEdges = 0;
		private float _PageRightEdges = 0;
        private int _PageStartLocation = 0;
        private int _PageLabelOrder = 0;
        private short _PageDirection = 0;

        private int _LabelObjectModel = 0;


 
		/// <summary>
		/// InitializeComponent comes first so the designer-built controls exist before the defaults
		/// below are applied and before MergeToolStrip can be read.
		/// </summary>
		public LabelForm()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
            // These values replace the field initializers above. For example, _PrintSpeed ends at
            // 13, _LeftOffset at 2 and _LabelColumnGap at 4.
            _LabelWidth = 0;
            _LabelHeight = 13;
            _LabelRowGap = 2;
            _LabelColumnGap = 4;
            _PrintDarkness = 1;
            _LabelColumnNum = 1;
            _LabelRowNum = 1;
            _LeftOffset = 2;
            _PrintSpeed = 13;
            _TopOffset = 0;
            // Both DPI values start equal at 300, so screen drawing and printing begin from the
            // same resolution until a caller changes either property.
            _GraphicsDpi = 300;
            _PrinterDpi = 300;

            // Turns off the input method editor for this form.
            this.ImeMode = ImeMode.Disable;

            // Double buffering draws to an off-screen buffer first, which avoids flicker when the
            // design surface is repainted often.
            this.DoubleBuffered = true;
		}

        /// <summary>
        /// 为合并的父菜单栏提供接口。
        /// </summary>
        public ToolStrip MergeToolStrip
        {
            // Returns whatever instance toolStrip1 holds when the host reads it. The host merges
            // that strip's items into its own menu bar.
            get { return toolStrip1; }
        }

        private IContainer components;

        private VScrollBar vScrollBar1;

        private HScrollBar hScrollBar1;

        private PrintDocument printDocument1;

        private SaveFileDialog saveFileDialog1;

        private ToolStrip toolStrip1;

        private ToolStripComboBox toolStripComboBox1;

        private ToolStripSeparator toolStripSeparator1;

        private ToolStripComboBox toolStripComboBox2;

        private ToolStripSeparator toolStripSeparator2;

        private ToolStripButton toolStripButton1;

        private ToolStripButton toolStripButton2;

        private ToolStripButton toolStripButton3;

        private ToolStripSeparator toolStripSeparator3;

        private ToolStripButton toolStripButton4;

        private ToolStripSeparator toolStripSeparator4;

        private ToolStripButton toolStripButton5;

        private ToolStripButton toolStripButton6;

        private ToolStripButton toolStripButton7;

        private ToolStripButton toolStripButton8;

        private ToolStripButton toolStripButton9;

        private ToolStripButton toolStripButton10;

        private ToolStripButton toolStripButton11;

        private ToolStripButton toolStripButton12;

        private ToolStripButton toolStripButton13;

        private ToolStripButton toolStripButton14;

        private ContextMenuStrip contextMenuStrip1;

        private ToolStripMenuItem undoToolStripMenuItem;

        private ToolStripMenuItem redoToolStripMenuItem;

        private ToolStripMenuItem formatPainterToolStripMenuItem;

        private ToolStripMenuItem pasteToolStripMenuItem;

        private ToolStripMenuItem toolStripMenuItem1;

        private ToolStripSeparator toolStripSeparator5;

        private ToolStripMenuItem cutToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator6;

        private ToolStripMenuItem copyToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator7;

        private ToolStripMenuItem pasteSpecialToolStripMenuItem;

        private ToolStripMenuItem deleteToolStripMenuItem;

        private ToolStripMenuItem selectAllToolStripMenuItem;

        private ToolStripMenuItem saveToolStripMenuItem;

        private ToolStripMenuItem saveAsToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator8;

        private ToolStripButton toolStripButton15;

        private ToolStripButton toolStripButton16;

        private ToolStripButton toolStripButton17;

        private OpenFileDialog openFileDialog1;

        /// <summary>
        /// Geometry and panels used while drawing the design surface. _labelDesignPanel and
        /// _backDesignPanel are two separate panel references.
        /// </summary>
        private Rectangle _drawRectangle;

        private LabelDesignPanel _labelDesignPanel;
        private LabelDesignPanel _backDesignPanel;

		/// <summary>
		/// Starts at 1. _resizeFlag starts true.
		/// </summary>
		private float _scale = 1;
		private bool _resizeFlag = true;

        private Rectangle _selectionRectangle;
        private Point _mouseDownPoint;
        int _dragMode;
        Point _lastPoint;
        List<Point> _points = new List<Point>();

        /// <summary>
        /// Database connection info, the source table, selected row indexes and the table used for
        /// printing. None of them is set at construction, so all start null.
        /// </summary>
        private Database_INFO _databaseInfo;
        private Database_ODBC _databaseOdbc;
        private DataTable _dataTable;
        private List<int> _rowIndexes;
        private DataTable _printDataTable;
        private int _currentRow = 1; // 1-based record number: every reader takes row _currentRow - 1

        /// <summary>
        /// Print-time copies of the label geometry. They are separate fields from _LabelWidth and
        /// the others, so they can hold different values from those the public properties edit.
        /// </summary>
        private float _printLabelWidth;
        private float _printLabelHeight;
        private float _printRowGap;
        private float _printColumnGap;
        private float _printLeftOffset;
        private float _printTopOffset;
        private float _printPageLeftEdges;
        private float _printPageRightEdges;
        private float _printPageWidth;
        private float _printPageHeight;
        private int _printRowNum;
        private int _printColumnNum;
        private float _printOffsetX;
        private float _printOffsetY;
        private float _printScale;

		// ===========================================================
		//    属性
		// ===========================================================

		/// <summary>
		/// Graphics Dpi
		/// </summary>
		public float GraphicsDpi
		{
			// Every setter in this block stores the value as given, with no range check. A zero or
			// negative count or size is accepted unchanged.
			get { return _GraphicsDpi; }
			set { _GraphicsDpi = value; }
		}

		/// <summary>
		/// Printer Dpi
		/// </summary>
		public int PrinterDpi
		{
			get { return _PrinterDpi; }
			set { _PrinterDpi = value; }
		}

		//The printer name
		public string PrinterName
		{
			// Printer name, port and status have no initializer, so these getters return null
			// until a setter runs.
			get { return _PrinterName; }
			set { _PrinterName = value; }
		}

		//The printer port
		public string PrinterPort
		{
			get { return _PrinterPort; }
			set { _PrinterPort = value; }
		}

		//Print status
		public string PrinterStatus
		{
			get { return _PrinterStatus; }
			set { _PrinterStatus = value; }
		}

		/// <summary>
		/// LabelWidth
		/// </summary>
		public float LabelWidth
		{
			get { return _LabelWidth; }
			set { _LabelWidth = value; }
		}

		/// <summary>
		/// LabelHeight
		/// </summary>
		public float LabelHeight
		{
			get { return _LabelHeight; }
			set { _LabelHeight = value; }
		}

		/// <summary>
		/// Print Speed
		/// </summary>
		public int PrintSpeed
		{
			get { return _PrintSpeed; }
			set { _PrintSpeed = value; }
		}

		/// <summary>
		/// Print Darkness
		/// </summary>
		public int PrintDarkness
		{
			get { return _PrintDarkness; }
			set { _PrintDarkness = value; }
		}

		/// <summary>
		/// Label have gap
		/// </summary>
		public bool LabelHaveGap
		{
			get { return _LabelHaveGap; }
			set { _LabelHaveGap = value; }
		}

		/// <summary>
		/// LabelRowGap
		/// </summary>
		public float LabelRowGap
		{
			get { return _LabelRowGap; }
			set { _LabelRowGap = value; }
		}

		/// <summary>
		/// LabelColumnGap
		/// </summary>
		public float LabelColumnGap
		{
			get { return _LabelColumnGap; }
			set { _LabelColumnGap = value; }
		}

		/// <summary>
		/// LabelRowNum
		/// </summary>
		public int LabelRowNum
		{
			// LabelRowNum and LabelColumnNum accept any int, including 0.
			get { return _LabelRowNum; }
			set { _LabelRowNum = value; }
		}

		/// <summary>
		/// LabelColumnNum
		/// </summary>
		public int LabelColumnNum
		{
			get { return _LabelColumnNum; }
			set { _LabelColumnNum = value; }
		}

		/// <summary>
		/// LeftOffset
		/// </summary>
		public float LeftOffset
		{
			get { return _LeftOffset; }
			set { _LeftOffset = value; }
		}

		/// <summary>
		/// TopOffset
		/// </summary>
		public float TopOffset
		{
			get { return _TopOffset; }
			set { _TopOffset = value; }
		}

		/// <summary>
		/// PageLeftEdges
		/// </summary>
		public float PageLeftEdges
		{
			get { return _PageLeftEdges; }
			set { _PageLeftEdges = value; }
		}

		/// <summary>
		/// PageRightEdges
		/// </summary>
		public float PageRightEdges
		{
			get { return _PageRightEdges; }
			set { _PageRightEdges = value; }
		}

		/// <summary>
		/// PageStartLocation
		/// </summary>
		public int PageStartLocation
		{
			get { return _PageStartLocation; }
			set { _PageStartLocation = value; }
		}

		/// <summary>
		/// PageLabelOrder
		/// </summary>
		public int PageLabelOrder
		{
			get { return _PageLabelOrder; }
			set { _PageLabelOrder = value; }
		}

		/// <summary>
		/// PageDirection
		/// </summary>
		public short PageDirection
		{
			// PageDirection is a short, unlike the int-typed page settings above it.
			get { return _PageDirection; }
			set { _PageDirection = value; }
		}

		/// <summary>
		/// LabelObjectModel
		/// </summary>
		public int LabelObjectModel
		{
			get { return _LabelObjectModel; }
			set { _LabelObjectModel = value; }
		}

		private int _selectedIndex = 0;

		/// <summary>
		/// Both lists are created with the form, so they start empty rather than null.
		/// _labelObjects and _selectedObjects are distinct list instances.
		/// </summary>
		private List<LabelObject> _labelObjects = new List<LabelObject>();
		private List<LabelObject> _selectedObjects = new List<LabelObject>();

		/// <summary>
		/// Copies, pages and step start at 1. Start and end rows start at 0.
		/// </summary>
		private int _printCopies = 1;
		private int _printPages = 1;
		private int _printStep = 1;
		private int _printEndRow = 0;
		private int _printStartRow = 0;

		/// <summary>
		/// Refresh, edit and print-state flags. Only _autoRefresh and _allowEdit start true.
		/// </summary>
		private bool _autoRefresh = true;
		private bool _isPrinting;
		private bool _isPreview;
		private int _printedCount;
		private bool _isDragging;
		private bool _isResizing;
		private bool _allowEdit = true;

		/// <summary>
		/// Starts at -1, which is not a valid index into any list. _handleMargin starts at 2.
		/// </summary>
		private int _hitHandle = -1;
		private int _hitObjectIndex;
		private int _handleMargin = 2;

		/// <summary>
		/// Holds no bitmap until one is assigned. The format painter flag starts false.
		/// </summary>
		private Bitmap _labelBitmap;
		private bool _isFormatPainter;
	    //undo redo
	    private Stack<List<LabelObject>> _undoStack = new Stack<List<LabelObject>>();

        /// <summary>
        /// Each undo or redo entry is a whole List&lt;LabelObject&gt;. The stacks are last-in,
        /// first-out, so the entry pushed most recently is popped first.
        /// </summary>
        private Stack<List<LabelObject>> _redoStack = new Stack<List<LabelObject>>();

        /// <summary>
        /// Public field, so other classes can read and write the save path directly. It starts as
        /// an empty string, never null.
        /// </summary>
        private int _undoCount;
        public string savefilepathname = "";
        private bool _isSaved;
        private int _clickCount;
        private int _scrollLargeChange = 55;
        private string _templateName = "";
        private bool _isMouseDown;
        private bool _isCtrlDown;
        private bool _isShiftDown;
        private int _scrollSmallChange;
		/// <summary>
		/// Canvas size starts at 1000 and the large scroll change at 55. _scrollSmallChange has no
		/// initializer and stays 0.
		/// </summary>
		private int _canvasSize = 1000;
		private int _printIndex;
		private bool _isLoading;
		private string _dataSourceName = "";
		private bool _showRuler = true;
		/// <summary>
		/// Defaults to false, like the other loading and closing flags here. The ruler flag starts
		/// true.
		/// </summary>
		private bool _isClosing;
	}
}
