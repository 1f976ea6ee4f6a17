/*
 * Lists the tags of stored materials and issues cards for the checked rows. By default it shows
 * only materials with no recorded tag. Each row keeps its record id in Tag and its tag number in
 * the first column. Issuing opens the card writer's port and writes each checked tag number in
 * turn, recording each success against its row id. It then closes the port and sends every
 * successful number to label printing in a single call.
 */
using DevComponents.DotNetBar;
using cyriZa.Common;
using cyriZa.DLL;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace cyriZa.Storage
{
	/// <summary>
	/// 批量发卡：列出物资的标签（默认只列未发卡的物资），把勾选的每个标签的EPC写入发卡器上的标签并记录，再交给标签打印程序打印。
	/// </summary>
	public class FrmPrint : Office2007Form
	{
		private DLLStorages dLLStorages = new DLLStorages();

		private System.ComponentModel.IContainer components = null;

		private ToolStrip toolStrip1;

		private ToolStripButton QXIN;

		private ToolStripButton tsb_All;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripButton QXCX;

		private GroupBox groupBox1;

		private Label lbl_sn;

		private TextBox txt_Name;

		private Label label2;

		private DevComponents.Editors.DateTimeAdv.DateTimeInput txt_date1;

		private Label label3;

		private DevComponents.Editors.DateTimeAdv.DateTimeInput txt_date2;

		private CheckBox chk_Wait;

		private ListView lvdata;

		public FrmPrint()
		{
			this.InitializeComponent();
			//列顺序与 v_zw_wmsdata 一致（LAuid 放在 Tag 中）
			this.lvdata.Columns.Add("标签编号", 100);
			this.lvdata.Columns.Add("物资编号", 100);
			this.lvdata.Columns.Add("物资名称", 100);
			this.lvdata.Columns.Add("规格型号", 100);
			this.lvdata.Columns.Add("购置日期", 100);
			this.lvdata.Columns.Add("所在货区", 100);
			this.lvdata.Columns.Add("所在仓库", 100);
			this.lvdata.Columns.Add("存放货位", 100);
			this.lvdata.Columns.Add("供应商", 100);
			this.lvdata.Columns.Add("库存状态", 100);
			this.lvdata.Columns.Add("入库时间", 100);
		}

		private void FrmPrint_Load(object sender, EventArgs e)
		{
			// Passes the toolbar and the number 9 to the shared permission routine. The issue
			// button starts disabled in the designer.
			AppCommon.GetQXKZ(this.toolStrip1, 9);
		}

		private void QXCX_Click(object sender, EventArgs e)
		{
			this.Sel();
		}

		/// <summary>
		/// 查询在库物资的标签
		/// </summary>
		private void Sel()
		{
			string text = "";
			Dictionary<string, object> pars = new Dictionary<string, object>();
			// The box is checked by default, so a first query lists only materials still waiting
			// for a card.
			if (this.chk_Wait.Checked)
			{
				//未发卡：物资尚未记录标签
				text += " and LAuid in (select Luid from lt_wmsdata where ifnull(Ltid,'') = '')";
			}
			string name = this.txt_Name.Text.Trim();
			if (name != "")
			{
				text += " and (Lno like @name or Lname like @name or Ltype like @name)";
				pars["@name"] = "%" + name + "%";
			}
			if (this.txt_date1.Text.Trim() != "")
			{
				text += " and LDateTime >= @date1";
				pars["@date1"] = this.txt_date1.Text;
			}
			if (this.txt_date2.Text.Trim() != "")
			{
				text += " and LDateTime <= @date2";
				// Appending 23:59:59 makes the end date cover its whole day.
				pars["@date2"] = this.txt_date2.Text + " 23:59:59";
			}
			this.lvdata.Items.Clear();
			this.dLLStorages.GetPrintInfo(text, ref this.lvdata, pars);
		}

		/// <summary>
		/// 全选/取消全选
		/// </summary>
		private void tsb_All_Click(object sender, EventArgs e)
		{
			// Checks every row unless all are already checked, in which case it clears them. With
			// 3 of 5 checked, all 5 become checked; with 5 of 5, none stay checked. An empty list
			// is left alone.
			bool check = this.lvdata.CheckedItems.Count < this.lvdata.Items.Count;
			foreach (ListViewItem item in this.lvdata.Items)
			{
				item.Checked = check;
			}
		}

		/// <summary>
		/// 发卡：逐个写入勾选标签的EPC，记录后送标签打印
		/// </summary>
		private void QXIN_Click(object sender, EventArgs e)
		{
			if (this.lvdata.CheckedItems.Count == 0)
			{
				MessageBox.Show("请勾选要发卡的物资！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			DLLRFIDWtiteEPCHelper dLLRFIDWtiteEPCHelper = new DLLRFIDWtiteEPCHelper();
			// A nonzero return means the port did not open, and nothing is written.
			if (dLLRFIDWtiteEPCHelper.OpenComPort() != 0)
			{
				MessageBox.Show("发卡器连接失败，请检查发卡器！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			List<string> epcs = new List<string>();
			string msg = "";
			try
			{
				foreach (ListViewItem item in this.lvdata.CheckedItems)
				{
					string lepc = item.Text;
					// The first column's text is both the tag number shown and the EPC written to
					// the card.
					string ret = dLLRFIDWtiteEPCHelper.WriteEPC(lepc);
					if (ret != "写入成功")
					{
						// Any result other than the success text stops the loop. Rows after the
						// failed one are not tried, while earlier successes stay recorded.
						msg = "\r\n" + lepc + "：" + ret;
						break;
					}
					this.dLLStorages.UpdateTid(Convert.ToInt32(item.Tag), lepc);
					// The quotes make the joined list read like 'A','B' for the print call.
					epcs.Add("'" + lepc + "'");
				}
			}
			finally
			{
				// Runs even if a write or a record update throws, so the port is released once it
				// has been opened.
				dLLRFIDWtiteEPCHelper.CloseComPort();
			}
			if (epcs.Count > 0)
			{
				// Skipped when the very first write fails, so printing is not called with an empty
				// list.
				this.dLLStorages.LabelPrint(string.Join(",", epcs));
			}
			MessageBox.Show("已发卡：" + epcs.Count + msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.toolStrip1 = new ToolStrip();
			this.QXIN = new ToolStripButton();
			this.tsb_All = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.QXCX = new ToolStripButton();
			this.groupBox1 = new GroupBox();
			this.lbl_sn = new Label();
			this.txt_Name = new TextBox();
			this.label2 = new Label();
			this.txt_date1 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
			this.label3 = new Label();
			this.txt_date2 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
			this.chk_Wait = new CheckBox();
			this.lvdata = new ListView();
			this.toolStrip1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
			this.toolStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.QXIN,
				this.tsb_All,
				this.toolStripSeparator1,
				this.QXCX
			});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = ToolStripRenderMode.System;
			this.toolStrip1.Size = new System.Drawing.Size(1008, 49);
			this.toolStrip1.TabIndex = 0;
			this.QXIN.Enabled = false;
			this.QXIN.Name = "QXIN";
			this.QXIN.Size = new System.Drawing.Size(60, 46);
			this.QXIN.Text = "发卡打印";
			this.QXIN.Click += new EventHandler(this.QXIN_Click);
			this.tsb_All.Name = "tsb_All";
			this.tsb_All.Size = new System.Drawing.Size(36, 46);
			this.tsb_All.Text = "全选";
			this.tsb_All.Click += new EventHandler(this.tsb_All_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.QXCX.Name = "QXCX";
			this.QXCX.Size = new System.Drawing.Size(36, 46);
			this.QXCX.Text = "查询";
			this.QXCX.Click += new EventHandler(this.QXCX_Click);
			this.groupBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.groupBox1.Controls.Add(this.lbl_sn);
			this.groupBox1.Controls.Add(this.txt_Name);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txt_date1);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txt_date2);
			this.groupBox1.Controls.Add(this.chk_Wait);
			this.groupBox1.Location = new System.Drawing.Point(0, 49);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(1008, 46);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.lbl_sn.AutoSize = true;
			this.lbl_sn.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.lbl_sn.Location = new System.Drawing.Point(10, 15);
			this.lbl_sn.Name = "lbl_sn";
			this.lbl_sn.Text = "物资编号/名称/规格";
			this.txt_Name.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.txt_Name.Location = new System.Drawing.Point(166, 10);
			this.txt_Name.Name = "txt_Name";
			this.txt_Name.Size = new System.Drawing.Size(201, 26);
			this.txt_Name.TabIndex = 1;
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.label2.Location = new System.Drawing.Point(390, 15);
			this.label2.Name = "label2";
			this.label2.Text = "入库日期";
			this.txt_date1.CustomFormat = "yyyy-MM-dd";
			this.txt_date1.Font = new System.Drawing.Font("宋体", 12f);
			this.txt_date1.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
			this.txt_date1.Location = new System.Drawing.Point(466, 10);
			this.txt_date1.Name = "txt_date1";
			this.txt_date1.Size = new System.Drawing.Size(134, 26);
			this.txt_date1.TabIndex = 2;
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.label3.Location = new System.Drawing.Point(604, 15);
			this.label3.Name = "label3";
			this.label3.Text = "-";
			this.txt_date2.CustomFormat = "yyyy-MM-dd";
			this.txt_date2.Font = new System.Drawing.Font("宋体", 12f);
			this.txt_date2.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
			this.txt_date2.Location = new System.Drawing.Point(624, 10);
			this.txt_date2.Name = "txt_date2";
			this.txt_date2.Size = new System.Drawing.Size(134, 26);
			this.txt_date2.TabIndex = 3;
			this.chk_Wait.AutoSize = true;
			this.chk_Wait.Checked = true;
			this.chk_Wait.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.chk_Wait.Location = new System.Drawing.Point(780, 14);
			this.chk_Wait.Name = "chk_Wait";
			this.chk_Wait.TabIndex = 4;
			this.chk_Wait.Text = "只列未发卡";
			this.lvdata.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.lvdata.CheckBoxes = true;
			this.lvdata.FullRowSelect = true;
			this.lvdata.GridLines = true;
			this.lvdata.HideSelection = false;
			this.lvdata.Location = new System.Drawing.Point(0, 100);
			this.lvdata.Name = "lvdata";
			this.lvdata.Size = new System.Drawing.Size(1008, 383);
			this.lvdata.TabIndex = 2;
			this.lvdata.View = View.Details;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1008, 483);
			base.Controls.Add(this.lvdata);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.toolStrip1);
			this.DoubleBuffered = true;
			base.Name = "FrmPrint";
			this.Text = "批量发卡";
			base.Load += new EventHandler(this.FrmPrint_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
