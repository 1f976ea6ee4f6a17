namespace cyriZa.Lableldesign
{
    partial class FrmTemplate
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

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.QXIN = new System.Windows.Forms.ToolStripButton();
            this.QXUP = new System.Windows.Forms.ToolStripButton();
            this.QXDE = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.QXCX = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_AddItem = new System.Windows.Forms.ToolStripButton();
            this.tsb_DelItem = new System.Windows.Forms.ToolStripButton();
            this.lst_Template = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_LName = new System.Windows.Forms.TextBox();
            this.num_LWidth = new System.Windows.Forms.NumericUpDown();
            this.num_LHeight = new System.Windows.Forms.NumericUpDown();
            this.num_Lgap = new System.Windows.Forms.NumericUpDown();
            this.cbo_Lprinter = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.SuspendLayout();
            System.Drawing.Font font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.QXIN,
            this.QXUP,
            this.QXDE,
            this.toolStripSeparator4,
            this.QXCX,
            this.toolStripSeparator1,
            this.tsb_AddItem,
            this.tsb_DelItem});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(872, 25);
            this.toolStrip1.TabIndex = 107;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // QXIN / QXUP / QXDE / QXCX（模板设计不受角色权限控制）
            // 
            System.Windows.Forms.ToolStripButton[] buttons = { this.QXIN, this.QXUP, this.QXDE, this.QXCX, this.tsb_AddItem, this.tsb_DelItem };
            string[] names = { "QXIN", "QXUP", "QXDE", "QXCX", "tsb_AddItem", "tsb_DelItem" };
            string[] texts = { "新增", "保存", "删除", "刷新", "添加项", "删除项" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Name = names[i];
                buttons[i].Text = texts[i];
            }
            this.QXIN.Click += new System.EventHandler(this.QXIN_Click);
            this.QXUP.Click += new System.EventHandler(this.QXUP_Click);
            this.QXDE.Click += new System.EventHandler(this.QXDE_Click);
            this.QXCX.Click += new System.EventHandler(this.QXCX_Click);
            this.tsb_AddItem.Click += new System.EventHandler(this.tsb_AddItem_Click);
            this.tsb_DelItem.Click += new System.EventHandler(this.tsb_DelItem_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // lst_Template：模板列表，双击打开
            // 
            this.lst_Template.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lst_Template.Font = font;
            this.lst_Template.Location = new System.Drawing.Point(0, 28);
            this.lst_Template.Name = "lst_Template";
            this.lst_Template.Size = new System.Drawing.Size(200, 455);
            this.lst_Template.TabIndex = 108;
            this.lst_Template.DoubleClick += new System.EventHandler(this.lst_Template_DoubleClick);
            // 
            // groupBox1：名称、宽、高、间距、打印机
            // 
            string[] texts2 = { "名称", "宽", "高", "间距", "打印机" };
            // 第一行 名称、打印机；第二行 宽、高、间距
            int[] xs = { 10, 10, 150, 290, 300 };
            int[] ys = { 18, 52, 52, 52, 18 };
            for (int i = 0; i < texts2.Length; i++)
            {
                System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                label.AutoSize = true;
                label.Font = font;
                label.Location = new System.Drawing.Point(xs[i], ys[i]);
                label.Text = texts2[i];
                this.groupBox1.Controls.Add(label);
            }
            this.txt_LName.Font = font;
            this.txt_LName.Location = new System.Drawing.Point(60, 14);
            this.txt_LName.Name = "txt_LName";
            this.txt_LName.Size = new System.Drawing.Size(220, 26);
            System.Windows.Forms.NumericUpDown[] nums = { this.num_LWidth, this.num_LHeight, this.num_Lgap };
            string[] numNames = { "num_LWidth", "num_LHeight", "num_Lgap" };
            for (int i = 0; i < nums.Length; i++)
            {
                nums[i].Font = font;
                nums[i].Location = new System.Drawing.Point(xs[i + 1] + (i == 2 ? 45 : 25), 48);
                nums[i].Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
                nums[i].Name = numNames[i];
                nums[i].Size = new System.Drawing.Size(70, 26);
            }
            this.cbo_Lprinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Lprinter.Font = font;
            this.cbo_Lprinter.Location = new System.Drawing.Point(365, 14);
            this.cbo_Lprinter.Name = "cbo_Lprinter";
            this.cbo_Lprinter.Size = new System.Drawing.Size(250, 26);
            this.groupBox1.Controls.Add(this.txt_LName);
            this.groupBox1.Controls.Add(this.num_LWidth);
            this.groupBox1.Controls.Add(this.num_LHeight);
            this.groupBox1.Controls.Add(this.num_Lgap);
            this.groupBox1.Controls.Add(this.cbo_Lprinter);
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(204, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(668, 80);
            this.groupBox1.TabIndex = 109;
            this.groupBox1.TabStop = false;
            // 
            // dataGridViewX1：标签项（由 添加项/删除项 增删）
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewX1.AutoGenerateColumns = false;
            string[] props = { "LType", "LX", "LY", "LWidth", "LHeight", "LWeight", "LCodePosition", "LPtrIndex", "LPtr" };
            string[] headers = { "类型", "X", "Y", "宽", "高", "粗细", "码文位置", "指针序号", "指针" };
            for (int i = 0; i < props.Length; i++)
            {
                this.dataGridViewX1.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = props[i], HeaderText = headers[i], Name = props[i], Width = i == props.Length - 1 ? 160 : 60 });
            }
            this.dataGridViewX1.Location = new System.Drawing.Point(204, 108);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.Size = new System.Drawing.Size(668, 375);
            this.dataGridViewX1.TabIndex = 110;
            // 
            // FrmTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(872, 483);
            this.Controls.Add(this.dataGridViewX1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lst_Template);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Name = "FrmTemplate";
            this.Text = "模板设计";
            this.Load += new System.EventHandler(this.FrmTemplate_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton QXIN;
        private System.Windows.Forms.ToolStripButton QXUP;
        private System.Windows.Forms.ToolStripButton QXDE;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton QXCX;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsb_AddItem;
        private System.Windows.Forms.ToolStripButton tsb_DelItem;
        private System.Windows.Forms.ListBox lst_Template;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txt_LName;
        private System.Windows.Forms.NumericUpDown num_LWidth;
        private System.Windows.Forms.NumericUpDown num_LHeight;
        private System.Windows.Forms.NumericUpDown num_Lgap;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbo_Lprinter;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
    }
}
