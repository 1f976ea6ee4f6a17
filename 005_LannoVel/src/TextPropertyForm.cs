/*
 * Edits a text object on a label through a tabbed dialog. Load copies TextObject.Variables into
 * the working list _Variables, pulls in shared variables from the other label objects, and fills
 * every control either from defaults (TextNewSet) or from TextObject. The list view shows the
 * object's data segments in order; each item's Tag holds the id of the variable that backs it, and
 * every handler finds that variable in _Variables by this id. OK_Click checks the inputs, drops
 * the variables that no item uses, copies shared variables into the other label objects and writes
 * all values back to TextObject. Callers must set TextObject and LabelObjectList before the form
 * loads, because Load reads both.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace LannoVel
{
     public partial class TextPropertyForm : Form
    {
        /// <summary>
        /// Every object on the label. Load collects share names from their variables, and OK_Click
        /// overwrites their variables that carry a matching share name. It must not be null when
        /// the form loads, since Load iterates it without a check.
        /// </summary>
        public List<LabelObject> LabelObjectList;
        /// <summary>
        /// The object being edited. Load always reads its Variables and reads its other properties
        /// only when _TextNewSet is false. OK_Click is the only method that assigns its properties.
        /// </summary>
        public LabelObject TextObject;
        
        /// <summary>
        /// Working set of variables, keyed by id. It can hold more entries than the list view
        /// shows, such as shared variables taken from other objects; OK_Click removes every entry
        /// whose id no list item carries before it stores the list.
        /// </summary>
        private List<CommonClass.Variable> _Variables = new List<CommonClass.Variable>();
        /// <summary>
        /// Highest id handed out so far. Load raises it to the largest id in the copied variables,
        /// so NextVariableIDNumber never returns an id already in use: with ids 3 and 7 present,
        /// the next id is 8.
        /// </summary>
        private int VariableIDNumber=0;
        /// <summary>
        /// When true, Load fills defaults and one empty variable instead of reading TextObject, and
        /// OK_Click sets TextObject.enable.
        /// </summary>
        private bool _TextNewSet = false;
        
        /// <summary>
        /// Table behind database variables (type 3). Its column captions fill
        /// databaseFieldComboBox, and its rows supply the value shown for the chosen field.
        /// </summary>
        private DataTable _LabelDatabase;
        /// <summary>
        /// One-based record number: DatabaseFieldComboBox_SelectedIndexChanged reads Rows[value -
        /// 1], so the default 1 means the first row.
        /// </summary>
        private int _CurrentDatabaseRecordIndex = 1;  

        /// <summary>
        /// Gate for the variable types 4 and 5: -1 blocks both; type 4 also needs a value other
        /// than 0; type 5 needs exactly 0.
        /// </summary>
        public int RFIDEncodertype = -1;

        /// <summary>
        /// Set by the caller before ShowDialog; Load and OK_Click read it.
        /// </summary>
        public bool TextNewSet
        {
            set { _TextNewSet = value; }
            get { return _TextNewSet; }
        }
        /// <summary>
        /// Set by the caller before the dialog shows; the variable handlers read it but never
        /// replace it.
        /// </summary>
        public DataTable LabelDatabase
        {
            set { _LabelDatabase = value; }
            get { return _LabelDatabase; }
        }
        /// <summary>
        /// Set by the caller to choose which record supplies database values; it must be at least 1
        /// whenever the table has rows.
        /// </summary>
        public int CurrentDatabaseRecordIndex
        {
            set { _CurrentDatabaseRecordIndex = value; }
            get { return _CurrentDatabaseRecordIndex; }
        }
        
        public TextPropertyForm()
        {
            InitializeComponent();  
        }
        /// <summary>
        /// Pre-increments, so the first call from 0 returns 1. Every new variable made in this
        /// dialog takes its id from here.
        /// </summary>
        private int NextVariableIDNumber()
        {
            VariableIDNumber = VariableIDNumber + 1;
            return VariableIDNumber; 
        }
        /// <summary>
        /// Runs once before the form shows. The order matters: the font names must be loaded before
        /// fontNameComboBox.Text is set, and _Variables must be built (with VariableIDNumber raised
        /// to the largest id) before AddTextVariable or the list restore below asks for new ids or
        /// looks ids up.
        /// </summary>
        private void TextPropertyForm_Load(object sender, EventArgs e)
        {
            // fontNameComboBox is a DropDownList, so a font name can only be selected once it is
            // one of the items.
            fontNameComboBox.Items.AddRange(CommonClass.fontnamelist.ToArray());

            // Column 0 holds the type text and column 1 the variable data.
            variableListView.Columns[0].Width = 50;
            variableListView.Columns[1].Width = 140;

            // Share names are rebuilt from scratch on every load, from this object's variables
            // first and then from the other objects.
            shareNameComboBox.Items.Clear();
            shareNameComboBox.SelectedIndex = -1;
            // The new list holds the same entries, so adding or removing entries here does not
            // change TextObject.Variables until OK_Click assigns the list.
            _Variables = CopyVariableList(TextObject.Variables);
            foreach (CommonClass.Variable v in _Variables)
            {
                // Keeps the running maximum of the existing ids, so ids handed out later don't
                // collide with them.
                if (VariableIDNumber < v.id)
                {
                    VariableIDNumber = v.id;
                }
                // Adds each non-empty share name once; a second variable with the same name is
                // skipped by the Contains check.
                if (v.sharename.Length > 0 && !shareNameComboBox.Items.Contains(v.sharename))
                {
                    shareNameComboBox.Items.Add(v.sharename);
                }
            }
            // Makes shared variables from other objects available to this one. Only the first
            // variable found for a name not yet listed is added. If two other objects both share
            // the name A, the first adds A and its variable, and the second finds A already listed
            // and adds nothing. Names already held by this object's own variables are skipped, so
            // those variables are not added twice.
            foreach (LabelObject lo in LabelObjectList)
            {
                foreach (CommonClass.Variable v in lo.Variables)
                {
                    if (v.sharename.Length > 0 && !shareNameComboBox.Items.Contains(v.sharename))
                    {
                        shareNameComboBox.Items.Add(v.sharename);
                        CommonClass.Variable v2 = v;
                        // The entry added to _Variables gets a fresh id, so it cannot match any id
                        // already present. Its data, type and share count are kept, so later
                        // choosing that share name in this dialog links to it.
                        v2.id = NextVariableIDNumber();
                        _Variables.Add(v2);
                    }
                }
            }
            
            // A new object starts with one empty fixed variable and default settings on every tab.
            if (_TextNewSet)
            {
                // AddTextVariable selects the new item, which runs
                // VariableListView_SelectedIndexChanged and loads the variable into the data
                // controls.
                AddTextVariable();
                directionComboBox.SelectedIndex = 0;
                fontNameComboBox.Text = CommonClass.defaultfontname;
                fontStyleComboBox.SelectedIndex = 0;
                // fontSizeComboBox is editable, so any text can be set; OK_Click later requires it
                // to parse as a float.
                fontSizeComboBox.Text = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4070);
                blackBackgroundCheckBox.Checked = false;

                useTemplateCheckBox.Checked = false;
                templateTextBox.Text = "";

                textTypeComboBox.SelectedIndex = 0;
              
                textAlignComboBox.SelectedIndex = 0;
                lineGapComboBox.SelectedIndex = 0;
                // The gap and width boxes get default text so the empty-field checks in OK_Click
                // pass if the user never visits those tabs.
                lineGapTextBox.Text = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23382);
                charGapTextBox.Text = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23382);
                // 1 is within the designer range of charZoomNumericUpDown, whose Minimum is 0.1
                // with steps of 0.1.
                charZoomNumericUpDown.Value = 1;
                textWidthTextBox.Text = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(123442);
                textOverflowComboBox.SelectedIndex = 0;
                rewindingDirectionComboBox.SelectedIndex = 0;
                literalDirectionComboBox.SelectedIndex = 0;

                outlineCheckBox.Checked = false;
                outlineWidthNumericUpDown.Value = Convert.ToDecimal(1);
                outlineStyleComboBox.SelectedIndex = 0;
                // The chosen color is held as the combo's BackColor; OK_Click reads it back from
                // there.
                outlineColorComboBox.BackColor = Color.Black;

                xPositionTextBox.Text = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23394);
                yPositionTextBox.Text = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23394);
                transparentCheckBox.Checked = true;
            }
            else
            {
                // Restores the stored settings. Each stored index must be within its combo's item
                // count, because SelectedIndex throws for an index out of range.
                directionComboBox.SelectedIndex = TextObject.direction;
                fontNameComboBox.Text = TextObject.textfont;
                fontStyleComboBox.SelectedIndex = TextObject.fontstyle;
                // The stored size is added as an item before it is set as text, so it shows in the
                // list even when it is not one of the preset sizes.
                fontSizeComboBox.Items.Add(TextObject.fontsize.ToString());
                fontSizeComboBox.Text = TextObject.fontsize.ToString();
                blackBackgroundCheckBox.Checked = TextObject.blackbackground;
                useTemplateCheckBox.Checked = TextObject.textusetemplate;
                templateTextBox.Text = TextObject.texttemplate;

                textColorComboBox.BackColor = TextObject.textcolor;

                textTypeComboBox.SelectedIndex = TextObject.texttype;
               
                textAlignComboBox.SelectedIndex = TextObject.texttextalign;
                lineGapComboBox.SelectedIndex = TextObject.linegapindex;
                lineGapTextBox.Text = TextObject.linegap.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23382));
                charGapTextBox.Text = TextObject.chargap.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23382));
                // The stored zoom goes through its formatted text to a decimal; the result must
                // lie within the control's Minimum and Maximum, or the Value setter throws.
                charZoomNumericUpDown.Value = Convert.ToDecimal(TextObject.charHZoom.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23382)));
                textWidthTextBox.Text = TextObject.textwidth.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23382));
                textOverflowComboBox.SelectedIndex = TextObject.textwidthbeyound;
                radiusTextBox.Text = TextObject.circularradius.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23382));
                radianTextBox.Text = TextObject.textradian.ToString();
                startAngleTextBox.Text = TextObject.textstartangle.ToString();
                rewindingDirectionComboBox.SelectedIndex = TextObject.rewindingdirection;
                literalDirectionComboBox.SelectedIndex = TextObject.literaldirection;
                // If any of the four outline assignments throws (for example, a width below the
                // control's minimum of 1), the catch swallows the error. The assignments after it
                // are skipped, and those controls keep the values they already had.
                try
                {

                    outlineCheckBox.Checked = TextObject.textoutline;
                    outlineWidthNumericUpDown.Value = Convert.ToDecimal(TextObject.textoutline_lineWidth);
                    outlineStyleComboBox.SelectedIndex = TextObject.textoutline_lineStyle;
                    outlineColorComboBox.BackColor = TextObject.textoutline_lineColor;
                }
                catch { }
                
                xPositionTextBox.Text = TextObject.Xposition.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23382));
                yPositionTextBox.Text = TextObject.Yposition.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23382));
                transparentCheckBox.Checked = TextObject.transparent;
                
                disallowPrintCheckBox.Checked = TextObject.disallowprint;
                
                disallowDragCheckBox.Checked = TextObject.disallowdrag;
                // datachild_IDs lists the variable ids of the list items, in order, each followed
                // by the separator that OK_Click also uses. RemoveEmptyEntries drops the empty
                // piece after the last separator, and the same id may appear more than once when
                // several items share one variable.
                string[] var_ids = TextObject.datachild_IDs.Split(new string [] { agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4158) }, StringSplitOptions.RemoveEmptyEntries); 
                for (int x = 0; x < var_ids.Length; x++)
                {                   
                    int vid = int.Parse(var_ids[x]);
                    int idx = _Variables.FindIndex(b => b.id == vid);
                    // AddListViewVariable adds and selects the item and refreshes the preview, so
                    // after this loop the last item is the selected one.
                    AddListViewVariable(_Variables[idx]);
                }
                
            }
            
        }
        /// <summary>
        /// Creates a fixed variable (type 0) with a fresh id, no share name and no database field.
        /// It appends the variable to _Variables and the list view and selects it. It does not
        /// rebuild the preview; AddVarButton_Click does that afterwards.
        /// </summary>
        private void AddTextVariable()
        {
            CommonClass.Variable v = new CommonClass.Variable();
            v.type = 0;
            v.id = NextVariableIDNumber(); 
            v.status = 0;
            v.sharename = "";
            v.sharetimes = 0;
            // New variables start with this data value; VariableTypeComboBox_SelectedIndexChanged
            // compares the text box against the same value to decide when to fill in the type 4 or
            // type 5 text.
            v.data = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(0);
            v.serialtype = 0;
            v.serialstep = 1;
            v.fixedlength = 0;
            v.serialchars = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(0);
            // -1 means no database column is chosen.
            v.databasefield = -1;
            v.keyboardprompt = "";
            v.datetimetype = 0;
            v.datetimeoffset = 0;
            _Variables.Add(v);
            ListViewItem lvi = new ListViewItem();             
            // Since v.type was just set to 0, only the first branch runs here. The chain maps
            // types 0 to 5 to their column text and picks one of two strings from the language
            // setting; types 4 and 5 use the same string either way.
            if (v.type == 0)
            {
                lvi.Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23420) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23406);
            }
            else if (v.type == 1)
            {
                lvi.Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23436) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23428);
            }
            else if (v.type == 2)
            {
                lvi.Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23458) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23446);
            }
            else if (v.type == 3)
            {
                lvi.Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23474) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23466);
            }
            else if (v.type == 4)
            {
                lvi.Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23484) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23484);
            }
            else if (v.type == 5)
            {
                lvi.Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23494) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23494);
            }
            // The Tag holds the variable id; every other handler reads it back with int.Parse on
            // Tag.ToString() and looks the variable up in _Variables.
            lvi.Tag = v.id;
            ListViewItem.ListViewSubItem lvi2 = new ListViewItem.ListViewSubItem();
            lvi2.Text = v.data;
            lvi.SubItems.Add(lvi2);
            variableListView.Items.Add(lvi);
            // Selecting the new last item fires VariableListView_SelectedIndexChanged, which
            // copies the variable into the data controls.
            variableListView.Items[variableListView.Items.Count - 1].Selected = true;
        }
        
        /// <summary>
        /// Shows an existing variable as a new last item and selects it; unlike AddTextVariable, it
        /// does not add anything to _Variables. It rebuilds the preview each time, so restoring n
        /// ids rebuilds it n times.
        /// </summary>
        private void AddListViewVariable(CommonClass.Variable v)
        {
            ListViewItem lvi = new ListViewItem();             
            if (v.type == 0)
            {
                lvi.Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23420) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23406);
            }
            else if (v.type == 1)
            {
                lvi.Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23436) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23428);
            }
            else if (v.type == 2)
            {
                lvi.Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23458) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23446);
            }
            else if (v.type == 3)
            {
                lvi.Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23474) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23466);
            }
            else if (v.type == 4)
            {
                lvi.Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23484) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23484);
            }
            else if (v.type == 5)
            {
                lvi.Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23494) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23494);
            }
            lvi.Tag = v.id;
            ListViewItem.ListViewSubItem lvi2 = new ListViewItem.ListViewSubItem();
            lvi2.Text = v.data;
            lvi.SubItems.Add(lvi2);
            variableListView.Items.Add(lvi);
            variableListView.Items[variableListView.Items.Count-1].Selected = true;            
            UpdateVariableNames();
        }
        
        /// <summary>
        /// Builds the preview by joining the data column of all items in list order, with no
        /// separator: items holding AB and 12 give AB12. The order of the list therefore defines
        /// the printed text, which is why the add, remove and move handlers all call this.
        /// </summary>
        private void UpdateVariableNames()
        {
            string var_names = "";
            foreach (ListViewItem lvi in variableListView.Items)
            {
                var_names = var_names + lvi.SubItems[1].Text;
            }
            previewTextBox.Text = var_names;
        }
        /// <summary>
        /// Adds a fixed variable, then rebuilds the preview and returns focus to the list so the
        /// new item shows as selected.
        /// </summary>
        private void AddVarButton_Click(object sender, EventArgs e)
        {
            AddTextVariable();
            UpdateVariableNames();
            variableListView.Focus();
        }
        /// <summary>
        /// Removes the selected item only when at least two items exist, so the list never becomes
        /// empty. The id is read from the Tag before the item is removed, and a nearby item is
        /// selected again so the data controls keep a target.
        /// </summary>
        private void RemoveVarButton_Click(object sender, EventArgs e)
        {
            if (variableListView.SelectedItems.Count > 0 && variableListView.Items.Count > 1)
            {
                int vid = int.Parse(variableListView.SelectedItems[0].Tag.ToString());
                int index = variableListView.SelectedItems[0].Index;
                variableListView.SelectedItems[0].Remove();
                if(index < variableListView.Items.Count-1)
                {
                    variableListView.Items[index].Selected = true;
                }
                else
                {
                    variableListView.Items[variableListView.Items.Count - 1].Selected = true;
                }
                // A shared variable may back several items; sharetimes counts them. One use is
                // dropped, and the variable (and its name in the combo) goes away only when the
                // count falls below 1. For example, a count of 2 becomes 1 and the variable stays.
                // An unshared variable is removed at once.
                int idx = _Variables.FindIndex(b => b.id == vid);
                if (idx > -1)
                {
                    CommonClass.Variable temp = _Variables[idx];
                    if (temp.sharename.Length > 0)
                    {
                        temp.sharetimes--;
                        if (temp.sharetimes < 1)
                        {
                            shareNameComboBox.Items.Remove(temp.sharename);
                            _Variables.RemoveAt(idx);
                        }
                        else
                        {
                            _Variables[idx] = temp;
                        }
                    }
                    else
                    {
                        _Variables.RemoveAt(idx);
                    }
                }

                UpdateVariableNames();
            }
            variableListView.Focus();
        }
        /// <summary>
        /// Moves the selected item one place up by removing it and inserting it at index - 1, then
        /// rebuilds the preview because the order changes the text. With MultiSelect false, at most
        /// one item is selected. The first item is left where it is.
        /// </summary>
        private void MoveUpButton_Click(object sender, EventArgs e)
        {
            if (variableListView.SelectedItems.Count > 0 && variableListView.SelectedItems[0].Index != 0)
            {
                variableListView.BeginUpdate();
                foreach (ListViewItem selitem in variableListView.SelectedItems)
                {
                    ListViewItem lvi = selitem;

                    int index = selitem.Index;
                    variableListView.Items.RemoveAt(index);
                    variableListView.Items.Insert(index - 1, lvi);

                }
                variableListView.EndUpdate();
                UpdateVariableNames();
            }
            variableListView.Focus();
        }
        /// <summary>
        /// Moves the selection down by reinserting each item at its index plus the number of
        /// selected items. With one item selected at index 2 of 5: after removal, 4 items remain,
        /// the item is inserted at 3, and so it now follows the item that was below it. The last
        /// item is left where it is.
        /// </summary>
        private void MoveDownButton_Click(object sender, EventArgs e)
        {
            if (variableListView.SelectedItems.Count > 0 && variableListView.SelectedItems[variableListView.SelectedItems.Count - 1].Index < variableListView.Items.Count - 1)
            {
                variableListView.BeginUpdate();
                int itemCount = variableListView.SelectedItems.Count;
                foreach (ListViewItem selitem in variableListView.SelectedItems)
                {
                    ListViewItem lvi = selitem;

                    int index = selitem.Index;
                    variableListView.Items.RemoveAt(index);
                    variableListView.Items.Insert(index + itemCount, lvi);

                }
                variableListView.EndUpdate();
                UpdateVariableNames();
            }
            variableListView.Focus();
        }
        /// <summary>
        /// A click on empty space in the list clears the selection. This puts the selection back on
        /// the focused item, because most handlers here read SelectedItems[0] and expect one to
        /// exist.
        /// </summary>
        private void VariableListView_MouseUp(object sender, MouseEventArgs e)
        {
            if (variableListView.SelectedItems.Count == 0 && variableListView.FocusedItem != null && variableListView.GetItemAt(e.X, e.Y) == null)
            {
                variableListView.FocusedItem.Selected = true;
            }
        }
        /// <summary>
        /// Loads the selected item's variable into the data controls. Setting
        /// variableTypeComboBox.SelectedIndex can run the type handler, which rebuilds the format
        /// or field list and may change the text box. The stored data is therefore written to
        /// variableTextBox after those steps, so it is what remains shown.
        /// </summary>
        private void VariableListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (variableListView.SelectedItems.Count > 0)
            {

                int vid = int.Parse(variableListView.SelectedItems[0].Tag.ToString());
                foreach (CommonClass.Variable v in _Variables)
                {
                    if (v.id == vid)
                    {
                        variableTypeComboBox.SelectedIndex = v.type;
                        // The date format index applies only to type 2. The database field index
                        // applies only to type 3, and only when the combo already holds enough
                        // captions for it.
                        if (variableTypeComboBox.SelectedIndex == 2)
                        {
                            dateTimeFormatComboBox.SelectedIndex = v.datetimetype;

                        }
                        else if (variableTypeComboBox.SelectedIndex == 3 && databaseFieldComboBox.Items.Count > v.databasefield)
                        {
                            databaseFieldComboBox.SelectedIndex = v.databasefield;
                        }
                        variableTextBox.Text = v.data;
                        shareNameComboBox.Text = v.sharename;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Applies a new variable type to the selected item. It updates the type column, stores the
        /// type, shows only the source controls that type needs, and for types 4 and 5 checks
        /// RFIDEncodertype. It then stores the current text box value as the variable's data and
        /// relabels every other item that points to the same shared variable.
        /// </summary>
        private void VariableTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (variableListView.SelectedItems.Count > 0)
            {
                // True when the language setting starts with the looked-up prefix; it picks which
                // of the two text sets is shown.
                bool localized = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082));
                ListViewItem selected = variableListView.SelectedItems[0];
                if (variableTypeComboBox.SelectedIndex == 0)
                {
                    selected.SubItems[0].Text = localized ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23420) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23406);
                }
                else if (variableTypeComboBox.SelectedIndex == 1)
                {
                    selected.SubItems[0].Text = localized ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23436) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23428);
                }
                else if (variableTypeComboBox.SelectedIndex == 2)
                {
                    selected.SubItems[0].Text = localized ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23458) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23446);
                }
                else if (variableTypeComboBox.SelectedIndex == 3)
                {
                    selected.SubItems[0].Text = localized ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23474) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23466);
                }
                else if (variableTypeComboBox.SelectedIndex == 4)
                {
                    selected.SubItems[0].Text = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23484);
                }
                else if (variableTypeComboBox.SelectedIndex == 5)
                {
                    selected.SubItems[0].Text = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23494);
                }

                // If the Tag's id is missing from _Variables, the handler shows a message and
                // stops. The type column text set above stays changed.
                int vid = int.Parse(selected.Tag.ToString());
                int idx = _Variables.FindIndex(b => b.id == vid);
                if (idx == -1)
                {
                    MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23504));
                    return;
                }
                CommonClass.Variable temp = _Variables[idx];
                temp.type = variableTypeComboBox.SelectedIndex;
                // Type 2 fills the format list from the current time. datetimetype stores a
                // position in this list, not a pattern. Both language branches add the same 20
                // entries in the same order, so a stored index means the same format in either
                // language. Any new entry must be added at the same position in both branches.
                if (variableTypeComboBox.SelectedIndex == 2)
                {
                    dataSourceLabel.Text = localized ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23558) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23540);
                    dataSourceLabel.Visible = true;
                    databaseFieldComboBox.Visible = false;
                    dateTimeFormatComboBox.Visible = true;

                    DateTime now = DateTime.Now;
                    string yearFormat = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23572);
                    string partFormat = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622);
                    string dateSeparator = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3492);
                    string timeSeparator = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4652);
                    // For a four-character year string, Substring(2, 2) below takes its last two
                    // characters and Substring(3, 1) its last one.
                    string year = now.Year.ToString(yearFormat);
                    string month = now.Month.ToString(partFormat);
                    string day = now.Day.ToString(partFormat);
                    string hour = now.Hour.ToString(partFormat);
                    string minute = now.Minute.ToString(partFormat);
                    string second = now.Second.ToString(partFormat);
                    int week = CommonClass.GetWeekOfYear();

                    // Clearing resets SelectedIndex to -1. Selecting 0 further down is then always
                    // a change and always runs DateTimeFormatComboBox_SelectedIndexChanged.
                    dateTimeFormatComboBox.Items.Clear();
                    if (localized)
                    {
                        dateTimeFormatComboBox.Items.Add(year + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23584) + month + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23590) + day + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23596));
                        dateTimeFormatComboBox.Items.Add(year + month + day);
                        dateTimeFormatComboBox.Items.Add(year.Substring(2, 2) + month + day);
                        dateTimeFormatComboBox.Items.Add(year + dateSeparator + month + dateSeparator + day);
                        dateTimeFormatComboBox.Items.Add(year);
                        dateTimeFormatComboBox.Items.Add(year.Substring(2, 2) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23602));
                        dateTimeFormatComboBox.Items.Add(year.Substring(3, 1) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23620));
                        dateTimeFormatComboBox.Items.Add(month + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23638));
                        // now.Month.ToString() gives the number with no format, next to the
                        // partFormat-formatted variant on the line above; the day, hour, minute,
                        // second and week entries come in the same pairs.
                        dateTimeFormatComboBox.Items.Add(now.Month.ToString() + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23656));
                        dateTimeFormatComboBox.Items.Add(day + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23678));
                        dateTimeFormatComboBox.Items.Add(now.Day.ToString() + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23696));
                        dateTimeFormatComboBox.Items.Add(hour + timeSeparator + minute + timeSeparator + second);
                        dateTimeFormatComboBox.Items.Add(hour + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23718));
                        dateTimeFormatComboBox.Items.Add(now.Hour.ToString() + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23736));
                        dateTimeFormatComboBox.Items.Add(minute + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23758));
                        dateTimeFormatComboBox.Items.Add(now.Minute.ToString() + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23776));
                        dateTimeFormatComboBox.Items.Add(second + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23798));
                        dateTimeFormatComboBox.Items.Add(now.Second.ToString() + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23816));
                        dateTimeFormatComboBox.Items.Add(week.ToString(partFormat) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23838));
                        dateTimeFormatComboBox.Items.Add(week.ToString() + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23862));
                    }
                    else
                    {
                        dateTimeFormatComboBox.Items.Add(year + dateSeparator + month + dateSeparator + day + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23890));
                        dateTimeFormatComboBox.Items.Add(year + month + day);
                        dateTimeFormatComboBox.Items.Add(year.Substring(2, 2) + month + day);
                        dateTimeFormatComboBox.Items.Add(year + dateSeparator + month + dateSeparator + day);
                        dateTimeFormatComboBox.Items.Add(year);
                        dateTimeFormatComboBox.Items.Add(year.Substring(2, 2) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23926));
                        dateTimeFormatComboBox.Items.Add(year.Substring(3, 1) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23960));
                        dateTimeFormatComboBox.Items.Add(month + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23994));
                        dateTimeFormatComboBox.Items.Add(now.Month.ToString() + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24030));
                        dateTimeFormatComboBox.Items.Add(day + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24070));
                        dateTimeFormatComboBox.Items.Add(now.Day.ToString() + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24102));
                        dateTimeFormatComboBox.Items.Add(hour + timeSeparator + minute + timeSeparator + second);
                        dateTimeFormatComboBox.Items.Add(hour + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24138));
                        dateTimeFormatComboBox.Items.Add(now.Hour.ToString() + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24172));
                        dateTimeFormatComboBox.Items.Add(minute + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24210));
                        dateTimeFormatComboBox.Items.Add(now.Minute.ToString() + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24250));
                        dateTimeFormatComboBox.Items.Add(second + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24294));
                        dateTimeFormatComboBox.Items.Add(now.Second.ToString() + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24334));
                        dateTimeFormatComboBox.Items.Add(week.ToString(partFormat) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24378));
                        dateTimeFormatComboBox.Items.Add(week.ToString() + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24428));
                    }
                    // This runs DateTimeFormatComboBox_SelectedIndexChanged, which writes the
                    // first format's text into variableTextBox. temp.data is taken from that box
                    // further down, so the variable's data becomes the formatted current time.
                    dateTimeFormatComboBox.SelectedIndex = 0;
                    // temp was read before the format handler ran, so the new format is copied
                    // into it here, as for the field below.
                    temp.datetimetype = dateTimeFormatComboBox.SelectedIndex;
                }
                else if (variableTypeComboBox.SelectedIndex == 3)
                {
                    // Type 3 rebuilds the field list from the column captions only when a table
                    // with columns is present; otherwise the combo keeps whatever items it had.
                    // Selecting field 0 runs DatabaseFieldComboBox_SelectedIndexChanged, which
                    // puts that column's value from the current record into the text box.
                    dataSourceLabel.Text = localized ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24508) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24482);
                    dataSourceLabel.Visible = true;
                    databaseFieldComboBox.Visible = true;
                    dateTimeFormatComboBox.Visible = false;
                    if (_LabelDatabase != null && _LabelDatabase.Columns.Count > 0)
                    {
                        databaseFieldComboBox.Items.Clear();
                        for (int i = 0; i < _LabelDatabase.Columns.Count; i++)
                        {
                            databaseFieldComboBox.Items.Add(_LabelDatabase.Columns[i].Caption);
                        }
                        databaseFieldComboBox.SelectedIndex = 0;
                        temp.databasefield = databaseFieldComboBox.SelectedIndex;
                    }
                }
                else
                {
                    // Types 0, 1, 4 and 5 need no source selector, so all three source controls
                    // are hidden.
                    dataSourceLabel.Visible = false;
                    databaseFieldComboBox.Visible = false;
                    dateTimeFormatComboBox.Visible = false;
                }

                // Setting SelectedIndex back to 0 runs this handler again for type 0 before the
                // message box shows. That inner run stores type 0 and the current text. The early
                // return then skips the write below, so the inner run's result is what stays in
                // _Variables.
                if (variableTypeComboBox.SelectedIndex == 4)
                {
                    if (RFIDEncodertype == -1)
                    {
                        variableTypeComboBox.SelectedIndex = 0;
                        MessageBox.Show(localized ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24602) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24524), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(80010), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (RFIDEncodertype == 0)
                    {
                        variableTypeComboBox.SelectedIndex = 0;
                        MessageBox.Show(localized ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24774) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24652), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(80010), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // When the box still holds the value that new variables start with, it gets
                    // this type's placeholder text; setting it also runs
                    // VariableTextBox_TextChanged.
                    if (variableTextBox.Text == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(0))
                    {
                        variableTextBox.Text = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24848);
                    }
                }
                else if (variableTypeComboBox.SelectedIndex == 5)
                {
                    if (RFIDEncodertype == -1)
                    {
                        variableTypeComboBox.SelectedIndex = 0;
                        MessageBox.Show(localized ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24602) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24524), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(80010), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Type 5 is the opposite of type 4: it is accepted only when RFIDEncodertype
                    // is exactly 0.
                    if (RFIDEncodertype != 0)
                    {
                        variableTypeComboBox.SelectedIndex = 0;
                        MessageBox.Show(localized ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25032) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24910), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(80010), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (variableTextBox.Text == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(0))
                    {
                        variableTextBox.Text = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25104);
                    }
                }

                // Read after the branches above, so the data also picks up any text that a format,
                // field or placeholder step has put into the box.
                temp.data = variableTextBox.Text;
                _Variables[idx] = temp;
                // Several items can point to one shared variable, so every item with the same id
                // gets the new type text, not just the selected one.
                if (temp.sharename.Length > 0)
                {
                    foreach (ListViewItem lvi in variableListView.Items)
                    {
                        int vid2 = int.Parse(lvi.Tag.ToString());
                        if (vid == vid2)
                        {
                            if (variableTypeComboBox.SelectedIndex == 0)
                            {
                                lvi.SubItems[0].Text = localized ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23420) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23406);
                            }
                            else if (variableTypeComboBox.SelectedIndex == 1)
                            {
                                lvi.SubItems[0].Text = localized ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23436) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23428);
                            }
                            else if (variableTypeComboBox.SelectedIndex == 2)
                            {
                                lvi.SubItems[0].Text = localized ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23458) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23446);
                            }
                            else if (variableTypeComboBox.SelectedIndex == 3)
                            {
                                lvi.SubItems[0].Text = localized ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23474) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23466);
                            }
                            else if (variableTypeComboBox.SelectedIndex == 4)
                            {
                                lvi.SubItems[0].Text = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23484);
                            }
                            else if (variableTypeComboBox.SelectedIndex == 5)
                            {
                                lvi.SubItems[0].Text = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23494);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Stores the chosen column index and shows that column's value from the current record. It
        /// needs a selected list item. When a field is chosen and the table has rows,
        /// _LabelDatabase must be set, and _CurrentDatabaseRecordIndex must be between 1 and the
        /// row count.
        /// </summary>
        private void DatabaseFieldComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int vid = int.Parse(variableListView.SelectedItems[0].Tag.ToString());
            int idx = _Variables.FindIndex(b => b.id == vid);
            if (idx == -1)
            {
                MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23504));
                return;
            }
            CommonClass.Variable temp = _Variables[idx];
            temp.databasefield = databaseFieldComboBox.SelectedIndex;
            _Variables[idx] = temp;
            if (databaseFieldComboBox.SelectedIndex > -1 && _LabelDatabase.Rows.Count > 0)
            {
                // With _CurrentDatabaseRecordIndex 1 and field index 2, this reads Rows[0][2]. The
                // column index matches the caption order that
                // VariableTypeComboBox_SelectedIndexChanged used to fill the combo.
                object value = _LabelDatabase.Rows[_CurrentDatabaseRecordIndex - 1][databaseFieldComboBox.SelectedIndex];
                // A database null shows as empty text rather than as the text of DBNull.
                if (value != DBNull.Value)
                {
                    variableTextBox.Text = value.ToString();
                }
                else
                {
                    variableTextBox.Text = "";
                }
            }
        }
        /// <summary>
        /// Runs for typing and for every programmatic change to the box, including those from the
        /// format, field and type handlers. It writes the text into the selected item's data column
        /// and into the variable. It copies the text to every other item pointing to the same
        /// shared variable, then rebuilds the preview.
        /// </summary>
        private void VariableTextBox_TextChanged(object sender, EventArgs e)
        {
            if (variableListView.SelectedItems.Count > 0)
            {
                variableListView.SelectedItems[0].SubItems[1].Text = variableTextBox.Text;
                int vid = int.Parse(variableListView.SelectedItems[0].Tag.ToString());
                int idx = _Variables.FindIndex(b => b.id == vid);
                if (idx == -1)
                {
                    MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25168));
                    return;
                }
                CommonClass.Variable temp = _Variables[idx];
                temp.data = variableTextBox.Text;
                _Variables[idx] = temp;
                if (temp.sharename.Length > 0)
                {
                    foreach (ListViewItem lvi in variableListView.Items)
                    {
                        int vid2 = int.Parse(lvi.Tag.ToString());
                        if (vid == vid2)
                        {
                            lvi.SubItems[1].Text = variableTextBox.Text;
                        }
                    }
                }
                UpdateVariableNames();
            }
        }
        /// <summary>
        /// Stores the chosen format index and puts the format's text into variableTextBox, which in
        /// turn runs VariableTextBox_TextChanged to update the data. Like the other handlers, it
        /// expects a selected list item.
        /// </summary>
        private void DateTimeFormatComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int vid = int.Parse(variableListView.SelectedItems[0].Tag.ToString());
            int idx = _Variables.FindIndex(b => b.id == vid);
            if (idx == -1)
            {
                MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23504));
                return;
            }
            CommonClass.Variable temp = _Variables[idx];
            temp.datetimetype = dateTimeFormatComboBox.SelectedIndex;
            _Variables[idx] = temp;

            string sData = dateTimeFormatComboBox.Text;
            // Only the part before the first occurrence of the EXAOZS3vjV(3616) string is kept, so
            // an entry of the form value, marker, suffix contributes only value; entries without
            // it are used whole.
            if (sData.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3616)) != -1)
            {
                sData = sData.Substring(0, sData.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3616)));
            }
            variableTextBox.Text = sData; 
        }
        /// <summary>
        /// Applies the typed share name when focus leaves the combo. There are three cases: a name
        /// not yet listed, a listed name, and empty text. sharetimes counts how many items use a
        /// shared variable. Whenever an item stops using a shared variable, that count drops, and
        /// at zero the variable and its name are removed.
        /// </summary>
        private void ShareNameComboBox_Leave(object sender, EventArgs e)
        {
            if (shareNameComboBox.Text.Length > 0)
            {
                if (!shareNameComboBox.Items.Contains(shareNameComboBox.Text))
                {
                    shareNameComboBox.Items.Add(shareNameComboBox.Text);
                    // The new name is added to the combo before the variable is looked up, so it
                    // stays listed even if the lookup fails below.
                    int vid = int.Parse(variableListView.SelectedItems[0].Tag.ToString());
                    int idx = _Variables.FindIndex(b => b.id == vid);
                    if (idx == -1)
                    {
                        MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25182));
                        return;
                    }
                    CommonClass.Variable temp = _Variables[idx];
                    // An unshared variable simply takes the new name, and its count goes from 0 to
                    // 1.
                    if (temp.sharename.Length == 0)
                    {
                        temp.sharename = shareNameComboBox.Text;
                        temp.sharetimes = temp.sharetimes + 1;
                        _Variables[idx] = temp;
                    }
                    else
                    {
                        // The item was using another shared variable: that variable loses one use,
                        // and the item gets a new variable with a fresh id, built from the current
                        // control values and carrying the new name with a count of 1.
                        temp.sharetimes--;
                        if (temp.sharetimes < 1)
                        {
                            shareNameComboBox.Items.Remove(temp.sharename);
                            _Variables.RemoveAt(idx);
                        }
                        else
                        {
                            _Variables[idx] = temp;
                        }
                        CommonClass.Variable temp2 = new CommonClass.Variable();
                        temp2.type = variableTypeComboBox.SelectedIndex;
                        temp2.id = NextVariableIDNumber(); 
                        temp2.status = 0;
                        temp2.sharename = shareNameComboBox.Text;
                        temp2.sharetimes = 1;
                        temp2.data = variableTextBox.Text;
                        temp2.serialtype = 0;
                        temp2.serialstep = 1;
                        temp2.fixedlength = 0;
                        temp2.serialchars = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(0);
                        temp2.databasefield = databaseFieldComboBox.SelectedIndex;
                        temp2.keyboardprompt = "";
                        temp2.datetimetype = dateTimeFormatComboBox.SelectedIndex; 
                        temp2.datetimeoffset = 0;
                        _Variables.Add(temp2);
                        // Pointing the Tag at the new id makes every later handler edit the new
                        // variable instead of the old one.
                        variableListView.SelectedItems[0].Tag = temp2.id;
                    }

                }
                else
                {
                    // The name is already listed. If it differs from the current one, the item's
                    // old variable loses a use, the first variable holding the name gains one, and
                    // the item is pointed at it. For example, an item on unshared id 5 picking a
                    // name held by id 9 with count 2 leaves id 9 at 3, Tag 9, and id 5 removed.
                    int vid = int.Parse(variableListView.SelectedItems[0].Tag.ToString());
                    int ridx = _Variables.FindIndex(b => b.id == vid);
                    CommonClass.Variable rtemp = _Variables[ridx];
                    if (String.Compare(rtemp.sharename, shareNameComboBox.Text) != 0)
                    {

                        if (rtemp.sharename.Length > 0)
                        {
                            rtemp.sharetimes--;
                            _Variables[ridx] = rtemp;
                        }

                        // FindIndex returns the first variable with this name, so that variable
                        // receives the use.
                        int idx = _Variables.FindIndex(b => b.sharename == shareNameComboBox.Text);
                        if (idx > -1)
                        {

                            CommonClass.Variable temp = _Variables[idx];
                            temp.sharetimes++;
                            _Variables[idx] = temp;
                            // The Tag is changed before the controls are set, so the type, format
                            // and text handlers that run next write into the shared variable, not
                            // into the one being left.
                            variableListView.SelectedItems[0].Tag = temp.id;

                            variableTypeComboBox.SelectedIndex = temp.type;
                            if (variableTypeComboBox.SelectedIndex == 2)
                            {
                                dateTimeFormatComboBox.SelectedIndex = temp.datetimetype;

                            }
                            else if (variableTypeComboBox.SelectedIndex == 3 && databaseFieldComboBox.Items.Count > temp.databasefield)
                            {
                                databaseFieldComboBox.SelectedIndex = temp.databasefield;
                            }
                            // Set last so the shared variable's stored data wins over any text the
                            // type or format handlers wrote into the box.
                            variableTextBox.Text = temp.data;

                        }
                        // The old variable is removed if it was unshared, or if it was shared and
                        // its count fell below 1; in that second case its name also leaves the
                        // combo.
                        int idx2 = _Variables.FindIndex(b => b.id == vid);
                        if (idx2 > -1)
                        {

                            if (_Variables[idx2].sharename.Length == 0 || _Variables[idx2].sharetimes < 1)
                            {

                                if (_Variables[idx2].sharetimes < 1 && _Variables[idx2].sharename.Length > 0)
                                {
                                    shareNameComboBox.Items.Remove(_Variables[idx2].sharename);
                                }
                                _Variables.RemoveAt(idx2);
                            }
                        }

                    }
                }
            }
            else
            {
                // Empty text removes sharing. An unshared variable needs no change. A shared one
                // loses one use, and the item gets a new unshared variable with a fresh id, built
                // from the current control values, so edits no longer reach the other users.
                int vid = int.Parse(variableListView.SelectedItems[0].Tag.ToString());
                int idx = _Variables.FindIndex(b => b.id == vid);
                if (idx == -1)
                {
                    MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25220));
                    return;
                }
                CommonClass.Variable temp = _Variables[idx];
                if (temp.sharename.Length == 0)
                {
                    return;
                }
                else
                {
                    temp.sharetimes--;
                    if (temp.sharetimes < 1)
                    {
                        shareNameComboBox.Items.Remove(temp.sharename);
                        _Variables.RemoveAt(idx);
                    }
                    else
                    {
                        _Variables[idx] = temp;
                    }

                    CommonClass.Variable temp2 = new CommonClass.Variable();
                    temp2.type = variableTypeComboBox.SelectedIndex;
                    temp2.id = NextVariableIDNumber(); 
                    temp2.status = 0;
                    temp2.sharename = "";
                    temp2.sharetimes = 0;
                    temp2.data = variableTextBox.Text;
                    temp2.serialtype = 0;
                    temp2.serialstep = 1;
                    temp2.fixedlength = 0;
                    temp2.serialchars = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(0);
                    temp2.databasefield = databaseFieldComboBox.SelectedIndex;
                    temp2.keyboardprompt = "";
                    temp2.datetimetype = dateTimeFormatComboBox.SelectedIndex; 
                    temp2.datetimeoffset = 0;
                    _Variables.Add(temp2);
                    variableListView.SelectedItems[0].Tag = temp2.id;
                }

            }
            
        }
        /// <summary>
        /// Runs when a listed name is picked. It follows the same steps as the listed-name branch
        /// of ShareNameComboBox_Leave, using idx again for each lookup. It expects a selected item
        /// whose id is present in _Variables, since neither is checked here.
        /// </summary>
        private void ShareNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int vid = int.Parse(variableListView.SelectedItems[0].Tag.ToString());
            int idx = _Variables.FindIndex(b => b.id == vid);
            CommonClass.Variable temp = _Variables[idx];
            if (String.Compare(temp.sharename, shareNameComboBox.Text) != 0)
            {
                if (temp.sharename.Length > 0)
                {
                    temp.sharetimes--;
                    _Variables[idx] = temp;
                }

                idx = _Variables.FindIndex(b => b.sharename == shareNameComboBox.Text);
                if (idx > -1)
                {
                    temp = _Variables[idx];
                    temp.sharetimes++;
                    _Variables[idx] = temp;
                    variableListView.SelectedItems[0].Tag = temp.id;

                    // Tag already points to the shared variable at this step, so the handlers
                    // fired by these assignments update it rather than the variable being left.
                    variableTypeComboBox.SelectedIndex = temp.type;
                    if (variableTypeComboBox.SelectedIndex == 2)
                    {
                        dateTimeFormatComboBox.SelectedIndex = temp.datetimetype;
                    }
                    else if (variableTypeComboBox.SelectedIndex == 3 && databaseFieldComboBox.Items.Count > temp.databasefield)
                    {
                        databaseFieldComboBox.SelectedIndex = temp.databasefield;
                    }
                    variableTextBox.Text = temp.data;
                }

                // Removes the variable the item used before, if it is now unused or was never
                // shared.
                idx = _Variables.FindIndex(b => b.id == vid);
                if (idx > -1)
                {
                    if (_Variables[idx].sharename.Length == 0 || _Variables[idx].sharetimes < 1)
                    {
                        if (_Variables[idx].sharetimes < 1 && _Variables[idx].sharename.Length > 0)
                        {
                            shareNameComboBox.Items.Remove(_Variables[idx].sharename);
                        }
                        _Variables.RemoveAt(idx);
                    }
                }
            }
        }
        /// <summary>
        /// Opens the options dialog on the selected variable and stores the edited variable back
        /// only when that dialog returns Yes; any other result leaves _Variables as it was.
        /// </summary>
        private void DataOptionsButton_Click(object sender, EventArgs e)
        {
            int vid = int.Parse(variableListView.SelectedItems[0].Tag.ToString());
            int idx = _Variables.FindIndex(b => b.id == vid);
            if (idx == -1)
            {
                MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(123456));
                return;
            }
            datachildoptionsForm CDOF = new datachildoptionsForm();            
            CDOF.Variable = _Variables[idx];
            CDOF.ShowDialog();
            if (CDOF.DialogResult == DialogResult.Yes)
            {               
                _Variables[idx] = CDOF.Variable;               
            }         
        }

        /// <summary>
        /// The checks run in this order: the shown variable's data, the layout numbers, the
        /// position, then the font size. Each failure switches to the tab that holds the field and
        /// stops. Only after all checks pass are the variables pruned, shared variables copied into
        /// the other objects and every property written to TextObject.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            // Only the text of the variable currently shown in the box is checked, not every
            // item's data.
            if (variableTextBox.TextLength == 0)
            {
                if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                {
                    MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114520), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21122), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114542), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25754), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                tabControl.SelectedIndex = 0;
                variableTextBox.Focus();
                return;
            }
            // These boxes are parsed with float.Parse or int.Parse below, which throw on empty
            // text, so empty values are caught here first; the line gap box is checked even while
            // hidden.
            if (lineGapTextBox.TextLength == 0 || charGapTextBox.TextLength == 0 || textWidthTextBox.TextLength == 0 || radiusTextBox.TextLength == 0 || radianTextBox.TextLength == 0 || startAngleTextBox.TextLength == 0)
            {
                if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                {
                    MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95390), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21122), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114542), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25754), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                tabControl.SelectedIndex = 2;
                return;
            }

            if (xPositionTextBox.TextLength == 0 || yPositionTextBox.TextLength == 0)
            {
                if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                {
                    MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95390), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21122), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114542), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25754), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                tabControl.SelectedIndex = 3;
                return;
            }
            // A size that does not parse switches to the font tab and focuses the box without a
            // message.
            float fontSizeValue;
            if (!float.TryParse(fontSizeComboBox.Text, out fontSizeValue))
            {
                tabControl.SelectedIndex = 1;
                fontSizeComboBox.Focus();
                return;
            }
            if (_TextNewSet)
            {
                TextObject.enable = true;
            }

            // Joins the Tags in list order, each followed by the separator: Tags 3 and 8 give 3,
            // separator, 8, separator. Splitting with RemoveEmptyEntries drops the trailing empty
            // piece, and Load splits datachild_IDs the same way.
            string ids = "";
            foreach (ListViewItem lvi in variableListView.Items)
            {
                ids = ids + lvi.Tag + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4158);
            }
            string[] var_ids = ids.Split(new string[] { agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4158) }, StringSplitOptions.RemoveEmptyEntries);
            // Walks backwards so removing an entry does not shift the entries still to be visited.
            // Every variable whose id no list item carries is dropped, including shared variables
            // from other objects that were never used.
            for (int x = _Variables.Count - 1; x >= 0; x--)
            {
                CommonClass.Variable temp = _Variables[x];
                bool matched = false;
                for (int y = 0; y < var_ids.Length; y++)
                {
                    if (string.Compare(var_ids[y], _Variables[x].id.ToString()) == 0)
                    {
                        matched = true;
                        break;
                    }
                }
                if (!matched)
                {
                    _Variables.Remove(temp);
                }
            }
            // For each kept shared variable, every variable in the other label objects with the
            // same share name is overwritten with its values while keeping its own id. For
            // example, another object's variable id 4 named A takes this A's data and type and
            // stays id 4, so that object's stored ids still resolve.
            foreach (CommonClass.Variable _v in _Variables)
            {
                if (_v.sharename.Length > 0)
                {

                    foreach (LabelObject fo in LabelObjectList)
                    {
                        // The edited object is matched by id and skipped; it receives _Variables
                        // directly below.
                        if (fo.id != TextObject.id)
                        {

                            for (int i = 0; i < fo.Variables.Count; i++)
                            {
                                CommonClass.Variable v = fo.Variables[i];
                                if (v.sharename.Length > 0 && String.Compare(_v.sharename, v.sharename) == 0)
                                {
                                    int id = v.id;
                                    v = _v;
                                    v.id = id;
                                    fo.Variables[i] = v;
                                }

                            }
                        }
                    }
                }
            }

            TextObject.Variables = _Variables;
            // Load reads this string back to rebuild the list, so its order is the order of the
            // segments.
            TextObject.datachild_IDs = ids;

            TextObject.direction = directionComboBox.SelectedIndex;
            TextObject.textfont = fontNameComboBox.Text;
            TextObject.fontstyle = fontStyleComboBox.SelectedIndex;
            // The text was already accepted by float.TryParse above with the same culture rules,
            // so this parse succeeds.
            TextObject.fontsize = float.Parse(fontSizeComboBox.Text);
            TextObject.blackbackground = blackBackgroundCheckBox.Checked;
            TextObject.textusetemplate = useTemplateCheckBox.Checked;
            TextObject.texttemplate = templateTextBox.Text;
            TextObject.chargap = float.Parse(charGapTextBox.Text);
            // The decimal is turned into text and parsed back as a float; both steps use the
            // current culture, so the separator matches: 1.50 gives 1.5.
            TextObject.charHZoom = float.Parse(charZoomNumericUpDown.Value.ToString());
            TextObject.linegapindex = lineGapComboBox.SelectedIndex;
            TextObject.linegap = float.Parse(lineGapTextBox.Text);
            TextObject.transparent = transparentCheckBox.Checked;
            TextObject.disallowprint = disallowPrintCheckBox.Checked;
            TextObject.disallowdrag = disallowDragCheckBox.Checked;
            TextObject.texttype = textTypeComboBox.SelectedIndex;
            TextObject.texttextalign = textAlignComboBox.SelectedIndex;
            TextObject.textwidth = float.Parse(textWidthTextBox.Text);
            TextObject.textwidthbeyound = textOverflowComboBox.SelectedIndex;
            TextObject.circularradius = float.Parse(radiusTextBox.Text);
            // The radian and start angle boxes accept only digits and backspace when typed,
            // matching int.Parse here.
            TextObject.textradian = int.Parse(radianTextBox.Text);
            TextObject.textstartangle = int.Parse(startAngleTextBox.Text);
            TextObject.rewindingdirection = rewindingDirectionComboBox.SelectedIndex;
            TextObject.literaldirection = literalDirectionComboBox.SelectedIndex;

            TextObject.textcolor = textColorComboBox.BackColor;

            TextObject.textoutline = outlineCheckBox.Checked;
            // The decimal width is turned into text and parsed as an int: a Value of 3 becomes 3.
            TextObject.textoutline_lineWidth = int.Parse(outlineWidthNumericUpDown.Value.ToString());
            TextObject.textoutline_lineStyle = outlineStyleComboBox.SelectedIndex;
            TextObject.textoutline_lineColor = outlineColorComboBox.BackColor;

            TextObject.Xposition = float.Parse(xPositionTextBox.Text);
            TextObject.Yposition = float.Parse(yPositionTextBox.Text);
            // Yes tells the caller that TextObject was updated; DataOptionsButton_Click reads its
            // own child dialog's result the same way.
            DialogResult = DialogResult.Yes;
            Close();
        }       
        /// <summary>
        /// No is what the caller sees when editing is abandoned. OK_Click is the only method that
        /// assigns TextObject's properties or copies shared variables into other objects.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }
        /// <summary>
        /// Choosing any font shows the size, style, spacing and zoom controls.
        /// </summary>
        private void FontNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            fontSizeComboBox.Visible = true;
            fontSizeLabel.Visible = true;
            fontStyleComboBox.Visible = true;
            fontStyleLabel.Visible = true;
            charGapLabel.Visible = true;
            charGapUnitLabel.Visible = true;
            charGapTextBox.Visible = true;
            charZoomLabel.Visible = true;
            charZoomNumericUpDown.Visible = true;
        }
        /// <summary>
        /// Only option 3 shows the numeric gap box. OK_Click still parses lineGapTextBox for every
        /// option, so the box keeps its number while hidden.
        /// </summary>
        private void LineGapComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lineGapComboBox.SelectedIndex == 3)
            {
                lineGapTextBox.Visible = true;
                lineGapUnitLabel.Visible = true;
            }
            else
            {
                lineGapTextBox.Visible = false;
                lineGapUnitLabel.Visible = false;
            }
        }
        /// <summary>
        /// A null source gives null. Otherwise the result is a new list with the same entries in
        /// the same order, so adding or removing entries in one list does not affect the other.
        /// </summary>
        private List<CommonClass.Variable> CopyVariableList(List<CommonClass.Variable> source)
        {
            if (source == null)
            {
                return null;
            }
            return new List<CommonClass.Variable>(source);
        }

        /// <summary>
        /// Only digits and backspace (char 8) get through, so the text stays unsigned and whole;
        /// OK_Click parses it with int.Parse.
        /// </summary>
        private void RadianTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }
       
        private void StartAngleTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }
       
        /// <summary>
        /// Digits, backspace, '.' and '-' pass. A '.' is refused while the box is empty or blank,
        /// and also when the text already contains the EXAOZS3vjV(4232) string. Typing '.' into an
        /// empty box is blocked, but after 1 it gives 1.
        /// </summary>
        private void LineGapTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != '-')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && lineGapTextBox.Text.Trim() == "")
            {
                e.Handled = true;
            }
            if(e.KeyChar == '.' && lineGapTextBox.Text.Contains( agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4232)))
            {
                e.Handled = true;
            }
        }
      
        /// <summary>
        /// Like the line gap filter but without '-', so only unsigned numbers can be typed for the
        /// width.
        /// </summary>
        private void TextWidthTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && textWidthTextBox.Text.Trim() == "")
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && textWidthTextBox.Text.Contains(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4232)))
            {
                e.Handled = true;
            }
        }
      
        /// <summary>
        /// Same rules as the width box: no minus sign, and no '.' while empty or once the
        /// EXAOZS3vjV(4232) string is present.
        /// </summary>
        private void RadiusTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && radiusTextBox.Text.Trim() == "")
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && radiusTextBox.Text.Contains(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4232)))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Character gap allows '-', so negative spacing can be typed; '.' follows the same rules
        /// as the line gap box.
        /// </summary>
        private void CharGapTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar!='-')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && charGapTextBox.Text.Trim() == "")
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && charGapTextBox.Text.Contains(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4232)))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Positions allow '-', so a negative X can be typed; '.' is refused while the box is empty
        /// or once the EXAOZS3vjV(4232) string is present.
        /// </summary>
        private void XPositionTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != '-')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && xPositionTextBox.Text.Trim() == "")
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && xPositionTextBox.Text.Contains(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4232)))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same rules as the X box, applied to the Y position.
        /// </summary>
        private void YPositionTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != '-')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && yPositionTextBox.Text.Trim() == "")
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && yPositionTextBox.Text.Contains(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4232)))
            {
                e.Handled = true;
            }
        }
       
        /// <summary>
        /// Shows the layout controls for the chosen text mode. Mode 0 shows the template controls,
        /// mode 1 the width and overflow controls, and mode 2 the radius, angle and direction
        /// controls. Hidden boxes are still parsed by OK_Click, so they keep their values.
        /// </summary>
        private void TextTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (textTypeComboBox.SelectedIndex == 0)
            {
                textWidthLabel.Visible = false;
                textWidthTextBox.Visible = false;
                textWidthUnitLabel.Visible = false;
                textOverflowLabel.Visible = false;
                textOverflowComboBox.Visible = false;
                radiusLabel.Visible = false;
                radiusUnitLabel.Visible = false;
                radianLabel.Visible = false;
                startAngleLabel.Visible = false;
                startAngleUnitLabel.Visible = false;
                radianUnitLabel.Visible = false;
                rewindingDirectionLabel.Visible = false;
                literalDirectionLabel.Visible = false;
                radiusTextBox.Visible = false;
                radianTextBox.Visible = false;
                startAngleTextBox.Visible = false;
                rewindingDirectionComboBox.Visible = false;
                literalDirectionComboBox.Visible = false;
                useTemplateCheckBox.Visible = true;
                templateTextBox.Visible = true;
                templateHelpButton.Visible = true;

                AcceptButton = okButton;
            }
            else if (textTypeComboBox.SelectedIndex == 1)
            {
                textWidthLabel.Visible = true;
                textWidthTextBox.Visible = true;
                textWidthUnitLabel.Visible = true;
                textOverflowLabel.Visible = true;
                textOverflowComboBox.Visible = true;
                radiusLabel.Visible = false;
                radiusUnitLabel.Visible = false;
                radianLabel.Visible = false;
                startAngleLabel.Visible = false;
                startAngleUnitLabel.Visible = false;
                radianUnitLabel.Visible = false;
                rewindingDirectionLabel.Visible = false;
                literalDirectionLabel.Visible = false;
                radiusTextBox.Visible = false;
                radianTextBox.Visible = false;
                startAngleTextBox.Visible = false;
                rewindingDirectionComboBox.Visible = false;
                literalDirectionComboBox.Visible = false;
                useTemplateCheckBox.Visible = false;
                templateTextBox.Visible = false;
                templateHelpButton.Visible = false;

                // In mode 1 the form has no accept button, so Enter no longer presses OK;
                // VariableTextBox_KeyPress swallows Enter only in mode 0.
                AcceptButton = null;
            }
            else if (textTypeComboBox.SelectedIndex == 2)
            {
                textWidthLabel.Visible = false;
                textWidthTextBox.Visible = false;
                textWidthUnitLabel.Visible = false;
                textOverflowLabel.Visible = false;
                textOverflowComboBox.Visible = false;
                radiusLabel.Visible = true;
                radiusUnitLabel.Visible = true;
                radianLabel.Visible = true;
                startAngleLabel.Visible = true;
                startAngleUnitLabel.Visible = true;
                radianUnitLabel.Visible = true;
                rewindingDirectionLabel.Visible = true;
                literalDirectionLabel.Visible = true;
                radiusTextBox.Visible = true;
                radianTextBox.Visible = true;
                startAngleTextBox.Visible = true;
                rewindingDirectionComboBox.Visible = true;
                literalDirectionComboBox.Visible = true;
                useTemplateCheckBox.Visible = false;
                templateTextBox.Visible = false;
                templateHelpButton.Visible = false;

                AcceptButton = okButton;
            }
        }

        /// <summary>
        /// In text mode 0, Enter is discarded so it does nothing in the data box. Char 1 is what
        /// Ctrl+A produces, and it is turned into select-all.
        /// </summary>
        private void VariableTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (textTypeComboBox.SelectedIndex == 0 && e.KeyChar == '\r')
            {
                e.Handled = true;
            }
            if (e.KeyChar == 1)
            {
                ((TextBox)sender).SelectAll();
                e.Handled = true;
            }
        }
        
        /// <summary>
        /// Character zoom is editable only for overflow option 0; other options disable it, and the
        /// stored zoom stays at its last value.
        /// </summary>
        private void TextOverflowComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (textOverflowComboBox.SelectedIndex == 0)
            {
                charZoomNumericUpDown.Enabled = true;
            }
            else
            {
                charZoomNumericUpDown.Enabled = false;
            }
        }
       
        /// <summary>
        /// A mouse press opens the color dialog instead of a list. The chosen color becomes the
        /// combo's BackColor, which OK_Click stores. The same colorDialog instance serves the
        /// outline color too, so it opens on the last color picked in either.
        /// </summary>
        private void TextColorComboBox_MouseDown(object sender, MouseEventArgs e)
        {
            ColorDialog MyDialog = colorDialog;
            if (MyDialog.ShowDialog() == DialogResult.OK)
            {
                textColorComboBox.BackColor = MyDialog.Color;
            }
        }
        
        /// <summary>
        /// Shows the template help text in the language picked by the same prefix test as the rest
        /// of the form.
        /// </summary>
        private void TemplateHelpButton_Click(object sender, EventArgs e)
        {
            if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
            {
                MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(27196), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(27950), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(27970), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(29298), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        
        /// <summary>
        /// The outline width, style and color controls can be changed only while outlineCheckBox is
        /// checked.
        /// </summary>
        private void OutlineCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            outlineGroupBox.Enabled = outlineCheckBox.Checked;
        }
        
        /// <summary>
        /// Same dialog as the text color; the result is kept as the combo's BackColor and saved by
        /// OK_Click.
        /// </summary>
        private void OutlineColorComboBox_MouseDown(object sender, MouseEventArgs e)
        {
            ColorDialog MyDialog = colorDialog;
            if (MyDialog.ShowDialog() == DialogResult.OK)
            {
                outlineColorComboBox.BackColor = MyDialog.Color;
            }
        }
        
        /// <summary>
        /// Share names may contain only letters and digits (plus backspace), and a digit is refused
        /// as the first character: A1 can be typed, but 1A is blocked at the first key.
        /// </summary>
        private void ShareNameComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsLetter(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            if (Char.IsDigit(e.KeyChar) && shareNameComboBox.Text.Trim() == "")
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Runs after Load has filled the controls; selecting all lets the first keystroke replace
        /// the shown variable's data.
        /// </summary>
        private void TextPropertyForm_Shown(object sender, EventArgs e)
        {
            variableTextBox.Focus();
            variableTextBox.SelectAll();
        }
    }
}
