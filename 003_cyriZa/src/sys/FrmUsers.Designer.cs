namespace cyriZa.sys
{
    partial class FrmUsers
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
            this.tsb_tid = new System.Windows.Forms.ToolStripButton();
            this.lv_Users = new System.Windows.Forms.ListView();
            this.toolStrip1.SuspendLayout();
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
            this.QXCX,
            this.toolStripSeparator1,
            this.tsb_tid});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(872, 25);
            this.toolStrip1.TabIndex = 107;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // QXIN / QXUP / QXDE / QXCX / tsb_tid
            // 
            System.Windows.Forms.ToolStripButton[] buttons = { this.QXIN, this.QXUP, this.QXDE, this.QXCX, this.tsb_tid };
            string[] names = { "QXIN", "QXUP", "QXDE", "QXCX", "tsb_tid" };
            string[] texts = { "新增", "修改", "删除", "查询", "绑定卡号" };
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
            this.tsb_tid.Click += new System.EventHandler(this.tsb_tid_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // lv_Users
            // 
            this.lv_Users.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            string[] headers = { "序号", "工号", "姓名", "角色", "卡号", "状态", "备注" };
            for (int i = 0; i < headers.Length; i++)
            {
                this.lv_Users.Columns.Add(headers[i], i == headers.Length - 1 ? 200 : 100);
            }
            this.lv_Users.FullRowSelect = true;
            this.lv_Users.GridLines = true;
            this.lv_Users.HideSelection = false;
            this.lv_Users.Location = new System.Drawing.Point(0, 28);
            this.lv_Users.MultiSelect = false;
            this.lv_Users.Name = "lv_Users";
            this.lv_Users.Size = new System.Drawing.Size(872, 455);
            this.lv_Users.TabIndex = 108;
            this.lv_Users.UseCompatibleStateImageBehavior = false;
            this.lv_Users.View = System.Windows.Forms.View.Details;
            this.lv_Users.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_Users_MouseDoubleClick);
            // 
            // FrmUsers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(872, 483);
            this.Controls.Add(this.lv_Users);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Name = "FrmUsers";
            this.Text = "用户管理";
            this.Load += new System.EventHandler(this.FrmUsers_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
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
        private System.Windows.Forms.ToolStripButton tsb_tid;
        private System.Windows.Forms.ListView lv_Users;
    }
}
