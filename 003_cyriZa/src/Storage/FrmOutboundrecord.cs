/*
 * Lists issue records a page at a time, filtered by recipient, material text and an issue-date
 * range. The user can assign a recipient to the checked rows and export the list. Sel builds a SQL
 * condition fragment and a parameter dictionary, then passes both to the data-access object along
 * with the paging control and a delegate to Sel. That call returns the paging control used from
 * then on. The query button and the recipient assignment both end by calling Sel.
 */
using DevComponents.DotNetBar;
using cyriZa.Common;
using cyriZa.Controls;
using cyriZa.DLL;
using cyriZa.PublicFrm;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace cyriZa.Storage
{
	/// <summary>
	/// 领用记录：领用（出库）记录，分页查询，为勾选的记录填写领用人，导出。
	/// </summary>
	public class FrmOutboundrecord : Office2007Form
	{
		private DLLOutboundrecord dLLOutboundrecord = new DLLOutboundrecord();

		private ListviewitemPageUpdate listviewitemPageUpdate = null;

		private System.ComponentModel.IContainer components = null;

		private ToolStrip toolStrip1;

		private ToolStripButton QXUP;

		private ToolStripButton toolStripButton2;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripButton QXCX;

		private GroupBox groupBox1;

		private Label label1;

		private TextBox txt_Lname;

		private Label lbl_sn;

		private TextBox txt_Name;

		private Label label2;

		private DevComponents.Editors.DateTimeAdv.DateTimeInput txt_date1;

		private Label label3;

		private DevComponents.Editors.DateTimeAdv.DateTimeInput txt_date2;

		private ListviewitemPage listviewitemPage1;

		public FrmOutboundrecord()
		{
			this.InitializeComponent();
			// Wraps Sel in a delegate, which Sel passes to every GetInfo call together with the
			// paging control.
			this.listviewitemPageUpdate = new ListviewitemPageUpdate(this.Sel);
		}

		private void FrmOutboundrecord_Load(object sender, EventArgs e)
		{
			// Passes the toolbar and the number 14 to the shared permission routine. The recipient
			// button starts disabled in the designer.
			AppCommon.GetQXKZ(this.toolStrip1, 14);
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
			if (this.txt_Lname.Text.Trim() != "")
			{
				text += " and LUsers like @user";
				pars["@user"] = "%" + this.txt_Lname.Text.Trim() + "%";
			}
			string name = this.txt_Name.Text.Trim();
			if (name != "")
			{
				// One @name parameter serves all three columns, so typing ab matches any record
				// whose code, name or model contains ab.
				text += " and (Lno like @name or Lname like @name or Ltype like @name)";
				pars["@name"] = "%" + name + "%";
			}
			if (this.txt_date1.Text.Trim() != "")
			{
				text += " and LDatetime >= @date1";
				pars["@date1"] = this.txt_date1.Text;
			}
			if (this.txt_date2.Text.Trim() != "")
			{
				text += " and LDatetime <= @date2";
				// Appending 23:59:59 to the yyyy-MM-dd text makes the end date include that whole
				// day.
				pars["@date2"] = this.txt_date2.Text + " 23:59:59";
			}
			this.listviewitemPage1 = this.dLLOutboundrecord.GetInfo(text, this.listviewitemPage1, this.listviewitemPageUpdate, pars);
		}

		/// <summary>
		/// 为勾选的记录填写领用人
		/// </summary>
		private void QXUP_Click(object sender, EventArgs e)
		{
			// An empty string means nothing is checked, and the click then does nothing.
			string str = this.listviewitemPage1.GetCheckedItems();
			if (!string.IsNullOrEmpty(str))
			{
				using (FrmUserName frmUserName = new FrmUserName())
				{
					frmUserName.LUids = str;
					frmUserName.ShowDialog();
				}
				// Requeries after the dialog closes, whatever its result.
				this.Sel();
			}
		}

		/// <summary>
		/// 导出Excel
		/// </summary>
		private void toolStripButton2_Click(object sender, EventArgs e)
		{
			using (FrmExportcs frmExportcs = new FrmExportcs("领用记录", this.listviewitemPage1.GetListView()))
			{
				if (frmExportcs.ShowDialog() == DialogResult.OK)
				{
					MessageBox.Show("导出成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
			this.QXUP = new ToolStripButton();
			this.toolStripButton2 = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.QXCX = new ToolStripButton();
			this.groupBox1 = new GroupBox();
			this.label1 = new Label();
			this.txt_Lname = new TextBox();
			this.lbl_sn = new Label();
			this.txt_Name = new TextBox();
			this.label2 = new Label();
			this.txt_date1 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
			this.label3 = new Label();
			this.txt_date2 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
			this.listviewitemPage1 = new ListviewitemPage();
			this.toolStrip1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
			this.toolStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.QXUP,
				this.toolStripButton2,
				this.toolStripSeparator1,
				this.QXCX
			});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = ToolStripRenderMode.System;
			this.toolStrip1.Size = new System.Drawing.Size(1008, 49);
			this.toolStrip1.TabIndex = 0;
			this.QXUP.Enabled = false;
			this.QXUP.Name = "QXUP";
			this.QXUP.Size = new System.Drawing.Size(72, 46);
			this.QXUP.Text = "填写领用人";
			this.QXUP.Click += new EventHandler(this.QXUP_Click);
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new System.Drawing.Size(59, 46);
			this.toolStripButton2.Text = "导出Exel";
			this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.QXCX.Name = "QXCX";
			this.QXCX.Size = new System.Drawing.Size(36, 46);
			this.QXCX.Text = "查询";
			this.QXCX.Click += new EventHandler(this.QXCX_Click);
			this.groupBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txt_Lname);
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
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.label1.Location = new System.Drawing.Point(10, 15);
			this.label1.Name = "label1";
			this.label1.Text = "领用人";
			this.txt_Lname.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.txt_Lname.Location = new System.Drawing.Point(69, 10);
			this.txt_Lname.Name = "txt_Lname";
			this.txt_Lname.Size = new System.Drawing.Size(120, 26);
			this.txt_Lname.TabIndex = 0;
			this.lbl_sn.AutoSize = true;
			this.lbl_sn.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.lbl_sn.Location = new System.Drawing.Point(200, 15);
			this.lbl_sn.Name = "lbl_sn";
			this.lbl_sn.Text = "物资编号/名称/规格";
			this.txt_Name.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.txt_Name.Location = new System.Drawing.Point(356, 10);
			this.txt_Name.Name = "txt_Name";
			this.txt_Name.Size = new System.Drawing.Size(201, 26);
			this.txt_Name.TabIndex = 1;
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.label2.Location = new System.Drawing.Point(570, 15);
			this.label2.Name = "label2";
			this.label2.Text = "领用日期";
			this.txt_date1.CustomFormat = "yyyy-MM-dd";
			this.txt_date1.Font = new System.Drawing.Font("宋体", 12f);
			this.txt_date1.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
			this.txt_date1.Location = new System.Drawing.Point(646, 10);
			this.txt_date1.Name = "txt_date1";
			this.txt_date1.Size = new System.Drawing.Size(134, 26);
			this.txt_date1.TabIndex = 2;
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.label3.Location = new System.Drawing.Point(784, 15);
			this.label3.Name = "label3";
			this.label3.Text = "-";
			this.txt_date2.CustomFormat = "yyyy-MM-dd";
			this.txt_date2.Font = new System.Drawing.Font("宋体", 12f);
			this.txt_date2.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
			this.txt_date2.Location = new System.Drawing.Point(804, 10);
			this.txt_date2.Name = "txt_date2";
			this.txt_date2.Size = new System.Drawing.Size(134, 26);
			this.txt_date2.TabIndex = 3;
			this.listviewitemPage1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.listviewitemPage1.Location = new System.Drawing.Point(0, 100);
			this.listviewitemPage1.Name = "listviewitemPage1";
			this.listviewitemPage1.Size = new System.Drawing.Size(1008, 383);
			this.listviewitemPage1.TabIndex = 2;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1008, 483);
			base.Controls.Add(this.listviewitemPage1);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.toolStrip1);
			this.DoubleBuffered = true;
			base.Name = "FrmOutboundrecord";
			this.Text = "领用记录";
			base.Load += new EventHandler(this.FrmOutboundrecord_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
