/*
 * Gives existing controls and state fields a second name through read-only getters. Each access
 * reads the field anew, so it sees later reassignments, and writes must go to the named field.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace LannoVel
{
	/// <summary>
	/// RFIDPropertyForm.Variables.cs, RFIDPropertyForm.OkAndSettings.cs and RFIDPropertyForm.TagType.cs name this dialog's controls and state by
	/// obfuscated names; RFIDPropertyForm.cs holds them under readable ones, and each obfuscated
	/// name leads to the readable field.
	/// </summary>
	public partial class RFIDPropertyForm : Form
	{
		private ListView GpT6XCmNMS => ListView1;
		private List<CommonClass.Variable> DW065PQdIj => Variables_p;
		private ComboBox YrT6L0qcc9 => ComboBox6;
		/// <summary>
		/// Hidden at start, as is Yb66O4l3lw.
		/// </summary>
		private ComboBox rBN69V7w39 => ComboBox23;
		private ComboBox Yb66O4l3lw => ComboBox19;
		private TextBox Wji6umEDae => TextBox5;
		private ComboBox UCv6vawwVZ => ComboBox8;
		private TextBox sHx61YaK0t => TextBox13;
		/// <summary>
		/// Tag types Gen2 to Gen2V4 sit at indexes 0 to 3.
		/// </summary>
		private ComboBox H0tkcuP3gp => ComboBox9;
		private ComboBox JNP6Klw7K9 => ComboBox11;
		/// <summary>
		/// Items "0" to "3"; a change runs DataTypeComboBox_SelectedIndexChanged.
		/// </summary>
		private ComboBox EA06gLQVn8 => ComboBox17;
		private ComboBox dCskHXanou => ComboBox10;
		private ComboBox Xs46tHj1Cc => ComboBox16;
		/// <summary>
		/// Range 1 to 99, starting at 2.
		/// </summary>
		private NumericUpDown DJj6DYMFKr => NumericUpDown5;
		private TextBox uHkkhNO6iN => TextBox15;
		private ComboBox C4YkXhFtUl => ComboBox20;
		private CheckBox lWLkFnaOYq => CheckBox33;
		private ComboBox kXGkOGvVkE => ComboBox22;
		private CheckBox fJmku1aEjI => CheckBox46;
		private CheckBox VBwkk4Sa13 => CheckBox34;
		private ComboBox JqBkRZjxVd => ComboBox1;
		private ComboBox tnkkLk4Sn8 => ComboBox31;
		private CheckBox J8Zkv4ERxE => CheckBox45;
		private TextBox RRUkamTQTv => TextBox37;
		/// <summary>
		/// Range 100 to 60000 in steps of 100, starting at 1000 and disabled.
		/// </summary>
		private NumericUpDown P3okr8W1Pe => NumericUpDown1;
		/// <summary>
		/// This box and the next four lock boxes list "0" to "6", each with its own
		/// LockSettingChanged handler.
		/// </summary>
		private ComboBox CO16WBCyTd => ComboBox3;
		private ComboBox VBm6zQjAt8 => ComboBox5;
		private ComboBox zyL6d7VGnK => ComboBox7;
		private ComboBox eoQkfCI0WK => ComboBox13;
		private ComboBox WM3kyKAn5d => ComboBox2;
		/// <summary>
		/// This field, the next one and M3IkBBpMtl take eight characters, start disabled and each
		/// have their own key filter.
		/// </summary>
		private TextBox kp4kwbbfNJ => TextBox4;
		private TextBox fspkU9b45d => TextBox1;
		private CheckBox aQpkjeS1Tl => CheckBox47;
		private TextBox M3IkBBpMtl => TextBox24;
		private CheckBox VGgkP0TZGq => CheckBox18;
		private CheckBox jJWkeCeFoN => CheckBox20;
		private CheckBox Xcvkoi85qY => CheckBox19;
		private ComboBox O3EkGoCFRF => ComboBox14;
		/// <summary>
		/// Starts disabled with no handler attached.
		/// </summary>
		private ComboBox KSikQ5QlbK => ComboBox15;
		private ComboBox lHNkIqLBDN => ComboBox18;
		private CheckBox bbskAtBRoY => CheckBox8;
		private TabControl Hqq63hDZhx => TabControl1;
		private OpenFileDialog fb8k7uSurZ => OpenFileDialog1;
		private IContainer nGw6SnsaDj => components;
		/// <summary>
		/// Both buttons start disabled.
		/// </summary>
		private Button K9P6IkRso5 => Button5;
		private Button rruk9RfXGF => Button9;
		private bool MoB6B87Fod => RfidNewSet_p;
		private DataTable FfM64Q0hWM => LabelDatabase_p;
		private int VV16cAyojg => CurrentDatabaseRecordIndex_p;
		private string a7R62T0vhP => PrinterName_l;
	}
}
