/*
 * Shows a filterable, paged list of transfer records and lets the user export it. Sel turns the
 * filter inputs into a condition string. It passes that string, the page control and a delegate
 * wrapping Sel itself to DLLTransferrecord.GetInfo, and the page control it returns replaces the
 * field. The query button runs Sel, and the export button hands the current list view of that page
 * control to FrmExportcs.
 */
using DevComponents.DotNetBar;
using cyriZa.Common;
using cyriZa.Controls;
using cyriZa.DLL;
using cyriZa.PublicFrm;
using System;
using System.Windows.Forms;

namespace cyriZa.Storage
{
	public class FrmTransferrecord : Office2007Form
	{
		private ListviewitemPage listviewitemPage1;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStrip toolStrip1;

		private ToolStripButton toolStripButton2;

		private ToolStripButton QXCX;

		private DevComponents.Editors.DateTimeAdv.DateTimeInput txt_date2;

		private Label label3;

		private TextBox txt_Lname;

		private Label lbl_sn;

		private GroupBox groupBox1;

		private DevComponents.Editors.DateTimeAdv.DateTimeInput txt_date1;

		private Label label2;

		private TextBox txt_Name;

		private Label label1;

		private DLLTransferrecord dLLTransferrecord = new DLLTransferrecord();

		private ListviewitemPageUpdate listviewitemPageUpdate = null;

		private System.ComponentModel.IContainer components = null;

		public FrmTransferrecord()
		{
			this.InitializeComponent();
			// The same delegate object goes to GetInfo on every query, together with the page
			// control.
			this.listviewitemPageUpdate = new ListviewitemPageUpdate(this.Sel);
			LvPage_Btn_MouseDoubleClick btn_MouseDoubleClick = new LvPage_Btn_MouseDoubleClick(this.ListviewitemPage1_MouseDoubleClick);
			this.listviewitemPage1.btn_MouseDoubleClick = btn_MouseDoubleClick;
		}

		private void ListviewitemPage1_MouseDoubleClick()
		{
		}

		private void QXCX_Click(object sender, EventArgs e)
		{
			this.Sel();
		}

		private void Sel()
		{
			// Each clause starts with " and", so any mix of filled fields can be chained; with
			// every field empty the string stays "".
			string text = "";
			if (this.txt_Lname.Text.Trim() != "")
			{
				text = text + " and LUser like '%" + this.txt_Lname.Text.Trim().Replace("'", "''") + "%'";
			}
			// Single quotes are doubled so the text stays inside the quoted literal. For example,
			// A'B becomes " and (Lno like '%A''B%' or …)".
			string text2 = this.txt_Name.Text.Trim().Replace("'", "''");
			if (text2 != "")
			{
				text += string.Format(" and (Lno like '%{0}%' or Lname like '%{0}%' or Ltype like '%{0}%') ", text2);
			}
			if (this.txt_date1.Text.Trim() != "")
			{
				// The range applies only when a start date is filled in, and both ends are
				// inclusive; the end date, when filled in, covers its whole day.
				text += string.Format(" and LDatetime >= '{0}'", this.txt_date1.Text.Replace("'", "''"));
				if (this.txt_date2.Text.Trim() != "")
				{
					text += string.Format(" and LDatetime <= '{0} 23:59:59'", this.txt_date2.Text.Replace("'", "''"));
				}
			}
			// The returned control replaces the field, so a later export reads the latest result.
			this.listviewitemPage1 = this.dLLTransferrecord.GetInfo(text, this.listviewitemPage1, this.listviewitemPageUpdate);
		}

		private void toolStripButton2_Click(object sender, EventArgs e)
		{
			FrmExportcs frmExportcs = new FrmExportcs("领用记录", this.listviewitemPage1.GetListView());
			if (frmExportcs.ShowDialog() == DialogResult.OK)
			{
				MessageBox.Show("导出成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FrmTransferrecord));
			this.listviewitemPage1 = new ListviewitemPage();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.toolStrip1 = new ToolStrip();
			this.toolStripButton2 = new ToolStripButton();
			this.QXCX = new ToolStripButton();
			this.txt_date2 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
			this.label3 = new Label();
			this.txt_Lname = new TextBox();
			this.lbl_sn = new Label();
			this.groupBox1 = new GroupBox();
			this.txt_date1 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
			this.label2 = new Label();
			this.txt_Name = new TextBox();
			this.label1 = new Label();
			this.toolStrip1.SuspendLayout();
			this.txt_date2.BeginInit();
			this.groupBox1.SuspendLayout();
			this.txt_date1.BeginInit();
			base.SuspendLayout();
			this.listviewitemPage1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.listviewitemPage1.btn_MouseDoubleClick = null;
			this.listviewitemPage1.dataTable = null;
			this.listviewitemPage1.listviewitemPageUpdate = null;
			this.listviewitemPage1.Location = new System.Drawing.Point(0, 100);
			this.listviewitemPage1.Name = "listviewitemPage1";
			this.listviewitemPage1.nCurrent = 0;
			this.listviewitemPage1.nMax = 0;
			this.listviewitemPage1.pageCount = 1;
			this.listviewitemPage1.pageCurrent = 1;
			this.listviewitemPage1.pageSize = 30;
			this.listviewitemPage1.Size = new System.Drawing.Size(1008, 383);
			this.listviewitemPage1.TabIndex = 127;
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 49);
			this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(25, 25);
			this.toolStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.toolStripButton2,
				this.toolStripSeparator1,
				this.QXCX
			});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = ToolStripRenderMode.System;
			this.toolStrip1.Size = new System.Drawing.Size(1008, 49);
			this.toolStrip1.TabIndex = 125;
			this.toolStrip1.Text = "toolStrip1";
			this.toolStripButton2.Image = (System.Drawing.Image)componentResourceManager.GetObject("toolStripButton2.Image");
			this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new System.Drawing.Size(59, 46);
			this.toolStripButton2.Text = "导出Exel";
			this.toolStripButton2.TextImageRelation = TextImageRelation.ImageAboveText;
			this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
			this.QXCX.Image = (System.Drawing.Image)componentResourceManager.GetObject("QXCX.Image");
			this.QXCX.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.QXCX.Name = "QXCX";
			this.QXCX.Size = new System.Drawing.Size(36, 46);
			this.QXCX.Text = "查询";
			this.QXCX.TextImageRelation = TextImageRelation.ImageAboveText;
			this.QXCX.Click += new EventHandler(this.QXCX_Click);
			this.txt_date2.BackgroundStyle.Class = "DateTimeInputBackground";
			this.txt_date2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txt_date2.ButtonDropDown.Shortcut = (DevComponents.DotNetBar.eShortcut)262184;
			this.txt_date2.ButtonDropDown.Visible = true;
			this.txt_date2.CustomFormat = "yyyy-MM-dd";
			this.txt_date2.Font = new System.Drawing.Font("宋体", 12f);
			this.txt_date2.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
			this.txt_date2.IsPopupCalendarOpen = false;
			this.txt_date2.Location = new System.Drawing.Point(857, 11);
			this.txt_date2.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txt_date2.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
			this.txt_date2.MonthCalendar.ClearButtonVisible = true;
			this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
			this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
			this.txt_date2.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txt_date2.MonthCalendar.DisplayMonth = new System.DateTime(2018, 7, 1, 0, 0, 0, 0);
			this.txt_date2.MonthCalendar.FirstDayOfWeek = DayOfWeek.Monday;
			this.txt_date2.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
			this.txt_date2.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
			this.txt_date2.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
			this.txt_date2.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txt_date2.MonthCalendar.TodayButtonVisible = true;
			this.txt_date2.Name = "txt_date2";
			this.txt_date2.Size = new System.Drawing.Size(134, 26);
			this.txt_date2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.txt_date2.TabIndex = 10;
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.label3.Location = new System.Drawing.Point(838, 15);
			this.label3.Margin = new Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(16, 16);
			this.label3.TabIndex = 7;
			this.label3.Text = "-";
			this.txt_Lname.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.txt_Lname.Location = new System.Drawing.Point(69, 10);
			this.txt_Lname.Margin = new Padding(2);
			this.txt_Lname.Name = "txt_Lname";
			this.txt_Lname.Size = new System.Drawing.Size(145, 26);
			this.txt_Lname.TabIndex = 1;
			this.lbl_sn.AutoSize = true;
			this.lbl_sn.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.lbl_sn.Location = new System.Drawing.Point(10, 14);
			this.lbl_sn.Margin = new Padding(2, 0, 2, 0);
			this.lbl_sn.Name = "lbl_sn";
			this.lbl_sn.Size = new System.Drawing.Size(56, 16);
			this.lbl_sn.TabIndex = 0;
			this.lbl_sn.Text = "转移人";
			this.groupBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.groupBox1.Controls.Add(this.txt_date2);
			this.groupBox1.Controls.Add(this.txt_date1);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txt_Name);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txt_Lname);
			this.groupBox1.Controls.Add(this.lbl_sn);
			this.groupBox1.Location = new System.Drawing.Point(0, 49);
			this.groupBox1.Margin = new Padding(2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new Padding(2);
			this.groupBox1.Size = new System.Drawing.Size(1008, 46);
			this.groupBox1.TabIndex = 126;
			this.groupBox1.TabStop = false;
			this.txt_date1.BackgroundStyle.Class = "DateTimeInputBackground";
			this.txt_date1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txt_date1.ButtonDropDown.Shortcut = (DevComponents.DotNetBar.eShortcut)262184;
			this.txt_date1.ButtonDropDown.Visible = true;
			this.txt_date1.CustomFormat = "yyyy-MM-dd";
			this.txt_date1.Font = new System.Drawing.Font("宋体", 12f);
			this.txt_date1.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
			this.txt_date1.IsPopupCalendarOpen = false;
			this.txt_date1.Location = new System.Drawing.Point(699, 10);
			this.txt_date1.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txt_date1.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
			this.txt_date1.MonthCalendar.ClearButtonVisible = true;
			this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
			this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
			this.txt_date1.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txt_date1.MonthCalendar.DisplayMonth = new System.DateTime(2018, 7, 1, 0, 0, 0, 0);
			this.txt_date1.MonthCalendar.FirstDayOfWeek = DayOfWeek.Monday;
			this.txt_date1.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
			this.txt_date1.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
			this.txt_date1.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
			this.txt_date1.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txt_date1.MonthCalendar.TodayButtonVisible = true;
			this.txt_date1.Name = "txt_date1";
			this.txt_date1.Size = new System.Drawing.Size(134, 26);
			this.txt_date1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.txt_date1.TabIndex = 9;
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.label2.Location = new System.Drawing.Point(624, 14);
			this.label2.Margin = new Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 16);
			this.label2.TabIndex = 8;
			this.label2.Text = "转移日期";
			this.txt_Name.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.txt_Name.Location = new System.Drawing.Point(396, 10);
			this.txt_Name.Margin = new Padding(2);
			this.txt_Name.Name = "txt_Name";
			this.txt_Name.Size = new System.Drawing.Size(201, 26);
			this.txt_Name.TabIndex = 1;
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.label1.Location = new System.Drawing.Point(240, 15);
			this.label1.Margin = new Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(152, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "物资编号/名称/规格";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1008, 483);
			base.Controls.Add(this.listviewitemPage1);
			base.Controls.Add(this.toolStrip1);
			base.Controls.Add(this.groupBox1);
			this.DoubleBuffered = true;
			base.Name = "FrmTransferrecord";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "转移记录";
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.txt_date2.EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.txt_date1.EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
