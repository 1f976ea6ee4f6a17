/*
 * Shows current stock in two parts. The upper pager, ListviewitemPage, is filled by
 * DLLStorages.GetStocks from a filter built in Sel, and the lower list holds the per-label detail
 * of one material. A double-click on a pager row stores that material's id in Val_LAuid and loads
 * its labels through GetWmsStocks. Scrapping a selected label calls GetScrapped and then reloads
 * both the detail and the summary, so the shown counts match again.
 */
using DevComponents.DotNetBar;
using cyriZa.Common;
using cyriZa.Controls;
using cyriZa.DLL;
using cyriZa.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace cyriZa.Storage
{
	/// <summary>
	/// 即时库存：在库物资按物资汇总（分页）；双击一行列出该物资的每个标签及其出入库情况，可报废其中一个。
	/// </summary>
	public class FrmStocks : Office2007Form
	{
		private DLLStorages dLLStorages = new DLLStorages();

		private ListviewitemPageUpdate listviewitemPageUpdate = null;

		/// <summary>
		/// 下方明细所列物资，0 为未选
		/// </summary>
		private int Val_LAuid = 0;

		private System.ComponentModel.IContainer components = null;

		private ToolStrip toolStrip1;

		private ToolStripButton QXDE;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripButton QXCX;

		private GroupBox groupBox1;

		private Label lbl_sn;

		private TextBox txt_Name;

		private Label label2;

		private DevComponents.Editors.DateTimeAdv.DateTimeInput txt_date1;

		private Label label3;

		private DevComponents.Editors.DateTimeAdv.DateTimeInput txt_date2;

		private SplitContainer splitContainer1;

		private ListviewitemPage listviewitemPage1;

		private ListView lv_Detail;

		public FrmStocks()
		{
			this.InitializeComponent();
			// This delegate to Sel is handed to GetStocks together with the pager on every query.
			this.listviewitemPageUpdate = new ListviewitemPageUpdate(this.Sel);
			// The pager exposes its double-click as a delegate field rather than an event, so it
			// is assigned here after InitializeComponent has created the control.
			this.listviewitemPage1.btn_MouseDoubleClick = new LvPage_Btn_MouseDoubleClick(this.ListviewitemPage1_MouseDoubleClick);
			this.lv_Detail.Columns.Add("标签编号", 100);
			this.lv_Detail.Columns.Add("物资编号", 100);
			this.lv_Detail.Columns.Add("物资名称", 100);
			this.lv_Detail.Columns.Add("规格型号", 100);
			this.lv_Detail.Columns.Add("货位编号", 100);
			this.lv_Detail.Columns.Add("入库时间", 100);
			this.lv_Detail.Columns.Add("入库类型", 100);
			this.lv_Detail.Columns.Add("库存状态", 100);
			this.lv_Detail.Columns.Add("领用人", 100);
			this.lv_Detail.Columns.Add("领用时间", 100);
		}

		private void FrmStocks_Load(object sender, EventArgs e)
		{
			// QXDE is created disabled, and AppCommon.GetQXKZ decides which toolbar buttons this
			// form's user can use.
			AppCommon.GetQXKZ(this.toolStrip1, 11);
		}

		private void QXCX_Click(object sender, EventArgs e)
		{
			this.Sel();
		}

		/// <summary>
		/// 库存查询
		/// </summary>
		private void Sel()
		{
			// Each filter appends a fragment that starts with " and ", and every user value goes
			// into pars instead of the SQL text. For example, the name "bolt" adds the
			// three-column like test with @name = "%bolt%".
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
				text += " and LDateTime >= @date1";
				pars["@date1"] = this.txt_date1.Text;
			}
			if (this.txt_date2.Text.Trim() != "")
			{
				text += " and LDateTime <= @date2";
				// The end date gets " 23:59:59" appended so that the whole last day is included.
				pars["@date2"] = this.txt_date2.Text + " 23:59:59";
			}
			// The pager and its update delegate are passed by ref, and the returned pager replaces
			// the field.
			this.listviewitemPage1 = this.dLLStorages.GetStocks(text, ref this.listviewitemPage1, ref this.listviewitemPageUpdate, pars);
		}

		/// <summary>
		/// 双击查看物资的标签明细
		/// </summary>
		private void ListviewitemPage1_MouseDoubleClick()
		{
			// An empty or null selection leaves the current detail untouched.
			string str = this.listviewitemPage1.GetSelectItem();
			if (!string.IsNullOrEmpty(str))
			{
				this.Val_LAuid = Convert.ToInt32(str);
				this.DetailLoad();
			}
		}

		/// <summary>
		/// 加载物资的标签明细
		/// </summary>
		private void DetailLoad()
		{
			List<MStockView> mStockViews = this.dLLStorages.GetWmsStocks(this.Val_LAuid);
			this.lv_Detail.BeginUpdate();
			this.lv_Detail.Items.Clear();
			foreach (MStockView mStockView in mStockViews)
			{
				ListViewItem item = new ListViewItem(mStockView.Lepc);
				item.SubItems.Add(mStockView.Lno);
				item.SubItems.Add(mStockView.Lname);
				item.SubItems.Add(mStockView.Ltype);
				item.SubItems.Add(mStockView.Pno);
				item.SubItems.Add(mStockView.LDateTime);
				item.SubItems.Add(mStockView.LRType);
				// Status 0 shows as in stock and 1 as issued (yellow). Any other value shows as
				// scrapped (red).
				if (mStockView.LStatus == 0)
				{
					item.SubItems.Add("在库");
				}
				else if (mStockView.LStatus == 1)
				{
					item.BackColor = System.Drawing.Color.Yellow;
					item.SubItems.Add("已出库");
				}
				else
				{
					item.BackColor = System.Drawing.Color.Red;
					item.SubItems.Add("已报废");
				}
				item.SubItems.Add(mStockView.LLUser);
				item.SubItems.Add(mStockView.LLDateTime);
				this.lv_Detail.Items.Add(item);
			}
			if (this.lv_Detail.Items.Count > 0)
			{
				// Columns are resized to their headers only when there are items.
				this.lv_Detail.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
			}
			this.lv_Detail.EndUpdate();
		}

		/// <summary>
		/// 报废明细中选中的标签
		/// </summary>
		private void QXDE_Click(object sender, EventArgs e)
		{
			if (this.lv_Detail.SelectedItems.Count > 0)
			{
				// The first column of a detail row is the label number (Lepc), which identifies
				// the single label to scrap.
				string lepc = this.lv_Detail.SelectedItems[0].Text;
				DialogResult dr = MessageBox.Show("是否报废选择的物资？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
				if (dr == DialogResult.OK)
				{
					string msg = this.dLLStorages.GetScrapped(lepc);
					MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					// The detail is reloaded first for the same Val_LAuid, and then the summary is
					// re-queried because its quantities may have changed.
					this.DetailLoad();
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

		private void InitializeComponent()
		{
			this.toolStrip1 = new ToolStrip();
			this.QXDE = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.QXCX = new ToolStripButton();
			this.groupBox1 = new GroupBox();
			this.lbl_sn = new Label();
			this.txt_Name = new TextBox();
			this.label2 = new Label();
			this.txt_date1 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
			this.label3 = new Label();
			this.txt_date2 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
			this.splitContainer1 = new SplitContainer();
			this.listviewitemPage1 = new ListviewitemPage();
			this.lv_Detail = new ListView();
			this.toolStrip1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			base.SuspendLayout();
			this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
			this.toolStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.QXDE,
				this.toolStripSeparator1,
				this.QXCX
			});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = ToolStripRenderMode.System;
			this.toolStrip1.Size = new System.Drawing.Size(1008, 49);
			this.toolStrip1.TabIndex = 0;
			this.QXDE.Enabled = false;
			this.QXDE.Name = "QXDE";
			this.QXDE.Size = new System.Drawing.Size(36, 46);
			this.QXDE.Text = "报废";
			this.QXDE.Click += new EventHandler(this.QXDE_Click);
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
			this.splitContainer1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.splitContainer1.Location = new System.Drawing.Point(0, 100);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.listviewitemPage1);
			this.splitContainer1.Panel2.Controls.Add(this.lv_Detail);
			this.splitContainer1.Size = new System.Drawing.Size(1008, 483);
			this.splitContainer1.SplitterDistance = 300;
			this.splitContainer1.TabIndex = 2;
			this.listviewitemPage1.Dock = DockStyle.Fill;
			this.listviewitemPage1.Name = "listviewitemPage1";
			this.listviewitemPage1.TabIndex = 0;
			this.lv_Detail.Dock = DockStyle.Fill;
			this.lv_Detail.FullRowSelect = true;
			this.lv_Detail.GridLines = true;
			this.lv_Detail.HideSelection = false;
			this.lv_Detail.MultiSelect = false;
			this.lv_Detail.Name = "lv_Detail";
			this.lv_Detail.TabIndex = 0;
			this.lv_Detail.View = View.Details;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1008, 583);
			base.Controls.Add(this.splitContainer1);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.toolStrip1);
			this.DoubleBuffered = true;
			base.Name = "FrmStocks";
			this.Text = "即时库存";
			base.Load += new EventHandler(this.FrmStocks_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
