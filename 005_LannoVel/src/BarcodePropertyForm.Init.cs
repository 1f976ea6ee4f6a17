/*
 * Builds the four-tab barcode dialog in code. Each control takes its position and text from the
 * form's resources by control name, the fixed choice lists are filled here, and events are wired
 * to the class's handlers, with OK running UpDown13_ValueChanged.
 */
using System;
using System.Windows.Forms;

namespace LannoVel
{
	/// <summary>
	/// Creates the controls that the pieces of this dialog use (the fields of BarcodePropertyForm.cs
	/// and the few obfuscated names that have no readable field) and hooks the pieces' handlers.
	/// Layout comes from BarcodePropertyForm.resx, keyed by control name.
	/// </summary>
	public partial class BarcodePropertyForm : System.Windows.Forms.Form
	{
		// Shown while the scale has a fractional part (cboBarcodeScale_TextChanged).
		private System.Windows.Forms.Label x23VAjRHka;
		// Shown by chkShowBarspaceExtra_CheckedChanged.
		private System.Windows.Forms.Label nAYV1JtNfL;
		private System.Windows.Forms.Label imfVrsU5to;
		private System.Windows.Forms.Label hFmVpTLvQc;
		private System.Windows.Forms.Label sQTV6a0Ajk;
		private System.Windows.Forms.Label BUaVCQUFtZ;
		private System.Windows.Forms.Label V8AVXAB9E7;
		private System.Windows.Forms.Label XNTVlPqeUQ;
		private System.Windows.Forms.Label uRhVhk6ZBp;
		private System.Windows.Forms.Label AWKV3LWuO1;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarcodePropertyForm));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage_Data = new System.Windows.Forms.TabPage();
			this.listview1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.button_additem = new System.Windows.Forms.Button();
			this.button_removeitem = new System.Windows.Forms.Button();
			this.button_up = new System.Windows.Forms.Button();
			this.button_down = new System.Windows.Forms.Button();
			this.groupbox_datasource = new System.Windows.Forms.GroupBox();
			this.combobox_variabletype = new System.Windows.Forms.ComboBox();
			this.combobox_sharename = new System.Windows.Forms.ComboBox();
			this.label_databasefield = new System.Windows.Forms.Label();
			this.combobox_databasefield = new System.Windows.Forms.ComboBox();
			this.combobox_datetimetype = new System.Windows.Forms.ComboBox();
			this.button_changevariable = new System.Windows.Forms.Button();
			this.textbox_leftspace = new System.Windows.Forms.TextBox();
			this.groupBoxData = new System.Windows.Forms.GroupBox();
			this.textbox_datacell = new System.Windows.Forms.TextBox();
			this.tabPage_Barcode = new System.Windows.Forms.TabPage();
			this.combobox_barcodekind = new System.Windows.Forms.ComboBox();
			this.combobox_scale = new System.Windows.Forms.ComboBox();
			this.button1 = new System.Windows.Forms.Button();
			this.x23VAjRHka = new System.Windows.Forms.Label();
			this.combobox_ratio = new System.Windows.Forms.ComboBox();
			this.textbox_height = new System.Windows.Forms.TextBox();
			this.combobox_direction = new System.Windows.Forms.ComboBox();
			this.checkbox_startchar = new System.Windows.Forms.CheckBox();
			this.combobox_charencoding = new System.Windows.Forms.ComboBox();
			this.combobox_color = new System.Windows.Forms.ComboBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.combobox_level = new System.Windows.Forms.ComboBox();
			this.combobox_qrversion = new System.Windows.Forms.ComboBox();
			this.combobox_pdf417_rows = new System.Windows.Forms.ComboBox();
			this.combobox_pdf417_columns = new System.Windows.Forms.ComboBox();
			this.combobox_dataMatrixzoom = new System.Windows.Forms.ComboBox();
			this.nAYV1JtNfL = new System.Windows.Forms.Label();
			this.imfVrsU5to = new System.Windows.Forms.Label();
			this.hFmVpTLvQc = new System.Windows.Forms.Label();
			this.sQTV6a0Ajk = new System.Windows.Forms.Label();
			this.BUaVCQUFtZ = new System.Windows.Forms.Label();
			this.V8AVXAB9E7 = new System.Windows.Forms.Label();
			this.XNTVlPqeUQ = new System.Windows.Forms.Label();
			this.uRhVhk6ZBp = new System.Windows.Forms.Label();
			this.AWKV3LWuO1 = new System.Windows.Forms.Label();
			this.tabPage_Text = new System.Windows.Forms.TabPage();
			this.combobox_textposition = new System.Windows.Forms.ComboBox();
			this.combobox_testalign = new System.Windows.Forms.ComboBox();
			this.textbox_offset = new System.Windows.Forms.TextBox();
			this.checkbox_textusetemplate = new System.Windows.Forms.CheckBox();
			this.textbox_Texttemplate = new System.Windows.Forms.TextBox();
			this.button2 = new System.Windows.Forms.Button();
			this.combobox_fontname = new System.Windows.Forms.ComboBox();
			this.combobox_fontstyle = new System.Windows.Forms.ComboBox();
			this.combobox_fontsize = new System.Windows.Forms.ComboBox();
			this.checkbox_blackbackground = new System.Windows.Forms.CheckBox();
			this.textbox_charspace = new System.Windows.Forms.TextBox();
			this.nudn_resizetime = new System.Windows.Forms.NumericUpDown();
			this.TabPage_Feature = new System.Windows.Forms.TabPage();
			this.groupbox_locate = new System.Windows.Forms.GroupBox();
			this.textbox_refX = new System.Windows.Forms.TextBox();
			this.textbox_refY = new System.Windows.Forms.TextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.checkbox_transparent = new System.Windows.Forms.CheckBox();
			this.checkbox_notprint = new System.Windows.Forms.CheckBox();
			this.checkbox_lockobject = new System.Windows.Forms.CheckBox();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_cancel = new System.Windows.Forms.Button();
			this.toolTipControl1 = new System.Windows.Forms.ToolTip(this.components);
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.tabControl1.SuspendLayout();
			this.tabPage_Data.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupbox_datasource.SuspendLayout();
			this.groupBoxData.SuspendLayout();
			this.tabPage_Barcode.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tabPage_Text.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudn_resizetime)).BeginInit();
			this.TabPage_Feature.SuspendLayout();
			this.groupbox_locate.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage_Data);
			this.tabControl1.Controls.Add(this.tabPage_Barcode);
			this.tabControl1.Controls.Add(this.tabPage_Text);
			this.tabControl1.Controls.Add(this.TabPage_Feature);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPage_Data
			// 
			this.tabPage_Data.Controls.Add(this.listview1);
			this.tabPage_Data.Controls.Add(this.groupBox1);
			this.tabPage_Data.Controls.Add(this.groupbox_datasource);
			this.tabPage_Data.Controls.Add(this.groupBoxData);
			resources.ApplyResources(this.tabPage_Data, "tabPage_Data");
			this.tabPage_Data.Name = "tabPage_Data";
			this.tabPage_Data.UseVisualStyleBackColor = true;
			// 
			// listview1
			// 
			this.listview1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader2});
			this.listview1.FullRowSelect = true;
			this.listview1.HideSelection = false;
			this.listview1.MultiSelect = false;
			resources.ApplyResources(this.listview1, "listview1");
			this.listview1.Name = "listview1";
			this.listview1.View = System.Windows.Forms.View.Details;
			this.listview1.SelectedIndexChanged += new System.EventHandler(this.listview1_SelectedIndexChanged);
			this.listview1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.variableListView_MouseUp);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.button_additem);
			this.groupBox1.Controls.Add(this.button_removeitem);
			this.groupBox1.Controls.Add(this.button_up);
			this.groupBox1.Controls.Add(this.button_down);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// button_additem
			// 
			resources.ApplyResources(this.button_additem, "button_additem");
			this.button_additem.Name = "button_additem";
			this.button_additem.Click += new System.EventHandler(this.button_additem_Click);
			// 
			// button_removeitem
			// 
			resources.ApplyResources(this.button_removeitem, "button_removeitem");
			this.button_removeitem.Name = "button_removeitem";
			this.button_removeitem.Click += new System.EventHandler(this.button_removeitem_Click);
			// 
			// button_up
			// 
			resources.ApplyResources(this.button_up, "button_up");
			this.button_up.Name = "button_up";
			this.button_up.Click += new System.EventHandler(this.button_up_Click);
			// 
			// button_down
			// 
			resources.ApplyResources(this.button_down, "button_down");
			this.button_down.Name = "button_down";
			this.button_down.Click += new System.EventHandler(this.button_down_Click);
			// 
			// groupbox_datasource
			// 
			this.groupbox_datasource.Controls.Add(this.combobox_variabletype);
			this.groupbox_datasource.Controls.Add(this.combobox_sharename);
			this.groupbox_datasource.Controls.Add(this.label_databasefield);
			this.groupbox_datasource.Controls.Add(this.combobox_databasefield);
			this.groupbox_datasource.Controls.Add(this.combobox_datetimetype);
			this.groupbox_datasource.Controls.Add(this.button_changevariable);
			this.groupbox_datasource.Controls.Add(this.textbox_leftspace);
			resources.ApplyResources(this.groupbox_datasource, "groupbox_datasource");
			this.groupbox_datasource.Name = "groupbox_datasource";
			this.groupbox_datasource.TabStop = false;
			// 
			// combobox_variabletype
			// 
			this.combobox_variabletype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combobox_variabletype.Items.AddRange(Enum.GetNames(typeof(CommonClass.VariableType)));
			resources.ApplyResources(this.combobox_variabletype, "combobox_variabletype");
			this.combobox_variabletype.Name = "combobox_variabletype";
			this.combobox_variabletype.SelectedIndexChanged += new System.EventHandler(this.variableTypeComboBox_SelectedIndexChanged);
			// 
			// combobox_sharename
			// 
			resources.ApplyResources(this.combobox_sharename, "combobox_sharename");
			this.combobox_sharename.Name = "combobox_sharename";
			this.combobox_sharename.SelectionChangeCommitted += new System.EventHandler(this.OnShareNameSelectionChanged);
			this.combobox_sharename.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBarcodeText_KeyPress);
			this.combobox_sharename.Leave += new System.EventHandler(this.OnShareNameChanged);
			// 
			// label_databasefield
			// 
			resources.ApplyResources(this.label_databasefield, "label_databasefield");
			this.label_databasefield.Name = "label_databasefield";
			this.label_databasefield.Visible = false;
			// 
			// combobox_databasefield
			// 
			this.combobox_databasefield.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.combobox_databasefield, "combobox_databasefield");
			this.combobox_databasefield.Name = "combobox_databasefield";
			this.combobox_databasefield.Visible = false;
			this.combobox_databasefield.SelectedIndexChanged += new System.EventHandler(this.databaseFieldComboBox_SelectedIndexChanged);
			// 
			// combobox_datetimetype
			// 
			this.combobox_datetimetype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.combobox_datetimetype, "combobox_datetimetype");
			this.combobox_datetimetype.Name = "combobox_datetimetype";
			this.combobox_datetimetype.Visible = false;
			this.combobox_datetimetype.SelectedIndexChanged += new System.EventHandler(this.OnDateTimeTypeChanged);
			// 
			// button_changevariable
			// 
			resources.ApplyResources(this.button_changevariable, "button_changevariable");
			this.button_changevariable.Name = "button_changevariable";
			this.button_changevariable.Click += new System.EventHandler(this.OnDataOptionsClick);
			// 
			// textbox_leftspace
			// 
			resources.ApplyResources(this.textbox_leftspace, "textbox_leftspace");
			this.textbox_leftspace.Name = "textbox_leftspace";
			this.textbox_leftspace.TextChanged += new System.EventHandler(this.OnDataTextChanged);
			this.textbox_leftspace.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxKeyPress);
			// 
			// groupBoxData
			// 
			this.groupBoxData.Controls.Add(this.textbox_datacell);
			resources.ApplyResources(this.groupBoxData, "groupBoxData");
			this.groupBoxData.Name = "groupBoxData";
			this.groupBoxData.TabStop = false;
			// 
			// textbox_datacell
			// 
			resources.ApplyResources(this.textbox_datacell, "textbox_datacell");
			this.textbox_datacell.Name = "textbox_datacell";
			this.textbox_datacell.ReadOnly = true;
			this.textbox_datacell.Enter += new System.EventHandler(this.txtBarcodeText_Enter);
			// 
			// tabPage_Barcode
			// 
			this.tabPage_Barcode.Controls.Add(this.combobox_barcodekind);
			this.tabPage_Barcode.Controls.Add(this.combobox_scale);
			this.tabPage_Barcode.Controls.Add(this.button1);
			this.tabPage_Barcode.Controls.Add(this.x23VAjRHka);
			this.tabPage_Barcode.Controls.Add(this.combobox_ratio);
			this.tabPage_Barcode.Controls.Add(this.textbox_height);
			this.tabPage_Barcode.Controls.Add(this.combobox_direction);
			this.tabPage_Barcode.Controls.Add(this.checkbox_startchar);
			this.tabPage_Barcode.Controls.Add(this.combobox_charencoding);
			this.tabPage_Barcode.Controls.Add(this.combobox_color);
			this.tabPage_Barcode.Controls.Add(this.groupBox3);
			this.tabPage_Barcode.Controls.Add(this.nAYV1JtNfL);
			this.tabPage_Barcode.Controls.Add(this.imfVrsU5to);
			this.tabPage_Barcode.Controls.Add(this.hFmVpTLvQc);
			this.tabPage_Barcode.Controls.Add(this.sQTV6a0Ajk);
			this.tabPage_Barcode.Controls.Add(this.BUaVCQUFtZ);
			this.tabPage_Barcode.Controls.Add(this.V8AVXAB9E7);
			this.tabPage_Barcode.Controls.Add(this.XNTVlPqeUQ);
			this.tabPage_Barcode.Controls.Add(this.uRhVhk6ZBp);
			this.tabPage_Barcode.Controls.Add(this.AWKV3LWuO1);
			resources.ApplyResources(this.tabPage_Barcode, "tabPage_Barcode");
			this.tabPage_Barcode.Name = "tabPage_Barcode";
			this.tabPage_Barcode.UseVisualStyleBackColor = true;
			// 
			// combobox_barcodekind: the kinds UpDown13_ValueChanged test-encodes
			// 
			this.combobox_barcodekind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combobox_barcodekind.Items.AddRange(new object[] {
			"CODE128",
			"CODE128A",
			"CODE128B",
			"CODE128C",
			"UCC128",
			"UCC128A",
			"UCC128B",
			"UCC128C",
			"CODE39",
			"CODE39E",
			"CODE93",
			"CODE11",
			"EAN-13",
			"EAN-13 JAN",
			"EAN-8",
			"UPC-A",
			"UPC-E",
			"UPC-A with supp. 2",
			"UPC-A with supp. 5",
			"ITF-14",
			"INT 2 of 5",
			"IND 2 of 5",
			"STD 2 of 5",
			"Codabar",
			"POSTNET",
			"BOOKLAND",
			"LOGMARS",
			"MSI_Mod10",
			"QRCode",
			"PDF417",
			"DataMatrix",
			"MaxiCode"});
			resources.ApplyResources(this.combobox_barcodekind, "combobox_barcodekind");
			this.combobox_barcodekind.Name = "combobox_barcodekind";
			this.combobox_barcodekind.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OnFormatComboPreviewKeyDown);
			// 
			// combobox_scale
			// 
			this.combobox_scale.Items.AddRange(new object[] {
			"1",
			"2",
			"3",
			"4",
			"5",
			"6",
			"7",
			"8",
			"9",
			"10"});
			resources.ApplyResources(this.combobox_scale, "combobox_scale");
			this.combobox_scale.Name = "combobox_scale";
			this.combobox_scale.TextChanged += new System.EventHandler(this.cboBarcodeScale_TextChanged);
			// 
			// button1: bar-space adjust
			// 
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.Click += new System.EventHandler(this.cmdBarspaceScale_Click);
			// 
			// x23VAjRHka
			// 
			resources.ApplyResources(this.x23VAjRHka, "x23VAjRHka");
			this.x23VAjRHka.Name = "x23VAjRHka";
			this.x23VAjRHka.Visible = false;
			// 
			// combobox_ratio
			// 
			this.combobox_ratio.Items.AddRange(new object[] {
			"2",
			"3"});
			resources.ApplyResources(this.combobox_ratio, "combobox_ratio");
			this.combobox_ratio.Name = "combobox_ratio";
			// 
			// textbox_height
			// 
			resources.ApplyResources(this.textbox_height, "textbox_height");
			this.textbox_height.Name = "textbox_height";
			this.textbox_height.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxKeyPress);
			// 
			// combobox_direction: the rotations DrawBarcodes applies for 0 to 5
			// 
			this.combobox_direction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combobox_direction.Items.AddRange(new object[] {
			"0°",
			"270°",
			"180°",
			"90°",
			"315°",
			"225°"});
			resources.ApplyResources(this.combobox_direction, "combobox_direction");
			this.combobox_direction.Name = "combobox_direction";
			// 
			// checkbox_startchar
			// 
			resources.ApplyResources(this.checkbox_startchar, "checkbox_startchar");
			this.checkbox_startchar.Name = "checkbox_startchar";
			// 
			// combobox_charencoding: index 1 is GB18030, the rest UTF-8
			// 
			this.combobox_charencoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combobox_charencoding.Items.AddRange(new object[] {
			"UTF-8",
			"GB18030"});
			resources.ApplyResources(this.combobox_charencoding, "combobox_charencoding");
			this.combobox_charencoding.Name = "combobox_charencoding";
			// 
			// combobox_color: its BackColor is the bar colour
			// 
			this.combobox_color.BackColor = System.Drawing.Color.Black;
			this.combobox_color.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.combobox_color, "combobox_color");
			this.combobox_color.Name = "combobox_color";
			this.combobox_color.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtBarcodeColor_MouseDoubleClick);
			// 
			// groupBox3: 2D options
			// 
			this.groupBox3.Controls.Add(this.combobox_level);
			this.groupBox3.Controls.Add(this.combobox_qrversion);
			this.groupBox3.Controls.Add(this.combobox_pdf417_rows);
			this.groupBox3.Controls.Add(this.combobox_pdf417_columns);
			this.groupBox3.Controls.Add(this.combobox_dataMatrixzoom);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// combobox_level
			// 
			this.combobox_level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			AddNumberItems(this.combobox_level, 0, 8);
			resources.ApplyResources(this.combobox_level, "combobox_level");
			this.combobox_level.Name = "combobox_level";
			// 
			// combobox_qrversion: 0 lets the encoder choose, n asks for version n
			// 
			this.combobox_qrversion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			AddNumberItems(this.combobox_qrversion, 0, 40);
			resources.ApplyResources(this.combobox_qrversion, "combobox_qrversion");
			this.combobox_qrversion.Name = "combobox_qrversion";
			// 
			// combobox_pdf417_rows: index 0 lets the encoder choose, index n asks for n + 2 rows
			// 
			this.combobox_pdf417_rows.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combobox_pdf417_rows.Items.Add("0");
			AddNumberItems(this.combobox_pdf417_rows, 3, 90);
			resources.ApplyResources(this.combobox_pdf417_rows, "combobox_pdf417_rows");
			this.combobox_pdf417_rows.Name = "combobox_pdf417_rows";
			// 
			// combobox_pdf417_columns: index 0 lets the encoder choose, index n asks for n columns
			// 
			this.combobox_pdf417_columns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			AddNumberItems(this.combobox_pdf417_columns, 0, 30);
			resources.ApplyResources(this.combobox_pdf417_columns, "combobox_pdf417_columns");
			this.combobox_pdf417_columns.Name = "combobox_pdf417_columns";
			// 
			// combobox_dataMatrixzoom: the symbol sizes UpDown13_ValueChanged maps 0 to 32 to
			// 
			this.combobox_dataMatrixzoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combobox_dataMatrixzoom.Items.AddRange(new object[] {
			"Auto",
			"SquareAuto",
			"RectAuto",
			"10x10",
			"12x12",
			"14x14",
			"16x16",
			"18x18",
			"20x20",
			"22x22",
			"24x24",
			"26x26",
			"32x32",
			"36x36",
			"40x40",
			"44x44",
			"48x48",
			"52x52",
			"64x64",
			"72x72",
			"80x80",
			"88x88",
			"96x96",
			"104x104",
			"120x120",
			"132x132",
			"144x144",
			"8x18",
			"8x32",
			"12x26",
			"12x36",
			"16x36",
			"16x48"});
			resources.ApplyResources(this.combobox_dataMatrixzoom, "combobox_dataMatrixzoom");
			this.combobox_dataMatrixzoom.Name = "combobox_dataMatrixzoom";
			// 
			// nAYV1JtNfL .. AWKV3LWuO1
			// 
			foreach (Label extra in new Label[] { this.nAYV1JtNfL, this.imfVrsU5to, this.hFmVpTLvQc, this.sQTV6a0Ajk, this.BUaVCQUFtZ, this.V8AVXAB9E7, this.XNTVlPqeUQ, this.uRhVhk6ZBp, this.AWKV3LWuO1 })
			{
				extra.Visible = false;
			}
			resources.ApplyResources(this.nAYV1JtNfL, "nAYV1JtNfL");
			this.nAYV1JtNfL.Name = "nAYV1JtNfL";
			resources.ApplyResources(this.imfVrsU5to, "imfVrsU5to");
			this.imfVrsU5to.Name = "imfVrsU5to";
			resources.ApplyResources(this.hFmVpTLvQc, "hFmVpTLvQc");
			this.hFmVpTLvQc.Name = "hFmVpTLvQc";
			resources.ApplyResources(this.sQTV6a0Ajk, "sQTV6a0Ajk");
			this.sQTV6a0Ajk.Name = "sQTV6a0Ajk";
			resources.ApplyResources(this.BUaVCQUFtZ, "BUaVCQUFtZ");
			this.BUaVCQUFtZ.Name = "BUaVCQUFtZ";
			resources.ApplyResources(this.V8AVXAB9E7, "V8AVXAB9E7");
			this.V8AVXAB9E7.Name = "V8AVXAB9E7";
			resources.ApplyResources(this.XNTVlPqeUQ, "XNTVlPqeUQ");
			this.XNTVlPqeUQ.Name = "XNTVlPqeUQ";
			resources.ApplyResources(this.uRhVhk6ZBp, "uRhVhk6ZBp");
			this.uRhVhk6ZBp.Name = "uRhVhk6ZBp";
			resources.ApplyResources(this.AWKV3LWuO1, "AWKV3LWuO1");
			this.AWKV3LWuO1.Name = "AWKV3LWuO1";
			// 
			// tabPage_Text
			// 
			this.tabPage_Text.Controls.Add(this.combobox_textposition);
			this.tabPage_Text.Controls.Add(this.combobox_testalign);
			this.tabPage_Text.Controls.Add(this.textbox_offset);
			this.tabPage_Text.Controls.Add(this.checkbox_textusetemplate);
			this.tabPage_Text.Controls.Add(this.textbox_Texttemplate);
			this.tabPage_Text.Controls.Add(this.button2);
			this.tabPage_Text.Controls.Add(this.combobox_fontname);
			this.tabPage_Text.Controls.Add(this.combobox_fontstyle);
			this.tabPage_Text.Controls.Add(this.combobox_fontsize);
			this.tabPage_Text.Controls.Add(this.checkbox_blackbackground);
			this.tabPage_Text.Controls.Add(this.textbox_charspace);
			this.tabPage_Text.Controls.Add(this.nudn_resizetime);
			resources.ApplyResources(this.tabPage_Text, "tabPage_Text");
			this.tabPage_Text.Name = "tabPage_Text";
			this.tabPage_Text.UseVisualStyleBackColor = true;
			// 
			// combobox_textposition: below, above, none (DrawBarcodes)
			// 
			this.combobox_textposition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combobox_textposition.Items.AddRange(new object[] {
			"Below",
			"Above",
			"None"});
			resources.ApplyResources(this.combobox_textposition, "combobox_textposition");
			this.combobox_textposition.Name = "combobox_textposition";
			// 
			// combobox_testalign: left, right, centre, justified (DrawBarcodes)
			// 
			this.combobox_testalign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combobox_testalign.Items.AddRange(new object[] {
			"Left",
			"Right",
			"Center",
			"Justify"});
			resources.ApplyResources(this.combobox_testalign, "combobox_testalign");
			this.combobox_testalign.Name = "combobox_testalign";
			// 
			// textbox_offset
			// 
			resources.ApplyResources(this.textbox_offset, "textbox_offset");
			this.textbox_offset.Name = "textbox_offset";
			this.textbox_offset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxKeyPress);
			// 
			// checkbox_textusetemplate
			// 
			resources.ApplyResources(this.checkbox_textusetemplate, "checkbox_textusetemplate");
			this.checkbox_textusetemplate.Name = "checkbox_textusetemplate";
			// 
			// textbox_Texttemplate
			// 
			resources.ApplyResources(this.textbox_Texttemplate, "textbox_Texttemplate");
			this.textbox_Texttemplate.Name = "textbox_Texttemplate";
			this.textbox_Texttemplate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxKeyPress);
			// 
			// button2: information
			// 
			resources.ApplyResources(this.button2, "button2");
			this.button2.Name = "button2";
			this.button2.Click += new System.EventHandler(this.cmdInfo_Click);
			// 
			// combobox_fontname
			// 
			resources.ApplyResources(this.combobox_fontname, "combobox_fontname");
			this.combobox_fontname.Name = "combobox_fontname";
			// 
			// combobox_fontstyle: the styles DrawBarcodes builds for 0 to 4
			// 
			this.combobox_fontstyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combobox_fontstyle.Items.AddRange(new object[] {
			"Regular",
			"Bold",
			"Italic",
			"Bold Italic",
			"Underline"});
			resources.ApplyResources(this.combobox_fontstyle, "combobox_fontstyle");
			this.combobox_fontstyle.Name = "combobox_fontstyle";
			// 
			// combobox_fontsize
			// 
			this.combobox_fontsize.Items.AddRange(new object[] {
			"6",
			"8",
			"9",
			"10",
			"11",
			"12",
			"14",
			"16",
			"18",
			"20",
			"24",
			"28",
			"36",
			"48",
			"72"});
			resources.ApplyResources(this.combobox_fontsize, "combobox_fontsize");
			this.combobox_fontsize.Name = "combobox_fontsize";
			// 
			// checkbox_blackbackground
			// 
			resources.ApplyResources(this.checkbox_blackbackground, "checkbox_blackbackground");
			this.checkbox_blackbackground.Name = "checkbox_blackbackground";
			// 
			// textbox_charspace
			// 
			resources.ApplyResources(this.textbox_charspace, "textbox_charspace");
			this.textbox_charspace.Name = "textbox_charspace";
			this.textbox_charspace.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxKeyPress);
			// 
			// nudn_resizetime: Load shows the stored zoom through a format string of the hidden
			// table, so the range holds what that gives here (its id's digits) as well
			// 
			this.nudn_resizetime.DecimalPlaces = 2;
			this.nudn_resizetime.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			resources.ApplyResources(this.nudn_resizetime, "nudn_resizetime");
			this.nudn_resizetime.Maximum = new decimal(new int[] {
			100000,
			0,
			0,
			0});
			this.nudn_resizetime.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudn_resizetime.Name = "nudn_resizetime";
			this.nudn_resizetime.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// TabPage_Feature
			// 
			this.TabPage_Feature.Controls.Add(this.groupbox_locate);
			this.TabPage_Feature.Controls.Add(this.groupBox4);
			resources.ApplyResources(this.TabPage_Feature, "TabPage_Feature");
			this.TabPage_Feature.Name = "TabPage_Feature";
			this.TabPage_Feature.UseVisualStyleBackColor = true;
			// 
			// groupbox_locate
			// 
			this.groupbox_locate.Controls.Add(this.textbox_refX);
			this.groupbox_locate.Controls.Add(this.textbox_refY);
			resources.ApplyResources(this.groupbox_locate, "groupbox_locate");
			this.groupbox_locate.Name = "groupbox_locate";
			this.groupbox_locate.TabStop = false;
			// 
			// textbox_refX
			// 
			resources.ApplyResources(this.textbox_refX, "textbox_refX");
			this.textbox_refX.Name = "textbox_refX";
			this.textbox_refX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxKeyPress);
			// 
			// textbox_refY
			// 
			resources.ApplyResources(this.textbox_refY, "textbox_refY");
			this.textbox_refY.Name = "textbox_refY";
			this.textbox_refY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxKeyPress);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.checkbox_transparent);
			this.groupBox4.Controls.Add(this.checkbox_notprint);
			this.groupBox4.Controls.Add(this.checkbox_lockobject);
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// checkbox_transparent
			// 
			resources.ApplyResources(this.checkbox_transparent, "checkbox_transparent");
			this.checkbox_transparent.Name = "checkbox_transparent";
			// 
			// checkbox_notprint
			// 
			resources.ApplyResources(this.checkbox_notprint, "checkbox_notprint");
			this.checkbox_notprint.Name = "checkbox_notprint";
			// 
			// checkbox_lockobject
			// 
			resources.ApplyResources(this.checkbox_lockobject, "checkbox_lockobject");
			this.checkbox_lockobject.Name = "checkbox_lockobject";
			// 
			// button_OK
			// 
			resources.ApplyResources(this.button_OK, "button_OK");
			this.button_OK.Name = "button_OK";
			this.button_OK.Click += new System.EventHandler(this.UpDown13_ValueChanged);
			// 
			// button_cancel
			// 
			resources.ApplyResources(this.button_cancel, "button_cancel");
			this.button_cancel.Name = "button_cancel";
			this.button_cancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// BarcodePropertyForm
			// 
			this.AcceptButton = this.button_OK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button_cancel;
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.button_cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BarcodePropertyForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.BarcodePropertyForm_Load);
			this.Shown += new System.EventHandler(this.BarcodePropertyForm_Shown);
			this.tabControl1.ResumeLayout(false);
			this.tabPage_Data.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupbox_datasource.ResumeLayout(false);
			this.groupbox_datasource.PerformLayout();
			this.groupBoxData.ResumeLayout(false);
			this.groupBoxData.PerformLayout();
			this.tabPage_Barcode.ResumeLayout(false);
			this.tabPage_Barcode.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.tabPage_Text.ResumeLayout(false);
			this.tabPage_Text.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudn_resizetime)).EndInit();
			this.TabPage_Feature.ResumeLayout(false);
			this.groupbox_locate.ResumeLayout(false);
			this.groupbox_locate.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Adds the whole numbers from first to last inclusive as strings, so 3 to 90 gives 88
		/// items, and a first above last adds none.
		/// </summary>
		private static void AddNumberItems(ComboBox comboBox, int first, int last)
		{
			for (int i = first; i <= last; i++)
			{
				comboBox.Items.Add(i.ToString());
			}
		}
	}
}
