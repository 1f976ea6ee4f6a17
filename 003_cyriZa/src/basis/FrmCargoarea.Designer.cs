namespace cyriZa.basis
{
    partial class FrmCargoarea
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
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.toolStrip1.SuspendLayout();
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
            string[] texts = { "新增", "修改", "删除", "查询" };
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
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewX1.AutoGenerateColumns = false;
            string[] props = { "Luid", "Lname", "Lprincipal", "Lmj", "Lrn", "Laddress", "Lreamrk" };
            string[] headers = { "序号", "货区名称", "负责人", "面积", "容纳数量", "地址", "备注" };
            for (int i = 0; i < props.Length; i++)
            {
                this.dataGridViewX1.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = props[i], HeaderText = headers[i], Name = props[i] });
            }
            this.dataGridViewX1.Columns.Add(new System.Windows.Forms.DataGridViewCheckBoxColumn { DataPropertyName = "LEnabled", HeaderText = "是否启用", Name = "LEnabled" });
            this.dataGridViewX1.Location = new System.Drawing.Point(0, 28);
            this.dataGridViewX1.MultiSelect = false;
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.ReadOnly = true;
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewX1.Size = new System.Drawing.Size(872, 455);
            this.dataGridViewX1.TabIndex = 108;
            this.dataGridViewX1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX1_CellDoubleClick);
            // 
            // FrmCargoarea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(872, 483);
            this.Controls.Add(this.dataGridViewX1);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Name = "FrmCargoarea";
            this.Text = "货区管理";
            this.Load += new System.EventHandler(this.FrmCargoarea_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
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
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
    }
}
