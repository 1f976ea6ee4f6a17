/*
 * Shows the tag rows of one material in a stocktake sheet, read-only. The caller fills
 * mStockViewCKs, and the Load handler turns each entry into one row of a nine-column detail list.
 */
using DevComponents.DotNetBar;
using cyriZa.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace cyriZa.Storage
{
	/// <summary>
	/// 盘点明细：一种物资在盘点单中的每个标签及其盘点状态（调用方在显示前填入 mStockViewCKs）。
	/// </summary>
	public class FrmInvSubView : Office2007Form
	{
		/// <summary>
		/// Fill this before the form loads. Rows are built only in the Load handler, so entries
		/// added afterwards are not displayed.
		/// </summary>
		public List<MInventoryQuerySub> mStockViewCKs = new List<MInventoryQuerySub>();

		private IContainer components = null;

		private ListView lvdata;

		public FrmInvSubView()
		{
			this.InitializeComponent();
		}

		private void FrmInvSubView_Load(object sender, EventArgs e)
		{
			this.lvdata.Items.Clear();
			for (int i = 0; i < this.mStockViewCKs.Count; i++)
			{
				// The first column is a 1-based row number, so the third entry shows 3.
				ListViewItem lit = new ListViewItem((i + 1).ToString());
				lit.SubItems.Add(this.mStockViewCKs[i].Lepc);
				lit.SubItems.Add(this.mStockViewCKs[i].Lno);
				lit.SubItems.Add(this.mStockViewCKs[i].Lname);
				lit.SubItems.Add(this.mStockViewCKs[i].Ltype);
				lit.SubItems.Add(this.mStockViewCKs[i].LPname);
				lit.SubItems.Add(this.mStockViewCKs[i].LSta);
				lit.SubItems.Add(this.mStockViewCKs[i].Luser);
				lit.SubItems.Add(this.mStockViewCKs[i].LPdate);
				this.lvdata.Items.Add(lit);
			}
			this.lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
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
			this.lvdata = new ListView();
			this.SuspendLayout();
			string[] titles = { "序号", "标签EPC", "物资编号", "物资名称", "规格型号", "存放货位", "盘点状态", "盘点人", "盘点时间" };
			foreach (string title in titles)
			{
				this.lvdata.Columns.Add(title, 80);
			}
			this.lvdata.Dock = DockStyle.Fill;
			this.lvdata.Font = new Font("宋体", 11f);
			this.lvdata.FullRowSelect = true;
			this.lvdata.GridLines = true;
			this.lvdata.HideSelection = false;
			this.lvdata.Name = "lvdata";
			this.lvdata.TabIndex = 0;
			this.lvdata.View = View.Details;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(800, 400);
			this.Controls.Add(this.lvdata);
			this.EnableGlass = false;
			this.MinimizeBox = false;
			this.Name = "FrmInvSubView";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "盘点明细";
			this.Load += new EventHandler(this.FrmInvSubView_Load);
			this.ResumeLayout(false);
		}
	}
}
