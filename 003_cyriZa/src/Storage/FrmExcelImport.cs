/*
 * Imports item rows from an Excel sheet. Opening a file reads it into a DataTable, shows it in the
 * preview grid and clears every mapping. It then maps each field to the sheet column whose header
 * matches the field's display name. The user can change any mapping in a two-column grid. Import
 * collects the mapped pairs and passes a copy of the table, the database column names and the
 * Excel column names to ImportExcel. The result text is shown both in a label and in a message
 * box.
 */
using DevComponents.DotNetBar;
using cyriZa.Common;
using cyriZa.DLL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace cyriZa.Storage
{
	/// <summary>
	/// 物资批量导入：读入Excel表，为物资的各字段选择对应的Excel列，导入为物资及其标签。
	/// </summary>
	public class FrmExcelImport : Office2007Form
	{
		private DLLStorages dLLStorages = new DLLStorages();

		private ExcelHelper excelHelper = new ExcelHelper();

		/// <summary>
		/// 读入的Excel数据
		/// </summary>
		private DataTable dataTable = null;

		/// <summary>
		/// 可导入的物资字段（GetCxCloums 的列名）与 lt_wmsdata 的列名
		/// </summary>
		private readonly Dictionary<string, string> fields = new Dictionary<string, string>
		{
			{ "物资编号", "Lno" },
			{ "物资名称", "Lname" },
			{ "规格型号", "Ltype" },
			{ "库存数量", "Lqty" },
			{ "购置日期", "LGdate" },
			{ "物资用途", "LUse" },
			{ "入库日期", "LRKDate" }
		};

		private System.ComponentModel.IContainer components = null;

		private ToolStrip toolStrip1;

		private ToolStripButton tsb_Open;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripButton QXIN;

		private Label label1;

		private TextBox txt_Path;

		private DataGridView dgv_Map;

		private DataGridViewTextBoxColumn col_Field;

		private DataGridViewComboBoxColumn col_Excel;

		private DataGridView dgv_Data;

		private Label lbl_Result;

		public FrmExcelImport()
		{
			this.InitializeComponent();
		}

		private void FrmExcelImport_Load(object sender, EventArgs e)
		{
			AppCommon.GetQXKZ(this.toolStrip1, 8);
			// The empty entry stands for "not mapped". A combo cell's value must be one of its
			// items, so the "" given to each new row needs this entry.
			this.col_Excel.Items.Add("");
			foreach (string title in this.dLLStorages.GetCxCloums())
			{
				// Only fields that both GetCxCloums returns and the dictionary knows are offered,
				// in the order GetCxCloums gives them.
				if (this.fields.ContainsKey(title))
				{
					this.dgv_Map.Rows.Add(title, "");
				}
			}
		}

		/// <summary>
		/// 选择Excel文件
		/// </summary>
		private void tsb_Open_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				openFileDialog.Filter = "Excel文件|*.xls;*.xlsx";
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					this.OpenFile(openFileDialog.FileName);
				}
			}
		}

		/// <summary>
		/// 读入Excel，同名的列预先对应
		/// </summary>
		private void OpenFile(string fileName)
		{
			string msg;
			DataTable dt = this.excelHelper.ExcelToTable(fileName, out msg);
			// A non-empty message or a null table stops here, leaving the previous table, path and
			// mappings in place.
			if (msg != "" || dt == null)
			{
				MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			this.dataTable = dt;
			this.txt_Path.Text = fileName;
			this.lbl_Result.Text = "";
			this.dgv_Data.DataSource = this.dataTable;
			// Mappings are blanked before the item list is rebuilt, because a value missing from
			// the new list would be invalid for its combo cell.
			foreach (DataGridViewRow row in this.dgv_Map.Rows)
			{
				row.Cells[1].Value = "";
			}
			this.col_Excel.Items.Clear();
			this.col_Excel.Items.Add("");
			foreach (DataColumn column in this.dataTable.Columns)
			{
				this.col_Excel.Items.Add(column.ColumnName);
			}
			foreach (DataGridViewRow row in this.dgv_Map.Rows)
			{
				// Auto-maps only on an exact header match. For example, a sheet column titled 物资名称
				// is preselected for that row, and rows without a match stay blank.
				if (this.dataTable.Columns.Contains(row.Cells[0].Value.ToString()))
				{
					row.Cells[1].Value = row.Cells[0].Value;
				}
			}
		}

		/// <summary>
		/// 导入
		/// </summary>
		private void QXIN_Click(object sender, EventArgs e)
		{
			if (this.dataTable == null)
			{
				MessageBox.Show("请选择Excel文件！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			// Commits a combo choice that is still being edited, so the last selection is counted.
			this.dgv_Map.EndEdit();
			List<string> vals = new List<string>();
			List<string> clsName = new List<string>();
			foreach (DataGridViewRow row in this.dgv_Map.Rows)
			{
				string excel = Convert.ToString(row.Cells[1].Value);
				if (excel != "")
				{
					// vals and clsName grow together, so index i pairs a database column with its
					// Excel column. For example, mapping 物资编号 to a sheet column called 编码 adds
					// "Lno" and "编码".
					vals.Add(this.fields[row.Cells[0].Value.ToString()]);
					clsName.Add(excel);
				}
			}
			// Import stops when every row is unmapped.
			if (vals.Count == 0)
			{
				MessageBox.Show("请选择物资字段对应的Excel列！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			//导入时列名改为字段名，预览中的表保持原样
			string result = this.dLLStorages.ImportExcel(this.dataTable.Copy(), vals, clsName);
			this.lbl_Result.Text = result;
			MessageBox.Show(result, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
			this.tsb_Open = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.QXIN = new ToolStripButton();
			this.label1 = new Label();
			this.txt_Path = new TextBox();
			this.dgv_Map = new DataGridView();
			this.col_Field = new DataGridViewTextBoxColumn();
			this.col_Excel = new DataGridViewComboBoxColumn();
			this.dgv_Data = new DataGridView();
			this.lbl_Result = new Label();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.dgv_Map).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dgv_Data).BeginInit();
			base.SuspendLayout();
			this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
			this.toolStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.tsb_Open,
				this.toolStripSeparator1,
				this.QXIN
			});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = ToolStripRenderMode.System;
			this.toolStrip1.Size = new System.Drawing.Size(1008, 49);
			this.toolStrip1.TabIndex = 0;
			this.tsb_Open.Name = "tsb_Open";
			this.tsb_Open.Size = new System.Drawing.Size(60, 46);
			this.tsb_Open.Text = "选择文件";
			this.tsb_Open.Click += new EventHandler(this.tsb_Open_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.QXIN.Enabled = false;
			this.QXIN.Name = "QXIN";
			this.QXIN.Size = new System.Drawing.Size(36, 46);
			this.QXIN.Text = "导入";
			this.QXIN.Click += new EventHandler(this.QXIN_Click);
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.label1.Location = new System.Drawing.Point(10, 60);
			this.label1.Name = "label1";
			this.label1.Text = "Excel文件";
			this.txt_Path.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txt_Path.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.txt_Path.Location = new System.Drawing.Point(100, 56);
			this.txt_Path.Name = "txt_Path";
			this.txt_Path.ReadOnly = true;
			this.txt_Path.Size = new System.Drawing.Size(896, 26);
			this.txt_Path.TabIndex = 1;
			this.dgv_Map.AllowUserToAddRows = false;
			this.dgv_Map.AllowUserToDeleteRows = false;
			this.dgv_Map.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
			this.dgv_Map.Columns.AddRange(new DataGridViewColumn[]
			{
				this.col_Field,
				this.col_Excel
			});
			this.dgv_Map.Location = new System.Drawing.Point(0, 90);
			this.dgv_Map.Name = "dgv_Map";
			this.dgv_Map.RowHeadersVisible = false;
			this.dgv_Map.Size = new System.Drawing.Size(300, 363);
			this.dgv_Map.TabIndex = 2;
			this.col_Field.HeaderText = "物资字段";
			this.col_Field.Name = "col_Field";
			this.col_Field.ReadOnly = true;
			this.col_Field.Width = 100;
			this.col_Excel.HeaderText = "Excel列";
			this.col_Excel.Name = "col_Excel";
			this.col_Excel.Width = 180;
			this.dgv_Data.AllowUserToAddRows = false;
			this.dgv_Data.AllowUserToDeleteRows = false;
			this.dgv_Data.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.dgv_Data.Location = new System.Drawing.Point(306, 90);
			this.dgv_Data.Name = "dgv_Data";
			this.dgv_Data.ReadOnly = true;
			this.dgv_Data.Size = new System.Drawing.Size(702, 363);
			this.dgv_Data.TabIndex = 3;
			this.lbl_Result.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.lbl_Result.AutoSize = true;
			this.lbl_Result.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.lbl_Result.ForeColor = System.Drawing.Color.Blue;
			this.lbl_Result.Location = new System.Drawing.Point(10, 460);
			this.lbl_Result.Name = "lbl_Result";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1008, 483);
			base.Controls.Add(this.lbl_Result);
			base.Controls.Add(this.dgv_Data);
			base.Controls.Add(this.dgv_Map);
			base.Controls.Add(this.txt_Path);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.toolStrip1);
			this.DoubleBuffered = true;
			base.Name = "FrmExcelImport";
			this.Text = "物资批量导入";
			base.Load += new EventHandler(this.FrmExcelImport_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.dgv_Map).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dgv_Data).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
