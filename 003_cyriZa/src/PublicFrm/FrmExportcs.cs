/*
 * Builds a DataTable from a ListView's column headers and item texts and hands it, with the chosen
 * path, to ExcelHelper.RenderToExcel; the dialog closes with OK only when that returns true.
 */
using DevComponents.DotNetBar;
using cyriZa.DLL;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace cyriZa.PublicFrm
{
	/// <summary>
	/// 将列表（ListView 的列头与各行）导出为 Excel 文件；导出成功时以 OK 关闭。
	/// </summary>
	public class FrmExportcs : Office2007Form
	{
		private string title = "";

		private ListView listView;

		private IContainer components = null;

		private Label label1;

		private TextBox txt_Path;

		private ButtonX btn_Browse;

		private ButtonX btn_Export;

		private ButtonX btn_Cancel;

		public FrmExportcs(string title, ListView lv)
		{
			this.InitializeComponent();
			this.title = title;
			this.listView = lv;
			this.Text = "导出Excel - " + title;
			// The default path is in the user's Documents folder, named from the title plus a
			// 14-digit yyyyMMddHHmmss timestamp.
			this.txt_Path.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), title + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls");
		}

		private void btn_Browse_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog saveFileDialog = new SaveFileDialog())
			{
				saveFileDialog.Filter = "Excel文件|*.xls";
				// Only the file name is prefilled; the user picks the folder in the dialog.
				saveFileDialog.FileName = Path.GetFileName(this.txt_Path.Text);
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					this.txt_Path.Text = saveFileDialog.FileName;
				}
			}
		}

		/// <summary>
		/// 导出
		/// </summary>
		private void btn_Export_Click(object sender, EventArgs e)
		{
			DataTable dataTable = new DataTable(this.title);
			foreach (ColumnHeader column in this.listView.Columns)
			{
				// Header texts become column names, so two headers with the same text make Add
				// throw.
				dataTable.Columns.Add(column.Text);
			}
			foreach (ListViewItem item in this.listView.Items)
			{
				DataRow row = dataTable.NewRow();
				// Cells are copied only up to the smaller of the column count and the item's
				// subitem count: with 4 columns and 2 subitems, columns 2 and 3 stay DBNull.
				for (int i = 0; i < dataTable.Columns.Count && i < item.SubItems.Count; i++)
				{
					row[i] = item.SubItems[i].Text;
				}
				dataTable.Rows.Add(row);
			}
			ExcelHelper excelHelper = new ExcelHelper();
			if (excelHelper.RenderToExcel(dataTable, this.txt_Path.Text.Trim()))
			{
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				// On failure the dialog stays open so the path can be changed and the export
				// retried.
				MessageBox.Show("导出失败，请检查文件路径！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void btn_Cancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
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
			this.label1 = new Label();
			this.txt_Path = new TextBox();
			this.btn_Browse = new ButtonX();
			this.btn_Export = new ButtonX();
			this.btn_Cancel = new ButtonX();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Font = new Font("宋体", 11f);
			this.label1.Location = new Point(12, 22);
			this.label1.Name = "label1";
			this.label1.Size = new Size(67, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "导出文件";
			this.txt_Path.Font = new Font("宋体", 11f);
			this.txt_Path.Location = new Point(85, 18);
			this.txt_Path.Name = "txt_Path";
			this.txt_Path.Size = new Size(360, 24);
			this.txt_Path.TabIndex = 1;
			this.btn_Browse.AccessibleRole = AccessibleRole.PushButton;
			this.btn_Browse.ColorTable = eButtonColor.OrangeWithBackground;
			this.btn_Browse.Location = new Point(451, 16);
			this.btn_Browse.Name = "btn_Browse";
			this.btn_Browse.Size = new Size(60, 28);
			this.btn_Browse.Style = eDotNetBarStyle.StyleManagerControlled;
			this.btn_Browse.TabIndex = 2;
			this.btn_Browse.Text = "浏览...";
			this.btn_Browse.Click += new EventHandler(this.btn_Browse_Click);
			this.btn_Export.AccessibleRole = AccessibleRole.PushButton;
			this.btn_Export.ColorTable = eButtonColor.OrangeWithBackground;
			this.btn_Export.Location = new Point(345, 60);
			this.btn_Export.Name = "btn_Export";
			this.btn_Export.Size = new Size(80, 32);
			this.btn_Export.Style = eDotNetBarStyle.StyleManagerControlled;
			this.btn_Export.TabIndex = 3;
			this.btn_Export.Text = "导出";
			this.btn_Export.Click += new EventHandler(this.btn_Export_Click);
			this.btn_Cancel.AccessibleRole = AccessibleRole.PushButton;
			this.btn_Cancel.ColorTable = eButtonColor.OrangeWithBackground;
			this.btn_Cancel.Location = new Point(431, 60);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new Size(80, 32);
			this.btn_Cancel.Style = eDotNetBarStyle.StyleManagerControlled;
			this.btn_Cancel.TabIndex = 4;
			this.btn_Cancel.Text = "取消";
			this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(523, 104);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_Export);
			this.Controls.Add(this.btn_Browse);
			this.Controls.Add(this.txt_Path);
			this.Controls.Add(this.label1);
			this.EnableGlass = false;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmExportcs";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
