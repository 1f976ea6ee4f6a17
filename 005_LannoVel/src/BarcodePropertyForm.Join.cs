using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace LannoVel
{
	/// <summary>
	/// The pieces of this dialog name one control or value under up to three names: the readable
	/// fields of BarcodePropertyForm.cs, the designer defaults of BarcodePropertyForm.Ok.cs and the
	/// obfuscated names of BarcodePropertyForm.Variables.cs, .VariableEvents.cs and .Commands.cs. The readable field holds it; the other names lead to it.
	/// </summary>
	public partial class BarcodePropertyForm : System.Windows.Forms.Form
	{
		#region Names of BarcodePropertyForm.Ok.cs
		private TextBox textBox1 => textbox_leftspace;
		private TextBox textBox2 => textbox_datacell;
		private ComboBox comboBox1 => combobox_barcodekind;
		private TabControl toolBox1 => tabControl1;
		private bool addportprint => BarcodeNewSet;
		private ListView listView1 => listview1;
		private List<CommonClass.Variable> Variable => variablelist;
		private ComboBox textBox18 => combobox_scale;
		private ComboBox textBox6 => combobox_ratio;
		private ComboBox comboBox7 => combobox_pdf417_rows;
		private ComboBox comboBox4 => combobox_pdf417_columns;
		private ComboBox comboBox2 => combobox_direction;
		private TextBox textBox3 => textbox_height;
		private CheckBox checkBox1 => checkbox_startchar;
		private ComboBox comboBox9 => combobox_level;
		private ComboBox comboBox5 => combobox_textposition;
		private TextBox textBox7 => textbox_offset;
		private ComboBox comboBox6 => combobox_testalign;
		private CheckBox checkBox7 => checkbox_textusetemplate;
		private TextBox textBox20 => textbox_Texttemplate;
		private ComboBox comboBox3 => combobox_charencoding;
		private ComboBox comboBox10 => combobox_qrversion;
		private ComboBox comboBox8 => combobox_dataMatrixzoom;
		private int BarcodeAdjustValue => baradjustvalue;
		private ComboBox ColorButton10 => combobox_color;
		private ComboBox YourFont2 => combobox_fontname;
		private ComboBox fontstylecombobox1 => combobox_fontstyle;
		private ComboBox HeightUpDown17 => combobox_fontsize;
		private CheckBox WhiteTextBackGround1 => checkbox_blackbackground;
		private TextBox numericUpDown4 => textbox_charspace;
		private NumericUpDown numericUpDown7 => nudn_resizetime;
		private CheckBox checkBox8 => checkbox_transparent;
		private CheckBox checkBox2 => checkbox_notprint;
		private CheckBox checkBox6 => checkbox_lockobject;
		private TextBox textBox8 => textbox_refX;
		private TextBox textBox9 => textbox_refY;
		#endregion

		#region Obfuscated names of BarcodePropertyForm.Variables.cs, .VariableEvents.cs and .Commands.cs
		private ListView C1fV2PAmyg => listview1;
		private List<CommonClass.Variable> Pt7NqeVXfD => variablelist;
		private ComboBox H36N7SNkQo => combobox_variabletype;
		private Label Gj7NFHvsKD => label_databasefield;
		private ComboBox UjCNOKVVDV => combobox_databasefield;
		private ComboBox TJIVBla6F6 => combobox_datetimetype;
		private DataTable u1cNU6mJli => LabelDatabase;
		private int oJ6NnY56IM => CurrentDatabaseRecordIndex;
		private TextBox sGNNckgZgq => textbox_leftspace;
		private ComboBox gXwN33M6Yg => combobox_barcodekind;
		private ComboBox QNgN89fE2u => combobox_sharename;
		private ComboBox YV2NXAHt2M => combobox_scale;
		private ComboBox zIoVLx6kDN => combobox_color;
		private ColorDialog mZ6VOgKdlt => colorDialog1;
		private IContainer a9VNBYeP90 => components;
		private int Dx1Nj5M78r
		{
			get { return baradjustvalue; }
			set { baradjustvalue = value; }
		}
		#endregion

		/// <summary>
		/// Puts the caret in the part's data box once the dialog is on screen, its text selected,
		/// so typing replaces it (the same as entering the joined data box does).
		/// </summary>
		private void BarcodePropertyForm_Shown(object sender, EventArgs e)
		{
			sGNNckgZgq.Focus();
			sGNNckgZgq.SelectAll();
		}

		/// <summary>
		/// True when the text is digits only and fits a long: "012345678905" passes, "01234567890A",
		/// "-1" and "" do not. The UPC-A check in UpDown13_ValueChanged rejects alpha data with it.
		/// </summary>
		private bool IsInt64(string text)
		{
			long value;
			return long.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out value);
		}

		#region Id matchers of BarcodePropertyForm.VariableEvents.cs: each finds the variable whose id it holds
		private sealed class iNkyc6YYrUdaMSQawYE
		{
			public int SxJLraeUoe;

			internal bool E6WLpmgMeP(CommonClass.Variable v) { return v.id == SxJLraeUoe; }
		}

		private sealed class zSW9fIYM9eYWhHfbwF4
		{
			public int JHmLkunD9K;

			internal bool uuNL6d3J48(CommonClass.Variable v) { return v.id == JHmLkunD9K; }
		}

		private sealed class G6nCy4Ykpp09d5kOr8X
		{
			public int fBAL9XnCAD;

			internal bool AHBLRjhX5n(CommonClass.Variable v) { return v.id == fBAL9XnCAD; }
		}

		private sealed class Wj7UVcYAqLNl5Qeqrqs
		{
			public int JcJL7VWgZO;

			internal bool OidLaYUDHk(CommonClass.Variable v) { return v.id == JcJL7VWgZO; }

			internal bool dfALva42Kg(CommonClass.Variable v) { return v.id == JcJL7VWgZO; }
		}

		private sealed class VGF4fJYrGd3xMamoqVT
		{
			public int yLQLYwiTFb;

			internal bool kitLL32adC(CommonClass.Variable v) { return v.id == yLQLYwiTFb; }
		}

		private sealed class d5iaFFY8ZQqi2ubP8cg
		{
			public int EWwLuJa5dC;

			internal bool wdXLOfEr40(CommonClass.Variable v) { return v.id == EWwLuJa5dC; }

			internal bool cKsLFyRpLd(CommonClass.Variable v) { return v.id == EWwLuJa5dC; }
		}

		private sealed class VG0jVYY4YeDos5Av7wr
		{
			public int Cm6LxQOYOV;

			internal bool u31LIGFViP(CommonClass.Variable v) { return v.id == Cm6LxQOYOV; }
		}
		#endregion
	}
}
