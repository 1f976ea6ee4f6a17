using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace LannoVel
{
    public partial class LabelSetupForm : Form
    {
        #region 设置

        /// <summary>
        /// 是否在“打印机设置”面板里显示“打开”按钮
        /// </summary>
        private bool showopenfilebutton = false;

        /// <summary>
        /// Copied to openfilebutton.Visible only in Load, so it has to be set before the form is
        /// shown. That button ends the dialog with DialogResult.Retry.
        /// </summary>
        public bool ShowOpenfileButton
        {
            get { return showopenfilebutton; }
            set { showopenfilebutton = value; }
        }

        /// <summary>
        /// 打印机的DPI
        /// </summary>
        private int printerdpi;

        /// <summary>
        /// The form never reads this. okbutton_Click overwrites it with the printerdpi of the entry
        /// selected in cmbPrinters, and label_refresh does the same in driver mode.
        /// </summary>
        public int PrinterDpi
        {
            get { return printerdpi; }
            set { printerdpi = value; }
        }

        /// <summary>
        /// 打印机名称
        /// </summary>
        private String printername;

        /// <summary>
        /// Load and CheckStatusButton_Click read printername.Length, so a null value throws there,
        /// while an empty string is allowed. A non-empty name selects the combo entry whose name
        /// matches exactly and case-sensitively. OK replaces it with the chosen entry's name.
        /// </summary>
        public String PrinterName
        {
            get { return printername; }
            set { printername = value; }
        }

        /// <summary>
        /// 打印机端口
        /// </summary>
        private String printerport;

        /// <summary>
        /// Written back from the selected printer entry by OK, and by label_refresh in driver mode.
        /// There it is passed to DeviceCapabilities together with the name.
        /// </summary>
        public String PrinterPort
        {
            get { return printerport; }
            set { printerport = value; }
        }

        /// <summary>
        /// 打印机状态
        /// </summary>
        private String printerstatus;

        /// <summary>
        /// Holds the status text of the selected entry as copied on OK; nothing inside the form
        /// decides anything from it.
        /// </summary>
        public String PrinterStatus
        {
            get { return printerstatus; }
            set { printerstatus = value; }
        }

        /// <summary>
        /// 单张标签宽度
        /// </summary>
        private float labelwidth;

        /// <summary>
        /// Shown in textLabelWidth on Load and reparsed from it on every refresh and on OK. The
        /// preview multiplies it by the column count when sizing the sheet.
        /// </summary>
        public float LabelWidth
        {
            get { return labelwidth; }
            set { labelwidth = value; }
        }

        /// <summary>
        /// 单张标签高度
        /// </summary>
        private float labelheight;

        public float LabelHeight
        {
            get { return labelheight; }
            set { labelheight = value; }
        }

        /// <summary>
        /// 打印速度
        /// </summary>
        private int printspeed;

        /// <summary>
        /// This value, PrintDarkness, LabelHaveGap and PageDirection are read only when
        /// CheckStatusButton_Click builds entries for USB printers; each such entry starts with
        /// these caller-supplied values.
        /// </summary>
        public int PrintSpeed
        {
            get { return printspeed; }
            set { printspeed = value; }
        }

        /// <summary>
        /// 打印浓度
        /// </summary>
        private int printdarkness;

        /// <summary>
        /// PrinterSettingForm edits the per-printer copy in printerdriverlist, not this field.
        /// </summary>
        public int PrintDarkness
        {
            get { return printdarkness; }
            set { printdarkness = value; }
        }

        /// <summary>
        /// 标签是否有间隔
        /// </summary>
        private Boolean labelhavegap;

        public Boolean LabelHaveGap
        {
            get { return labelhavegap; }
            set { labelhavegap = value; }
        }

        /// <summary>
        /// 行间间距
        /// </summary>
        private float labelrowgap;

        /// <summary>
        /// Vertical space between rows, read from textVerticalGap. It is added once per gap, so two
        /// rows of height 30 with gap 3 give a sheet height of 60 + 3 = 63.
        /// </summary>
        public float LabelRowGap
        {
            get { return labelrowgap; }
            set { labelrowgap = value; }
        }

        /// <summary>
        /// 列间间距
        /// </summary>
        private float labelcolumngap;

        /// <summary>
        /// Read from textHorizontalGap. Three columns of width 40 with gap 5 add 120 + 10 to the
        /// sheet width.
        /// </summary>
        public float LabelColumnGap
        {
            get { return labelcolumngap; }
            set { labelcolumngap = value; }
        }

        /// <summary>
        /// 行数
        /// </summary>
        private int labelrownum;

        /// <summary>
        /// Assigned to numericUpDownVnum.Value in Load, where the designer minimum is 1, so a value
        /// below 1 makes that assignment throw.
        /// </summary>
        public int LabelRowNum
        {
            get { return labelrownum; }
            set { labelrownum = value; }
        }

        /// <summary>
        /// 列数
        /// </summary>
        private int labelcolumnnum;

        /// <summary>
        /// Drives numericUpDownHnum, which is the column-count box, and has the same lower bound of
        /// 1 on Load.
        /// </summary>
        public int LabelColumnNum
        {
            get { return labelcolumnnum; }
            set { labelcolumnnum = value; }
        }

        /// <summary>
        /// 左边距
        /// </summary>
        private float leftoffset;

        /// <summary>
        /// Parsed from textPOffsetX and rounded to two decimals. The preview does not use it, and
        /// textPOffsetX has no TextChanged handler, so editing only the offset does not redraw.
        /// </summary>
        public float LeftOffset
        {
            get { return leftoffset; }
            set { leftoffset = value; }
        }

        /// <summary>
        /// 上边距
        /// </summary>
        private float topoffset;

        /// <summary>
        /// Handled like LeftOffset but read from textPOffsetY. Negative values can be typed because
        /// the offset boxes also accept '-'.
        /// </summary>
        public float TopOffset
        {
            get { return topoffset; }
            set { topoffset = value; }
        }

        /// <summary>
        /// 页边距的左边
        /// </summary>
        private float pageleftedges;

        /// <summary>
        /// Added to the sheet width and to every box's left position in the preview, so it shifts
        /// the whole grid right.
        /// </summary>
        public float PageLeftEdges
        {
            get { return pageleftedges; }
            set { pageleftedges = value; }
        }

        /// <summary>
        /// 页边距的右边
        /// </summary>
        private float pagerightedges;

        /// <summary>
        /// Only enlarges the computed sheet width; no box is placed relative to it.
        /// </summary>
        public float PageRightEdges
        {
            get { return pagerightedges; }
            set { pagerightedges = value; }
        }

        /// <summary>
        /// 标签在把张页面上的起始位置
        /// </summary>
        private int pagestartlocation;

        /// <summary>
        /// Index into comboBoxLabelStartLocation, which the designer fills with four items, so Load
        /// accepts 0 to 3 or -1. It selects which numbering formula label_refresh uses.
        /// </summary>
        public int PageStartLocation
        {
            get { return pagestartlocation; }
            set { pagestartlocation = value; }
        }

        /// <summary>
        /// 标签在张页面上的打印顺序
        /// </summary>
        private int pagelabelorder;

        /// <summary>
        /// Index into comboBoxLabelPrintOrder, which has two items. 0 numbers the preview row by
        /// row; any other value numbers it column by column.
        /// </summary>
        public int PageLabelOrder
        {
            get { return pagelabelorder; }
            set { pagelabelorder = value; }
        }

        /// <summary>
        /// 打印页面的方向
        /// </summary>
        private short pagedirection;

        /// <summary>
        /// Only copied into new USB printer entries; the page-size checks use the pageDirection
        /// stored per printer instead.
        /// </summary>
        public short PageDirection
        {
            get { return pagedirection; }
            set { pagedirection = value; }
        }
        #endregion

        /// <summary>
        /// 窗体数据是否已加载完成
        /// </summary>
        private bool cbxLoading = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        public LabelSetupForm()
        {
            // Creates and wires every control; no event handler in this class can run before this
            // call.
            InitializeComponent();
        }

        /// <summary>
        /// 窗体显示事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LabelSetupForm_Load(object sender, EventArgs e)
        {
            // Runs on Load, so property values set between construction and showing are the ones
            // copied into the controls.
            openfilebutton.Visible = showopenfilebutton;

            // These Text assignments raise the TextChanged handlers, but label_refresh returns at
            // once because cbxLoading is still false.
            textPOffsetX.Text = leftoffset.ToString(CommonClass.DecLengthString);
            textPOffsetY.Text = topoffset.ToString(CommonClass.DecLengthString);
            textLabelWidth.Text = labelwidth.ToString(CommonClass.DecLengthString);
            textLabelHeight.Text = labelheight.ToString(CommonClass.DecLengthString);
            textVerticalGap.Text = labelrowgap.ToString(CommonClass.DecLengthString);
            textHorizontalGap.Text = labelcolumngap.ToString(CommonClass.DecLengthString);
            // These raise ValueChanged, and the combo assignments below raise
            // SelectedIndexChanged; all are ignored for the same reason.
            numericUpDownHnum.Value = labelcolumnnum;
            numericUpDownVnum.Value = labelrownum;
            textPageLeftEdges.Text = pageleftedges.ToString(CommonClass.DecLengthString);
            textPageRightEdges.Text = pagerightedges.ToString(CommonClass.DecLengthString);
            comboBoxLabelStartLocation.SelectedIndex = pagestartlocation;
            comboBoxLabelPrintOrder.SelectedIndex = pagelabelorder;

            //防止“打印机列表”菜单里重复添加列表项
            cmbPrinters.Items.Clear();

            //设置选择哪个打印机
            cmbPrinters.SelectedIndex = -1;
            // indexD falls back to 0, the first printer, when nothing matches. usingusb decides
            // which tab opens.
            int indexD = 0;
            bool usingusb = false;

            // In driver mode the shared list is rebuilt from the system drivers on every load. In
            // no-driver mode the list left by an earlier USB detection is reused as it is.
            if (!CommonClass.UsePrinterNoDriver)
            {
                CommonClass.printerdriverlist = CommonClass.GetPrinterDrivers();
            }

            if (CommonClass.printerdriverlist.Count > 0)
            {
                for (int i = 0; i < CommonClass.printerdriverlist.Count; i++)
                {
                    // Item text is the name, the port in brackets, then '[' and the status with no
                    // closing bracket. timer1_Tick builds the same shape, and
                    // cmbPrinters_SelectedIndexChanged reads the status back out of it.
                    String strPrinters = CommonClass.printerdriverlist[i].printername + " [" + CommonClass.printerdriverlist[i].printerport + "]" + " [" + CommonClass.printerdriverlist[i].printerstatus;

                    cmbPrinters.Items.Add(strPrinters);
                    //如果参数指定打印机名称,按指定的来
                    if (printername.Length > 0)
                    {
                        // Exact match on the requested name. If several entries share it, the last
                        // one wins because the loop does not stop.
                        if (String.Compare(CommonClass.printerdriverlist[i].printername, printername) == 0)
                        {
                            indexD = i;
                        }
                    }
                    else
                    {
                        // Without a requested name, the last printer whose status contains the
                        // online text for the current language is chosen. For example, with A
                        // offline, B online and C online, indexD ends as 2.
                        if (CommonClass.printerdriverlist[i].printerstatus.Contains(CommonClass.LannoVelLanguage.StartsWith("zh-") ? CommonClass.LABELPRINTERONLINE : CommonClass.LABELPRINTERONLINE_EN))//如果参数没有指定打印机名称,按系统默认的打印机
                        {
                            indexD = i;
                        }
                    }
                }
                // usingusb only reflects whether the chosen printer reports online, whichever mode
                // is active.
                if (CommonClass.printerdriverlist[indexD].printerstatus.Contains(CommonClass.LannoVelLanguage.StartsWith("zh-") ? CommonClass.LABELPRINTERONLINE : CommonClass.LABELPRINTERONLINE_EN))
                {
                    usingusb = true;
                }
                else
                {
                    usingusb = false;
                }
            }
            else
            {
                // With an empty list the form stays open with nothing selected and cbxLoading
                // false. The preview then never draws, the timer never starts, and OK returns
                // early on SelectedIndex -1.
                if (CommonClass.LannoVelLanguage.StartsWith("zh-"))
                {
                    MessageBox.Show(CommonClass.ERRORNOPRINTERS, CommonClass.ERRORNOPRINTERSTITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(CommonClass.ERRORNOPRINTERS_EN, CommonClass.ERRORNOPRINTERSTITLE_EN, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            // From here label_refresh is live. Selecting the printer raises
            // cmbPrinters_SelectedIndexChanged, which shows the offline text if needed.
            cbxLoading = true;
            cmbPrinters.SelectedIndex = indexD;

            //锁定USB打印机
            if (usingusb)
            {
                // Index 2 is the third page, holding label size, gaps and counts; index 0 is the
                // printer page.
                tabControl1.SelectedIndex = 2;
            }
            else
            {
                tabControl1.SelectedIndex = 0;
            }

            //显示正确的按钮文字
            if (CommonClass.UsePrinterNoDriver)
            {
                // The button text names the mode a click would switch to, not the mode now in use.
                UseDriverButton.Text = CommonClass.LannoVelLanguage.StartsWith("zh-") ? "使用系统打印机" : "Using System Printer";
            }
            else
            {
                UseDriverButton.Text = CommonClass.LannoVelLanguage.StartsWith("zh-") ? "不使用系统打印机" : "Don't Using System Printer";
            }

            //更新实时预览
            label_refresh(null, null);

            //启动打印机状态检测计时器
            timer1.Interval = 1000;
            // The timer polls printer status every second until FormClosing disposes it.
            timer1.Start();
        }

        /// <summary>
        /// Disposing stops the timer so no Tick runs against a closing form. The null check and
        /// null assignment make a repeated call do nothing.
        /// </summary>
        private void LabelSetupForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //退出时停止并释放计时器
            if (timer1 != null)
            {
                timer1.Dispose();
                timer1 = null;
            }   
        }

        //实时预览
        private void label_refresh(object sender, EventArgs e)
        {
            // Returns until Load has filled the printer list, so change events raised while
            // controls are being filled do nothing.
            if (!cbxLoading)
                return;

            // The three parse groups run in order. The first failure shows its message, opens the
            // tab holding the bad box and stops. Because TextChanged fires per keystroke, clearing
            // a box to retype it shows this message.
            try
            {
                labelwidth = float.Parse(textLabelWidth.Text);
                labelheight = float.Parse(textLabelHeight.Text);
                labelrowgap = float.Parse(textVerticalGap.Text);
                labelcolumngap = float.Parse(textHorizontalGap.Text);
                // The counts go through ToString and int.Parse because NumericUpDown.Value is a
                // decimal.
                labelcolumnnum = int.Parse(numericUpDownHnum.Value.ToString());
                labelrownum = int.Parse(numericUpDownVnum.Value.ToString());
            }
            catch
            {
                MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("zh-") ? CommonClass.LABELSIZEEMPTY : CommonClass.LABELSIZEEMPTY_EN, CommonClass.ERRORTITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tabControl1.SelectedIndex = 2;
                return;
            }
            try
            {
                // Offsets and page edges are rounded to two decimals before storing, unlike sizes
                // and gaps, which are kept as parsed.
                leftoffset = System.Convert.ToSingle(Math.Round(float.Parse(textPOffsetX.Text),2));
                topoffset = System.Convert.ToSingle(Math.Round(float.Parse(textPOffsetY.Text), 2));
            }
            catch 
            {
                MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("zh-") ? CommonClass.PRINTOFFSETEMPTY : CommonClass.PRINTOFFSETEMPTY_EN, CommonClass.ERRORTITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tabControl1.SelectedIndex = 3;
                return;
            }
            try
            {
                pageleftedges = System.Convert.ToSingle(Math.Round(float.Parse(textPageLeftEdges.Text), 2));
                pagerightedges = System.Convert.ToSingle(Math.Round(float.Parse(textPageRightEdges.Text), 2));
            }
            catch 
            {
                MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("zh-") ? CommonClass.PAGEEDGEEMPTY : CommonClass.PAGEEDGEEMPTY_EN, CommonClass.ERRORTITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tabControl1.SelectedIndex = 1;
                textPageLeftEdges.Focus();
                return;
            }

            pagestartlocation = comboBoxLabelStartLocation.SelectedIndex;
            pagelabelorder = comboBoxLabelPrintOrder.SelectedIndex;
            // Sheet width is both page edges, all label widths and one gap fewer than the column
            // count: for edges 2 and 2, width 40, 3 columns and gap 5 this is 2 + 2 + 120 + 10 =
            // 134. Height has no edges: height 30, 2 rows and gap 3 give 63.
            float prewidth = pageleftedges + pagerightedges + labelwidth * labelcolumnnum + labelcolumngap * (labelcolumnnum - 1);
            float preheight = labelheight * labelrownum + labelrowgap * (labelrownum - 1);
            // okbutton_Click reads these boxes back for its page-size check, so they carry the
            // last successfully refreshed layout.
            textWPreview.Text = prewidth.ToString(CommonClass.DecLengthString);
            textHPreview.Text = preheight.ToString(CommonClass.DecLengthString);
            
            float prewidthradio;
            int labels;

            //检查标签排列是否超出页面宽度
            if (!CommonClass.UsePrinterNoDriver)
            {
                // Any failure here, such as a lookup or parse error, only shows the exception
                // message; the preview is still drawn.
                try
                {
                    // Copying the selected entry into the fields means a refresh also changes
                    // PrinterName, PrinterPort, PrinterStatus and PrinterDpi.
                    CommonClass.PrinterDriverINFO Tmp = CommonClass.printerdriverlist[cmbPrinters.SelectedIndex];

                    printername = Tmp.printername;
                    printerport = Tmp.printerport;
                    printerstatus = Tmp.printerstatus;
                    printerdpi = Tmp.printerdpi;

                    // Tmp is replaced with fresh driver info only to read its pageDirection.
                    Tmp = CommonClass.GetPrinterDriverInfo(printername);

                    short dmPaperSize = 5;
                    // The result packs two 16-bit halves. For 900 * 65536 + 1000 the code gets
                    // iHigh = 900 and iLow = 1000, so the width limit below is 100.
                    int iHPTLC = PrinterClass.DeviceCapabilities(printername, printerport, dmPaperSize, IntPtr.Zero, IntPtr.Zero);
                    int iHigh = iHPTLC / 0X10000;
                    int iLow = iHPTLC - iHigh * 0X10000;
                    // With pageDirection 1 the sheet width is compared; otherwise the sheet height
                    // is compared against the same limit.
                    float pageW = Tmp.pageDirection == 1 ? float.Parse(textWPreview.Text) : float.Parse(textHPreview.Text);
                    // Going over the limit only sets the red warning text here, while
                    // okbutton_Click refuses to close in the same case.
                    if (pageW > iLow / 10f)
                    {
                        labelPageWarning.Text = CommonClass.LannoVelLanguage.StartsWith("zh-") ? "打印宽度超出页面" : "Print width is out of page";
                    }
                    else
                    {
                        labelPageWarning.Text = "";
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                labelPageWarning.Text = "";
            }

            // The preview fits the sheet into 475 by 282 while keeping its aspect ratio; whichever
            // side hits its limit first sets the scale.
            float maxpreviewwidth = 475f;
            float maxpreviewheight = 282f;
            // Example: 134 by 63 has a ratio of about 2.13, above 475 / 282 ≈ 1.68. The width
            // therefore limits, and the scale is 475 / 134 ≈ 3.54, which gives a 475 by 223 panel.
            if (maxpreviewwidth / maxpreviewheight > prewidth / preheight)
            {
                prewidthradio = maxpreviewheight / preheight;
            }
            else
            {
                prewidthradio = maxpreviewwidth / prewidth;
            }

            // Adding 0.5 before the int cast rounds positive values to the nearest pixel.
            panelLabels.Width = (int)(prewidth * prewidthradio + 0.5f);
            panelLabels.Height = (int)(preheight * prewidthradio + 0.5f);
            // Centres the scaled sheet inside the preview group box.
            panelLabels.Left = (int)((panelPreview.Width - panelLabels.Width) / 2f + 0.5f);
            panelLabels.Top = (int)((panelPreview.Height - panelLabels.Height) / 2f + 0.5f);
            // Old boxes are disposed, not only removed, so their handles are released on every
            // redraw. Iterating backwards keeps the indices valid while each disposed control
            // leaves the collection.
            for (int k = panelLabels.Controls.Count - 1; k >= 0; k--)
            {
                panelLabels.Controls[k].Dispose();
            }
            panelLabels.Controls.Clear();
            labels = 0;
            // The cell position is the same in both branches; only the number written in each box
            // differs.
            if (pagelabelorder == 0)
            {
                //横向优先打印
                for (int i = 0; i < labelrownum; i++)
                {
                    for (int j = 0; j < labelcolumnnum; j++)
                    {
                        // Row-first numbering for R rows and C columns. Start 0 counts left to
                        // right from the top row, 1 counts right to left from the top, 2 counts
                        // left to right starting at the bottom row, and 3 counts right to left
                        // from the bottom. With C = 3, R = 2 and start 1 the top row reads 3, 2,
                        // 1; with start 2 it reads 4, 5, 6.
                        if(pagestartlocation== 0)
                        {
                            labels = j + 1 + i * labelcolumnnum;
                        }
                        else if (pagestartlocation == 1)
                        {
                            labels = labelcolumnnum - j + i * labelcolumnnum;
                        }
                        else if (pagestartlocation == 2)
                        {
                            labels = j + 1 + (labelrownum - i - 1) * labelcolumnnum;
                        }
                        else if (pagestartlocation == 3)
                        {
                            labels = labelcolumnnum - j + (labelrownum - i - 1) * labelcolumnnum;
                        }
                        PictureBox pic = new PictureBox();
                        pic.BackColor = Color.White;
                        pic.BorderStyle = BorderStyle.FixedSingle;
                        // Box size and position use the panel's scale. Left includes the left page
                        // edge, while Top has no top margin.
                        pic.Width = (int)(labelwidth * prewidthradio + 0.5f);
                        pic.Height = (int)(labelheight * prewidthradio + 0.5f);
                        pic.Left = (int)((pageleftedges + (labelwidth + labelcolumngap) * j) * prewidthradio + 0.5f);
                        pic.Top = (int)((labelheight + labelrowgap) * i * prewidthradio + 0.5f);
                        Label listxt = new System.Windows.Forms.Label();
                        listxt.Text = labels.ToString();
                        pic.Controls.Add(listxt);
                        // Places the number about 10 pixels left of and above the box centre.
                        listxt.Left = pic.Width / 2 - 10;
                        listxt.Top = pic.Height / 2 - 10;
                        panelLabels.Controls.Add(pic);
                    }
                }
            }
            else
            {
                //纵向优先打印
                for (int j = 0; j < labelcolumnnum; j++)
                {
                    for (int i = 0; i < labelrownum; i++)
                    {
                        // Column-first numbering. Start 0 goes down each column from the left, 1
                        // goes down each column from the right, 2 goes up each column from the
                        // left, and 3 goes up each column from the right. With R = 2, C = 3 and
                        // start 1 the rightmost column holds 1 and 2.
                        if (pagestartlocation == 0)
                        {
                            labels = i + 1 + j * labelrownum;
                        }
                        else if (pagestartlocation == 1)
                        {
                            labels = i + 1 + (labelcolumnnum - j - 1) * labelrownum;
                        }
                        else if (pagestartlocation == 2)
                        {
                            labels = labelrownum - i + j * labelrownum;
                        }
                        else if (pagestartlocation == 3)
                        {
                            labels = labelrownum - i + (labelcolumnnum - j - 1) * labelrownum;
                        }
                        PictureBox pic = new PictureBox();
                        pic.BackColor = Color.White;
                        pic.BorderStyle = BorderStyle.FixedSingle;
                        pic.Width = (int)(labelwidth * prewidthradio + 0.5f);
                        pic.Height = (int)(labelheight * prewidthradio + 0.5f);
                        pic.Left = (int)((pageleftedges + (labelwidth + labelcolumngap) * j) * prewidthradio + 0.5f);
                        pic.Top = (int)((labelheight + labelrowgap) * i * prewidthradio + 0.5f);
                        Label listxt = new System.Windows.Forms.Label();
                        listxt.Text = labels.ToString();
                        pic.Controls.Add(listxt);
                        listxt.Left = pic.Width / 2 - 10;
                        listxt.Top = pic.Height / 2 - 10;
                        panelLabels.Controls.Add(pic);
                    }
                }
            }
        }
        
        //确定选项事件
        private void okbutton_Click(object sender, EventArgs e)
        {
            // With no printer selected OK does nothing.
            if (cmbPrinters.SelectedIndex == -1)
            {
                return;
            }
            // Repeats label_refresh's parsing and error handling, so the fields match the boxes
            // even when no refresh ran.
            try
            {
                labelwidth = float.Parse(textLabelWidth.Text);
                labelheight = float.Parse(textLabelHeight.Text);
                labelrowgap = float.Parse(textVerticalGap.Text);
                labelcolumngap = float.Parse(textHorizontalGap.Text);
                labelcolumnnum = int.Parse(numericUpDownHnum.Value.ToString());
                labelrownum = int.Parse(numericUpDownVnum.Value.ToString());
            }
            catch
            {
                MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("zh-") ? CommonClass.LABELSIZEEMPTY : CommonClass.LABELSIZEEMPTY_EN, CommonClass.ERRORTITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tabControl1.SelectedIndex = 2;
                return;
            }
            try
            {
                leftoffset = System.Convert.ToSingle(Math.Round(float.Parse(textPOffsetX.Text), 2));
                topoffset = System.Convert.ToSingle(Math.Round(float.Parse(textPOffsetY.Text), 2));
            }
            catch
            {
                MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("zh-") ? CommonClass.PRINTOFFSETEMPTY : CommonClass.PRINTOFFSETEMPTY_EN, CommonClass.ERRORTITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tabControl1.SelectedIndex = 3;
                return;
            }
            try
            {
                pageleftedges = System.Convert.ToSingle(Math.Round(float.Parse(textPageLeftEdges.Text), 2));
                pagerightedges = System.Convert.ToSingle(Math.Round(float.Parse(textPageRightEdges.Text), 2));
            }
            catch
            {
                MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("zh-") ? CommonClass.PAGEEDGEEMPTY : CommonClass.PAGEEDGEEMPTY_EN, CommonClass.ERRORTITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tabControl1.SelectedIndex = 1;
                textPageLeftEdges.Focus();
                return;
            }

            pagestartlocation = comboBoxLabelStartLocation.SelectedIndex;
            pagelabelorder = comboBoxLabelPrintOrder.SelectedIndex;

            //按选项更新对应值
            CommonClass.PrinterDriverINFO Tmp = CommonClass.printerdriverlist[cmbPrinters.SelectedIndex];

            // The chosen printer is copied into the properties before any page check, so these
            // values change even when a check below keeps the dialog open.
            printername = Tmp.printername;
            printerport = Tmp.printerport;
            printerstatus = Tmp.printerstatus;
            printerdpi = Tmp.printerdpi;

            // GetPrinterDriverInfo runs in both modes, but only the driver-mode check uses its
            // result.
            Tmp = CommonClass.GetPrinterDriverInfo(printername);

            //检查预设的打印范围是否超出页面尺寸
            if (!CommonClass.UsePrinterNoDriver)
            {
                // Any exception in this check is swallowed, so a failed capability query or
                // unparsable preview text lets the dialog close.
                try
                {
                    short dmPaperSize = 5;

                    int iHPTLC = PrinterClass.DeviceCapabilities(printername, printerport, dmPaperSize, IntPtr.Zero, IntPtr.Zero);
                    int iHigh = iHPTLC / 0X10000;
                    int iLow = iHPTLC - iHigh * 0X10000;
                    // With pageDirection 1, width is compared with the low half and height with
                    // the high half. Otherwise the sheet is compared turned: its height against
                    // the low half and its width against the high half.
                    int imaxfe = Tmp.pageDirection;
                    float pageW = imaxfe == 1 ? float.Parse(textWPreview.Text) : float.Parse(textHPreview.Text);
                    float pageH = imaxfe == 1 ? float.Parse(textHPreview.Text) : float.Parse(textWPreview.Text);
                    // Example: for iLow 1000 and iHigh 900 the limits are 100 and 90, so a sheet
                    // 134 wide with direction 1 is rejected.
                    float maxw = iLow / 10f;
                    float maxh = iHigh / 10f;
                    if (pageW > maxw)
                    {
                        MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("zh-") ? CommonClass.PRINTWIDTHOUTOFPAGE : CommonClass.PRINTWIDTHOUTOFPAGE_EN, CommonClass.ERRORTITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (pageH > maxh)
                    {
                        MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("zh-") ? CommonClass.PRINTHEIGHTOUTOFPAGE : CommonClass.PRINTHEIGHTOUTOFPAGE_EN, CommonClass.ERRORTITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                catch
                {
                }
            }

            // Yes tells the caller to read the properties back; the other exits use No and Retry.
            DialogResult = DialogResult.Yes;
            Close();
        }
        //取消选项事件
        private void cancelbutton_Click(object sender, EventArgs e)
        {
            // The backing fields already hold what the last label_refresh parsed, not necessarily
            // the values passed in.
            DialogResult = DialogResult.No;
            Close();
        }

        #region 面板控件值改变事件
        

        /// <summary>
        /// Each change handler in this region only forwards to label_refresh; the offset boxes have
        /// none.
        /// </summary>
        private void textLabelWidth_TextChanged(object sender, EventArgs e)
        {
            label_refresh(null, null);
        }

        private void textLabelHeight_TextChanged(object sender, EventArgs e)
        {
            label_refresh(null, null);
        }       

        private void numericUpDownVnum_ValueChanged(object sender, EventArgs e)
        {
            label_refresh(null, null);
        }

        private void textVerticalGap_TextChanged(object sender, EventArgs e)
        {
            label_refresh(null, null);
        }

        private void textPageLeftEdges_TextChanged(object sender, EventArgs e)
        {
            label_refresh(null, null);
        }

        private void textPageRightEdges_TextChanged(object sender, EventArgs e)
        {
            label_refresh(null, null);
        }

        private void numericUpDownHnum_ValueChanged(object sender, EventArgs e)
        {
            label_refresh(null, null);
        }

        private void textHorizontalGap_TextChanged(object sender, EventArgs e)
        {
            label_refresh(null, null);
        }

        //  0123456789.
        private void textPageLeftEdges_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, code 8 (backspace) and code 46 ('.') get through. A '.' is also refused
            // while the box is empty or already holds a dot.
            if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (e.KeyChar != 46))
                e.Handled = true;
            if ((e.KeyChar == 46) && (textPageLeftEdges.Text.Trim() == ""))
                e.Handled = true;
            if ((e.KeyChar == 46) && (textPageLeftEdges.Text.Contains(".")))
                e.Handled = true;
        }

        /// <summary>
        /// Same filter as textPageLeftEdges_KeyPress, applied to this box.
        /// </summary>
        private void textVerticalGap_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (e.KeyChar != 46))
                e.Handled = true;
            if ((e.KeyChar == 46) && (textVerticalGap.Text.Trim() == ""))
                e.Handled = true;
            if ((e.KeyChar == 46) && (textVerticalGap.Text.Contains(".")))
                e.Handled = true;
        }

        /// <summary>
        /// Same filter as textPageLeftEdges_KeyPress.
        /// </summary>
        private void textHorizontalGap_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (e.KeyChar != 46))
                e.Handled = true;
            if ((e.KeyChar == 46) && (textHorizontalGap.Text.Trim() == ""))
                e.Handled = true;
            if ((e.KeyChar == 46) && (textHorizontalGap.Text.Contains(".")))
                e.Handled = true;
        }

        /// <summary>
        /// Same filter as textPageLeftEdges_KeyPress.
        /// </summary>
        private void textLabelWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (e.KeyChar != 46))
                e.Handled = true;
            if ((e.KeyChar == 46) && (textLabelWidth.Text.Trim() == ""))
                e.Handled = true;
            if ((e.KeyChar == 46) && (textLabelWidth.Text.Contains(".")))
                e.Handled = true;
        }

        /// <summary>
        /// Same filter as textPageLeftEdges_KeyPress.
        /// </summary>
        private void textLabelHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (e.KeyChar != 46))
                e.Handled = true;
            if ((e.KeyChar == 46) && (textLabelHeight.Text.Trim() == ""))
                e.Handled = true;
            if ((e.KeyChar == 46) && (textLabelHeight.Text.Contains(".")))
                e.Handled = true;
        }

        private void textPOffsetX_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The offsets also accept code 45 ('-') at any position and any number of times;
            // float.Parse later decides whether the text is valid.
            if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (e.KeyChar != 46)&& (e.KeyChar != 45))
                e.Handled = true;
            if ((e.KeyChar == 46) && (textPOffsetX.Text.Trim() == ""))
                e.Handled = true;
            if ((e.KeyChar == 46) && (textPOffsetX.Text.Contains(".")))
                e.Handled = true;
        }

        /// <summary>
        /// Same filter as textPOffsetX_KeyPress.
        /// </summary>
        private void textPOffsetY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (e.KeyChar != 46) && (e.KeyChar != 45))
                e.Handled = true;
            if ((e.KeyChar == 46) && (textPOffsetY.Text.Trim() == ""))
                e.Handled = true;
            if ((e.KeyChar == 46) && (textPOffsetY.Text.Contains(".")))
                e.Handled = true;
        }

        /// <summary>
        /// Same filter as textPageLeftEdges_KeyPress.
        /// </summary>
        private void textPageRightEdges_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (e.KeyChar != 46))
                e.Handled = true;
            if ((e.KeyChar == 46) && (textPageRightEdges.Text.Trim() == ""))
                e.Handled = true;
            if ((e.KeyChar == 46) && (textPageRightEdges.Text.Contains(".")))
                e.Handled = true;
        }
        #endregion

        /// <summary>
        /// 选择打印机更改后的数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPrinters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relies on item text in the shape built by Load, the timer and
            // CheckStatusButton_Click.
            string strPrintName = (cmbPrinters.SelectedItem as string);
            // Skips to three characters past the first '[', and the online test below runs on the
            // rest of the item text.
            String strPrinterStatus = strPrintName.Substring(strPrintName.IndexOf("[") + 3);

            //显示打印机的状态
            if (strPrinterStatus.Contains(CommonClass.LABELPRINTERONLINE) || strPrinterStatus.Contains(CommonClass.LABELPRINTERONLINE_EN))
            {
                // Both language texts count as online here, whereas Load checks only the current
                // language's text.
                labelshowprinterstatus.Text = "";
            }
            else
            {
                labelshowprinterstatus.Text = CommonClass.LannoVelLanguage.StartsWith("zh-") ? CommonClass.LABELPRINTEROFFLINE : CommonClass.LABELPRINTEROFFLINE_EN;
            }
        }

        /// <summary>
        /// 打印机设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrinterSettingButton_Click(object sender, EventArgs e)
        {
            if (cmbPrinters.SelectedIndex == -1)
            {
                return;
            }
            // In no-driver mode the settings live only in the shared printerdriverlist entry and
            // are edited through PrinterSettingForm.
            if (CommonClass.UsePrinterNoDriver)
            {
                PrinterSettingForm printerconfig = new PrinterSettingForm();
                printerconfig.PrinterName = CommonClass.printerdriverlist[cmbPrinters.SelectedIndex].printername;
                printerconfig.PrinterPort = CommonClass.printerdriverlist[cmbPrinters.SelectedIndex].printerport;
                printerconfig.PrintSpeed = CommonClass.printerdriverlist[cmbPrinters.SelectedIndex].printSpeed;
                printerconfig.PrintDarkness = CommonClass.printerdriverlist[cmbPrinters.SelectedIndex].printDarkness;
                
                printerconfig.LabelHaveGap = CommonClass.printerdriverlist[cmbPrinters.SelectedIndex].labelhavegap;
                printerconfig.PageDirection = CommonClass.printerdriverlist[cmbPrinters.SelectedIndex].pageDirection;
                printerconfig.PrinterDEVPath = CommonClass.printerdriverlist[cmbPrinters.SelectedIndex].printerdevpath;
                printerconfig.ShowDialog();
                if (printerconfig.DialogResult == DialogResult.Yes)
                {
                    // The entry is copied out, changed and written back at its list index. Only
                    // speed, darkness, gap and direction are taken from the dialog, and only on
                    // DialogResult.Yes.
                    CommonClass.PrinterDriverINFO tmp = CommonClass.printerdriverlist[cmbPrinters.SelectedIndex];
                    tmp.printSpeed = printerconfig.PrintSpeed;
                    tmp.printDarkness = printerconfig.PrintDarkness;
                    tmp.labelhavegap = printerconfig.LabelHaveGap;
                    tmp.pageDirection = (short)printerconfig.PageDirection;
                    CommonClass.printerdriverlist[cmbPrinters.SelectedIndex] = tmp;
                }
            }
            else
            {
                // In driver mode the settings go through one printer handle in stages.
                // DocumentProperties fills devHandle, a second call with editarg2 uses that buffer
                // as both input and output, and GetPrinter and SetPrinter at level 9 then store it
                // as pDevMode.
                string PrinterName = CommonClass.printerdriverlist[cmbPrinters.SelectedIndex].printername;
                int editarg1 = 2;
                int editarg2 = 6;
                int _Outsize;
                int _nBytesNeed;
                PrinterClass.DEVMODE dm;
                
                IntPtr tHandle = IntPtr.Zero;
                IntPtr devHandle = IntPtr.Zero;
                PrinterClass.OpenPrinter(PrinterName, out tHandle, IntPtr.Zero);
                // The first DocumentProperties call passes no buffers, and its return value sets
                // the allocation size.
                devHandle = Marshal.AllocHGlobal(PrinterClass.DocumentProperties(this.Handle, tHandle, PrinterName, IntPtr.Zero, IntPtr.Zero, 0));
                // Each failure path frees devHandle and closes the printer handle before
                // returning.
                if (PrinterClass.DocumentProperties(this.Handle, tHandle, PrinterName, devHandle, IntPtr.Zero, editarg1) != 1)
                {
                    Marshal.FreeHGlobal(devHandle);
                    PrinterClass.ClosePrinter(tHandle);
                    return;
                }

                dm = (PrinterClass.DEVMODE)Marshal.PtrToStructure(devHandle, typeof(PrinterClass.DEVMODE));
                // dmFields is overwritten with a single fixed value before the buffer goes back to
                // the driver.
                dm.dmFields = 65536;
                Marshal.StructureToPtr(dm, devHandle, true);


                if (PrinterClass.DocumentProperties(this.Handle, tHandle, PrinterName, devHandle, devHandle, editarg2) != 1)
                {
                    Marshal.FreeHGlobal(devHandle);
                    PrinterClass.ClosePrinter(tHandle);
                    return;
                }

                // A first GetPrinter call with no buffer only reports the size needed; a size of
                // zero ends the method.
                PrinterClass.GetPrinter(tHandle, 9, IntPtr.Zero, 0, out _nBytesNeed);
                if (_nBytesNeed == 0)
                {
                    Marshal.FreeHGlobal(devHandle);
                    PrinterClass.ClosePrinter(tHandle);
                    return;
                }

                // The buffer gets 100 bytes beyond the reported size.
                IntPtr pPrinterEnumBuf = Marshal.AllocCoTaskMem((int)_nBytesNeed + 100);
                bool iRC = PrinterClass.GetPrinter(tHandle, 9, pPrinterEnumBuf, _nBytesNeed, out _Outsize);
                if (iRC == false)
                {
                    Marshal.FreeHGlobal(devHandle);
                    PrinterClass.ClosePrinter(tHandle);
                    return;
                }

                PrinterClass.PRINTER_INFO_9 pi9 = (PrinterClass.PRINTER_INFO_9)Marshal.PtrToStructure(pPrinterEnumBuf, typeof(PrinterClass.PRINTER_INFO_9));
                // The level 9 record is pointed at the edited DEVMODE and written back with
                // SetPrinter.
                pi9.pDevMode = devHandle;
                Marshal.StructureToPtr(pi9, pPrinterEnumBuf, true);
                if (!PrinterClass.SetPrinter(tHandle, 9, pPrinterEnumBuf, 0))
                {
                    Marshal.FreeHGlobal(devHandle);
                    PrinterClass.ClosePrinter(tHandle);
                    return;
                }
                PrinterClass.ClosePrinter(tHandle);
            }
        }

        /// <summary>
        /// 更改标签布局后的数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxLabelStartLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            label_refresh(null, null);
        }

        /// <summary>
        /// 更改标签打印顺序后的数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxLabelPrintOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            label_refresh(null, null);
        }

        private void buttonPrintConfig_Click(object sender, EventArgs e)
        {
            // Closes without validation; the fields stay as the last refresh left them.
            DialogResult = DialogResult.Retry;
            Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Walks the combo items and the shared list by the same index, so both need the
                // same length and order. Any exception ends the tick silently, and the next tick
                // tries again.
                if (cmbPrinters.Items.Count > 0)
                {
                    for (int i = 0; i < cmbPrinters.Items.Count; i++)
                    {
                        CommonClass.PrinterDriverINFO Tmp = CommonClass.printerdriverlist[i];

                        if (CommonClass.UsePrinterNoDriver)
                        {
                            // Each mode polls with its own check. The stored status is the online
                            // or offline text for the current language only.
                            if (CommonClass.CheckUSBPrinterOnline(Tmp.printername))
                            {
                                Tmp.printerstatus = CommonClass.LannoVelLanguage.StartsWith("zh-") ? CommonClass.LABELPRINTERONLINE : CommonClass.LABELPRINTERONLINE_EN;
                            }
                            else
                            {
                                Tmp.printerstatus = CommonClass.LannoVelLanguage.StartsWith("zh-") ? CommonClass.LABELPRINTEROFFLINE : CommonClass.LABELPRINTEROFFLINE_EN;
                            }
                        }
                        else
                        {
                            if (CommonClass.CheckPrinterDriverOnline(Tmp.printername))
                            {
                                Tmp.printerstatus = CommonClass.LannoVelLanguage.StartsWith("zh-") ? CommonClass.LABELPRINTERONLINE : CommonClass.LABELPRINTERONLINE_EN;
                            }
                            else
                            {
                                Tmp.printerstatus = CommonClass.LannoVelLanguage.StartsWith("zh-") ? CommonClass.LABELPRINTEROFFLINE : CommonClass.LABELPRINTEROFFLINE_EN;
                            }
                        }

                        // Stores the updated copy so later reads of the list see the new status.
                        // The combo text is then rebuilt in the same shape Load uses.
                        CommonClass.printerdriverlist[i] = Tmp;

                        String strPrinters = Tmp.printername + " [" + Tmp.printerport + "]" + " [" + Tmp.printerstatus;

                        cmbPrinters.Items[i] = strPrinters;
                    }
                }
            }
            catch
            {

            }
        }

        private void CheckStatusButton_Click(object sender, EventArgs e)
        {
            // Acts as a toggle. In no-driver mode it switches to the system driver list; otherwise
            // it looks for USB printers and switches to them.
            if (CommonClass.UsePrinterNoDriver)
            {
                //判断有无打印机驱动
                int indexD = 0;
                // Drivers are fetched into a local list first, so the shared list is replaced only
                // when some exist; with none, the mode stays unchanged.
                var driverlist = CommonClass.GetPrinterDrivers();

                if (driverlist.Count > 0)
                {
                    CommonClass.printerdriverlist = driverlist;
                    cmbPrinters.Items.Clear();
                    for (int i = 0; i < CommonClass.printerdriverlist.Count; i++)
                    {
                        String strPrinters = CommonClass.printerdriverlist[i].printername + " [" + CommonClass.printerdriverlist[i].printerport + "]" + " [" + CommonClass.printerdriverlist[i].printerstatus;

                        cmbPrinters.Items.Add(strPrinters);
                        //如果参数指定打印机名称,按指定的来
                        if (printername.Length > 0)
                        {
                            // Same selection rule as Load: a requested name wins, otherwise the
                            // last online printer, and otherwise index 0.
                            if (String.Compare(CommonClass.printerdriverlist[i].printername, printername) == 0)
                            {
                                indexD = i;
                            }
                        }
                        else
                        {
                            if (CommonClass.printerdriverlist[i].printerstatus.Contains(CommonClass.LannoVelLanguage.StartsWith("zh-") ? CommonClass.LABELPRINTERONLINE : CommonClass.LABELPRINTERONLINE_EN))//如果参数没有指定打印机名称,按系统默认的打印机
                            {
                                indexD = i;
                            }
                        }
                    }
                }
                else
                {
                    if (CommonClass.LannoVelLanguage.StartsWith("zh-"))
                    {
                        MessageBox.Show(CommonClass.ERRORNOPRINTERS, CommonClass.ERRORNOPRINTERSTITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(CommonClass.ERRORNOPRINTERS_EN, CommonClass.ERRORNOPRINTERSTITLE_EN, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }

                //锁定驱动类打印机
                cmbPrinters.SelectedIndex = indexD;
                // The flag flips after the selection and label_refresh is not called, so the
                // preview and the page warning update only on the next edit.
                CommonClass.UsePrinterNoDriver = false;
                UseDriverButton.Text = CommonClass.LannoVelLanguage.StartsWith("zh-") ? "不使用系统打印机" : "Don't Using System Printer";

                return;
            }

            //判断有无USB打印机
            CommonClass.usbprinterslist = CommonClass.GetUSBPrinters();
            // When USB printers are found, the driver list is discarded and rebuilt from them.
            // When none are found, nothing changes and the current mode stays.
            if (CommonClass.usbprinterslist.Count > 0)
            {                
                CommonClass.printerdriverlist.Clear();
                cmbPrinters.Items.Clear();

                if (CommonClass.LannoVelLanguage.StartsWith("zh-"))
                {
                    MessageBox.Show(CommonClass.CONFIGAUTODETECT, CommonClass.TITLEAUTODETECT, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(CommonClass.CONFIGAUTODETECT_EN, CommonClass.TITLEAUTODETECT_EN, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                
                //找到USB方式打印机
                for (int i = 0; i < CommonClass.usbprinterslist.Count; i++)
                {
                    // Each USB printer is marked online and gets the speed, darkness, direction
                    // and gap values passed in to this form.
                    CommonClass.PrinterDriverINFO Tmp = new CommonClass.PrinterDriverINFO();

                    Tmp.printername = CommonClass.usbprinterslist[i].printername;
                    Tmp.printerport = CommonClass.usbprinterslist[i].printerport;
                    if (CommonClass.LannoVelLanguage.StartsWith("zh-"))
                    {
                        Tmp.printerstatus = CommonClass.LABELPRINTERONLINE;
                    }
                    else
                    {
                        Tmp.printerstatus = CommonClass.LABELPRINTERONLINE_EN;
                    }
                    try
                    {
                        // The DPI comes from PrinterDpiTable by name, with single quotes doubled
                        // for the filter expression. When no row matches, [0] throws and the
                        // default of 203 is used.
                        Tmp.printerdpi = Convert.ToInt32(CommonClass.PrinterDpiTable.Select("Printer_Name='" + CommonClass.usbprinterslist[i].printername.Replace("'", "''") + "'")[0]["Printer_Dpi"]);
                    }
                    catch
                    {
                        Tmp.printerdpi = 203;
                    }
                    Tmp.printSpeed = printspeed;
                    Tmp.printDarkness = printdarkness;
                    Tmp.pageDirection = pagedirection;
                    Tmp.labelhavegap = labelhavegap;
                    Tmp.printerdevpath = CommonClass.usbprinterslist[i].printerdevpath;


                    CommonClass.printerdriverlist.Add(Tmp);

                    CommonClass.UsePrinterNoDriver = true;
                }

                for (int i = 0; i < CommonClass.printerdriverlist.Count; i++)
                {
                    String strPrinters = CommonClass.printerdriverlist[i].printername + " [" + CommonClass.printerdriverlist[i].printerport + "]" + " [" + CommonClass.printerdriverlist[i].printerstatus;

                    cmbPrinters.Items.Add(strPrinters);
                }

                // The first USB printer is selected every time; PrinterName is not consulted here,
                // unlike in the driver branch.
                cmbPrinters.SelectedIndex = 0;
            }
            else
            {
                if (CommonClass.LannoVelLanguage.StartsWith("zh-"))
                {
                    MessageBox.Show(CommonClass.NOAUTODETECTP, CommonClass.ERRORNOPRINTERSTITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(CommonClass.NOAUTODETECTP_EN, CommonClass.ERRORNOPRINTERSTITLE_EN, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                
                return;
            }
            // The button text now offers switching back to system printers.
            CommonClass.UsePrinterNoDriver = true;
            UseDriverButton.Text = CommonClass.LannoVelLanguage.StartsWith("zh-") ? "使用系统打印机" : "Using System Printer";
        }
    }
}
