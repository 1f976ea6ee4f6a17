/*
 * Builds the three-tab RFID property dialog. It creates and nests the controls, fills the fixed
 * combo lists, applies resource layout by control name and hooks up the handlers.
 */
using System.Windows.Forms;

namespace LannoVel
{
	/// <summary>
	/// Creates the controls that the pieces of this dialog use and hooks their handlers. Layout comes
	/// from RFIDPropertyForm.resx, keyed by control name.
	/// </summary>
	public partial class RFIDPropertyForm : Form
	{
		// The caption over the date-format and database-field boxes (typeComboBox_SelectedIndexChanged).
		private System.Windows.Forms.Label Yuh6Yo8nvq;
		// Shown with the text-encoding box for data types 0 and 3 (DataTypeComboBox_SelectedIndexChanged).
		private System.Windows.Forms.Label f5Z68AcRjA;
		// Enabled by tag type and read-ID-only (comboBoxTagType_SelectedIndexChanged, checkBoxLock_CheckedChanged).
		private System.Windows.Forms.Panel J8E6TG71y5;
		private System.Windows.Forms.Panel IBI6GDIkvI;
		private System.Windows.Forms.Panel zhqkSgN0XJ;
		private System.Windows.Forms.Panel MxK6sBj8J1;
		private System.Windows.Forms.Panel JQjkCnLZmy;

		/// <summary>
		/// Layout is suspended during setup and resumed once at the end. The OK button's two Click
		/// handlers run in the order they were subscribed.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RFIDPropertyForm));
			this.TabControl1 = new System.Windows.Forms.TabControl();
			this.TabPage1 = new System.Windows.Forms.TabPage();
			this.TabPage2 = new System.Windows.Forms.TabPage();
			this.TabPage3 = new System.Windows.Forms.TabPage();
			this.ListView1 = new System.Windows.Forms.ListView();
			this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.Button1 = new System.Windows.Forms.Button();
			this.Button3 = new System.Windows.Forms.Button();
			this.Button2 = new System.Windows.Forms.Button();
			this.Button4 = new System.Windows.Forms.Button();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.ComboBox6 = new System.Windows.Forms.ComboBox();
			this.ComboBox8 = new System.Windows.Forms.ComboBox();
			this.Yuh6Yo8nvq = new System.Windows.Forms.Label();
			this.ComboBox23 = new System.Windows.Forms.ComboBox();
			this.ComboBox19 = new System.Windows.Forms.ComboBox();
			this.Button5 = new System.Windows.Forms.Button();
			this.TextBox5 = new System.Windows.Forms.TextBox();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.TextBox13 = new System.Windows.Forms.TextBox();
			this.ComboBox9 = new System.Windows.Forms.ComboBox();
			this.Button8 = new System.Windows.Forms.Button();
			this.ComboBox11 = new System.Windows.Forms.ComboBox();
			this.ComboBox17 = new System.Windows.Forms.ComboBox();
			this.f5Z68AcRjA = new System.Windows.Forms.Label();
			this.ComboBox16 = new System.Windows.Forms.ComboBox();
			this.ComboBox10 = new System.Windows.Forms.ComboBox();
			this.NumericUpDown5 = new System.Windows.Forms.NumericUpDown();
			this.CheckBox8 = new System.Windows.Forms.CheckBox();
			this.GroupBox9 = new System.Windows.Forms.GroupBox();
			this.TextBox15 = new System.Windows.Forms.TextBox();
			this.ComboBox20 = new System.Windows.Forms.ComboBox();
			this.CheckBox33 = new System.Windows.Forms.CheckBox();
			this.ComboBox22 = new System.Windows.Forms.ComboBox();
			this.CheckBox46 = new System.Windows.Forms.CheckBox();
			this.GroupBox5 = new System.Windows.Forms.GroupBox();
			this.CheckBox34 = new System.Windows.Forms.CheckBox();
			this.ComboBox1 = new System.Windows.Forms.ComboBox();
			this.ComboBox31 = new System.Windows.Forms.ComboBox();
			this.NumericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.CheckBox45 = new System.Windows.Forms.CheckBox();
			this.TextBox37 = new System.Windows.Forms.TextBox();
			this.Button9 = new System.Windows.Forms.Button();
			this.J8E6TG71y5 = new System.Windows.Forms.Panel();
			this.IBI6GDIkvI = new System.Windows.Forms.Panel();
			this.zhqkSgN0XJ = new System.Windows.Forms.Panel();
			this.MxK6sBj8J1 = new System.Windows.Forms.Panel();
			this.JQjkCnLZmy = new System.Windows.Forms.Panel();
			this.GroupBox6 = new System.Windows.Forms.GroupBox();
			this.ComboBox3 = new System.Windows.Forms.ComboBox();
			this.ComboBox5 = new System.Windows.Forms.ComboBox();
			this.ComboBox7 = new System.Windows.Forms.ComboBox();
			this.ComboBox13 = new System.Windows.Forms.ComboBox();
			this.ComboBox2 = new System.Windows.Forms.ComboBox();
			this.GroupBox7 = new System.Windows.Forms.GroupBox();
			this.TextBox4 = new System.Windows.Forms.TextBox();
			this.CheckBox18 = new System.Windows.Forms.CheckBox();
			this.ComboBox14 = new System.Windows.Forms.ComboBox();
			this.TextBox1 = new System.Windows.Forms.TextBox();
			this.CheckBox20 = new System.Windows.Forms.CheckBox();
			this.ComboBox15 = new System.Windows.Forms.ComboBox();
			this.GroupBox8 = new System.Windows.Forms.GroupBox();
			this.CheckBox47 = new System.Windows.Forms.CheckBox();
			this.TextBox24 = new System.Windows.Forms.TextBox();
			this.CheckBox19 = new System.Windows.Forms.CheckBox();
			this.ComboBox18 = new System.Windows.Forms.ComboBox();
			this.Button6 = new System.Windows.Forms.Button();
			this.Button7 = new System.Windows.Forms.Button();
			this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.TabControl1.SuspendLayout();
			this.TabPage1.SuspendLayout();
			this.TabPage2.SuspendLayout();
			this.TabPage3.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			this.GroupBox9.SuspendLayout();
			this.GroupBox5.SuspendLayout();
			this.GroupBox6.SuspendLayout();
			this.GroupBox7.SuspendLayout();
			this.GroupBox8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDown5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDown1)).BeginInit();
			this.SuspendLayout();
			// 
			// TabControl1
			// 
			this.TabControl1.Controls.Add(this.TabPage1);
			this.TabControl1.Controls.Add(this.TabPage2);
			this.TabControl1.Controls.Add(this.TabPage3);
			this.TabControl1.SelectedIndex = 0;
			this.TabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControlRFID_SelectedIndexChanged);
			resources.ApplyResources(this.TabControl1, "TabControl1");
			this.TabControl1.Name = "TabControl1";
			// 
			// TabPage1
			// 
			this.TabPage1.Controls.Add(this.ListView1);
			this.TabPage1.Controls.Add(this.Button1);
			this.TabPage1.Controls.Add(this.Button3);
			this.TabPage1.Controls.Add(this.Button2);
			this.TabPage1.Controls.Add(this.Button4);
			this.TabPage1.Controls.Add(this.GroupBox2);
			this.TabPage1.Controls.Add(this.GroupBox1);
			this.TabPage1.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.TabPage1, "TabPage1");
			this.TabPage1.Name = "TabPage1";
			// 
			// TabPage2
			// 
			this.TabPage2.Controls.Add(this.ComboBox9);
			this.TabPage2.Controls.Add(this.Button8);
			this.TabPage2.Controls.Add(this.ComboBox11);
			this.TabPage2.Controls.Add(this.ComboBox17);
			this.TabPage2.Controls.Add(this.f5Z68AcRjA);
			this.TabPage2.Controls.Add(this.ComboBox16);
			this.TabPage2.Controls.Add(this.ComboBox10);
			this.TabPage2.Controls.Add(this.NumericUpDown5);
			this.TabPage2.Controls.Add(this.CheckBox8);
			this.TabPage2.Controls.Add(this.GroupBox9);
			this.TabPage2.Controls.Add(this.GroupBox5);
			this.TabPage2.Controls.Add(this.J8E6TG71y5);
			this.TabPage2.Controls.Add(this.IBI6GDIkvI);
			this.TabPage2.Controls.Add(this.zhqkSgN0XJ);
			this.TabPage2.Controls.Add(this.MxK6sBj8J1);
			this.TabPage2.Controls.Add(this.JQjkCnLZmy);
			this.TabPage2.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.TabPage2, "TabPage2");
			this.TabPage2.Name = "TabPage2";
			// 
			// TabPage3
			// 
			this.TabPage3.Controls.Add(this.GroupBox6);
			this.TabPage3.Controls.Add(this.GroupBox7);
			this.TabPage3.Controls.Add(this.GroupBox8);
			this.TabPage3.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.TabPage3, "TabPage3");
			this.TabPage3.Name = "TabPage3";
			// 
			// ListView1
			// 
			this.ListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.ColumnHeader1,
			this.ColumnHeader2});
			this.ListView1.FullRowSelect = true;
			this.ListView1.HideSelection = false;
			this.ListView1.MultiSelect = false;
			this.ListView1.View = System.Windows.Forms.View.Details;
			this.ListView1.SelectedIndexChanged += new System.EventHandler(this.ListView1_SelectedIndexChanged);
			this.ListView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListView1_MouseDown);
			resources.ApplyResources(this.ListView1, "ListView1");
			this.ListView1.Name = "ListView1";
			// 
			// Button1
			// 
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			resources.ApplyResources(this.Button1, "Button1");
			this.Button1.Name = "Button1";
			// 
			// Button3
			// 
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			resources.ApplyResources(this.Button3, "Button3");
			this.Button3.Name = "Button3";
			// 
			// Button2
			// 
			this.Button2.Click += new System.EventHandler(this.Up_Click);
			resources.ApplyResources(this.Button2, "Button2");
			this.Button2.Name = "Button2";
			// 
			// Button4
			// 
			this.Button4.Click += new System.EventHandler(this.Down_Click);
			resources.ApplyResources(this.Button4, "Button4");
			this.Button4.Name = "Button4";
			// 
			// GroupBox2
			// 
			this.GroupBox2.Controls.Add(this.ComboBox6);
			this.GroupBox2.Controls.Add(this.ComboBox8);
			this.GroupBox2.Controls.Add(this.Yuh6Yo8nvq);
			this.GroupBox2.Controls.Add(this.ComboBox23);
			this.GroupBox2.Controls.Add(this.ComboBox19);
			this.GroupBox2.Controls.Add(this.Button5);
			this.GroupBox2.Controls.Add(this.TextBox5);
			this.GroupBox2.TabStop = false;
			resources.ApplyResources(this.GroupBox2, "GroupBox2");
			this.GroupBox2.Name = "GroupBox2";
			// 
			// ComboBox6
			// 
			this.ComboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox6.Items.AddRange(System.Enum.GetNames(typeof(CommonClass.VariableType)));
			this.ComboBox6.SelectedIndexChanged += new System.EventHandler(this.typeComboBox_SelectedIndexChanged);
			resources.ApplyResources(this.ComboBox6, "ComboBox6");
			this.ComboBox6.Name = "ComboBox6";
			// 
			// ComboBox8
			// 
			this.ComboBox8.SelectionChangeCommitted += new System.EventHandler(this.comboBoxShareName_SelectedIndexChanged);
			this.ComboBox8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxAccessPassword_KeyPress);
			this.ComboBox8.Leave += new System.EventHandler(this.comboBoxShareName_Leave);
			resources.ApplyResources(this.ComboBox8, "ComboBox8");
			this.ComboBox8.Name = "ComboBox8";
			// 
			// Yuh6Yo8nvq
			// 
			this.Yuh6Yo8nvq.Visible = false;
			resources.ApplyResources(this.Yuh6Yo8nvq, "Yuh6Yo8nvq");
			this.Yuh6Yo8nvq.Name = "Yuh6Yo8nvq";
			// 
			// ComboBox23
			// 
			this.ComboBox23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox23.Visible = false;
			this.ComboBox23.SelectedIndexChanged += new System.EventHandler(this.comboBoxDateTimeType_SelectedIndexChanged);
			resources.ApplyResources(this.ComboBox23, "ComboBox23");
			this.ComboBox23.Name = "ComboBox23";
			// 
			// ComboBox19
			// 
			this.ComboBox19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox19.Visible = false;
			this.ComboBox19.SelectedIndexChanged += new System.EventHandler(this.fieldComboBox_SelectedIndexChanged);
			resources.ApplyResources(this.ComboBox19, "ComboBox19");
			this.ComboBox19.Name = "ComboBox19";
			// 
			// Button5
			// 
			this.Button5.Enabled = false;
			this.Button5.Click += new System.EventHandler(this.ShowDataOptions);
			resources.ApplyResources(this.Button5, "Button5");
			this.Button5.Name = "Button5";
			// 
			// TextBox5
			// 
			this.TextBox5.TextChanged += new System.EventHandler(this.textBoxData_TextChanged);
			resources.ApplyResources(this.TextBox5, "TextBox5");
			this.TextBox5.Name = "TextBox5";
			// 
			// GroupBox1
			// 
			this.GroupBox1.Controls.Add(this.TextBox13);
			this.GroupBox1.TabStop = false;
			resources.ApplyResources(this.GroupBox1, "GroupBox1");
			this.GroupBox1.Name = "GroupBox1";
			// 
			// TextBox13
			// 
			this.TextBox13.ReadOnly = true;
			resources.ApplyResources(this.TextBox13, "TextBox13");
			this.TextBox13.Name = "TextBox13";
			// 
			// ComboBox9
			// 
			this.ComboBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox9.Items.AddRange(new object[] {
			"Gen2",
			"Gen2V2",
			"Gen2V3",
			"Gen2V4"});
			this.ComboBox9.SelectedIndexChanged += new System.EventHandler(this.comboBoxTagType_SelectedIndexChanged);
			resources.ApplyResources(this.ComboBox9, "ComboBox9");
			this.ComboBox9.Name = "ComboBox9";
			// 
			// Button8
			// 
			this.Button8.Click += new System.EventHandler(this.buttonRFIDSend_Click);
			resources.ApplyResources(this.Button8, "Button8");
			this.Button8.Name = "Button8";
			// 
			// ComboBox11
			// 
			this.ComboBox11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			AddNumberItems(this.ComboBox11, 0, 3);
			resources.ApplyResources(this.ComboBox11, "ComboBox11");
			this.ComboBox11.Name = "ComboBox11";
			// 
			// ComboBox17
			// 
			this.ComboBox17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			AddNumberItems(this.ComboBox17, 0, 3);
			this.ComboBox17.SelectedIndexChanged += new System.EventHandler(this.DataTypeComboBox_SelectedIndexChanged);
			resources.ApplyResources(this.ComboBox17, "ComboBox17");
			this.ComboBox17.Name = "ComboBox17";
			// 
			// f5Z68AcRjA
			// 
			resources.ApplyResources(this.f5Z68AcRjA, "f5Z68AcRjA");
			this.f5Z68AcRjA.Name = "f5Z68AcRjA";
			// 
			// ComboBox16
			// 
			this.ComboBox16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			AddNumberItems(this.ComboBox16, 0, 2);
			resources.ApplyResources(this.ComboBox16, "ComboBox16");
			this.ComboBox16.Name = "ComboBox16";
			// 
			// ComboBox10
			// 
			this.ComboBox10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			AddNumberItems(this.ComboBox10, 0, 3);
			resources.ApplyResources(this.ComboBox10, "ComboBox10");
			this.ComboBox10.Name = "ComboBox10";
			// 
			// NumericUpDown5
			// 
			this.NumericUpDown5.Maximum = new decimal(99);
			this.NumericUpDown5.Minimum = new decimal(1);
			this.NumericUpDown5.Value = new decimal(2);
			resources.ApplyResources(this.NumericUpDown5, "NumericUpDown5");
			this.NumericUpDown5.Name = "NumericUpDown5";
			// 
			// CheckBox8
			// 
			resources.ApplyResources(this.CheckBox8, "CheckBox8");
			this.CheckBox8.Name = "CheckBox8";
			// 
			// GroupBox9
			// 
			this.GroupBox9.Controls.Add(this.TextBox15);
			this.GroupBox9.Controls.Add(this.ComboBox20);
			this.GroupBox9.Controls.Add(this.CheckBox33);
			this.GroupBox9.Controls.Add(this.ComboBox22);
			this.GroupBox9.Controls.Add(this.CheckBox46);
			this.GroupBox9.TabStop = false;
			resources.ApplyResources(this.GroupBox9, "GroupBox9");
			this.GroupBox9.Name = "GroupBox9";
			// 
			// TextBox15
			// 
			resources.ApplyResources(this.TextBox15, "TextBox15");
			this.TextBox15.Name = "TextBox15";
			// 
			// ComboBox20
			// 
			this.ComboBox20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			AddNumberItems(this.ComboBox20, 0, 9);
			resources.ApplyResources(this.ComboBox20, "ComboBox20");
			this.ComboBox20.Name = "ComboBox20";
			// 
			// CheckBox33
			// 
			this.CheckBox33.CheckedChanged += new System.EventHandler(this.checkBoxOnlyRFID_CheckedChanged);
			resources.ApplyResources(this.CheckBox33, "CheckBox33");
			this.CheckBox33.Name = "CheckBox33";
			// 
			// ComboBox22
			// 
			this.ComboBox22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox22.Enabled = false;
			AddNumberItems(this.ComboBox22, 0, 3);
			resources.ApplyResources(this.ComboBox22, "ComboBox22");
			this.ComboBox22.Name = "ComboBox22";
			// 
			// CheckBox46
			// 
			resources.ApplyResources(this.CheckBox46, "CheckBox46");
			this.CheckBox46.Name = "CheckBox46";
			// 
			// GroupBox5
			// 
			this.GroupBox5.Controls.Add(this.CheckBox34);
			this.GroupBox5.Controls.Add(this.ComboBox1);
			this.GroupBox5.Controls.Add(this.ComboBox31);
			this.GroupBox5.Controls.Add(this.NumericUpDown1);
			this.GroupBox5.Controls.Add(this.CheckBox45);
			this.GroupBox5.Controls.Add(this.TextBox37);
			this.GroupBox5.Controls.Add(this.Button9);
			this.GroupBox5.TabStop = false;
			resources.ApplyResources(this.GroupBox5, "GroupBox5");
			this.GroupBox5.Name = "GroupBox5";
			// 
			// CheckBox34
			// 
			this.CheckBox34.CheckedChanged += new System.EventHandler(this.checkBoxLock_CheckedChanged);
			resources.ApplyResources(this.CheckBox34, "CheckBox34");
			this.CheckBox34.Name = "CheckBox34";
			// 
			// ComboBox1
			// 
			this.ComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox1.Enabled = false;
			AddNumberItems(this.ComboBox1, 0, 3);
			resources.ApplyResources(this.ComboBox1, "ComboBox1");
			this.ComboBox1.Name = "ComboBox1";
			// 
			// ComboBox31
			// 
			this.ComboBox31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox31.Enabled = false;
			AddNumberItems(this.ComboBox31, 0, 2);
			resources.ApplyResources(this.ComboBox31, "ComboBox31");
			this.ComboBox31.Name = "ComboBox31";
			// 
			// NumericUpDown1
			// 
			this.NumericUpDown1.Enabled = false;
			this.NumericUpDown1.Increment = new decimal(100);
			this.NumericUpDown1.Maximum = new decimal(60000);
			this.NumericUpDown1.Minimum = new decimal(100);
			this.NumericUpDown1.Value = new decimal(1000);
			resources.ApplyResources(this.NumericUpDown1, "NumericUpDown1");
			this.NumericUpDown1.Name = "NumericUpDown1";
			// 
			// CheckBox45
			// 
			this.CheckBox45.Enabled = false;
			this.CheckBox45.CheckedChanged += new System.EventHandler(this.checkBoxCmdFileExist_CheckedChanged);
			resources.ApplyResources(this.CheckBox45, "CheckBox45");
			this.CheckBox45.Name = "CheckBox45";
			// 
			// TextBox37
			// 
			this.TextBox37.Enabled = false;
			resources.ApplyResources(this.TextBox37, "TextBox37");
			this.TextBox37.Name = "TextBox37";
			// 
			// Button9
			// 
			this.Button9.Enabled = false;
			this.Button9.Click += new System.EventHandler(this.buttonSelectRFIDCmdFile_Click);
			resources.ApplyResources(this.Button9, "Button9");
			this.Button9.Name = "Button9";
			// 
			// J8E6TG71y5
			// 
			this.J8E6TG71y5.Visible = false;
			resources.ApplyResources(this.J8E6TG71y5, "J8E6TG71y5");
			this.J8E6TG71y5.Name = "J8E6TG71y5";
			// 
			// IBI6GDIkvI
			// 
			this.IBI6GDIkvI.Visible = false;
			resources.ApplyResources(this.IBI6GDIkvI, "IBI6GDIkvI");
			this.IBI6GDIkvI.Name = "IBI6GDIkvI";
			// 
			// zhqkSgN0XJ
			// 
			this.zhqkSgN0XJ.Visible = false;
			resources.ApplyResources(this.zhqkSgN0XJ, "zhqkSgN0XJ");
			this.zhqkSgN0XJ.Name = "zhqkSgN0XJ";
			// 
			// MxK6sBj8J1
			// 
			this.MxK6sBj8J1.Visible = false;
			resources.ApplyResources(this.MxK6sBj8J1, "MxK6sBj8J1");
			this.MxK6sBj8J1.Name = "MxK6sBj8J1";
			// 
			// JQjkCnLZmy
			// 
			this.JQjkCnLZmy.Visible = false;
			resources.ApplyResources(this.JQjkCnLZmy, "JQjkCnLZmy");
			this.JQjkCnLZmy.Name = "JQjkCnLZmy";
			// 
			// GroupBox6
			// 
			this.GroupBox6.Controls.Add(this.ComboBox3);
			this.GroupBox6.Controls.Add(this.ComboBox5);
			this.GroupBox6.Controls.Add(this.ComboBox7);
			this.GroupBox6.Controls.Add(this.ComboBox13);
			this.GroupBox6.Controls.Add(this.ComboBox2);
			this.GroupBox6.TabStop = false;
			resources.ApplyResources(this.GroupBox6, "GroupBox6");
			this.GroupBox6.Name = "GroupBox6";
			// 
			// ComboBox3
			// 
			this.ComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			AddNumberItems(this.ComboBox3, 0, 6);
			this.ComboBox3.SelectedIndexChanged += new System.EventHandler(this.LockSettingChanged1);
			resources.ApplyResources(this.ComboBox3, "ComboBox3");
			this.ComboBox3.Name = "ComboBox3";
			// 
			// ComboBox5
			// 
			this.ComboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			AddNumberItems(this.ComboBox5, 0, 6);
			this.ComboBox5.SelectedIndexChanged += new System.EventHandler(this.LockSettingChanged2);
			resources.ApplyResources(this.ComboBox5, "ComboBox5");
			this.ComboBox5.Name = "ComboBox5";
			// 
			// ComboBox7
			// 
			this.ComboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			AddNumberItems(this.ComboBox7, 0, 6);
			this.ComboBox7.SelectedIndexChanged += new System.EventHandler(this.LockSettingChanged3);
			resources.ApplyResources(this.ComboBox7, "ComboBox7");
			this.ComboBox7.Name = "ComboBox7";
			// 
			// ComboBox13
			// 
			this.ComboBox13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			AddNumberItems(this.ComboBox13, 0, 6);
			this.ComboBox13.SelectedIndexChanged += new System.EventHandler(this.LockSettingChanged4);
			resources.ApplyResources(this.ComboBox13, "ComboBox13");
			this.ComboBox13.Name = "ComboBox13";
			// 
			// ComboBox2
			// 
			this.ComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			AddNumberItems(this.ComboBox2, 0, 6);
			this.ComboBox2.SelectedIndexChanged += new System.EventHandler(this.LockSettingChanged5);
			resources.ApplyResources(this.ComboBox2, "ComboBox2");
			this.ComboBox2.Name = "ComboBox2";
			// 
			// GroupBox7
			// 
			this.GroupBox7.Controls.Add(this.TextBox4);
			this.GroupBox7.Controls.Add(this.CheckBox18);
			this.GroupBox7.Controls.Add(this.ComboBox14);
			this.GroupBox7.Controls.Add(this.TextBox1);
			this.GroupBox7.Controls.Add(this.CheckBox20);
			this.GroupBox7.Controls.Add(this.ComboBox15);
			this.GroupBox7.TabStop = false;
			resources.ApplyResources(this.GroupBox7, "GroupBox7");
			this.GroupBox7.Name = "GroupBox7";
			// 
			// TextBox4
			// 
			this.TextBox4.Enabled = false;
			this.TextBox4.MaxLength = 8;
			this.TextBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterKeyPress1);
			resources.ApplyResources(this.TextBox4, "TextBox4");
			this.TextBox4.Name = "TextBox4";
			// 
			// CheckBox18
			// 
			this.CheckBox18.Enabled = false;
			this.CheckBox18.CheckedChanged += new System.EventHandler(this.checkBoxAccessPasswordValue_CheckedChanged);
			resources.ApplyResources(this.CheckBox18, "CheckBox18");
			this.CheckBox18.Name = "CheckBox18";
			// 
			// ComboBox14
			// 
			this.ComboBox14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox14.Enabled = false;
			this.ComboBox14.SelectedIndexChanged += new System.EventHandler(this.comboBoxAccessPasswordValue_SelectedIndexChanged);
			resources.ApplyResources(this.ComboBox14, "ComboBox14");
			this.ComboBox14.Name = "ComboBox14";
			// 
			// TextBox1
			// 
			this.TextBox1.Enabled = false;
			this.TextBox1.MaxLength = 8;
			this.TextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterKeyPress2);
			resources.ApplyResources(this.TextBox1, "TextBox1");
			this.TextBox1.Name = "TextBox1";
			// 
			// CheckBox20
			// 
			this.CheckBox20.Enabled = false;
			this.CheckBox20.CheckedChanged += new System.EventHandler(this.checkBoxKillAccessPasswordValue_CheckedChanged);
			resources.ApplyResources(this.CheckBox20, "CheckBox20");
			this.CheckBox20.Name = "CheckBox20";
			// 
			// ComboBox15
			// 
			this.ComboBox15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox15.Enabled = false;
			resources.ApplyResources(this.ComboBox15, "ComboBox15");
			this.ComboBox15.Name = "ComboBox15";
			// 
			// GroupBox8
			// 
			this.GroupBox8.Controls.Add(this.CheckBox47);
			this.GroupBox8.Controls.Add(this.TextBox24);
			this.GroupBox8.Controls.Add(this.CheckBox19);
			this.GroupBox8.Controls.Add(this.ComboBox18);
			this.GroupBox8.TabStop = false;
			resources.ApplyResources(this.GroupBox8, "GroupBox8");
			this.GroupBox8.Name = "GroupBox8";
			// 
			// CheckBox47
			// 
			this.CheckBox47.CheckedChanged += new System.EventHandler(this.KillPassword_CheckedChanged);
			resources.ApplyResources(this.CheckBox47, "CheckBox47");
			this.CheckBox47.Name = "CheckBox47";
			// 
			// TextBox24
			// 
			this.TextBox24.Enabled = false;
			this.TextBox24.MaxLength = 8;
			this.TextBox24.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterKeyPress3);
			resources.ApplyResources(this.TextBox24, "TextBox24");
			this.TextBox24.Name = "TextBox24";
			// 
			// CheckBox19
			// 
			this.CheckBox19.Enabled = false;
			this.CheckBox19.CheckedChanged += new System.EventHandler(this.checkBoxKillPasswordValue_CheckedChanged);
			resources.ApplyResources(this.CheckBox19, "CheckBox19");
			this.CheckBox19.Name = "CheckBox19";
			// 
			// ComboBox18
			// 
			this.ComboBox18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox18.Enabled = false;
			this.ComboBox18.SelectedIndexChanged += new System.EventHandler(this.comboBoxKillPasswordValue_SelectedIndexChanged);
			resources.ApplyResources(this.ComboBox18, "ComboBox18");
			this.ComboBox18.Name = "ComboBox18";
			// 
			// Button6
			// 
			this.Button6.Click += new System.EventHandler(this.buttonOK_Click);
			this.Button6.Click += new System.EventHandler(this.OkButton_Click);
			resources.ApplyResources(this.Button6, "Button6");
			this.Button6.Name = "Button6";
			// 
			// Button7
			// 
			this.Button7.Click += new System.EventHandler(this.CancelButton_Click);
			resources.ApplyResources(this.Button7, "Button7");
			this.Button7.Name = "Button7";
			// 
			// RFIDPropertyForm
			// 
			this.AcceptButton = this.Button6;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.TabControl1);
			this.Controls.Add(this.Button6);
			this.Controls.Add(this.Button7);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RFIDPropertyForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.RFIDPropertyForm_Closing);
			this.Load += new System.EventHandler(this.RFIDPropertyForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDown5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDown1)).EndInit();
			this.TabControl1.ResumeLayout(false);
			this.TabPage1.ResumeLayout(false);
			this.TabPage1.PerformLayout();
			this.TabPage2.ResumeLayout(false);
			this.TabPage2.PerformLayout();
			this.TabPage3.ResumeLayout(false);
			this.TabPage3.PerformLayout();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.GroupBox9.ResumeLayout(false);
			this.GroupBox9.PerformLayout();
			this.GroupBox5.ResumeLayout(false);
			this.GroupBox5.PerformLayout();
			this.GroupBox6.ResumeLayout(false);
			this.GroupBox6.PerformLayout();
			this.GroupBox7.ResumeLayout(false);
			this.GroupBox7.PerformLayout();
			this.GroupBox8.ResumeLayout(false);
			this.GroupBox8.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Adds first through last inclusive as text, so each item's index equals its number: (0,
		/// 3) gives "0" to "3".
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
