/*
 * Shows a modal settings dialog for one label printer and hands the chosen values back through its
 * properties. The caller sets the properties before showing it, because the Load handler copies
 * them into the controls. After a Yes result the caller reads the same properties, which the Save
 * handler refreshes from the controls. Load asks CommonClass whether the printer is online and
 * disables the editing groups and Save when it is not. The remaining buttons each send a fixed or
 * computed byte command straight to PrinterDEVPath through PrinterClass, and they report only a
 * failed send.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Sockets;
using System.ComponentModel;


namespace LannoVel
{
	public class PrinterSettingForm : Form
	{
		/// <summary>
		/// Backing fields for the public properties. They hold the caller's values until Load shows
		/// them, and Save overwrites only the speed, darkness, gap and direction fields.
		/// </summary>
		private string printerName;
		private string printerPort;
		private string printerDevPath;
		private int printSpeed;
		private int printDarkness;
		private bool labelHaveGap;
		/// <summary>
		/// One-based: 1 maps to the first item of labelDirection_comboBox and 2 to the second.
		/// </summary>
		private int pageDirection;

		private IContainer components;
		private Button cancel_button;
		private Button printSave_button;
		private Button test_button;
		private Label sensorType_label;
		private ComboBox sensorType_comboBox;
		private Label checkGapMode_label;
		private ComboBox checkGapMode_comboBox;
		private Label connectMode_label;
		private ComboBox connectMode_comboBox;
		private Label speed_label;
		private ComboBox speed_comboBox;
		private Panel linkPrinter_panel;
		private Label linkPrinter_Label;
		private Label linkPrinterTitle_label;
		private Button printFormat2_button;
		private Button mvmtIncrease_button;
		private Button flipPrint_button;
		private Button sunlightManage_button;
		private Label testTip_label;
		private GroupBox labelDirection_groupBox;
		private GroupBox connectMode_groupBox;
		private GroupBox labelGapMode_groupBox;
		private Label printDarkness_label;
		private ComboBox printDarkness_comboBox;
		private Label printSpeed_label;
		private Label speedUnit_label;
		private ComboBox printSpeed_comboBox;
		private CheckBox labelHaveGapSensor_checkBox;
		private ComboBox labelDirection_comboBox;
		private Label labelDirection_label;

		public string PrinterName
		{
			get { return printerName; }
			set { printerName = value; }
		}
		
		public string PrinterPort
		{
			get { return printerPort; }
			set { printerPort = value; }
		}
		
		public string PrinterDEVPath
		{
			get { return printerDevPath; }
			set { printerDevPath = value; }
		}
		
		public int PrintSpeed
		{
			get { return printSpeed; }
			set { printSpeed = value; }
		}
		
		public int PrintDarkness
		{
			get { return printDarkness; }
			set { printDarkness = value; }
		}
		
		public bool LabelHaveGap
		{
			get {return labelHaveGap;}
			set {labelHaveGap = value;}
		}
		
		public int PageDirection
		{
			get {return pageDirection;}
			set {pageDirection = value;}
		}

        
        public PrinterSettingForm()
		{
			InitializeComponent();
		}
		
		private void PrinterSettingForm_Load(object sender, EventArgs e)
		{
			// The four test-command lists always start on their first item, so a test sent without
			// touching them uses index 0 for each.
			connectMode_comboBox.SelectedIndex = 0;
			speed_comboBox.SelectedIndex = 0;
			checkGapMode_comboBox.SelectedIndex = 0;
			sensorType_comboBox.SelectedIndex = 0;
			// Converts the one-based direction to an index, so PageDirection 2 selects index 1.
			labelDirection_comboBox.SelectedIndex = pageDirection - 1;
			// On a DropDownList combo, setting Text selects the item with that text, so the
			// caller's speed and darkness show as selected only when they match a listed entry.
			printSpeed_comboBox.Text = printSpeed.ToString();
			printDarkness_comboBox.Text = printDarkness.ToString();
			labelHaveGapSensor_checkBox.Checked = labelHaveGap;
			// Online state decides whether settings can be edited and saved. When the printer is
			// offline, all three groups and Save are disabled, leaving only Cancel usable.
			if(CommonClass.CheckUSBPrinterOnline(printerName))
			{
				// The text is Chinese when the language setting starts with "cn" and English
				// otherwise, and the same test picks the message language below.
				if(CommonClass.LannoVelLanguage.StartsWith("cn"))
					linkPrinter_Label.Text = printerName+"的端口：(deviceID="+printerPort+")";
				else
					linkPrinter_Label.Text = printerName+"'s Port：(deviceID="+printerPort+")";
                connectMode_groupBox.Enabled = true;
				labelGapMode_groupBox.Enabled = true;
				labelDirection_groupBox.Enabled = true;
				printSave_button.Enabled = true;
			}
			else
			{
				if(CommonClass.LannoVelLanguage.StartsWith("cn"))
					linkPrinter_Label.Text = printerName+"的端口：(deviceID="+printerPort+")：未联机";
				else
					linkPrinter_Label.Text = printerName+"'s Port：(deviceID="+printerPort+")：Not online";
                connectMode_groupBox.Enabled = false;
				labelGapMode_groupBox.Enabled = false;
				labelDirection_groupBox.Enabled = false;
				printSave_button.Enabled = false;
			}
		}
		
		private void printSave_button_Click(object sender, EventArgs e)
		{
			// int.Parse reads the selected item texts, so those items are expected to be plain
			// integers.
			printSpeed = int.Parse(printSpeed_comboBox.Text);
			printDarkness = int.Parse(printDarkness_comboBox.Text);
			labelHaveGap = labelHaveGapSensor_checkBox.Checked;
			// Converts back to one-based, so index 0 stores 1.
			pageDirection = labelDirection_comboBox.SelectedIndex + 1;
			// The caller sees Yes, not OK, on save. Cancel leaves every property as the caller set
			// it.
			DialogResult = DialogResult.Yes;
			Close();
		}
		
		private void cancel_button_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
		
		private void test_button_Click(object sender, EventArgs e)
		{
			// Each combo index is subtracted from a base value to form one byte of the test
			// command. With all indexes at 0 the bytes are 161, 137, 163 and 131, and choosing the
			// second sensor type lowers the last to 128.
			int startTopPosition = 161 - connectMode_comboBox.SelectedIndex;
			int startLeftPosition = 137 - speed_comboBox.SelectedIndex;
			int startFontSize = 163 - checkGapMode_comboBox.SelectedIndex;
			int startFontWidth = 131 - sensorType_comboBox.SelectedIndex * 3;
			
			// The computed values fill the fifth, sixth, eighth and tenth bytes, and the other
			// bytes are fixed.
			byte[] cmdBytes = new byte[]{0x90,0xe8,0x06,0xfc,(byte)startTopPosition,(byte)startFontWidth,0x84,(byte)startLeftPosition,0x8b,(byte)startFontSize,0xfe,0xfd};
			// The send result alone decides the message: success asks the user to press FEED, and
			// failure tells them to power-cycle and retry.
			if(PrinterClass.SendBytestoPrinterNoDriver(printerDevPath,cmdBytes,false))
			{
				if(CommonClass.LannoVelLanguage.StartsWith("cn"))
					MessageBox.Show("请按下打印机的“FEED”键","测试成功",MessageBoxButtons.OK,MessageBoxIcon.Information);
				else
					MessageBox.Show("Please press the \"FEED\" key of the printer.","Test Successful",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			else
			{
				if(CommonClass.LannoVelLanguage.StartsWith("cn"))
					MessageBox.Show("打印机未启用DOT模式，请按下打印机的“FEED”键，然后将打印机电源先“手动”关闭再“手动”打开后重新测试","启动DOT模式失败",MessageBoxButtons.OK,MessageBoxIcon.Error);
				else
					MessageBox.Show("The printer has not enabled dot mode, pls power off the printer firstly then power control it, then test again","Enable Dot mode failed",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		
		void SunlightManageClick(object sender, EventArgs e)
		{
			// The command is sent only after the user answers Yes to the warning, and No sends
			// nothing.
			if(MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("cn")?"使用日光灯管们需要较大的打印速度，请将标签打印速度设定为4英寸/秒以上，如果“手动”关闭打印机电源再“手动”打开电源后打印是透明空白，就请将打印速度上升0.5英寸/秒（比如：原来是4英寸/秒的话，就应该设定为4.5英寸/秒）":"After restart printer, you need to adjust print speed higher(such as 4.5 inch/second),then use Manage mode  normaly","开启日光灯管模式",MessageBoxButtons.YesNo,MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				byte[] cmdBytes = new byte[]{0x5E,0x40,0x0D,0x0A};
				if(!PrinterClass.SendBytestoPrinterNoDriver(printerDevPath,cmdBytes,false))
				{
					MessageBox.Show("打印机未启用DOT模式，请按下打印机的“FEED”键，然后将打印机电源先“手动”关闭再“手动”打开后重新设置","启动DOT模式失败",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}
		void FlipPrintClick(object sender, EventArgs e)
		{
			// As with the previous handler, the command goes out only on a Yes answer.
			if(MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("cn")?"开启上翻模式需要较大的打印浓度和较小的打印速度(打印速度比如设置为：2.0英寸/秒)，请将标签打印浓度设定15以上，而且设置打印预加热时间为3的倍数(比如3,6,9)来保证标签黑色比较深，预加热越高给标签头的热度也更高一些，设置完成后请将打印机电源“手动”关闭再打开后重新测试":"After restart printer, you need to adjust print speed lowerer(such as 2.0英寸/秒) and darkness higher(such as 15),then use Flip Print mode normaly","开启上翻模式",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk) == DialogResult.Yes)
			{
				byte[] cmdBytes = new byte[]{0x4D,0x44,0x0D,0x0A};
				if(!PrinterClass.SendBytestoPrinterNoDriver(printerDevPath,cmdBytes,false))
				{
					MessageBox.Show("打印机未启用DOT模式，请按下打印机的“FEED”键，然后将打印机电源先“手动”关闭再“手动”打开后重新设置","启动DOT模式失败",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}
		/// <summary>
		/// Sends its fixed command at once, with no confirmation, and reports only a failed send.
		/// </summary>
		void PrinterMvmtIncrease(object sender, EventArgs e)
		{
			byte[] cmdBytes = new byte[]{0x55,0x0D,0x0A};
			if(!PrinterClass.SendBytestoPrinterNoDriver(printerDevPath,cmdBytes,false))
			{
				MessageBox.Show("打印机未启用DOT模式，请按下打印机的“FEED”键，然后将打印机电源先“手动”关闭再“手动”打开后重新设置","启动DOT模式失败",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Sends its fixed command at once, with no confirmation, and reports only a failed send.
		/// </summary>
		void PrintFormat2(object sender, EventArgs e)
		{
			byte[] cmdBytes = new byte[]{0x46,0x4D,0x0D,0x0A};
			if(!PrinterClass.SendBytestoPrinterNoDriver(printerDevPath,cmdBytes,false))
			{
				MessageBox.Show("打印机未启用DOT模式，请按下打印机的“FEED”键，然后将打印机电源先“手动”关闭再“手动”打开后重新设置","启动DOT模式失败",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Releases the designer container, if one exists, before the base form disposes its
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls, loads their text, items and layout from the form's resources, and
		/// wires every button and the Load handler. AcceptButton and CancelButton make Enter save
		/// and Escape cancel, and the gap checkbox default set here is replaced by Load.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PrinterSettingForm));
			cancel_button = new Button();
			printSave_button = new Button();
			test_button = new Button();
			sensorType_label = new Label();
			sensorType_comboBox = new ComboBox();
			checkGapMode_label = new Label();
			checkGapMode_comboBox = new ComboBox();
			connectMode_label = new Label();
			connectMode_comboBox = new ComboBox();
			speed_label = new Label();
			speed_comboBox = new ComboBox();
			linkPrinter_panel = new Panel();
			linkPrinter_Label = new Label();
			linkPrinterTitle_label = new Label();
			printFormat2_button = new Button();
			mvmtIncrease_button = new Button();
			flipPrint_button = new Button();
			sunlightManage_button = new Button();
			testTip_label = new Label();
			labelDirection_groupBox = new GroupBox();
			labelDirection_comboBox = new ComboBox();
			labelDirection_label = new Label();
			printSpeed_comboBox = new ComboBox();
			printDarkness_comboBox = new ComboBox();
			labelHaveGapSensor_checkBox = new CheckBox();
			printDarkness_label = new Label();
			printSpeed_label = new Label();
			speedUnit_label = new Label();
			connectMode_groupBox = new GroupBox();
			labelGapMode_groupBox = new GroupBox();
			linkPrinter_panel.SuspendLayout();
			labelDirection_groupBox.SuspendLayout();
			connectMode_groupBox.SuspendLayout();
			labelGapMode_groupBox.SuspendLayout();
			this.SuspendLayout();
			cancel_button.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(cancel_button, "cancel_button");
			cancel_button.Name = "cancel_button";
			cancel_button.UseVisualStyleBackColor = true;
			cancel_button.Click += new EventHandler(cancel_button_Click);
			resources.ApplyResources(printSave_button, "printSave_button");
			printSave_button.Name = "printSave_button";
			printSave_button.UseVisualStyleBackColor = true;
			printSave_button.Click += new EventHandler(printSave_button_Click);
			resources.ApplyResources(test_button, "test_button");
			test_button.Name = "test_button";
			test_button.UseVisualStyleBackColor = true;
			test_button.Click += new EventHandler(test_button_Click);
			resources.ApplyResources(sensorType_label, "sensorType_label");
			sensorType_label.Name = "sensorType_label";
			sensorType_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			sensorType_comboBox.FormattingEnabled = true;
			sensorType_comboBox.Items.AddRange(new object[]{
				resources.GetString("sensorType_comboBox.Items"),
				resources.GetString("sensorType_comboBox.Items1")});
			resources.ApplyResources(sensorType_comboBox, "sensorType_comboBox");
			sensorType_comboBox.Name = "sensorType_comboBox";
			resources.ApplyResources(checkGapMode_label, "checkGapMode_label");
			checkGapMode_label.Name = "checkGapMode_label";
			checkGapMode_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			checkGapMode_comboBox.FormattingEnabled = true;
			checkGapMode_comboBox.Items.AddRange(new object[]{
				resources.GetString("checkGapMode_comboBox.Items"),
				resources.GetString("checkGapMode_comboBox.Items1")});
			resources.ApplyResources(checkGapMode_comboBox, "checkGapMode_comboBox");
			checkGapMode_comboBox.Name = "checkGapMode_comboBox";
			resources.ApplyResources(connectMode_label, "connectMode_label");
			connectMode_label.Name = "connectMode_label";
			connectMode_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			connectMode_comboBox.FormattingEnabled = true;
			connectMode_comboBox.Items.AddRange(new object[]{
				resources.GetString("connectMode_comboBox.Items"),
				resources.GetString("connectMode_comboBox.Items1")});
			resources.ApplyResources(connectMode_comboBox, "connectMode_comboBox");
			connectMode_comboBox.Name = "connectMode_comboBox";
			resources.ApplyResources(speed_label, "speed_label");
			speed_label.Name = "speed_label";
			speed_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			speed_comboBox.FormattingEnabled = true;
			speed_comboBox.Items.AddRange(new object[]{
				resources.GetString("speed_comboBox.Items"),
				resources.GetString("speed_comboBox.Items1")});
			resources.ApplyResources(speed_comboBox, "speed_comboBox");
			speed_comboBox.Name = "speed_comboBox";
			linkPrinter_panel.Controls.Add(linkPrinter_Label);
			linkPrinter_panel.Controls.Add(linkPrinterTitle_label);
			resources.ApplyResources(linkPrinter_panel, "linkPrinter_panel");
			linkPrinter_panel.Name = "linkPrinter_panel";
			resources.ApplyResources(linkPrinter_Label, "linkPrinter_Label");
			linkPrinter_Label.Name = "linkPrinter_Label";
			resources.ApplyResources(linkPrinterTitle_label, "linkPrinterTitle_label");
			linkPrinterTitle_label.Name = "linkPrinterTitle_label";
			resources.ApplyResources(printFormat2_button, "printFormat2_button");
			printFormat2_button.Name = "printFormat2_button";
			printFormat2_button.UseVisualStyleBackColor = true;
			printFormat2_button.Click += new EventHandler(PrintFormat2);
			resources.ApplyResources(mvmtIncrease_button, "mvmtIncrease_button");
			mvmtIncrease_button.Name = "mvmtIncrease_button";
			mvmtIncrease_button.UseVisualStyleBackColor = true;
			mvmtIncrease_button.Click += new EventHandler(PrinterMvmtIncrease);
			resources.ApplyResources(flipPrint_button, "flipPrint_button");
			flipPrint_button.Name = "flipPrint_button";
			flipPrint_button.UseVisualStyleBackColor = true;
			flipPrint_button.Click += new EventHandler(FlipPrintClick);
			resources.ApplyResources(sunlightManage_button, "sunlightManage_button");
			sunlightManage_button.Name = "sunlightManage_button";
			sunlightManage_button.UseVisualStyleBackColor = true;
			sunlightManage_button.Click += new EventHandler(SunlightManageClick);
			resources.ApplyResources(testTip_label, "testTip_label");
			testTip_label.ForeColor = Color.Blue;
			testTip_label.Name = "testTip_label";
			labelDirection_groupBox.Controls.Add(labelDirection_comboBox);
			labelDirection_groupBox.Controls.Add(labelDirection_label);
			labelDirection_groupBox.Controls.Add(printSpeed_comboBox);
			labelDirection_groupBox.Controls.Add(printDarkness_comboBox);
			labelDirection_groupBox.Controls.Add(labelHaveGapSensor_checkBox);
			labelDirection_groupBox.Controls.Add(printDarkness_label);
			labelDirection_groupBox.Controls.Add(printSpeed_label);
			labelDirection_groupBox.Controls.Add(speedUnit_label);
			resources.ApplyResources(labelDirection_groupBox, "labelDirection_groupBox");
			labelDirection_groupBox.Name = "labelDirection_groupBox";
			labelDirection_groupBox.TabStop = false;
			labelDirection_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			labelDirection_comboBox.FormattingEnabled = true;
			labelDirection_comboBox.Items.AddRange(new object[]{
				resources.GetString("labelDirection_comboBox.Items"),
				resources.GetString("labelDirection_comboBox.Items1")});
			resources.ApplyResources(labelDirection_comboBox, "labelDirection_comboBox");
			labelDirection_comboBox.Name = "labelDirection_comboBox";
			resources.ApplyResources(labelDirection_label, "labelDirection_label");
			labelDirection_label.Name = "labelDirection_label";
			printSpeed_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			printSpeed_comboBox.FormattingEnabled = true;
			printSpeed_comboBox.Items.AddRange(new object[]{
				resources.GetString("printSpeed_comboBox.Items"),
				resources.GetString("printSpeed_comboBox.Items1"),
				resources.GetString("printSpeed_comboBox.Items2"),
				resources.GetString("printSpeed_comboBox.Items3"),
				resources.GetString("printSpeed_comboBox.Items4"),
				resources.GetString("printSpeed_comboBox.Items5"),
				resources.GetString("printSpeed_comboBox.Items6"),
				resources.GetString("printSpeed_comboBox.Items7")});
			resources.ApplyResources(printSpeed_comboBox, "printSpeed_comboBox");
			printSpeed_comboBox.Name = "printSpeed_comboBox";
			printDarkness_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			printDarkness_comboBox.FormattingEnabled = true;
			printDarkness_comboBox.Items.AddRange(new object[]{
				resources.GetString("printDarkness_comboBox.Items"),
				resources.GetString("printDarkness_comboBox.Items1"),
				resources.GetString("printDarkness_comboBox.Items2"),
				resources.GetString("printDarkness_comboBox.Items3"),
				resources.GetString("printDarkness_comboBox.Items4"),
				resources.GetString("printDarkness_comboBox.Items5"),
				resources.GetString("printDarkness_comboBox.Items6"),
				resources.GetString("printDarkness_comboBox.Items7"),
				resources.GetString("printDarkness_comboBox.Items8"),
				resources.GetString("printDarkness_comboBox.Items9"),
				resources.GetString("printDarkness_comboBox.Items10"),
				resources.GetString("printDarkness_comboBox.Items11"),
				resources.GetString("printDarkness_comboBox.Items12"),
				resources.GetString("printDarkness_comboBox.Items13"),
				resources.GetString("printDarkness_comboBox.Items14"),
				resources.GetString("printDarkness_comboBox.Items15"),
				resources.GetString("printDarkness_comboBox.Items16"),
				resources.GetString("printDarkness_comboBox.Items17"),
				resources.GetString("printDarkness_comboBox.Items18"),
				resources.GetString("printDarkness_comboBox.Items19"),
				resources.GetString("printDarkness_comboBox.Items20")});
			resources.ApplyResources(printDarkness_comboBox, "printDarkness_comboBox");
			printDarkness_comboBox.Name = "printDarkness_comboBox";
			resources.ApplyResources(labelHaveGapSensor_checkBox, "labelHaveGapSensor_checkBox");
			labelHaveGapSensor_checkBox.Checked = true;
			labelHaveGapSensor_checkBox.CheckState = CheckState.Checked;
			labelHaveGapSensor_checkBox.Name = "labelHaveGapSensor_checkBox";
			labelHaveGapSensor_checkBox.UseVisualStyleBackColor = true;
			resources.ApplyResources(printDarkness_label, "printDarkness_label");
			printDarkness_label.Name = "printDarkness_label";
			resources.ApplyResources(printSpeed_label, "printSpeed_label");
			printSpeed_label.Name = "printSpeed_label";
			resources.ApplyResources(speedUnit_label, "speedUnit_label");
			speedUnit_label.Name = "speedUnit_label";
			connectMode_groupBox.Controls.Add(testTip_label);
			connectMode_groupBox.Controls.Add(test_button);
			connectMode_groupBox.Controls.Add(speed_comboBox);
			connectMode_groupBox.Controls.Add(speed_label);
			connectMode_groupBox.Controls.Add(sensorType_label);
			connectMode_groupBox.Controls.Add(connectMode_comboBox);
			connectMode_groupBox.Controls.Add(sensorType_comboBox);
			connectMode_groupBox.Controls.Add(connectMode_label);
			connectMode_groupBox.Controls.Add(checkGapMode_label);
			connectMode_groupBox.Controls.Add(checkGapMode_comboBox);
			resources.ApplyResources(connectMode_groupBox, "connectMode_groupBox");
			connectMode_groupBox.Name = "connectMode_groupBox";
			connectMode_groupBox.TabStop = false;
			labelGapMode_groupBox.Controls.Add(printFormat2_button);
			labelGapMode_groupBox.Controls.Add(sunlightManage_button);
			labelGapMode_groupBox.Controls.Add(mvmtIncrease_button);
			labelGapMode_groupBox.Controls.Add(flipPrint_button);
			resources.ApplyResources(labelGapMode_groupBox, "labelGapMode_groupBox");
			labelGapMode_groupBox.Name = "labelGapMode_groupBox";
			labelGapMode_groupBox.TabStop = false;
			AcceptButton = printSave_button;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			CancelButton = cancel_button;
			this.Controls.Add(labelGapMode_groupBox);
			this.Controls.Add(connectMode_groupBox);
			this.Controls.Add(labelDirection_groupBox);
			this.Controls.Add(linkPrinter_panel);
			this.Controls.Add(cancel_button);
			this.Controls.Add(printSave_button);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			this.Name = "PrinterSettingForm";
			ShowIcon = false;
			ShowInTaskbar = false;
			Load += new EventHandler(PrinterSettingForm_Load);
			linkPrinter_panel.ResumeLayout(false);
			linkPrinter_panel.PerformLayout();
			labelDirection_groupBox.ResumeLayout(false);
			labelDirection_groupBox.PerformLayout();
			connectMode_groupBox.ResumeLayout(false);
			connectMode_groupBox.PerformLayout();
			labelGapMode_groupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
