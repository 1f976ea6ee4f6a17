namespace cyriZa.Storage
{
    partial class FrmInventory
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInventory));
            this.txt_date2 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.txt_date1 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbo_Ltype = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_Lno = new System.Windows.Forms.TextBox();
            this.lbl_sn = new System.Windows.Forms.Label();
            this.QXUP = new System.Windows.Forms.ToolStripButton();
            this.QXIN = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.QXCX = new System.Windows.Forms.ToolStripButton();
            this.listviewitemPage1 = new cyriZa.Controls.ListviewitemPage();
            this.QXDE = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.txt_date2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_date1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_date2
            // 
            // 
            // 
            // 
            this.txt_date2.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txt_date2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.txt_date2.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.txt_date2.ButtonDropDown.Visible = true;
            this.txt_date2.CustomFormat = "yyyy-MM-dd";
            this.txt_date2.Font = new System.Drawing.Font("宋体", 12F);
            this.txt_date2.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            // 
            // 
            // 
            this.txt_date2.IsPopupCalendarOpen = false;
            this.txt_date2.Location = new System.Drawing.Point(783, 12);
            // 
            // 
            // 
            // 
            // 
            // 
            this.txt_date2.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_date2.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.txt_date2.MonthCalendar.ClearButtonVisible = true;
            // 
            // 
            // 
            this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemSeparator;
            this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.txt_date2.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_date2.MonthCalendar.DisplayMonth = new System.DateTime(2018, 7, 1, 0, 0, 0, 0);
            this.txt_date2.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            // 
            // 
            // 
            this.txt_date2.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.txt_date2.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_date2.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.txt_date2.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_date2.MonthCalendar.TodayButtonVisible = true;
            this.txt_date2.Name = "txt_date2";
            this.txt_date2.Size = new System.Drawing.Size(134, 26);
            this.txt_date2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.txt_date2.TabIndex = 10;
            // 
            // txt_date1
            // 
            // 
            // 
            // 
            this.txt_date1.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txt_date1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.txt_date1.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.txt_date1.ButtonDropDown.Visible = true;
            this.txt_date1.CustomFormat = "yyyy-MM-dd";
            this.txt_date1.Font = new System.Drawing.Font("宋体", 12F);
            this.txt_date1.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            // 
            // 
            // 
            this.txt_date1.IsPopupCalendarOpen = false;
            this.txt_date1.Location = new System.Drawing.Point(625, 11);
            // 
            // 
            // 
            // 
            // 
            // 
            this.txt_date1.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_date1.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.txt_date1.MonthCalendar.ClearButtonVisible = true;
            // 
            // 
            // 
            this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemSeparator;
            this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.txt_date1.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_date1.MonthCalendar.DisplayMonth = new System.DateTime(2018, 7, 1, 0, 0, 0, 0);
            this.txt_date1.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            // 
            // 
            // 
            this.txt_date1.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.txt_date1.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_date1.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.txt_date1.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_date1.MonthCalendar.TodayButtonVisible = true;
            this.txt_date1.Name = "txt_date1";
            this.txt_date1.Size = new System.Drawing.Size(134, 26);
            this.txt_date1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.txt_date1.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(550, 16);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 8;
            this.label2.Text = "盘点日期";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.txt_date2);
            this.groupBox1.Controls.Add(this.txt_date1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbo_Ltype);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txt_Lno);
            this.groupBox1.Controls.Add(this.lbl_sn);
            this.groupBox1.Location = new System.Drawing.Point(0, 51);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(922, 46);
            this.groupBox1.TabIndex = 114;
            this.groupBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(764, 16);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 16);
            this.label3.TabIndex = 7;
            this.label3.Text = "-";
            // 
            // cbo_Ltype
            // 
            this.cbo_Ltype.DisplayMember = "Text";
            this.cbo_Ltype.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbo_Ltype.Font = new System.Drawing.Font("宋体", 12F);
            this.cbo_Ltype.FormattingEnabled = true;
            this.cbo_Ltype.ItemHeight = 21;
            this.cbo_Ltype.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3});
            this.cbo_Ltype.Location = new System.Drawing.Point(360, 10);
            this.cbo_Ltype.Name = "cbo_Ltype";
            this.cbo_Ltype.Size = new System.Drawing.Size(131, 27);
            this.cbo_Ltype.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbo_Ltype.TabIndex = 6;
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "月度盘点";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "季度盘点";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "年度盘点";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(286, 15);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "盘点类型";
            // 
            // txt_Lno
            // 
            this.txt_Lno.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Lno.Location = new System.Drawing.Point(85, 10);
            this.txt_Lno.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Lno.Name = "txt_Lno";
            this.txt_Lno.Size = new System.Drawing.Size(145, 26);
            this.txt_Lno.TabIndex = 1;
            // 
            // lbl_sn
            // 
            this.lbl_sn.AutoSize = true;
            this.lbl_sn.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_sn.Location = new System.Drawing.Point(10, 14);
            this.lbl_sn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_sn.Name = "lbl_sn";
            this.lbl_sn.Size = new System.Drawing.Size(72, 16);
            this.lbl_sn.TabIndex = 0;
            this.lbl_sn.Text = "盘点单号";
            // 
            // QXUP
            // 
            this.QXUP.Enabled = false;
            this.QXUP.Image = ((System.Drawing.Image)(resources.GetObject("QXUP.Image")));
            this.QXUP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.QXUP.Name = "QXUP";
            this.QXUP.Size = new System.Drawing.Size(36, 46);
            this.QXUP.Text = "查看";
            this.QXUP.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.QXUP.Click += new System.EventHandler(this.QXUP_Click);
            // 
            // QXIN
            // 
            this.QXIN.Enabled = false;
            this.QXIN.Image = ((System.Drawing.Image)(resources.GetObject("QXIN.Image")));
            this.QXIN.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.QXIN.Name = "QXIN";
            this.QXIN.Size = new System.Drawing.Size(36, 46);
            this.QXIN.Text = "新增";
            this.QXIN.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.QXIN.Click += new System.EventHandler(this.QXIN_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.QXIN,
            this.QXUP,
            this.QXDE,
            this.toolStripSeparator1,
            this.QXCX});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(922, 49);
            this.toolStrip1.TabIndex = 113;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 49);
            // 
            // QXCX
            // 
            this.QXCX.Image = ((System.Drawing.Image)(resources.GetObject("QXCX.Image")));
            this.QXCX.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.QXCX.Name = "QXCX";
            this.QXCX.Size = new System.Drawing.Size(36, 46);
            this.QXCX.Text = "查询";
            this.QXCX.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.QXCX.Click += new System.EventHandler(this.QXCX_Click);
            // 
            // listviewitemPage1
            // 
            this.listviewitemPage1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listviewitemPage1.btn_MouseDoubleClick = null;
            this.listviewitemPage1.dataTable = null;
            this.listviewitemPage1.listviewitemPageUpdate = null;
            this.listviewitemPage1.Location = new System.Drawing.Point(0, 102);
            this.listviewitemPage1.Name = "listviewitemPage1";
            this.listviewitemPage1.nCurrent = 0;
            this.listviewitemPage1.nMax = 0;
            this.listviewitemPage1.pageCount = 1;
            this.listviewitemPage1.pageCurrent = 1;
            this.listviewitemPage1.pageSize = 30;
            this.listviewitemPage1.Size = new System.Drawing.Size(922, 383);
            this.listviewitemPage1.TabIndex = 115;
            // 
            // QXDE
            // 
            this.QXDE.Enabled = false;
            this.QXDE.Image = ((System.Drawing.Image)(resources.GetObject("QXDE.Image")));
            this.QXDE.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.QXDE.Name = "QXDE";
            this.QXDE.Size = new System.Drawing.Size(36, 46);
            this.QXDE.Text = "删除";
            this.QXDE.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.QXDE.Click += new System.EventHandler(this.QXDE_Click);
            // 
            // FrmInventory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(922, 483);
            this.Controls.Add(this.listviewitemPage1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Name = "FrmInventory";
            this.Text = "盘点管理";
            this.Load += new System.EventHandler(this.FrmInventory_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txt_date2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_date1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevComponents.Editors.DateTimeAdv.DateTimeInput txt_date2;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput txt_date1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbo_Ltype;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_Lno;
        private System.Windows.Forms.Label lbl_sn;
        private System.Windows.Forms.ToolStripButton QXUP;
        private System.Windows.Forms.ToolStripButton QXIN;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton QXCX;
        private Controls.ListviewitemPage listviewitemPage1;
        private System.Windows.Forms.ToolStripButton QXDE;
    }
}
