/*
 * Gives LabelForm's shared state many names. Each ref-returning property hands back a reference to
 * one backing field, so reading, assigning or taking a ref through any of its aliases acts on that
 * one field, and all aliases of a field see the same value. Some fields are declared here beside
 * their aliases; most keep their type defaults, and three RFID settings start at set values. Two
 * bools are tied together through negating properties, and the last block hands out the form's
 * event delegates as they stand when read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using static LannoVel.CommonClass;

namespace LannoVel
{
    /// <summary>
    /// The pieces of LabelForm name one piece of state in several ways (the fields of LabelForm.cs,
    /// the obfuscated names, other readable names). Each piece is declared once (in LabelForm.cs, or
    /// below where LabelForm.cs has none) and every other name forwards to it.
    /// </summary>
    public partial class LabelForm
    {
        // ---- object list, selection -------------------------------------------------------------
        private ref List<LabelObject> labelObjects => ref _labelObjects;
        /// <summary>
        /// Assigning through any alias swaps the list for all six names; for example, after LsLabel
        /// = new List&lt;LabelObject&gt;(), drawList and labelObjects return that same new list.
        /// </summary>
        private ref List<LabelObject> LabelObjectList => ref _labelObjects;
        private ref List<LabelObject> drawList => ref _labelObjects;
        private ref List<LabelObject> labelobject => ref _labelObjects;
        private ref List<LabelObject> labelObjectList => ref _labelObjects;
        private ref List<LabelObject> LsLabel => ref _labelObjects;

        private ref List<LabelObject> selectedObjects => ref _selectedObjects;
        private ref List<LabelObject> SelectedObjectList => ref _selectedObjects;
        /// <summary>
        /// selectList here reaches _selectedObjects, while SelectList, which differs only in case,
        /// reaches _rowIndexes.
        /// </summary>
        private ref List<LabelObject> selectList => ref _selectedObjects;

        // ---- design panels, label rectangle, zoom, resolutions ---------------------------------------
        private ref LabelDesignPanel designPanel => ref _labelDesignPanel;
        private ref LabelDesignPanel canvas => ref _labelDesignPanel;
        private ref LabelDesignPanel labelEditorPanel => ref _labelDesignPanel;
        private ref LabelDesignPanel drawpanel => ref _labelDesignPanel;
        /// <summary>
        /// The capitalised DesignPanel reaches _backDesignPanel, a different panel from designPanel
        /// and its three other aliases.
        /// </summary>
        private ref LabelDesignPanel DesignPanel => ref _backDesignPanel;

        private ref Rectangle designRectangle => ref _drawRectangle;
        /// <summary>
        /// Rectangle is a struct, but these return a ref, so labelRect.Width = 5 changes
        /// _drawRectangle itself rather than a copy.
        /// </summary>
        private ref Rectangle labelRect => ref _drawRectangle;

        private ref float scale => ref _scale;
        private ref float zoom => ref _scale;
        private ref float zoomFactor => ref _scale;
        private ref float zoomScale => ref _scale;
        private ref float LabelSizeDefault => ref _scale;

        private ref float _Dpi => ref _GraphicsDpi;
        private ref float dpi => ref _GraphicsDpi;
        private ref float dotsPerInch => ref _GraphicsDpi;
        private ref float screenDpi => ref _GraphicsDpi;

        /// <summary>
        /// PrintPage sizes its preview bitmap from this value: a page 400 hundredths of an inch
        /// wide at 300 dpi gives (int)(400 * 300 / 100f + 0.5f) = 1200 pixels.
        /// </summary>
        private ref int printerDpi => ref _PrinterDpi;
        private ref int printerdpi => ref _PrinterDpi;
        private ref int pdpi => ref _PrinterDpi;
        private ref int barcodeBaseDpi => ref _PrinterDpi;
        private ref int printerHorizontalDpi => ref _PrinterDpi;

        // ---- label layout ---------------------------------------------------------------------------
        // labelwidth/labelheight, rowspace/columnspace and sizerows/sizecolumns are LabelForm.PrintLabel's driver page size
        // only, which names the sheet turned: its drawheight (with the left and right page edges) is the width across.
        private ref float labelWidth => ref _LabelWidth;
        private ref float labelWidthMm => ref _LabelWidth;
        /// <summary>
        /// This alias is crossed. Assigning labelwidth writes _LabelHeight, so the value shows up
        /// in labelHeight and pageHeight, and labelheight below reads _LabelWidth.
        /// </summary>
        private ref float labelwidth => ref _LabelHeight;
        private ref float LabelWidthDesign => ref _LabelWidth;
        private ref float pageWidth => ref _LabelWidth;
        private ref float labelHeight => ref _LabelHeight;
        private ref float labelHeightMm => ref _LabelHeight;
        private ref float labelheight => ref _LabelWidth;
        private ref float LabelHeightDesign => ref _LabelHeight;
        private ref float pageHeight => ref _LabelHeight;

        private ref string printername => ref _PrinterName;
        private ref string curPrinterName => ref _PrinterName;
        private ref string printerport => ref _PrinterPort;
        private ref string printerstatus => ref _PrinterStatus;

        private ref int printSpeed => ref _PrintSpeed;
        private ref int printDarkness => ref _PrintDarkness;
        private ref bool labelHaveGap => ref _LabelHaveGap;

        /// <summary>
        /// Unlike labelwidth, the gaps are not crossed. columnGap, horizontalGap,
        /// spaceBetweenLabelWidth and columnspace share _LabelColumnGap, and the other four names
        /// share _LabelRowGap.
        /// </summary>
        private ref float columnGap => ref _LabelColumnGap;
        private ref float horizontalGap => ref _LabelColumnGap;
        private ref float rowspace => ref _LabelRowGap;
        private ref float spaceBetweenLabelWidth => ref _LabelColumnGap;
        private ref float rowGap => ref _LabelRowGap;
        private ref float verticalGap => ref _LabelRowGap;
        private ref float columnspace => ref _LabelColumnGap;
        private ref float spaceBetweenLabelHeight => ref _LabelRowGap;

        private ref int columnCount => ref _LabelColumnNum;
        /// <summary>
        /// validateAndDrawing loops over these two. With rowCount 2, colCount 3 and pageDirection
        /// 0, it draws cells (0,0), (1,0), (2,0), then (0,1), (1,1), (2,1), which makes six labels
        /// a page unless printNum runs out first.
        /// </summary>
        private ref int colCount => ref _LabelColumnNum;
        private ref int sizerows => ref _LabelRowNum;
        private ref int rowCount => ref _LabelRowNum;
        private ref int sizecolumns => ref _LabelColumnNum;

        private ref float labelOffsetX => ref _LeftOffset;
        private ref float horizontalOffset => ref _LeftOffset;
        private ref float pageMarginTop => ref _TopOffset;
        private ref float pageTopMargin => ref _TopOffset;
        private ref float pageMarginLeft => ref _PageLeftEdges;
        private ref float pageLeftMargin => ref _PageLeftEdges;
        private ref float rlmf => ref _PageLeftEdges;
        /// <summary>
        /// topmargin writes the same field as pageMarginLeft, and bottommargin the same field as
        /// rrmf.
        /// </summary>
        private ref float topmargin => ref _PageLeftEdges;
        private ref float rrmf => ref _PageRightEdges;
        private ref float bottommargin => ref _PageRightEdges;

        private ref int layoutOrder => ref _PageLabelOrder;
        private ref int printOrder => ref _PageLabelOrder;
        private ref short pagedirection => ref _PageDirection;
        /// <summary>
        /// validateAndDrawing treats 0 as rows-outer order; any other value puts columns in the
        /// outer loop.
        /// </summary>
        private ref short pageDirection => ref _PageDirection;

        /// <summary>The tool mainForm picks (LabelObjectModel); DesignPanel_MouseDown reads it.</summary>
        private ref int toolMode => ref _LabelObjectModel;

        // ---- object ids -----------------------------------------------------------------------------
        private int XfC4Nxx5fd;
        /// <summary>
        /// ObjectID reads and writes XfC4Nxx5fd, which starts at the int default of 0.
        /// </summary>
        private ref int ObjectID => ref XfC4Nxx5fd;

        // ---- database -------------------------------------------------------------------------------
        // dataTable is the whole source (SetDataBase, SelectRecord); PrintTable holds the records
        // chosen from it, which the record number counts (DataBaseNextRecord/LastRecord): the canvas,
        // the property dialogs and printing read those.
        private ref DataTable dataTable => ref _dataTable;
        private ref DataTable PrintTable => ref _printDataTable;
        private ref DataTable LabelDatabase => ref _printDataTable;
        private ref DataTable dataSource => ref _printDataTable;
        /// <summary>
        /// These four names all reach _printDataTable, the chosen records, while dataTable alone
        /// reaches the whole source.
        /// </summary>
        private ref DataTable recordTable => ref _printDataTable;

        private ref int printRecordIndex => ref _currentRow;
        private ref int recordindex => ref _currentRow;
        private ref int CurrentDatabaseRecordIndex => ref _currentRow;
        private ref int currentRecord => ref _currentRow;
        private ref int currentRecordNumber => ref _currentRow;
        /// <summary>
        /// startRow is the same field as the current record, so writing it moves the record that
        /// the canvas and printing read.
        /// </summary>
        private ref int startRow => ref _currentRow;

        private ref Database_INFO DataBaseInfo => ref _databaseInfo;
        private ref Database_ODBC DataBaseODBC => ref _databaseOdbc;
        private ref List<int> SelectList => ref _rowIndexes;

        // ---- print properties kept with the label ---------------------------------------------------
        private int fXf4C8ly91;
        private ref int printnum => ref fXf4C8ly91;
        /// <summary>
        /// validateAndDrawing keeps drawing while currentPrintNum &lt; printNum. Left at its
        /// default of 0, a page stops after its first cell and the count goes back to 0.
        /// </summary>
        private ref int printNum => ref fXf4C8ly91;
        private int Tij4HaBhoZ;
        /// <summary>
        /// CopiesOfRecord clamps this value to at least 1, so a copynum of 0 or below still prints
        /// one label per record.
        /// </summary>
        private ref int copynum => ref Tij4HaBhoZ;
        private bool igE46BuBOE;
        private ref bool needrenew => ref igE46BuBOE;
        private bool IaN4kD5iot;
        private ref bool reverse => ref IaN4kD5iot;
        private bool Qf44REY9Ga;
        /// <summary>
        /// When this is true, CopiesOfRecord uses rowPrintNum in place of copynum. A row value of 3
        /// gives three labels, and a row value of 0 gives one.
        /// </summary>
        private ref bool copynumfromdatabase => ref Qf44REY9Ga;
        private int vhI49Wx7pr;
        private ref int databasefield => ref vhI49Wx7pr;
        private ref int dbfieldDataNum => ref vhI49Wx7pr;

        // ---- undo / redo, modified flags ------------------------------------------------------------
        private ref Stack<List<LabelObject>> stkUndo => ref _undoStack;
        /// <summary>
        /// Each entry is a whole list of objects, so one undo or redo step swaps the full object
        /// list, not a single change.
        /// </summary>
        private ref Stack<List<LabelObject>> stkRedo => ref _redoStack;

        /// <summary>The label holds changes not yet saved (the inverse of _isSaved).</summary>
        private bool u0x4IGjWeY
        {
            // Two-way negation: setting u0x4IGjWeY to true stores false in _isSaved, and reading
            // it gives the opposite of _isSaved.
            get { return !_isSaved; }
            set { _isSaved = !value; }
        }
        /// <summary>
        /// Editored forwards to u0x4IGjWeY, so Editored = true also leaves _isSaved false.
        /// </summary>
        private bool Editored
        {
            get { return u0x4IGjWeY; }
            set { u0x4IGjWeY = value; }
        }
        /// <summary>A drag moved or resized something since the mouse went down.</summary>
        private bool D994Y5qZ9l;
        /// <summary>
        /// No reset of this flag is shown here; callers set it back themselves.
        /// </summary>
        private ref bool isModified => ref D994Y5qZ9l;

        // ---- mouse points ---------------------------------------------------------------------------
        private ref Point selectionEndPoint => ref _lastPoint;
        /// <summary>
        /// lastMousePoint reads _mouseDownPoint, while _lastPoint is reached only through
        /// selectionEndPoint.
        /// </summary>
        private ref Point lastMousePoint => ref _mouseDownPoint;
        private int activeHandle;

        // ---- snapshots taken when the mouse goes down on an object ----------------------------------
        private Rectangle origBounds;
        /// <summary>
        /// These are plain value-type fields, not ref aliases. They keep the numbers as they were
        /// taken, whatever later happens to the object.
        /// </summary>
        private float origBarcodeHeight;
        private float origBarcodeScale;
        private float origFontSize;
        private float origCharHZoom;
        private float origTextWidth;
        private float origXposition;
        private float origYposition;
        private float origCircularRadius;
        private float origStartX;
        private float origStartY;
        private float origEndX;
        private float origEndY;
        private float origImageScale;
        private int origImageWidth;
        private int origImageHeight;

        // ---- RFID settings kept with the label ------------------------------------------------------
        private int gVK4KXgHgx;
        private ref int RFIDEncodertype => ref gVK4KXgHgx;
        private int wZy4eerOXY;
        private ref int ReadIDOnly_type => ref wZy4eerOXY;
        /// <summary>
        /// Starts at 2 rather than the int default, as the next field starts at 1000. The remaining
        /// RFID fields start at 0 or false.
        /// </summary>
        private int YO34tRjf03 = 2;
        private ref int RFIDerrortimes => ref YO34tRjf03;
        private int Cvi4gBR9Vo = 1000;
        private ref int ReadIDTimeout => ref Cvi4gBR9Vo;
        private int op548OUmre;
        private ref int HFmodulepower => ref op548OUmre;
        private bool gBb4bYfbST;
        private ref bool ReadIDSave2File => ref gBb4bYfbST;
        /// <summary>
        /// Starts as an empty string, not null.
        /// </summary>
        private string hqX40UK26D = "";
        private ref string ReadIDSave2File_path => ref hqX40UK26D;

        // ---- dialogs and the print document ---------------------------------------------------------
        private ref SaveFileDialog SaveFileDialog1 => ref saveFileDialog1;
        private ref OpenFileDialog openFileDialogForm => ref openFileDialog1;
        /// <summary>
        /// PrintDocument1 and printDocument1 differ only in case but are one field. PrintPage reads
        /// its PrintController to choose between preview and driver drawing.
        /// </summary>
        private ref PrintDocument PrintDocument1 => ref printDocument1;
        private ref PrintDocument labelprintdocument => ref printDocument1;

        // ---- toolbar, context menu, scroll bars (created in InitializeComponent) --------------------
        private ref VScrollBar designPanelVScrollBar => ref vScrollBar1;
        private ref HScrollBar designPanelHScrollBar => ref hScrollBar1;

        // ---- the events towards mainForm, as the pieces raise them ----------------------------------
        private ShowMousePositionHandler mousePositionCallback => ShowMousePosition;
        /// <summary>
        /// These are getters, not refs. Each read returns the event's delegate as it is at that
        /// moment, which is null when no handler is subscribed.
        /// </summary>
        private SetSavetoolStripButtonHandler jJ8BrehViy => SetSavetoolStripButtonHandlerEvent;
        private SetPastetoolStripButtonHandler F9tBphn5AK => SetPastetoolStripButtonHandlerEvent;
        private SetCutCopytoolStripButtonHandler PsXB1mfs7t => SetCutCopytoolStripButtonHandlerEvent;
        private SetDatabasetoolStripButtonHandler sI3BlQaVE3 => SetDatabasetoolStripButtonHandlerEvent;
    }
}
