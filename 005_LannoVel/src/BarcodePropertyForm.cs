/*
 * Edits one barcode label object in a dialog. On load it either fills the controls with defaults
 * for a new barcode or copies every setting from BarcodeObject. It also builds a working list of
 * data variables: a clone of the barcode's own variables, plus one clone of each shared-name
 * variable found on the other label objects, each clone given a fresh id. A list view shows, in
 * order, the variables whose data make up the barcode content. Each row's Tag holds the variable
 * id used to find it in the working list, and UpdateVariable rebuilds the combined data text
 * whenever rows are added, removed or moved. Load reads BarcodeObject and LabelObjectList, so both
 * must be set before the form is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

namespace LannoVel
{
	public partial class BarcodePropertyForm : System.Windows.Forms.Form
	{
		#region --------------- System generated code -------------
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label_referoffset;
		private System.Windows.Forms.TextBox textbox_leftspace;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox combobox_barcodekind;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox combobox_scale;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox textbox_height;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_cancel;
		private System.Windows.Forms.ComboBox combobox_level;
		private System.Windows.Forms.Label label_level;
		private System.Windows.Forms.CheckBox checkbox_startchar;
		private System.Windows.Forms.ComboBox combobox_ratio;
		private System.Windows.Forms.Label label_referratio;
		private System.Windows.Forms.ComboBox combobox_direction;
		private System.Windows.Forms.Label label_direction;
		private System.Windows.Forms.ComboBox combobox_variabletype;
		private System.Windows.Forms.Label label_variabletype;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.ComboBox combobox_databasefield;
		private System.Windows.Forms.Label label_databasefield;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage_Barcode;
		private System.Windows.Forms.TabPage tabPage_Text;
		private System.Windows.Forms.TabPage tabPage_Data;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button button_up;
		private System.Windows.Forms.Button button_down;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button button_additem;
		private System.Windows.Forms.Button button_removeitem;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label_sharename;
		private System.Windows.Forms.ComboBox combobox_sharename;
		/// <summary>
		/// Read-out of the barcode content: UpdateVariable fills it with the second-column text of
		/// every list view row, in row order.
		/// </summary>
		private System.Windows.Forms.TextBox textbox_datacell;
		private System.Windows.Forms.GroupBox groupBoxData;
		private System.Windows.Forms.GroupBox groupbox_locate;
		private System.Windows.Forms.GroupBox groupbox_datasource;
		private System.Windows.Forms.Label label_textposition;
		private System.Windows.Forms.ComboBox combobox_textposition;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox combobox_testalign;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox textbox_offset;
		private System.Windows.Forms.Label label_text;
		private System.Windows.Forms.TextBox textbox_Texttemplate;
		private System.Windows.Forms.CheckBox checkbox_textusetemplate;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label_referY;
		private System.Windows.Forms.TextBox textbox_refY;
		private System.Windows.Forms.Label label_referX;
		private System.Windows.Forms.TextBox textbox_refX;
		private System.Windows.Forms.Label label_position;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ToolTip toolTipControl1;
		/// <summary>
		/// Rows are the variables in content order: the first column shows a type label, the second
		/// the variable data, and each row's Tag carries the variable id.
		/// </summary>
		private System.Windows.Forms.ListView listview1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ComboBox combobox_datetimetype;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox checkbox_transparent;
		private System.Windows.Forms.TabPage TabPage_Feature;
		private System.Windows.Forms.NumericUpDown nudn_resizetime;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textbox_charspace;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.CheckBox checkbox_blackbackground;
		private System.Windows.Forms.ComboBox combobox_fontsize;
		private System.Windows.Forms.ComboBox combobox_fontstyle;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.ComboBox combobox_fontname;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox combobox_charencoding;
		private System.Windows.Forms.CheckBox checkbox_lockobject;
		private System.Windows.Forms.CheckBox checkbox_notprint;
		private System.Windows.Forms.ComboBox combobox_color;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox combobox_qrversion;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.ComboBox combobox_pdf417_columns;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.ComboBox combobox_pdf417_rows;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox combobox_dataMatrixzoom;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Button button_changevariable;
		#endregion
		#region Public local property
        /// <summary>
        /// Only used when BarcodeNewSet is true, to pick the default scale: below 300 gets one
        /// preset, 300 and above another.
        /// </summary>
        public int PrinterDpi { get; set; }

        /// <summary>
        /// For a new barcode, values below 2 take the linear-barcode defaults; any other value
        /// takes the two-dimensional defaults.
        /// </summary>
        public int barcodekind { get; set; }

        /// <summary>
        /// True makes Load fill every control with defaults and add one default variable; false
        /// copies the settings and variable order from BarcodeObject.
        /// </summary>
        public bool BarcodeNewSet { get; set; }

        public DataTable LabelDatabase { get; set; }

        public int CurrentDatabaseRecordIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Other objects on the label; Load scans their variables for share names that this barcode
        /// does not use yet.
        /// </summary>
        public List<LabelObject> LabelObjectList;

        /// <summary>
        /// Source of the settings and variables when editing, and of the variable list even for a
        /// new barcode.
        /// </summary>
        public LabelObject BarcodeObject;

        public int RFIDEncodertype;
        #endregion

        /// <summary>
        /// Working set of variables for this dialog; list view rows point into it by id, and
        /// removing a row may also remove the matching entry here.
        /// </summary>
        private List<CommonClass.Variable> variablelist;

        /// <summary>
        /// Highest variable id issued or seen so far; NewVariableId counts up from it.
        /// </summary>
        private int variableid = 0;

        /// <summary>
        /// qrversion, errorcorrection and datamatrixShape are used as combo box indexes on load, so
        /// they must be valid positions in those lists.
        /// </summary>
        private int qrversion;

        private int errorcorrection;

        private int datamatrixShape;

        private int baradjustvalue;
		
		/// <summary>
		/// The constructor gives CurrentDatabaseRecordIndex a start of 1 and RFIDEncodertype -1;
		/// the working variable list is replaced during Load.
		/// </summary>
		public BarcodePropertyForm()
		{
			InitializeComponent();

            variablelist = new List<CommonClass.Variable>();

            CurrentDatabaseRecordIndex = 1;
            RFIDEncodertype = -1;
		}

        /// <summary>
        /// Returns the next unused id. Load first raises variableid to the largest id in the cloned
        /// list, so if that largest id is 7 the next call returns 8. New or shared clones therefore
        /// never reuse an id already in the working list.
        /// </summary>
        private int NewVariableId()
        {
            variableid++;
            return variableid;
        }

		private void BarcodePropertyForm_Load(object sender, System.EventArgs e)
		{
            combobox_fontname.Items.AddRange(CommonClass.fontnamelist.ToArray());

            listview1.Columns[0].Width = 50;
            listview1.Columns[1].Width = 140;

            combobox_sharename.Items.Clear();
            combobox_sharename.SelectedIndex = -1;

            // Builds the working list with CloneObject rather than taking the barcode's list
            // reference. The highest id is recorded here before any NewVariableId call, so ids
            // issued later stay unique.
            variablelist = CloneObject<List<CommonClass.Variable>>(BarcodeObject.Variables);
            foreach (CommonClass.Variable v in variablelist)
            {
                if (variableid < v.id) variableid = v.id;
                if (v.sharename.Length > 0 && !combobox_sharename.Items.Contains(v.sharename))
                {
                    combobox_sharename.Items.Add(v.sharename);
                }
            }

            //find share name from other objects
            foreach ( LabelObject Obj in LabelObjectList )
            {
                // Share names already used by this barcode's own variables are skipped. Each name
                // is added to the combo box in the same step, so only the first variable found for
                // a name is cloned in; later ones fail the Contains check. The clone gets a fresh
                // id so it cannot clash with the barcode's own ids.
                foreach (CommonClass.Variable v in Obj.Variables)
                {
                    if (v.sharename.Length > 0 && !combobox_sharename.Items.Contains(v.sharename))
                    {
                        combobox_sharename.Items.Add(v.sharename);
                        CommonClass.Variable newvariable = (CommonClass.Variable)CloneObject(v);
                        newvariable.id=NewVariableId();
                        variablelist.Add(newvariable);
                    }
                }
            }


            if (BarcodeNewSet)    //new barcode
            {
                // A new barcode starts with a single default variable row, which becomes the
                // selected row.
                InitializeVariableList();

                // Linear kinds put the text at position index 0. Other kinds use index 2 and reset
                // error correction and QR version to 0.
                if(barcodekind<2)    //linear barcode
                {
                    combobox_barcodekind.Text = LannoVelLanguage.StartsResources(23300) ;
                    combobox_textposition.SelectedIndex = 0;
                }
                else
                {
                    combobox_barcodekind.Text = LannoVelLanguage.StartsResources(23330) ;
                    combobox_textposition.SelectedIndex = 2;

                    errorcorrection = 0;
                    qrversion = 0;
                }

                if(PrinterDpi<300)
                {
                    combobox_scale.Text = LannoVelLanguage.StartsResources(3702);
                }
                else
                {
                    combobox_scale.Text = LannoVelLanguage.StartsResources(3748);
                }

                combobox_ratio.Text =  LannoVelLanguage.StartsResources(3748);

                combobox_pdf417_rows.SelectedIndex =0;
                combobox_pdf417_columns.SelectedIndex=0;

                baradjustvalue=0;

                combobox_direction.SelectedIndex = 0;

                textbox_height.Text = LannoVelLanguage.StartsResources(23356) ;
                checkbox_startchar.Checked = true;
                // For a linear barcode, errorcorrection and qrversion are not assigned above.
                // They, and datamatrixShape, keep whatever value the field holds, 0 by default,
                // and that value selects the first combo entry.
                combobox_level.SelectedIndex = errorcorrection;

                combobox_charencoding.SelectedIndex = 0;

                combobox_qrversion.SelectedIndex = qrversion;
                combobox_dataMatrixzoom.SelectedIndex = datamatrixShape;

                textbox_offset.Text = LannoVelLanguage.StartsResources(23370) ;
                combobox_testalign.SelectedIndex = 2;
                checkbox_textusetemplate.Checked = false;
                textbox_Texttemplate.Text = "";

                combobox_fontname.Text = CommonClass.defaultfontname;
                combobox_fontstyle.SelectedIndex = 0;
                combobox_fontsize.Text = LannoVelLanguage.StartsResources(3932);
                checkbox_blackbackground.Checked = false;
                textbox_charspace.Text = LannoVelLanguage.StartsResources(23382);
                nudn_resizetime.Value = 1;
                checkbox_transparent.Checked = true;
                textbox_refX.Text = LannoVelLanguage.StartsResources(23394);
                textbox_refY.Text = LannoVelLanguage.StartsResources(23394);
            }
            else
            {
                // Editing path: the QR and DataMatrix values go into the fields first, then every
                // control is filled from the stored object.
                errorcorrection = BarcodeObject.errorcorrection ;
                qrversion = BarcodeObject.qrversion;
                datamatrixShape = BarcodeObject.datamatrixShape;

                combobox_barcodekind.Text = BarcodeObject.barcodekind;
                combobox_scale.Text = BarcodeObject.barcodescale.ToString();
                combobox_ratio.Text = BarcodeObject.code39widthratio.ToString();
                baradjustvalue = BarcodeObject.baradjustvalue;
                combobox_pdf417_rows.SelectedIndex = BarcodeObject.pdf417_rows;
                combobox_pdf417_columns.SelectedIndex = BarcodeObject.pdf417_columns;

                combobox_direction.SelectedIndex=BarcodeObject.direction;
                // Numbers are formatted with a format string taken from the resources, the same
                // one used for offset, spacing and position below.
                textbox_height.Text= BarcodeObject.barcodeheight.ToString(LannoVelLanguage.StartsResources(23382));
                checkbox_startchar.Checked=BarcodeObject.code39startchar;
                combobox_textposition.SelectedIndex=BarcodeObject.textposition;
                textbox_offset.Text= BarcodeObject.textoffset.ToString(LannoVelLanguage.StartsResources(23382));
                combobox_testalign.SelectedIndex=BarcodeObject.textalign;

                checkbox_textusetemplate.Checked = BarcodeObject.textusetemplate;
                textbox_Texttemplate.Text = BarcodeObject.texttemplate;

                combobox_charencoding.SelectedIndex= BarcodeObject.charencoding;
                combobox_level.SelectedIndex = errorcorrection;
                combobox_qrversion.SelectedIndex=BarcodeObject.qrversion;
                combobox_dataMatrixzoom.SelectedIndex= BarcodeObject.datamatrixShape;
                combobox_color.BackColor = BarcodeObject.barcodecolor;

                combobox_fontname.Text=BarcodeObject.textfont;
                combobox_fontstyle.SelectedIndex=BarcodeObject.fontstyle;
                // Adding the stored size as an item lets the combo box show it even when it is not
                // one of the preset sizes.
                combobox_fontsize.Items.Add(BarcodeObject.fontsize.ToString());
                combobox_fontsize.Text=BarcodeObject.fontsize.ToString();
                checkbox_blackbackground.Checked=BarcodeObject.blackbackground;

                textbox_charspace.Text= BarcodeObject.chargap.ToString(LannoVelLanguage.StartsResources(23382));
                // The horizontal character zoom is formatted as text and parsed back to decimal,
                // because the NumericUpDown takes a decimal value.
                nudn_resizetime.Value = Convert.ToDecimal(BarcodeObject.charHZoom.ToString(LannoVelLanguage.StartsResources(23382)));
                checkbox_transparent.Checked=BarcodeObject.transparent;
                checkbox_notprint.Checked=BarcodeObject.disallowprint;
                checkbox_lockobject.Checked=BarcodeObject.disallowdrag;

                textbox_refX.Text= BarcodeObject.Xposition.ToString(LannoVelLanguage.StartsResources(23382));
                textbox_refY.Text= BarcodeObject.Yposition.ToString(LannoVelLanguage.StartsResources(23382));

                // datachild_IDs lists the variable ids in display order, joined by a separator
                // from the resources; empty pieces are dropped. Each id is looked up in the
                // working list, which by now holds the cloned variables under their original ids.
                // The variable is then appended as a row, so ids "3" then "5" become rows one and
                // two, and the data box is refreshed after each.
                string[] variableids = BarcodeObject.datachild_IDs.Split(new string[] { LannoVelLanguage.StartsResources(4158) }, StringSplitOptions.RemoveEmptyEntries);
                for (int i=0;i<variableids.Length;i++)
                {
                    int varid = int.Parse(variableids[i]);
                    int index = variablelist.FindIndex(VariableObj => VariableObj.id == varid);
                    AddToVariableList(variablelist[index]);
                }
            }
		}


        /// <summary>
        /// Creates a default variable with a fresh id, appends it to the working list and as the
        /// last list view row, and selects that row. It does not refresh the data box itself; the
        /// Add button calls UpdateVariable afterwards.
        /// </summary>
        private void InitializeVariableList()
        {
            //Add a variable text to variable list
            CommonClass.Variable newvariable = new CommonClass.Variable();
            newvariable.type = 0;
            newvariable.id= NewVariableId();
            newvariable.status = 0;
            newvariable.sharename = "";
            newvariable.sharetimes = 0;
            newvariable.data = LannoVelLanguage.StartsResources(0);
            newvariable.serialtype = 0;
            newvariable.serialstep = 1;      //serial step is 1
            newvariable.fixedlength = 0;
            newvariable.serialchars = LannoVelLanguage.StartsResources(0);
            newvariable.databasefield = -1;       
            newvariable.keyboardprompt = "";

            newvariable.datetimetype = 0;
            newvariable.datetimeoffset = 0;

            variablelist.Add(newvariable);

            ListViewItem item = new ListViewItem();
            // The type label depends on the variable type and on whether the current language
            // string starts with a resource prefix. If no branch matches the type, the label stays
            // empty.
            if (newvariable.type == (int)CommonClass.VariableType.ConstantText)
            {
                item.Text = CommonClass.LannoVelLanguage.StartsWith(LannoVelLanguage.StartsResources(21082)) ? LannoVelLanguage.StartsResources(23420) : LannoVelLanguage.StartsResources(23406);
            }
            else if (newvariable.type == (int)CommonClass.VariableType.Serial)
            {
                item.Text = CommonClass.LannoVelLanguage.StartsWith(LannoVelLanguage.StartsResources(21082)) ? LannoVelLanguage.StartsResources(23436) : LannoVelLanguage.StartsResources(23428);
            }
            else if (newvariable.type == (int)CommonClass.VariableType.DateTime)
            {
                item.Text = CommonClass.LannoVelLanguage.StartsWith(LannoVelLanguage.StartsResources(21082)) ? LannoVelLanguage.StartsResources(23458) : LannoVelLanguage.StartsResources(23446);
            }
            else if (newvariable.type == (int)CommonClass.VariableType.DataBase)
            {
                item.Text = CommonClass.LannoVelLanguage.StartsWith(LannoVelLanguage.StartsResources(21082)) ? LannoVelLanguage.StartsResources(23474) : LannoVelLanguage.StartsResources(23466);
            }
            else if (newvariable.type == (int)CommonClass.VariableType.Keyboard)
            {
                item.Text = CommonClass.LannoVelLanguage.StartsWith(LannoVelLanguage.StartsResources(21082))  ? LannoVelLanguage.StartsResources(23484) : LannoVelLanguage.StartsResources(23484);
            }
            else if (newvariable.type == (int)CommonClass.VariableType.CameraJob)
            {
                item.Text = CommonClass.LannoVelLanguage.StartsWith(LannoVelLanguage.StartsResources(21082)) ? LannoVelLanguage.StartsResources(23494) : LannoVelLanguage.StartsResources(23494);
            }

            // The Tag links the row back to its variable by id. The second column holds the data
            // that UpdateVariable joins.
            item.Tag = newvariable.id;
            ListViewItem.ListViewSubItem subitem = new ListViewItem.ListViewSubItem();
            subitem.Text = newvariable.data;
            item.SubItems.Add(subitem);
            listview1.Items.Add(item);
            // The new row becomes the selected one, so Remove and the move buttons act on it next.
            listview1.Items[listview1.Items.Count - 1].Selected = true;
        }

        /// <summary>
        /// Creates only the list view row; the variable must already be in the working list. The
        /// row's Tag id is what the selection and remove handlers look up. Unlike
        /// InitializeVariableList, it refreshes the data box at the end.
        /// </summary>
        private void AddToVariableList(CommonClass.Variable newvariable)
        {
            ListViewItem item = new ListViewItem();
            if (newvariable.type == (int)CommonClass.VariableType.ConstantText)
            {
                item.Text = CommonClass.LannoVelLanguage.StartsWith(LannoVelLanguage.StartsResources(21082)) ? LannoVelLanguage.StartsResources(23420) : LannoVelLanguage.StartsResources(23406);
            }
            else if (newvariable.type == (int)CommonClass.VariableType.Serial)
            {
                item.Text = CommonClass.LannoVelLanguage.StartsWith(LannoVelLanguage.StartsResources(21082))  ? LannoVelLanguage.StartsResources(23436) : LannoVelLanguage.StartsResources(23428);
            }
            else if (newvariable.type == (int)CommonClass.VariableType.DateTime)
            {
                item.Text = CommonClass.LannoVelLanguage.StartsWith(LannoVelLanguage.StartsResources(21082))  ? LannoVelLanguage.StartsResources(23458) : LannoVelLanguage.StartsResources(23446);
            }
            else if (newvariable.type == (int)CommonClass.VariableType.DataBase)
            {
                item.Text = CommonClass.LannoVelLanguage.StartsWith(LannoVelLanguage.StartsResources(21082))  ? LannoVelLanguage.StartsResources(23474) : LannoVelLanguage.StartsResources(23466);
            }
            else if (newvariable.type == (int)CommonClass.VariableType.Keyboard)
            {
                item.Text = CommonClass.LannoVelLanguage.StartsWith(LannoVelLanguage.StartsResources(21082))  ? LannoVelLanguage.StartsResources(23484) : LannoVelLanguage.StartsResources(23484);
            }
            else if (newvariable.type == (int)CommonClass.VariableType.CameraJob)
            {
                item.Text = CommonClass.LannoVelLanguage.StartsWith(LannoVelLanguage.StartsResources(21082))  ? LannoVelLanguage.StartsResources(23494) : LannoVelLanguage.StartsResources(23494);
            }

            item.Tag = newvariable.id;
            ListViewItem.ListViewSubItem subitem = new ListViewItem.ListViewSubItem();
            subitem.Text = newvariable.data;
            item.SubItems.Add(subitem);
            listview1.Items.Add(item);
            listview1.Items[listview1.Items.Count - 1].Selected = true;

            UpdateVariable();
        }

        /// <summary>
        /// Joins the second column of all rows in their current order with no separator. For
        /// example, rows holding "AB" and "001" give "AB001". An empty list gives an empty string.
        /// </summary>
        private void UpdateVariable()
        {
            string datastring = "";
            foreach (ListViewItem item in listview1.Items)
            {
                datastring += item.SubItems[1].Text;
            }
            textbox_datacell.Text = datastring;
        }

        /// <summary>
        /// Loads the selected row's variable into the editing controls by matching its Tag id
        /// against the working list, and stops at the first match. The variable type is used
        /// directly as the type combo index.
        /// </summary>
        private void listview1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listview1.SelectedItems.Count > 0)
            {
                int varid = Convert.ToInt32(listview1.SelectedItems[0].Tag);
                foreach (CommonClass.Variable v in variablelist)
                {
                    if (v.id == varid)
                    {
                        combobox_variabletype.SelectedIndex = v.type;
                        // By the combo order, index 2 is the date-time type and index 3 the
                        // database type; only these load their extra setting.
                        if (combobox_variabletype.SelectedIndex == 2)   //datetime
                        {
                            combobox_datetimetype.SelectedIndex = v.datetimetype;
                        }
                        else if (combobox_variabletype.SelectedIndex == 3)   //database
                        {
                            // Guards against a field index beyond the loaded field list. A default
                            // field of -1 passes the check and sets the index to -1, leaving no
                            // field selected.
                            if (combobox_databasefield.Items.Count > v.databasefield)
                                combobox_databasefield.SelectedIndex = v.databasefield;
                        }

                        textbox_leftspace.Text = v.data;
                        combobox_sharename.Text = v.sharename;

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Appends a default variable row, then refreshes the data box, since
        /// InitializeVariableList does not.
        /// </summary>
        private void button_additem_Click(object sender, System.EventArgs e)
        {
            InitializeVariableList();
            UpdateVariable();
            listview1.Focus();
        }

        private void button_removeitem_Click(object sender, System.EventArgs e)
        {
            // The last remaining row can never be removed: the handler does nothing unless a row
            // is selected and at least two rows exist.
            if (listview1.SelectedItems.Count > 0 && listview1.Items.Count > 1)
            {
                int varid = Convert.ToInt32(listview1.SelectedItems[0].Tag);
                int selectindex = listview1.SelectedItems[0].Index;
                listview1.SelectedItems[0].Remove();
                // Selects the row that moved into the removed row's place, or the last row. For
                // example, removing index 0 of three rows leaves two, and index 0 (the former
                // second row) is selected. Removing index 2 of three falls to the else branch and
                // selects the new last row.
                if (selectindex < listview1.Items.Count - 1)
                {
                    listview1.Items[selectindex].Selected = true;
                }
                else
                    listview1.Items[listview1.Items.Count - 1].Selected = true;

                // A shared variable may be referenced by several rows. Its sharetimes count is
                // lowered, and the variable and its share name are dropped only when the count
                // falls below 1. An unshared variable is removed at once.
                int index = variablelist.FindIndex(VariableObj => VariableObj.id == varid);
                if (index > -1)
                {
                    CommonClass.Variable variableobj = variablelist[index];
                    if (variableobj.sharename.Length > 0)
                    {
                        variableobj.sharetimes--;
                        if (variableobj.sharetimes < 1)
                        {
                            combobox_sharename.Items.Remove(variableobj.sharename);
                            variablelist.RemoveAt(index);
                        }
                        else
                            variablelist[index] = variableobj;
                    }
                    else
                        variablelist.RemoveAt(index);
                }

                UpdateVariable();
            }
            listview1.Focus();
        }

        private void button_up_Click(object sender, System.EventArgs e)
        {
            // Runs only if the first selected row is not already at the top. Each selected row is
            // taken out and reinserted one place higher; a row at index 2 goes to index 1. The
            // data box is then rebuilt, since the row order is the data order.
            if (listview1.SelectedItems.Count > 0 && listview1.SelectedItems[0].Index != 0)
            {
                listview1.BeginUpdate();
                foreach (ListViewItem ltvitem in listview1.SelectedItems)
                {
                    ListViewItem tempitem = ltvitem;
                    int index = ltvitem.Index;
                    listview1.Items.RemoveAt(index);
                    listview1.Items.Insert(index - 1, tempitem);
                }
                listview1.EndUpdate();
                
                UpdateVariable();
            }
            listview1.Focus();
        }

        private void button_down_Click(object sender, System.EventArgs e)
        {
            // Runs only if the last selected row is not already at the bottom. Each selected row
            // is reinserted count places after its old index, which offsets its own removal; a
            // single selected row at index 2 is removed and inserted at 3, one place lower.
            if (listview1.SelectedItems.Count > 0 && listview1.SelectedItems[listview1.SelectedItems.Count - 1].Index < listview1.Items.Count - 1)
            {
                listview1.BeginUpdate();
                int count = listview1.SelectedItems.Count;
                foreach (ListViewItem ltvitem in listview1.SelectedItems)
                {
                    ListViewItem tempitem = ltvitem;
                    int index = ltvitem.Index;
                    listview1.Items.RemoveAt(index);
                    listview1.Items.Insert(index + count, tempitem);
                }
                listview1.EndUpdate();
                
                UpdateVariable();
            }
            listview1.Focus();
        }
	}
}
