/*
 * Edits the list of variables whose data makes up an RFID object's encoded content, along with the
 * encoder, HF, read-ID and password settings spread over three tabs. On load, the object's
 * variables are deep-cloned into a working list. Variables shared by other label objects are
 * cloned in with fresh ids, and every distinct share name goes into ComboBox8. Each ListView1 row
 * points at its variable through a Tag holding the variable id, and NextVariableId hands out ids
 * above the highest one loaded. The add, delete, up and down handlers change the rows, then
 * FillCurrentDatas rebuilds the preview text in TextBox13 from the rows in display order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LannoVel
{
	public partial class RFIDPropertyForm : Form
	{
		private string PrinterName_l;

		/// <summary>
		/// Other label objects whose shared variables are pulled into this form at load. It must be
		/// non-null before the form loads, because load enumerates it.
		/// </summary>
		public List<LabelObject> LabelObjectList;

		/// <summary>
		/// The RFID object being edited. Load reads its Variables, its datachild_IDs row order and
		/// all of its encoder, HF, read-ID and password settings.
		/// </summary>
		public LabelObject RFIDObject;

		/// <summary>
		/// Working list of variables. ListView1 rows refer into it by id, so every row's Tag must
		/// match the id of one entry here.
		/// </summary>
		private List<CommonClass.Variable> Variables_p;

		/// <summary>
		/// Highest variable id handed out so far. Load raises it to the largest loaded id so that
		/// new ids never collide with existing ones.
		/// </summary>
		private int num_p;

		/// <summary>
		/// When true, load fills in default settings and creates one empty variable. When false, it
		/// restores rows and settings from RFIDObject.
		/// </summary>
		private bool RfidNewSet_p;

		/// <summary>
		/// Optional table. When it is non-null, its column captions become the choices in the three
		/// password-field combo boxes.
		/// </summary>
		private DataTable LabelDatabase_p;

		private int CurrentDatabaseRecordIndex_p;

		/// <summary>
		/// -1 means no fixed encoder. Any other value is forced into ComboBox9 at load and locks
		/// the read-ID controls.
		/// </summary>
		public int RFIDEncodertype;

		public int ReadIDOnly_type;

		public int RFIDerrortimes;

		public int HFmodulepower;

		public int ReadIDTimeout;

		public bool ReadIDSave2File;

		public string ReadIDSave2File_path;

		private IContainer components;

		private TabControl TabControl1;

		private TabPage TabPage1;

		private ListView ListView1;

		private ColumnHeader ColumnHeader1;

		private ColumnHeader ColumnHeader2;

		private GroupBox GroupBox1;

		private TextBox TextBox13;

		private Button Button1;

		private Button Button2;

		private Button Button3;

		private Button Button4;

		private GroupBox GroupBox2;

		private ComboBox ComboBox23;

		private Label Label1;

		private ComboBox ComboBox8;

		private Label Label2;

		private ComboBox ComboBox6;

		private Label Label3;

		private ComboBox ComboBox19;

		private Label Label4;

		private TextBox TextBox5;

		private Button Button5;

		private Label Label5;

		private TabPage TabPage2;

		private GroupBox GroupBox3;

		private GroupBox GroupBox4;

		private Button Button6;

		private Button Button7;

		private Label Label6;

		private ComboBox ComboBox11;

		private Label Label7;

		private ComboBox ComboBox16;

		private Label Label8;

		private ComboBox ComboBox17;

		private Label Label9;

		private GroupBox GroupBox5;

		private Label Label10;

		private NumericUpDown NumericUpDown5;

		private Label Label11;

		private TabPage TabPage3;

		private GroupBox GroupBox6;

		private ComboBox ComboBox3;

		private Label Label12;

		private Label Label13;

		private Label Label14;

		private ComboBox ComboBox7;

		private ComboBox ComboBox5;

		private ComboBox ComboBox2;

		private Label Label15;

		private ComboBox ComboBox13;

		private Label Label16;

		private GroupBox GroupBox7;

		private TextBox TextBox1;

		private Label Label17;

		private TextBox TextBox4;

		private Label Label18;

		private GroupBox GroupBox8;

		private CheckBox CheckBox47;

		private TextBox TextBox24;

		private Label Label19;

		private ComboBox ComboBox9;

		private GroupBox GroupBox9;

		private Label Label20;

		private TextBox TextBox15;

		private ComboBox ComboBox20;

		private Label Label21;

		private Button Button8;

		private ComboBox ComboBox10;

		private Label Label22;

		private Label Label23;

		private NumericUpDown NumericUpDown1;

		private Label Label24;

		private CheckBox CheckBox34;

		private ComboBox ComboBox1;

		private Button Button9;

		private TextBox TextBox37;

		private CheckBox CheckBox45;

		private OpenFileDialog OpenFileDialog1;

		private ComboBox ComboBox31;

		private Label Label25;

		private ComboBox ComboBox22;

		private CheckBox CheckBox33;

		private CheckBox CheckBox46;

		private ComboBox ComboBox18;

		private Label Label26;

		private CheckBox CheckBox19;

		private ComboBox ComboBox14;

		private Label Label27;

		private CheckBox CheckBox18;

		private CheckBox CheckBox8;

		private ComboBox ComboBox15;

		private Label Label28;

		private CheckBox CheckBox20;

		public string PrinterName
		{
			get
			{
				return PrinterName_l;
			}
			set
			{
				PrinterName_l = value;
			}
		}

		public bool RfidNewSet
		{
			get
			{
				return RfidNewSet_p;
			}
			set
			{
				RfidNewSet_p = value;
			}
		}

		public DataTable LabelDatabase
		{
			get
			{
				return LabelDatabase_p;
			}
			set
			{
				LabelDatabase_p = value;
			}
		}

		public int CurrentDatabaseRecordIndex
		{
			get
			{
				return CurrentDatabaseRecordIndex_p;
			}
			set
			{
				CurrentDatabaseRecordIndex_p = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RFIDPropertyForm()
		{
			this.Variables_p = new List<CommonClass.Variable>();
			this.CurrentDatabaseRecordIndex_p = 1;
			// The -1 default is the "no fixed encoder" marker that load tests.
			this.RFIDEncodertype = -1;
			this.RFIDerrortimes = 2;
			this.ReadIDTimeout = 1000;
			this.ReadIDSave2File_path = "";
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private int NextVariableId()
		{
			this.num_p++;
			return this.num_p;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RFIDPropertyForm_Load(object sender, EventArgs e)
		{
			this.ListView1.Columns[0].Width = 50;
			this.ListView1.Columns[1].Width = 140;
			this.ComboBox8.Items.Clear();
			this.ComboBox8.SelectedIndex = -1;
			// The form edits this cloned list rather than RFIDObject.Variables directly.
			this.Variables_p = this.DeepClone<List<CommonClass.Variable>>(this.RFIDObject.Variables);
			CommonClass.Variable tmpvar;
			foreach (CommonClass.Variable item in this.Variables_p)
			{
				tmpvar = item;
				if (this.num_p < tmpvar.id)
				{
					this.num_p = tmpvar.id;
				}
				// Collects each non-empty share name once. Names are compared against the items
				// already in ComboBox8.
				if (tmpvar.sharename.Length > 0 && !this.ComboBox8.Items.Contains(tmpvar.sharename))
				{
					this.ComboBox8.Items.Add(tmpvar.sharename);
				}
			}
			// Integer arithmetic in this block is checked, so an overflow throws instead of
			// wrapping.
			checked
			{
				foreach (LabelObject item2 in this.LabelObjectList)
				{
					foreach (CommonClass.Variable item3 in item2.Variables)
					{
						tmpvar = item3;
						// A share name already listed is skipped. A shared variable is therefore
						// pulled in only once, even if several objects, or RFIDObject itself,
						// carry the same name.
						if (tmpvar.sharename.Length > 0 && !this.ComboBox8.Items.Contains(tmpvar.sharename))
						{
							this.ComboBox8.Items.Add(tmpvar.sharename);
							CommonClass.Variable item = (CommonClass.Variable)this.DeepCloneObject(tmpvar);
							// The clone gets a fresh id so it cannot clash with the ids already in
							// the working list.
							item.id = NextVariableId();
							this.Variables_p.Add(item);
						}
					}
				}
				if (this.LabelDatabase_p != null)
				{
					this.ComboBox14.Items.Clear();
					// The same caption list is loaded into all three combo boxes. If the table has
					// no columns, the following SelectedIndex = 0 assignments throw
					// ArgumentOutOfRangeException.
					int num = this.LabelDatabase_p.Columns.Count - 1;
					for (int i = 0; i <= num; i++)
					{
						this.ComboBox14.Items.Add(this.LabelDatabase_p.Columns[i].Caption);
					}
					this.ComboBox15.Items.Clear();
					int num2 = this.LabelDatabase_p.Columns.Count - 1;
					for (int i = 0; i <= num2; i++)
					{
						this.ComboBox15.Items.Add(this.LabelDatabase_p.Columns[i].Caption);
					}
					this.ComboBox18.Items.Clear();
					int num3 = this.LabelDatabase_p.Columns.Count - 1;
					for (int i = 0; i <= num3; i++)
					{
						this.ComboBox18.Items.Add(this.LabelDatabase_p.Columns[i].Caption);
					}
					this.ComboBox14.SelectedIndex = 0;
					this.ComboBox15.SelectedIndex = 0;
					this.ComboBox18.SelectedIndex = 0;
				}
				if (this.RfidNewSet)
				{
					// A new RFID object starts with one default variable row. Every setting
					// control is then reset to its first choice or default value.
					this.Add_label();
					this.ComboBox9.SelectedIndex = 0;
					this.ComboBox11.SelectedIndex = 0;
					this.ComboBox17.SelectedIndex = 1;
					this.ComboBox10.SelectedIndex = 0;
					this.ComboBox16.SelectedIndex = 0;
					this.NumericUpDown5.Value = new decimal(1.0);
					this.TextBox15.Text = StringTable.Get(1942);
					this.ComboBox20.SelectedIndex = 0;
					this.CheckBox33.Checked = false;
					this.ComboBox22.SelectedIndex = 0;
					this.CheckBox34.Checked = false;
					this.ComboBox1.SelectedIndex = 0;
					this.ComboBox1.Enabled = false;
					this.ComboBox31.SelectedIndex = 0;
					this.ComboBox31.Enabled = false;
					this.CheckBox45.Checked = false;
					this.TextBox37.Text = "";
					this.NumericUpDown1.Value = new decimal(1000);
					this.ComboBox3.SelectedIndex = 0;
					this.ComboBox5.SelectedIndex = 0;
					this.ComboBox7.SelectedIndex = 0;
					this.ComboBox13.SelectedIndex = 0;
					this.ComboBox2.SelectedIndex = 0;
					this.TextBox4.Text = StringTable.Get(92368);
					this.TextBox1.Text = StringTable.Get(92368);
					this.CheckBox47.Checked = false;
					this.TextBox24.Text = StringTable.Get(92368);
					this.CheckBox8.Checked = false;
					// A fixed encoder type overrides the default encoder choice and locks the
					// read-ID-only controls.
					if (this.RFIDEncodertype != -1)
					{
						this.CheckBox34.Enabled = false;
						this.ComboBox1.Enabled = false;
						this.NumericUpDown1.Enabled = false;
						this.ComboBox9.SelectedIndex = this.RFIDEncodertype;
					}
				}
				else
				{
					// datachild_IDs is a delimited list of variable ids that gives the row order.
					// RemoveEmptyEntries drops blanks left by repeated delimiters.
					string[] array = this.RFIDObject.datachild_IDs.Split(new string[] { StringTable.Get(4158) }, StringSplitOptions.RemoveEmptyEntries);
					for (int i = 0; i < array.Length; i = unchecked(i + 1))
					{
						int variableId = int.Parse(array[i]);
						// Each listed id must exist in the working list. A missing id gives index
						// -1, and Variables_p[-1] throws.
						int index = this.Variables_p.FindIndex(v => v.id == variableId);
						this.Add_label(this.Variables_p[index]);
					}
					this.ComboBox9.SelectedIndex = this.RFIDObject.RFIDEncodertype;
					this.ComboBox11.SelectedIndex = this.RFIDObject.RFIDDatablock;
					this.ComboBox17.SelectedIndex = this.RFIDObject.RFIDDatatype;
					this.ComboBox10.SelectedIndex = this.RFIDObject.DataAlignment;
					this.ComboBox16.SelectedIndex = this.RFIDObject.RFIDTextencoding;
					// Error retries are kept at 1 or more, so a stored 0 shows as 1.
					this.NumericUpDown5.Value = new decimal((this.RFIDObject.RFIDerrortimes > 0) ? this.RFIDObject.RFIDerrortimes : 1);
					this.TextBox15.Text = this.RFIDObject.HFstartblock.ToString();
					this.ComboBox20.SelectedIndex = this.RFIDObject.HFmodulepower;
					this.CheckBox33.Checked = this.RFIDObject.HFlocklabel;
					this.ComboBox22.SelectedIndex = this.RFIDObject.HFlabeltype;
					this.CheckBox46.Checked = this.RFIDObject.HFreadverifylabel;
					this.CheckBox34.Checked = this.RFIDObject.ReadIDOnly;
					this.ComboBox1.SelectedIndex = this.RFIDObject.ReadIDOnly_type;
					this.ComboBox31.SelectedIndex = this.RFIDObject.ReadIDProcess;
					this.CheckBox45.Checked = this.RFIDObject.ReadIDSave2File;
					this.TextBox37.Text = this.RFIDObject.ReadIDSave2File_path;
					// Read-ID timeout is clamped to at least 100. A stored 50 shows as 100, while
					// 1500 shows unchanged.
					this.NumericUpDown1.Value = new decimal((this.RFIDObject.ReadIDTimeout < 100) ? 100 : this.RFIDObject.ReadIDTimeout);
					this.ComboBox3.SelectedIndex = this.RFIDObject.RFIDepccontrol;
					this.ComboBox5.SelectedIndex = this.RFIDObject.RFIDusercontrol;
					this.ComboBox7.SelectedIndex = this.RFIDObject.RFIDtidcontrol;
					this.ComboBox13.SelectedIndex = this.RFIDObject.RFIDaccesspwdcontrol;
					this.ComboBox2.SelectedIndex = this.RFIDObject.RFIDkillpwdcontrol;
					this.TextBox4.Text = this.RFIDObject.RFIDaccessnewpwd;
					this.TextBox1.Text = this.RFIDObject.RFIDaccessoldpwd;
					this.CheckBox47.Checked = this.RFIDObject.usekillpwd;
					this.TextBox24.Text = this.RFIDObject.RFIDkillpwd;
					this.CheckBox8.Checked = this.RFIDObject.Datalengthdoublewords;
					// Any exception here, such as a stored field index beyond the combo's items
					// when no database columns were loaded, is swallowed. The assignments after
					// the failing one are then skipped.
					try
					{
						this.CheckBox18.Checked = this.RFIDObject.accesspwdfromdatabase;
						this.ComboBox14.SelectedIndex = this.RFIDObject.accesspwdfield;
						this.CheckBox20.Checked = this.RFIDObject.oldpwdfromdatabase;
						this.ComboBox15.SelectedIndex = this.RFIDObject.oldpwdfield;
						this.CheckBox19.Checked = this.RFIDObject.killpwdfromdatabase;
						this.ComboBox18.SelectedIndex = this.RFIDObject.killpwdfield;
					}
					catch
					{
					}
					// Read-ID-only objects open on the second tab. The fixed-encoder lock is
					// applied only when read-ID-only is off.
					if (this.CheckBox34.Checked)
					{
						this.TabControl1.SelectedIndex = 1;
					}
					else if (this.RFIDEncodertype != -1)
					{
						this.CheckBox34.Enabled = false;
						this.NumericUpDown1.Enabled = false;
						this.ComboBox9.SelectedIndex = this.RFIDEncodertype;
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Add_label()
		{
			CommonClass.Variable item = new CommonClass.Variable
			{
				type = 0,
				id = NextVariableId(),
				status = 0,
				sharename = "",
				sharetimes = 0,
				data = StringTable.Get(92368),
				serialtype = 0,
				serialstep = 1,
				fixedlength = 0,
				serialchars = StringTable.Get(92368),
				databasefield = -1,
				keyboardprompt = "",
				datetimetype = 0,
				datetimeoffset = 0
			};
			this.Variables_p.Add(item);
			ListViewItem listViewItem = new ListViewItem();
			// The row caption depends on the variable type and on whether the UI language starts
			// with a given prefix. Because type is 0 here, only the first branch runs.
			if (item.type == 0)
			{
				listViewItem.Text = (CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)) ? StringTable.Get(23420) : StringTable.Get(23406));
			}
			else if (item.type == 1)
			{
				listViewItem.Text = (CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)) ? StringTable.Get(23436) : StringTable.Get(23428));
			}
			else if (item.type == 2)
			{
				listViewItem.Text = (CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)) ? StringTable.Get(23458) : StringTable.Get(23446));
			}
			else if (item.type == 3)
			{
				listViewItem.Text = (CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)) ? StringTable.Get(23474) : StringTable.Get(23466));
			}
			else if (item.type == 4)
			{
				listViewItem.Text = (CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)) ? StringTable.Get(23484) : StringTable.Get(23484));
			}
			else if (item.type == 5)
			{
				listViewItem.Text = (CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)) ? StringTable.Get(23494) : StringTable.Get(23494));
			}
			// The id in Tag is the only link from a row back to its variable. The selection and
			// delete handlers look variables up by it.
			listViewItem.Tag = item.id;
			ListViewItem.ListViewSubItem listViewSubItem = new ListViewItem.ListViewSubItem();
			listViewSubItem.Text = item.data;
			listViewItem.SubItems.Add(listViewSubItem);
			this.ListView1.Items.Add(listViewItem);
			ListView listView = this.ListView1;
			checked
			{
				// Selecting the new last row makes it the current row for the edit and move
				// buttons.
				listView.Items[this.ListView1.Items.Count - 1].Selected = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Add_label(CommonClass.Variable variable)
		{
			ListViewItem listViewItem = new ListViewItem();
			if (variable.type == 0)
			{
				listViewItem.Text = (CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)) ? StringTable.Get(23420) : StringTable.Get(23406));
			}
			else if (variable.type == 1)
			{
				listViewItem.Text = (CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)) ? StringTable.Get(23436) : StringTable.Get(23428));
			}
			else if (variable.type == 2)
			{
				listViewItem.Text = (CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)) ? StringTable.Get(23458) : StringTable.Get(23446));
			}
			else if (variable.type == 3)
			{
				listViewItem.Text = (CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)) ? StringTable.Get(23474) : StringTable.Get(23466));
			}
			else if (variable.type == 4)
			{
				listViewItem.Text = (CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)) ? StringTable.Get(23484) : StringTable.Get(23484));
			}
			else if (variable.type == 5)
			{
				listViewItem.Text = (CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)) ? StringTable.Get(23494) : StringTable.Get(23494));
			}
			listViewItem.Tag = variable.id;
			ListViewItem.ListViewSubItem listViewSubItem = new ListViewItem.ListViewSubItem();
			listViewSubItem.Text = variable.data;
			listViewItem.SubItems.Add(listViewSubItem);
			this.ListView1.Items.Add(listViewItem);
			ListView listView = this.ListView1;
			checked
			{
				listView.Items[this.ListView1.Items.Count - 1].Selected = true;
			}
			// The preview is rebuilt after every row, so after load it reflects all restored rows.
			this.FillCurrentDatas();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FillCurrentDatas()
		{
			string text = "";
			foreach (ListViewItem item in this.ListView1.Items)
			{
				text += item.SubItems[1].Text;
			}
			this.TextBox13.Text = text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ListView1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.ListView1.SelectedItems.Count > 0)
			{
				int tagidx = Convert.ToInt32(this.ListView1.SelectedItems[0].Tag);
				foreach (CommonClass.Variable item in this.Variables_p)
				{
					CommonClass.Variable tmpvar = item;
					if (tmpvar.id == tagidx)
					{
						this.ComboBox6.SelectedIndex = tmpvar.type;
						if (this.ComboBox6.SelectedIndex == 2)
						{
							this.ComboBox23.SelectedIndex = tmpvar.datetimetype;
						}
						else if (this.ComboBox6.SelectedIndex == 3)
						{
							this.ComboBox19.SelectedIndex = tmpvar.databasefield;
						}
						this.TextBox5.Text = tmpvar.data;
						// Setting Text rather than choosing an item lets a share name display even
						// if it is not among the combo's items.
						this.ComboBox8.Text = tmpvar.sharename;
						break;
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Button1_Click(object sender, EventArgs e)
		{
			this.Add_label();
			this.FillCurrentDatas();
			this.ListView1.Focus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Button3_Click(object sender, EventArgs e)
		{
			if (this.ListView1.SelectedItems.Count > 0 && this.ListView1.Items.Count > 1)
			{
				int tagid = Convert.ToInt32(this.ListView1.SelectedItems[0].Tag);
				int index = this.ListView1.SelectedItems[0].Index;
				this.ListView1.SelectedItems[0].Remove();
				checked
				{
					// After removal, the row that moved into the gap is selected, or the last row
					// otherwise. With 4 rows, removing index 1 leaves 3 and selects index 1;
					// removing index 3 selects the new last, index 2.
					if (index < this.ListView1.Items.Count - 1)
					{
						this.ListView1.Items[index].Selected = true;
					}
					else
					{
						ListView listView = this.ListView1;
						listView.Items[this.ListView1.Items.Count - 1].Selected = true;
					}
					int num = this.Variables_p.FindIndex(v => v.id == tagid);
					if (num > -1)
					{
						CommonClass.Variable variable = this.Variables_p[num];
						// For a shared variable, sharetimes counts its uses. It drops by one per
						// deletion and the variable, with its name in ComboBox8, goes only when
						// the count falls below 1: 2 becomes 1 and is kept, 1 becomes 0 and is
						// removed.
						if (variable.sharename.Length > 0)
						{
							variable.sharetimes--;
							if (variable.sharetimes < 1)
							{
								this.ComboBox8.Items.Remove(variable.sharename);
								this.Variables_p.RemoveAt(num);
							}
							else
							{
								// The decremented count is stored back into the list entry.
								this.Variables_p[num] = variable;
							}
						}
						else
						{
							this.Variables_p.RemoveAt(num);
						}
					}
					this.FillCurrentDatas();
				}
			}
			this.ListView1.Focus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Up_Click(object sender, EventArgs e)
		{
			if (this.ListView1.SelectedItems.Count > 0 && this.ListView1.SelectedItems[0].Index != 0)
			{
				this.ListView1.BeginUpdate();
				checked
				{
					foreach (ListViewItem selectedItem in this.ListView1.SelectedItems)
					{
						ListViewItem listViewItem = selectedItem;
						int index = selectedItem.Index;
						this.ListView1.Items.RemoveAt(index);
						this.ListView1.Items.Insert(index - 1, listViewItem);
					}
					this.ListView1.EndUpdate();
					this.FillCurrentDatas();
				}
			}
			this.ListView1.Focus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Down_Click(object sender, EventArgs e)
		{
			if (this.ListView1.SelectedItems.Count > 0)
			{
				checked
				{
					if (this.ListView1.SelectedItems[this.ListView1.SelectedItems.Count - 1].Index < this.ListView1.Items.Count - 1)
					{
						this.ListView1.BeginUpdate();
						int count = this.ListView1.SelectedItems.Count;
						foreach (ListViewItem selectedItem in this.ListView1.SelectedItems)
						{
							ListViewItem listViewItem = selectedItem;
							int index = selectedItem.Index;
							this.ListView1.Items.RemoveAt(index);
							this.ListView1.Items.Insert(index + count, listViewItem);
						}
						this.ListView1.EndUpdate();
						this.FillCurrentDatas();
					}
				}
			}
			this.ListView1.Focus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ListView1_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.ListView1.SelectedItems.Count == 0 && this.ListView1.FocusedItem != null && this.ListView1.GetItemAt(e.X, e.Y) == null)
			{
				this.ListView1.FocusedItem.Selected = true;
			}
		}
	}
}
