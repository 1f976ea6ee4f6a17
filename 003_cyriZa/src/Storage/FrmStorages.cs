/*
 * Lists purchase receipts of materials in lvdata, filtered by name and receipt date, and opens
 * FrmStoragesAdd to create or edit one. Each list row's Tag holds the record's Luid, and every
 * action reads the first selected row and calls the matching DLLStorages method: GetDelte,
 * GetChecks, or GetPLScrapped. After each action, and whenever the editor closes, Sel runs the
 * query again. Edit rights come from the toolbar state that AppCommon.GetQXKZ leaves on Load.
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
	/// 物资采购：采购入库单（物资）的查询、新增/修改、删除、审核/反审核与报废。
	/// </summary>
	public class FrmStorages : Office2007Form
	{
		private DLLStorages dLLStorages = new DLLStorages();

		/// <summary>
		/// 保存权限
		/// </summary>
		private bool IsSave = false;

		/// <summary>
		/// Holds the single editor window. While it is open, no second editor is created.
		/// </summary>
		private FrmStoragesAdd frmStoragesAdd = null;

		private System.ComponentModel.IContainer components = null;

		private ToolStrip toolStrip1;

		private ToolStripButton QXIN;

		private ToolStripButton QXUP;

		private ToolStripButton QXDE;

		private ToolStripButton QXSH;

		private ToolStripButton QXFSH;

		private ToolStripButton tsb_Scrapped;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripButton QXCX;

		private GroupBox groupBox1;

		private Label lbl_sn;

		private TextBox txt_Name;

		private Label label2;

		private DevComponents.Editors.DateTimeAdv.DateTimeInput txt_date1;

		private Label label3;

		private DevComponents.Editors.DateTimeAdv.DateTimeInput txt_date2;

		private ListView lvdata;

		public FrmStorages()
		{
			this.InitializeComponent();
			//列依次为 V_WmsData 第2列起的各列（第1列 Luid 放在 Tag 中），GetInfo 不填最后一列
			string[] titles = { "物资编号", "物资类别", "物资名称", "规格型号", "数量", "购置日期", "入库日期", "所在货区", "所在仓库", "存放货位", "货位编号",
				"金额", "取得方式", "号码", "物资用途", "供应商", "序列号", "保修日期", "状态", "备注", "制单人", "制单日期", "" };
			// 23 columns of width 100, in the order GetInfo fills sub-items.
			foreach (string title in titles)
			{
				this.lvdata.Columns.Add(title, 100);
			}
		}

		private void FrmStorages_Load(object sender, EventArgs e)
		{
			AppCommon.GetQXKZ(this.toolStrip1, 7);
			// This must run after GetQXKZ, because both values are read from the buttons'
			// resulting Enabled state. Saving is allowed if either add or edit is enabled, and
			// scrapping follows the delete right.
			this.IsSave = this.QXIN.Enabled || this.QXUP.Enabled;
			this.tsb_Scrapped.Enabled = this.QXDE.Enabled;
		}

		private void QXCX_Click(object sender, EventArgs e)
		{
			this.Sel();
		}

		/// <summary>
		/// 查询
		/// </summary>
		private void Sel()
		{
			string text = "";
			Dictionary<string, object> pars = new Dictionary<string, object>();
			string name = this.txt_Name.Text.Trim();
			if (name != "")
			{
				text += " and (Lno like @name or Lname like @name or Ltype like @name)";
				pars["@name"] = "%" + name + "%";
			}
			if (this.txt_date1.Text.Trim() != "")
			{
				text += " and LRKDate >= @date1";
				pars["@date1"] = this.txt_date1.Text;
			}
			if (this.txt_date2.Text.Trim() != "")
			{
				text += " and LRKDate <= @date2";
				pars["@date2"] = this.txt_date2.Text + " 23:59:59";
			}
			// Clears old rows before GetInfo appends the new result set.
			this.lvdata.Items.Clear();
			this.dLLStorages.GetInfo(text, ref this.lvdata, pars);
		}

		/// <summary>
		/// 打开新增/修改窗口，0 为新增
		/// </summary>
		private void OpenAdd(int luid)
		{
			// If an editor is already open it is only brought to the front, and the requested luid
			// is ignored. Choosing another row therefore does not switch the open editor.
			if (this.frmStoragesAdd != null && !this.frmStoragesAdd.IsDisposed)
			{
				this.frmStoragesAdd.Activate();
			}
			else
			{
				this.frmStoragesAdd = new FrmStoragesAdd();
				// Both flags are set before Show, so the editor's Load reads them.
				this.frmStoragesAdd.Val_IsSave = this.IsSave;
				this.frmStoragesAdd.Val_Luid = luid;
				// Closing the editor re-runs the query, so a save made there shows up in the list.
				this.frmStoragesAdd.FormClosed += (s, args) => this.Sel();
				this.frmStoragesAdd.Show();
			}
		}

		private void QXIN_Click(object sender, EventArgs e)
		{
			this.OpenAdd(0);
		}

		private void QXUP_Click(object sender, EventArgs e)
		{
			if (this.lvdata.SelectedItems.Count > 0)
			{
				this.OpenAdd(Convert.ToInt32(this.lvdata.SelectedItems[0].Tag));
			}
		}

		private void lvdata_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (this.lvdata.SelectedItems.Count > 0)
			{
				this.OpenAdd(Convert.ToInt32(this.lvdata.SelectedItems[0].Tag));
			}
		}

		private void QXDE_Click(object sender, EventArgs e)
		{
			if (this.lvdata.SelectedItems.Count > 0)
			{
				DialogResult dr = MessageBox.Show("是否删除选择的物资？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
				if (dr == DialogResult.OK)
				{
					string msg = this.dLLStorages.GetDelte(this.lvdata.SelectedItems[0].Tag.ToString());
					// The result is shown only when it is a non-empty message, and the list is
					// refreshed either way.
					if (msg != "")
					{
						MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					this.Sel();
				}
			}
		}

		/// <summary>
		/// 审核/反审核
		/// </summary>
		private void Checks(bool IsSH)
		{
			if (this.lvdata.SelectedItems.Count > 0)
			{
				ListViewItem item = this.lvdata.SelectedItems[0];
				// Sub-item 4 is the quantity column, as laid out in the constructor. Its text is
				// parsed and passed with the Luid.
				string msg = this.dLLStorages.GetChecks(IsSH, Convert.ToInt32(item.Tag), Convert.ToInt32(item.SubItems[4].Text));
				MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.Sel();
			}
		}

		private void QXSH_Click(object sender, EventArgs e)
		{
			this.Checks(true);
		}

		private void QXFSH_Click(object sender, EventArgs e)
		{
			this.Checks(false);
		}

		/// <summary>
		/// 报废
		/// </summary>
		private void tsb_Scrapped_Click(object sender, EventArgs e)
		{
			if (this.lvdata.SelectedItems.Count > 0)
			{
				DialogResult dr = MessageBox.Show("报废后物资的标签将全部删除，是否报废选择的物资？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
				if (dr == DialogResult.OK)
				{
					string msg = this.dLLStorages.GetPLScrapped(this.lvdata.SelectedItems[0].Tag.ToString());
					MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.Sel();
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The six action buttons are configured from parallel arrays that must stay aligned by
		/// index. All six start disabled, while QXCX is outside the arrays and stays enabled.
		/// </summary>
		private void InitializeComponent()
		{
			this.toolStrip1 = new ToolStrip();
			this.QXIN = new ToolStripButton();
			this.QXUP = new ToolStripButton();
			this.QXDE = new ToolStripButton();
			this.QXSH = new ToolStripButton();
			this.QXFSH = new ToolStripButton();
			this.tsb_Scrapped = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.QXCX = new ToolStripButton();
			this.groupBox1 = new GroupBox();
			this.lbl_sn = new Label();
			this.txt_Name = new TextBox();
			this.label2 = new Label();
			this.txt_date1 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
			this.label3 = new Label();
			this.txt_date2 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
			this.lvdata = new ListView();
			this.toolStrip1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
			this.toolStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.QXIN,
				this.QXUP,
				this.QXDE,
				this.QXSH,
				this.QXFSH,
				this.tsb_Scrapped,
				this.toolStripSeparator1,
				this.QXCX
			});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = ToolStripRenderMode.System;
			this.toolStrip1.Size = new System.Drawing.Size(1008, 49);
			this.toolStrip1.TabIndex = 0;
			ToolStripButton[] buttons = { this.QXIN, this.QXUP, this.QXDE, this.QXSH, this.QXFSH, this.tsb_Scrapped };
			string[] names = { "QXIN", "QXUP", "QXDE", "QXSH", "QXFSH", "tsb_Scrapped" };
			string[] texts = { "新增", "修改", "删除", "审核", "反审核", "报废" };
			EventHandler[] clicks = { this.QXIN_Click, this.QXUP_Click, this.QXDE_Click, this.QXSH_Click, this.QXFSH_Click, this.tsb_Scrapped_Click };
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].Enabled = false;
				buttons[i].Name = names[i];
				buttons[i].Size = new System.Drawing.Size(48, 46);
				buttons[i].Text = texts[i];
				buttons[i].Click += clicks[i];
			}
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
			this.lvdata.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.lvdata.FullRowSelect = true;
			this.lvdata.GridLines = true;
			this.lvdata.HideSelection = false;
			this.lvdata.Location = new System.Drawing.Point(0, 100);
			this.lvdata.MultiSelect = false;
			this.lvdata.Name = "lvdata";
			this.lvdata.Size = new System.Drawing.Size(1008, 383);
			this.lvdata.TabIndex = 2;
			this.lvdata.View = View.Details;
			this.lvdata.MouseDoubleClick += new MouseEventHandler(this.lvdata_MouseDoubleClick);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1008, 483);
			base.Controls.Add(this.lvdata);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.toolStrip1);
			this.DoubleBuffered = true;
			base.Name = "FrmStorages";
			this.Text = "物资采购";
			base.Load += new EventHandler(this.FrmStorages_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
