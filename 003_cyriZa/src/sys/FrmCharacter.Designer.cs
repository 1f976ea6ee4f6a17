namespace cyriZa.sys
{
    partial class FrmCharacter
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
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbl_Lname = new System.Windows.Forms.Label();
            this.txt_Lname = new System.Windows.Forms.TextBox();
            this.lbl_LDescription = new System.Windows.Forms.Label();
            this.txt_LDescription = new System.Windows.Forms.TextBox();
            this.chk_LEnabled = new System.Windows.Forms.CheckBox();
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.QXIN,
            this.QXUP,
            this.QXDE,
            this.toolStripSeparator4,
            this.QXCX});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(872, 25);
            this.toolStrip1.TabIndex = 107;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // QXIN / QXUP / QXDE / QXCX
            // 
            System.Windows.Forms.ToolStripButton[] buttons = { this.QXIN, this.QXUP, this.QXDE, this.QXCX };
            string[] names = { "QXIN", "QXUP", "QXDE", "QXCX" };
            string[] texts = { "新增", "保存", "删除", "刷新" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Enabled = false;
                buttons[i].Name = names[i];
                buttons[i].Text = texts[i];
            }
            this.QXCX.Enabled = true;
            this.QXIN.Click += new System.EventHandler(this.QXIN_Click);
            this.QXUP.Click += new System.EventHandler(this.QXUP_Click);
            this.QXDE.Click += new System.EventHandler(this.QXDE_Click);
            this.QXCX.Click += new System.EventHandler(this.QXCX_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeView1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(0, 28);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(200, 455);
            this.treeView1.TabIndex = 108;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lbl_Lname);
            this.groupBox1.Controls.Add(this.txt_Lname);
            this.groupBox1.Controls.Add(this.lbl_LDescription);
            this.groupBox1.Controls.Add(this.txt_LDescription);
            this.groupBox1.Controls.Add(this.chk_LEnabled);
            this.groupBox1.Location = new System.Drawing.Point(204, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(668, 40);
            this.groupBox1.TabIndex = 109;
            this.groupBox1.TabStop = false;
            // 
            // lbl_Lname / txt_Lname / lbl_LDescription / txt_LDescription / chk_LEnabled
            // 
            this.lbl_Lname.AutoSize = true;
            this.lbl_Lname.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Lname.Location = new System.Drawing.Point(10, 14);
            this.lbl_Lname.Name = "lbl_Lname";
            this.lbl_Lname.Text = "角色名称";
            this.txt_Lname.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Lname.Location = new System.Drawing.Point(90, 10);
            this.txt_Lname.Name = "txt_Lname";
            this.txt_Lname.Size = new System.Drawing.Size(145, 26);
            this.txt_Lname.TabIndex = 1;
            this.lbl_LDescription.AutoSize = true;
            this.lbl_LDescription.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_LDescription.Location = new System.Drawing.Point(250, 14);
            this.lbl_LDescription.Name = "lbl_LDescription";
            this.lbl_LDescription.Text = "描述";
            this.txt_LDescription.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_LDescription.Location = new System.Drawing.Point(300, 10);
            this.txt_LDescription.Name = "txt_LDescription";
            this.txt_LDescription.Size = new System.Drawing.Size(250, 26);
            this.txt_LDescription.TabIndex = 2;
            this.chk_LEnabled.AutoSize = true;
            this.chk_LEnabled.Checked = true;
            this.chk_LEnabled.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk_LEnabled.Location = new System.Drawing.Point(570, 12);
            this.chk_LEnabled.Name = "chk_LEnabled";
            this.chk_LEnabled.TabIndex = 3;
            this.chk_LEnabled.Text = "启用";
            // 
            // dataGridViewX1：菜单（Luid, Lnames，由 GetNames 绑定）及六项权限
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewX1.AutoGenerateColumns = false;
            this.dataGridViewX1.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "Luid", HeaderText = "序号", Name = "Luid", ReadOnly = true });
            this.dataGridViewX1.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "Lnames", HeaderText = "菜单", Name = "Lnames", ReadOnly = true, Width = 150 });
            string[] rights = { "Lqx_in", "Lqx_up", "Lqx_de", "Lqx_cx", "Lqx_sh", "Lqx_fsh" };
            string[] rightTexts = { "新增", "修改", "删除", "查询", "审核", "反审核" };
            for (int i = 0; i < rights.Length; i++)
            {
                this.dataGridViewX1.Columns.Add(new System.Windows.Forms.DataGridViewCheckBoxColumn { HeaderText = rightTexts[i], Name = rights[i], Width = 60 });
            }
            this.dataGridViewX1.Location = new System.Drawing.Point(204, 68);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.Size = new System.Drawing.Size(668, 415);
            this.dataGridViewX1.TabIndex = 110;
            // 
            // FrmCharacter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(872, 483);
            this.Controls.Add(this.dataGridViewX1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Name = "FrmCharacter";
            this.Text = "角色管理";
            this.Load += new System.EventHandler(this.FrmCharacter_Load);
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
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbl_Lname;
        private System.Windows.Forms.TextBox txt_Lname;
        private System.Windows.Forms.Label lbl_LDescription;
        private System.Windows.Forms.TextBox txt_LDescription;
        private System.Windows.Forms.CheckBox chk_LEnabled;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
    }
}
