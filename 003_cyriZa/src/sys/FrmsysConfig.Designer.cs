namespace cyriZa.sys
{
    partial class FrmsysConfig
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
        /// 一个带标题的文本说明
        /// </summary>
        private static System.Windows.Forms.Label NewLabel(string text, int x, int y)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.AutoSize = true;
            label.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label.Location = new System.Drawing.Point(x, y + 4);
            label.Text = text;
            return label;
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.QXUP = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_LTitle = new System.Windows.Forms.TextBox();
            this.txt_LPrefix = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.num_LDdays = new System.Windows.Forms.NumericUpDown();
            this.num_LGday = new System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btn_AddReader = new DevComponents.DotNetBar.ButtonX();
            this.btn_DelReader = new DevComponents.DotNetBar.ButtonX();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.num_LCOM = new System.Windows.Forms.NumericUpDown();
            this.cbo_LfBaud = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chk_LEnable = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txt_SerPath = new System.Windows.Forms.TextBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.SuspendLayout();
            System.Drawing.Font font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.QXUP });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(872, 25);
            this.toolStrip1.TabIndex = 107;
            this.toolStrip1.Text = "toolStrip1";
            this.QXUP.Enabled = false;
            this.QXUP.Name = "QXUP";
            this.QXUP.Text = "保存";
            this.QXUP.Click += new System.EventHandler(this.QXUP_Click);
            // 
            // groupBox1：系统名称、EPC前缀
            // 
            this.groupBox1.Controls.Add(NewLabel("系统名称", 10, 20));
            this.txt_LTitle.Font = font;
            this.txt_LTitle.Location = new System.Drawing.Point(100, 20);
            this.txt_LTitle.Name = "txt_LTitle";
            this.txt_LTitle.Size = new System.Drawing.Size(300, 26);
            this.groupBox1.Controls.Add(this.txt_LTitle);
            this.groupBox1.Controls.Add(NewLabel("EPC前缀", 420, 20));
            this.txt_LPrefix.Font = font;
            this.txt_LPrefix.Location = new System.Drawing.Point(500, 20);
            this.txt_LPrefix.Name = "txt_LPrefix";
            this.txt_LPrefix.Size = new System.Drawing.Size(100, 26);
            this.groupBox1.Controls.Add(this.txt_LPrefix);
            this.groupBox1.Location = new System.Drawing.Point(6, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(860, 56);
            this.groupBox1.Text = "系统设置";
            // 
            // groupBox2：到期预警天数、领用超期天数
            // 
            this.groupBox2.Controls.Add(NewLabel("到期预警天数", 10, 20));
            this.num_LDdays.Font = font;
            this.num_LDdays.Location = new System.Drawing.Point(120, 20);
            this.num_LDdays.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.num_LDdays.Name = "num_LDdays";
            this.num_LDdays.Size = new System.Drawing.Size(100, 26);
            this.groupBox2.Controls.Add(this.num_LDdays);
            this.groupBox2.Controls.Add(NewLabel("领用超期天数", 260, 20));
            this.num_LGday.Font = font;
            this.num_LGday.Location = new System.Drawing.Point(370, 20);
            this.num_LGday.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.num_LGday.Name = "num_LGday";
            this.num_LGday.Size = new System.Drawing.Size(100, 26);
            this.groupBox2.Controls.Add(this.num_LGday);
            this.groupBox2.Location = new System.Drawing.Point(6, 88);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(860, 56);
            this.groupBox2.Text = "天数设置";
            // 
            // groupBox3：网络读写器（由 添加/删除 增删）
            // 
            this.btn_AddReader.Location = new System.Drawing.Point(10, 20);
            this.btn_AddReader.Name = "btn_AddReader";
            this.btn_AddReader.Size = new System.Drawing.Size(75, 25);
            this.btn_AddReader.Text = "添加";
            this.btn_AddReader.Click += new System.EventHandler(this.btn_AddReader_Click);
            this.btn_DelReader.Location = new System.Drawing.Point(95, 20);
            this.btn_DelReader.Name = "btn_DelReader";
            this.btn_DelReader.Size = new System.Drawing.Size(75, 25);
            this.btn_DelReader.Text = "删除";
            this.btn_DelReader.Click += new System.EventHandler(this.btn_DelReader_Click);
            this.groupBox3.Controls.Add(this.btn_AddReader);
            this.groupBox3.Controls.Add(this.btn_DelReader);
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.AutoGenerateColumns = false;
            string[] props = { "Lip", "Lport", "Ltype", "Ltypes", "Lxlh", "Lwz" };
            string[] headers = { "IP地址", "端口", "类型", "类别", "序列号", "位置" };
            for (int i = 0; i < props.Length; i++)
            {
                this.dataGridViewX1.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = props[i], HeaderText = headers[i], Name = props[i], Width = 120 });
            }
            this.dataGridViewX1.Location = new System.Drawing.Point(10, 50);
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.Size = new System.Drawing.Size(840, 120);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.groupBox3.Controls.Add(this.dataGridViewX1);
            this.groupBox3.Location = new System.Drawing.Point(6, 148);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(860, 180);
            this.groupBox3.Text = "网络读写器";
            // 
            // groupBox4：发卡器
            // 
            this.groupBox4.Controls.Add(NewLabel("COM口", 10, 20));
            this.num_LCOM.Font = font;
            this.num_LCOM.Location = new System.Drawing.Point(80, 20);
            this.num_LCOM.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.num_LCOM.Name = "num_LCOM";
            this.num_LCOM.Size = new System.Drawing.Size(80, 26);
            this.groupBox4.Controls.Add(this.num_LCOM);
            this.groupBox4.Controls.Add(NewLabel("波特率", 190, 20));
            this.cbo_LfBaud.Font = font;
            this.cbo_LfBaud.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200" });
            this.cbo_LfBaud.Location = new System.Drawing.Point(250, 20);
            this.cbo_LfBaud.Name = "cbo_LfBaud";
            this.cbo_LfBaud.Size = new System.Drawing.Size(120, 26);
            this.groupBox4.Controls.Add(this.cbo_LfBaud);
            this.chk_LEnable.AutoSize = true;
            this.chk_LEnable.Font = font;
            this.chk_LEnable.Location = new System.Drawing.Point(400, 22);
            this.chk_LEnable.Name = "chk_LEnable";
            this.chk_LEnable.Text = "启用";
            this.groupBox4.Controls.Add(this.chk_LEnable);
            this.groupBox4.Location = new System.Drawing.Point(6, 332);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(860, 56);
            this.groupBox4.Text = "发卡器";
            // 
            // groupBox5：服务器连接
            // 
            this.groupBox5.Controls.Add(NewLabel("连接", 10, 20));
            this.txt_SerPath.Font = font;
            this.txt_SerPath.Location = new System.Drawing.Point(60, 20);
            this.txt_SerPath.Name = "txt_SerPath";
            this.txt_SerPath.Size = new System.Drawing.Size(780, 26);
            this.groupBox5.Controls.Add(this.txt_SerPath);
            this.groupBox5.Location = new System.Drawing.Point(6, 392);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(860, 56);
            this.groupBox5.Text = "服务器";
            // 
            // FrmsysConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(872, 483);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Name = "FrmsysConfig";
            this.Text = "系统配置";
            this.Load += new System.EventHandler(this.FrmsysConfig_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton QXUP;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txt_LTitle;
        private System.Windows.Forms.TextBox txt_LPrefix;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown num_LDdays;
        private System.Windows.Forms.NumericUpDown num_LGday;
        private System.Windows.Forms.GroupBox groupBox3;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
        private DevComponents.DotNetBar.ButtonX btn_AddReader;
        private DevComponents.DotNetBar.ButtonX btn_DelReader;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.NumericUpDown num_LCOM;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbo_LfBaud;
        private System.Windows.Forms.CheckBox chk_LEnable;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txt_SerPath;
    }
}
