/*
 * Fills a dashboard when the form loads. Three coloured labels show the counts from GetSum. A
 * twelve-row table merges the per-month inbound, outbound and purchase figures from the three
 * tables that GetWmsData_Count returns. Two grids list expiring items and overdue borrowings, with
 * their columns renamed to Chinese headers. Any exception during loading shows its message in a
 * box, and whatever was filled before the failure stays on screen.
 */
using DevComponents.DotNetBar;
using cyriZa.DLL;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace cyriZa.PublicFrm
{
	/// <summary>
	/// 首页：今日入库/出库数量与物资总数、本年每月入库/出库数量与采购金额、到期预警与超期未归还物资。
	/// </summary>
	public class FrmInitial : Office2007Form
	{
		/// <summary>
		/// Data access object, used only by the Load handler.
		/// </summary>
		private DLLInitial dLLInitial = new DLLInitial();

		private IContainer components = null;

		private Label lbl_RK;

		private Label lbl_CK;

		private Label lbl_ZS;

		private GroupBox groupBox1;

		private DataGridView dgv_Month;

		private GroupBox groupBox2;

		private DataGridView dgv_DQ;

		private GroupBox groupBox3;

		private DataGridView dgv_GH;

		public FrmInitial()
		{
			this.InitializeComponent();
		}

		private void FrmInitial_Load(object sender, EventArgs e)
		{
			try
			{
				//统计数量
				string[] sum = this.dLLInitial.GetSum();
				// The counts are read by position: 0 is today's inbound, 1 is today's outbound, 2
				// is the total. An array shorter than three throws, and the catch below handles
				// it.
				this.lbl_RK.Text = "今日入库：" + sum[0];
				this.lbl_CK.Text = "今日出库：" + sum[1];
				this.lbl_ZS.Text = "物资总数：" + sum[2];

				//本年每月统计
				DataTable R_dt = null;
				DataTable C_dt = null;
				DataTable CG_dt = null;
				// All three tables start as null and are filled through ref. A table left null
				// makes GetMonthValue report "0" for every month.
				this.dLLInitial.GetWmsData_Count(ref R_dt, ref C_dt, ref CG_dt);
				DataTable month = new DataTable();
				month.Columns.Add("月份");
				month.Columns.Add("入库数量");
				month.Columns.Add("出库数量");
				month.Columns.Add("采购金额");
				// Always adds twelve rows, so months with no data still appear. For example, if
				// R_dt holds only (3, 5) and (7, 2), March shows 5, July shows 2 and the other ten
				// months show 0.
				for (int m = 1; m <= 12; m++)
				{
					month.Rows.Add(m + "月", this.GetMonthValue(R_dt, m), this.GetMonthValue(C_dt, m), this.GetMonthValue(CG_dt, m));
				}
				this.dgv_Month.DataSource = month;

				//到期预警
				DataTable DQ_dt = null;
				this.dLLInitial.GetWmsData_DQ(ref DQ_dt);
				string[] dq = { "物资编号", "物资名称", "规格型号", "购置日期", "保质期(月)", "到期日期", "剩余天数" };
				// Renames columns by position and stops at the shorter of the header list and the
				// table. A table with more columns keeps the original names on the extra ones.
				for (int i = 0; i < dq.Length && i < DQ_dt.Columns.Count; i++)
				{
					DQ_dt.Columns[i].ColumnName = dq[i];
				}
				this.dgv_DQ.DataSource = DQ_dt;

				//超期未归还
				DataTable GH_dt = null;
				this.dLLInitial.GetWmsData_GH(ref GH_dt);
				string[] gh = { "物资编号", "物资名称", "规格型号", "领用人", "领用时间", "领用天数" };
				// Same positional renaming, with six headers.
				for (int i = 0; i < gh.Length && i < GH_dt.Columns.Count; i++)
				{
					GH_dt.Columns[i].ColumnName = gh[i];
				}
				this.dgv_GH.DataSource = GH_dt;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// 取某月的统计值（第一列为月份，第二列为数值），无数据为0
		/// </summary>
		private string GetMonthValue(DataTable dt, int month)
		{
			// Scans the rows in order and the first match wins, so a duplicate month row is
			// ignored. A first column that cannot convert to int throws into the Load handler's
			// catch.
			if (dt != null)
			{
				foreach (DataRow row in dt.Rows)
				{
					if (Convert.ToInt32(row[0]) == month)
					{
						// A DBNull value converts to an empty string, not "0".
						return Convert.ToString(row[1]);
					}
				}
			}
			return "0";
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
		/// Gives every grid the same style: read-only, no user-added or deleted rows, no row
		/// headers, columns filling the width, and docked to fill the group box.
		/// </summary>
		private DataGridView NewGrid(string name)
		{
			DataGridView dgv = new DataGridView();
			dgv.AllowUserToAddRows = false;
			dgv.AllowUserToDeleteRows = false;
			dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgv.BackgroundColor = Color.White;
			dgv.Dock = DockStyle.Fill;
			dgv.Name = name;
			dgv.ReadOnly = true;
			dgv.RowHeadersVisible = false;
			return dgv;
		}

		/// <summary>
		/// The loop below places the labels 300 px apart starting at x = 12, so they sit at 12, 312
		/// and 612, each 280 px wide.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbl_RK = new Label();
			this.lbl_CK = new Label();
			this.lbl_ZS = new Label();
			this.groupBox1 = new GroupBox();
			this.dgv_Month = this.NewGrid("dgv_Month");
			this.groupBox2 = new GroupBox();
			this.dgv_DQ = this.NewGrid("dgv_DQ");
			this.groupBox3 = new GroupBox();
			this.dgv_GH = this.NewGrid("dgv_GH");
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			Label[] labels = { this.lbl_RK, this.lbl_CK, this.lbl_ZS };
			string[] names = { "lbl_RK", "lbl_CK", "lbl_ZS" };
			Color[] colors = { Color.FromArgb(0, 122, 204), Color.FromArgb(202, 81, 0), Color.FromArgb(16, 124, 16) };
			for (int i = 0; i < labels.Length; i++)
			{
				labels[i].BackColor = colors[i];
				labels[i].Font = new Font("宋体", 16f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
				labels[i].ForeColor = Color.White;
				labels[i].Location = new Point(12 + i * 300, 12);
				labels[i].Name = names[i];
				labels[i].Size = new Size(280, 70);
				labels[i].TabIndex = i;
				labels[i].TextAlign = ContentAlignment.MiddleCenter;
			}
			this.groupBox1.Controls.Add(this.dgv_Month);
			this.groupBox1.Location = new Point(12, 95);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(380, 330);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "本年统计";
			this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox2.Controls.Add(this.dgv_DQ);
			this.groupBox2.Location = new Point(400, 95);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(490, 165);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "到期预警";
			this.groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox3.Controls.Add(this.dgv_GH);
			this.groupBox3.Location = new Point(400, 260);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(490, 165);
			this.groupBox3.TabIndex = 5;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "超期未归还";
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new Size(900, 440);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lbl_ZS);
			this.Controls.Add(this.lbl_CK);
			this.Controls.Add(this.lbl_RK);
			this.DoubleBuffered = true;
			this.EnableGlass = false;
			this.Name = "FrmInitial";
			this.Text = "首页";
			this.Load += new EventHandler(this.FrmInitial_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
