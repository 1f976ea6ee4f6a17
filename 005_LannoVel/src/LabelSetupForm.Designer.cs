namespace LannoVel
{
    partial class LabelSetupForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelSetupForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBoxPrinter = new System.Windows.Forms.GroupBox();
            this.UseDriverButton = new System.Windows.Forms.Button();
            this.PrinterSettingButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbPrinters = new System.Windows.Forms.ComboBox();
            this.labelshowprinterstatus = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBoxPage = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textPageRightEdges = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textPageLeftEdges = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.labelPageWarning = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textHPreview = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textWPreview = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBoxNum = new System.Windows.Forms.GroupBox();
            this.numericUpDownVnum = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.numericUpDownHnum = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBoxGap = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textVerticalGap = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.textHorizontalGap = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBoxSize = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textLabelHeight = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.textLabelWidth = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBoxLayout = new System.Windows.Forms.GroupBox();
            this.comboBoxLabelPrintOrder = new System.Windows.Forms.ComboBox();
            this.comboBoxLabelStartLocation = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.groupBoxOffset = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.textPOffsetY = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.textPOffsetX = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.okbutton = new System.Windows.Forms.Button();
            this.cancelbutton = new System.Windows.Forms.Button();
            this.panelPreview = new System.Windows.Forms.GroupBox();
            this.panelLabels = new System.Windows.Forms.Panel();
            this.openfilebutton = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBoxPrinter.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBoxPage.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBoxNum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVnum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHnum)).BeginInit();
            this.groupBoxGap.SuspendLayout();
            this.groupBoxSize.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBoxLayout.SuspendLayout();
            this.groupBoxOffset.SuspendLayout();
            this.panelPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBoxPrinter);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBoxPrinter
            // 
            resources.ApplyResources(this.groupBoxPrinter, "groupBoxPrinter");
            this.groupBoxPrinter.Controls.Add(this.UseDriverButton);
            this.groupBoxPrinter.Controls.Add(this.PrinterSettingButton);
            this.groupBoxPrinter.Controls.Add(this.label1);
            this.groupBoxPrinter.Controls.Add(this.cmbPrinters);
            this.groupBoxPrinter.Controls.Add(this.labelshowprinterstatus);
            this.groupBoxPrinter.Name = "groupBoxPrinter";
            this.groupBoxPrinter.TabStop = false;
            // 
            // UseDriverButton
            // 
            resources.ApplyResources(this.UseDriverButton, "UseDriverButton");
            this.UseDriverButton.Name = "UseDriverButton";
            this.UseDriverButton.UseVisualStyleBackColor = true;
            this.UseDriverButton.Click += new System.EventHandler(this.CheckStatusButton_Click);
            // 
            // PrinterSettingButton
            // 
            resources.ApplyResources(this.PrinterSettingButton, "PrinterSettingButton");
            this.PrinterSettingButton.Name = "PrinterSettingButton";
            this.PrinterSettingButton.UseVisualStyleBackColor = true;
            this.PrinterSettingButton.Click += new System.EventHandler(this.PrinterSettingButton_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmbPrinters
            // 
            this.cmbPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinters.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPrinters, "cmbPrinters");
            this.cmbPrinters.Name = "cmbPrinters";
            this.cmbPrinters.SelectedIndexChanged += new System.EventHandler(this.cmbPrinters_SelectedIndexChanged);
            // 
            // labelshowprinterstatus
            // 
            resources.ApplyResources(this.labelshowprinterstatus, "labelshowprinterstatus");
            this.labelshowprinterstatus.ForeColor = System.Drawing.Color.Red;
            this.labelshowprinterstatus.Name = "labelshowprinterstatus";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBoxPage);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBoxPage
            // 
            this.groupBoxPage.Controls.Add(this.label2);
            this.groupBoxPage.Controls.Add(this.textPageRightEdges);
            this.groupBoxPage.Controls.Add(this.label3);
            this.groupBoxPage.Controls.Add(this.label4);
            this.groupBoxPage.Controls.Add(this.textPageLeftEdges);
            this.groupBoxPage.Controls.Add(this.label5);
            this.groupBoxPage.Controls.Add(this.labelPageWarning);
            this.groupBoxPage.Controls.Add(this.label6);
            this.groupBoxPage.Controls.Add(this.textHPreview);
            this.groupBoxPage.Controls.Add(this.label7);
            this.groupBoxPage.Controls.Add(this.label8);
            this.groupBoxPage.Controls.Add(this.textWPreview);
            this.groupBoxPage.Controls.Add(this.label9);
            resources.ApplyResources(this.groupBoxPage, "groupBoxPage");
            this.groupBoxPage.Name = "groupBoxPage";
            this.groupBoxPage.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textPageRightEdges
            // 
            this.textPageRightEdges.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textPageRightEdges, "textPageRightEdges");
            this.textPageRightEdges.Name = "textPageRightEdges";
            this.textPageRightEdges.TextChanged += new System.EventHandler(this.textPageRightEdges_TextChanged);
            this.textPageRightEdges.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textPageRightEdges_KeyPress);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textPageLeftEdges
            // 
            this.textPageLeftEdges.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textPageLeftEdges, "textPageLeftEdges");
            this.textPageLeftEdges.Name = "textPageLeftEdges";
            this.textPageLeftEdges.TextChanged += new System.EventHandler(this.textPageLeftEdges_TextChanged);
            this.textPageLeftEdges.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textPageLeftEdges_KeyPress);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // labelPageWarning
            // 
            resources.ApplyResources(this.labelPageWarning, "labelPageWarning");
            this.labelPageWarning.ForeColor = System.Drawing.Color.Red;
            this.labelPageWarning.Name = "labelPageWarning";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // textHPreview
            // 
            this.textHPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textHPreview, "textHPreview");
            this.textHPreview.Name = "textHPreview";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // textWPreview
            // 
            this.textWPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textWPreview, "textWPreview");
            this.textWPreview.Name = "textWPreview";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBoxNum);
            this.tabPage3.Controls.Add(this.groupBoxGap);
            this.tabPage3.Controls.Add(this.groupBoxSize);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBoxNum
            // 
            this.groupBoxNum.Controls.Add(this.numericUpDownVnum);
            this.groupBoxNum.Controls.Add(this.label10);
            this.groupBoxNum.Controls.Add(this.numericUpDownHnum);
            this.groupBoxNum.Controls.Add(this.label11);
            this.groupBoxNum.Controls.Add(this.label12);
            this.groupBoxNum.Controls.Add(this.label13);
            resources.ApplyResources(this.groupBoxNum, "groupBoxNum");
            this.groupBoxNum.Name = "groupBoxNum";
            this.groupBoxNum.TabStop = false;
            // 
            // numericUpDownVnum
            // 
            resources.ApplyResources(this.numericUpDownVnum, "numericUpDownVnum");
            this.numericUpDownVnum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownVnum.Name = "numericUpDownVnum";
            this.numericUpDownVnum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownVnum.ValueChanged += new System.EventHandler(this.numericUpDownVnum_ValueChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // numericUpDownHnum
            // 
            resources.ApplyResources(this.numericUpDownHnum, "numericUpDownHnum");
            this.numericUpDownHnum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownHnum.Name = "numericUpDownHnum";
            this.numericUpDownHnum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownHnum.ValueChanged += new System.EventHandler(this.numericUpDownHnum_ValueChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // groupBoxGap
            // 
            this.groupBoxGap.Controls.Add(this.label14);
            this.groupBoxGap.Controls.Add(this.textVerticalGap);
            this.groupBoxGap.Controls.Add(this.label15);
            this.groupBoxGap.Controls.Add(this.label16);
            this.groupBoxGap.Controls.Add(this.textHorizontalGap);
            this.groupBoxGap.Controls.Add(this.label17);
            resources.ApplyResources(this.groupBoxGap, "groupBoxGap");
            this.groupBoxGap.Name = "groupBoxGap";
            this.groupBoxGap.TabStop = false;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // textVerticalGap
            // 
            this.textVerticalGap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textVerticalGap, "textVerticalGap");
            this.textVerticalGap.Name = "textVerticalGap";
            this.textVerticalGap.TextChanged += new System.EventHandler(this.textVerticalGap_TextChanged);
            this.textVerticalGap.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textVerticalGap_KeyPress);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // textHorizontalGap
            // 
            this.textHorizontalGap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textHorizontalGap, "textHorizontalGap");
            this.textHorizontalGap.Name = "textHorizontalGap";
            this.textHorizontalGap.TextChanged += new System.EventHandler(this.textHorizontalGap_TextChanged);
            this.textHorizontalGap.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textHorizontalGap_KeyPress);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // groupBoxSize
            // 
            this.groupBoxSize.Controls.Add(this.label18);
            this.groupBoxSize.Controls.Add(this.textLabelHeight);
            this.groupBoxSize.Controls.Add(this.label19);
            this.groupBoxSize.Controls.Add(this.label20);
            this.groupBoxSize.Controls.Add(this.textLabelWidth);
            this.groupBoxSize.Controls.Add(this.label21);
            resources.ApplyResources(this.groupBoxSize, "groupBoxSize");
            this.groupBoxSize.Name = "groupBoxSize";
            this.groupBoxSize.TabStop = false;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // textLabelHeight
            // 
            this.textLabelHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textLabelHeight, "textLabelHeight");
            this.textLabelHeight.Name = "textLabelHeight";
            this.textLabelHeight.TextChanged += new System.EventHandler(this.textLabelHeight_TextChanged);
            this.textLabelHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textLabelHeight_KeyPress);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // textLabelWidth
            // 
            this.textLabelWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textLabelWidth, "textLabelWidth");
            this.textLabelWidth.Name = "textLabelWidth";
            this.textLabelWidth.TextChanged += new System.EventHandler(this.textLabelWidth_TextChanged);
            this.textLabelWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textLabelWidth_KeyPress);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBoxLayout);
            this.tabPage4.Controls.Add(this.groupBoxOffset);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBoxLayout
            // 
            this.groupBoxLayout.Controls.Add(this.comboBoxLabelPrintOrder);
            this.groupBoxLayout.Controls.Add(this.comboBoxLabelStartLocation);
            this.groupBoxLayout.Controls.Add(this.label22);
            this.groupBoxLayout.Controls.Add(this.label23);
            resources.ApplyResources(this.groupBoxLayout, "groupBoxLayout");
            this.groupBoxLayout.Name = "groupBoxLayout";
            this.groupBoxLayout.TabStop = false;
            // 
            // comboBoxLabelPrintOrder
            // 
            this.comboBoxLabelPrintOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLabelPrintOrder.FormattingEnabled = true;
            this.comboBoxLabelPrintOrder.Items.AddRange(new object[] {
            resources.GetString("comboBoxLabelPrintOrder.Items"),
            resources.GetString("comboBoxLabelPrintOrder.Items1")});
            resources.ApplyResources(this.comboBoxLabelPrintOrder, "comboBoxLabelPrintOrder");
            this.comboBoxLabelPrintOrder.Name = "comboBoxLabelPrintOrder";
            this.comboBoxLabelPrintOrder.SelectedIndexChanged += new System.EventHandler(this.comboBoxLabelPrintOrder_SelectedIndexChanged);
            // 
            // comboBoxLabelStartLocation
            // 
            this.comboBoxLabelStartLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLabelStartLocation.FormattingEnabled = true;
            this.comboBoxLabelStartLocation.Items.AddRange(new object[] {
            resources.GetString("comboBoxLabelStartLocation.Items"),
            resources.GetString("comboBoxLabelStartLocation.Items1"),
            resources.GetString("comboBoxLabelStartLocation.Items2"),
            resources.GetString("comboBoxLabelStartLocation.Items3")});
            resources.ApplyResources(this.comboBoxLabelStartLocation, "comboBoxLabelStartLocation");
            this.comboBoxLabelStartLocation.Name = "comboBoxLabelStartLocation";
            this.comboBoxLabelStartLocation.SelectedIndexChanged += new System.EventHandler(this.comboBoxLabelStartLocation_SelectedIndexChanged);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // groupBoxOffset
            // 
            this.groupBoxOffset.Controls.Add(this.label24);
            this.groupBoxOffset.Controls.Add(this.label25);
            this.groupBoxOffset.Controls.Add(this.textPOffsetY);
            this.groupBoxOffset.Controls.Add(this.label26);
            this.groupBoxOffset.Controls.Add(this.label27);
            this.groupBoxOffset.Controls.Add(this.textPOffsetX);
            this.groupBoxOffset.Controls.Add(this.label28);
            resources.ApplyResources(this.groupBoxOffset, "groupBoxOffset");
            this.groupBoxOffset.Name = "groupBoxOffset";
            this.groupBoxOffset.TabStop = false;
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // textPOffsetY
            // 
            resources.ApplyResources(this.textPOffsetY, "textPOffsetY");
            this.textPOffsetY.Name = "textPOffsetY";
            this.textPOffsetY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textPOffsetY_KeyPress);
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // textPOffsetX
            // 
            resources.ApplyResources(this.textPOffsetX, "textPOffsetX");
            this.textPOffsetX.Name = "textPOffsetX";
            this.textPOffsetX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textPOffsetX_KeyPress);
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // okbutton
            // 
            resources.ApplyResources(this.okbutton, "okbutton");
            this.okbutton.Name = "okbutton";
            this.okbutton.UseVisualStyleBackColor = true;
            this.okbutton.Click += new System.EventHandler(this.okbutton_Click);
            // 
            // cancelbutton
            // 
            resources.ApplyResources(this.cancelbutton, "cancelbutton");
            this.cancelbutton.Name = "cancelbutton";
            this.cancelbutton.UseVisualStyleBackColor = true;
            this.cancelbutton.Click += new System.EventHandler(this.cancelbutton_Click);
            // 
            // panelPreview
            // 
            this.panelPreview.Controls.Add(this.panelLabels);
            resources.ApplyResources(this.panelPreview, "panelPreview");
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.TabStop = false;
            // 
            // panelLabels
            // 
            this.panelLabels.BackColor = System.Drawing.Color.Gainsboro;
            this.panelLabels.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panelLabels, "panelLabels");
            this.panelLabels.Name = "panelLabels";
            // 
            // openfilebutton
            // 
            resources.ApplyResources(this.openfilebutton, "openfilebutton");
            this.openfilebutton.Name = "openfilebutton";
            this.openfilebutton.UseVisualStyleBackColor = true;
            this.openfilebutton.Click += new System.EventHandler(this.buttonPrintConfig_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // LabelSetupForm
            // 
            this.AcceptButton = this.okbutton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.openfilebutton);
            this.Controls.Add(this.panelPreview);
            this.Controls.Add(this.cancelbutton);
            this.Controls.Add(this.okbutton);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LabelSetupForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LabelSetupForm_FormClosing);
            this.Load += new System.EventHandler(this.LabelSetupForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBoxPrinter.ResumeLayout(false);
            this.groupBoxPrinter.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBoxPage.ResumeLayout(false);
            this.groupBoxPage.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBoxNum.ResumeLayout(false);
            this.groupBoxNum.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVnum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHnum)).EndInit();
            this.groupBoxGap.ResumeLayout(false);
            this.groupBoxGap.PerformLayout();
            this.groupBoxSize.ResumeLayout(false);
            this.groupBoxSize.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.groupBoxLayout.ResumeLayout(false);
            this.groupBoxLayout.PerformLayout();
            this.groupBoxOffset.ResumeLayout(false);
            this.groupBoxOffset.PerformLayout();
            this.panelPreview.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button okbutton;
        private System.Windows.Forms.Button cancelbutton;
        private System.Windows.Forms.GroupBox groupBoxPrinter;
        private System.Windows.Forms.Label labelshowprinterstatus;
        private System.Windows.Forms.GroupBox groupBoxGap;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textVerticalGap;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textHorizontalGap;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupBoxSize;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textLabelHeight;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textLabelWidth;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.GroupBox groupBoxNum;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbPrinters;
        private System.Windows.Forms.GroupBox groupBoxOffset;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textPOffsetY;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textPOffsetX;
        private System.Windows.Forms.NumericUpDown numericUpDownHnum;
        private System.Windows.Forms.NumericUpDown numericUpDownVnum;
        private System.Windows.Forms.GroupBox panelPreview;
        private System.Windows.Forms.Panel panelLabels;
        private System.Windows.Forms.GroupBox groupBoxPage;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textHPreview;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textWPreview;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelPageWarning;
        private System.Windows.Forms.Button PrinterSettingButton;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textPageLeftEdges;
        private System.Windows.Forms.GroupBox groupBoxLayout;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox comboBoxLabelPrintOrder;
        private System.Windows.Forms.ComboBox comboBoxLabelStartLocation;
        private System.Windows.Forms.Button openfilebutton;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button UseDriverButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textPageRightEdges;
        private System.Windows.Forms.Label label3;
    }
}
