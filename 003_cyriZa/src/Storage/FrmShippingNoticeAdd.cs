/*
 * Edits one shipping notice: a header (number, type, recipient, remark) plus detail lines picked
 * from a material search list. Load fills the recipient list and then either reads an existing
 * notice and its lines through DLLShippingNotice or asks it for a fresh number. Searching fills
 * lv_Wms, and each item's Tag holds its MVWmsData. A double-click copies that item into dgv_Lines,
 * where only the quantity column can be typed in. Save reads the grid back into MShippingNoticeSub
 * records, checks each quantity and hands header and lines to DLLShippingNotice.Save in one call.
 */
using DevComponents.DotNetBar;
using cyriZa.Common;
using cyriZa.DLL;
using cyriZa.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace cyriZa.Storage
{
	/// <summary>
	/// 新增/修改一张出库通知单：单号、出库类型、领用人、备注，以及从物资中选取的出库明细。调用方在显示前设置 Val_Luid（0 为新增）与 Val_IsSave（是否可保存）。
	/// </summary>
	public class FrmShippingNoticeAdd : Office2007Form
	{
		private DLLShippingNotice dLLShippingNotice = new DLLShippingNotice();

		private DLLStorages dLLStorages = new DLLStorages();

		/// <summary>
		/// 保存权限
		/// </summary>
		public bool Val_IsSave = false;

		/// <summary>
		/// 通知单ID，0为新增；新增保存后为新单据的ID
		/// </summary>
		public int Val_Luid = 0;

		private IContainer components = null;

		private ToolStrip toolStrip1;

		private ToolStripButton QXSave;

		private ToolStripButton tsb_DelLine;

		private GroupBox groupBox1;

		private TextBox txt_Lno;

		private ComboBox cbo_type;

		private ComboBox cbo_User;

		private TextBox txt_LRemark;

		private GroupBox groupBox2;

		private DataGridView dgv_Lines;

		private GroupBox groupBox3;

		private TextBox txt_Search;

		private ButtonX btn_Search;

		private ListView lv_Wms;

		public FrmShippingNoticeAdd()
		{
			this.InitializeComponent();
		}

		private void FrmShippingNoticeAdd_Load(object sender, EventArgs e)
		{
			try
			{
				// The caller must set Val_IsSave before the form loads, because the flag is read
				// only here.
				this.QXSave.Enabled = this.Val_IsSave;
				this.cbo_type.SelectedIndex = 0;
				List<MUsers> mUsers = new UsersComm().GetUsers();
				this.cbo_User.DisplayMember = "Lname";
				this.cbo_User.ValueMember = "Luid";
				// DataSource is assigned after DisplayMember and ValueMember, so SelectedValue
				// maps to a user's Luid from the start.
				this.cbo_User.DataSource = mUsers;

				//载入指定信息
				if (this.Val_Luid != 0)
				{
					List<MShippingNotice> mShippingNotices = new List<MShippingNotice>();
					List<V_MShippingNoticeSub> mShippingNoticeSubs = new List<V_MShippingNoticeSub>();
					this.dLLShippingNotice.GetUpdateData(this.Val_Luid, ref mShippingNotices, ref mShippingNoticeSubs);
					// The first header returned is taken. Any exception in this block, including
					// one from here, goes to the message box in the catch below, and the form
					// stays open with whatever was already filled.
					MShippingNotice mShippingNotice = mShippingNotices[0];
					this.txt_Lno.Text = mShippingNotice.Lno;
					this.cbo_type.Text = mShippingNotice.Ltype;
					this.cbo_User.SelectedValue = mShippingNotice.LUser;
					this.txt_LRemark.Text = mShippingNotice.LRemark;
					foreach (V_MShippingNoticeSub sub in mShippingNoticeSubs)
					{
						// Argument order follows the eight grid columns built in
						// InitializeComponent: hidden LAuid, five display columns, notice quantity
						// (6) and issued quantity (7).
						this.dgv_Lines.Rows.Add(sub.LAuid, sub.Lno, sub.Lname, sub.Ltype, sub.Pname, sub.DQDate, sub.Lqty, sub.LYqty);
					}
				}
				else
				{
					//新单据的单号，保存时生成
					this.txt_Lno.Text = this.dLLShippingNotice.GetLno();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// 查询物资（编号/名称/规格）
		/// </summary>
		private void btn_Search_Click(object sender, EventArgs e)
		{
			List<MVWmsData> mVWmsDatas = this.dLLStorages.GetMWmsdata(this.txt_Search.Text.Trim(), "");
			this.lv_Wms.BeginUpdate();
			this.lv_Wms.Items.Clear();
			foreach (MVWmsData mVWmsData in mVWmsDatas)
			{
				ListViewItem item = new ListViewItem(mVWmsData.Lno);
				item.SubItems.Add(mVWmsData.Lname);
				item.SubItems.Add(mVWmsData.Ltype);
				item.SubItems.Add(mVWmsData.Pname);
				item.SubItems.Add(mVWmsData.Lqty.ToString());
				item.SubItems.Add(mVWmsData.DQDate);
				// The Tag keeps the whole record so the double-click handler can copy it without
				// another query.
				item.Tag = mVWmsData;
				this.lv_Wms.Items.Add(item);
			}
			this.lv_Wms.EndUpdate();
		}

		/// <summary>
		/// 双击物资加入出库明细（已在明细中的不重复加入）
		/// </summary>
		private void lv_Wms_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (this.lv_Wms.SelectedItems.Count > 0)
			{
				MVWmsData mVWmsData = (MVWmsData)this.lv_Wms.SelectedItems[0].Tag;
				foreach (DataGridViewRow row in this.dgv_Lines.Rows)
				{
					// Hidden column 0 holds the material Luid. If a row already carries the same
					// id, the handler returns and adds nothing, so each material appears at most
					// once.
					if (Convert.ToInt32(row.Cells[0].Value) == mVWmsData.Luid)
					{
						return;
					}
				}
				// A new line starts with notice quantity 1 and issued quantity 0.
				this.dgv_Lines.Rows.Add(mVWmsData.Luid, mVWmsData.Lno, mVWmsData.Lname, mVWmsData.Ltype, mVWmsData.Pname, mVWmsData.DQDate, 1, 0);
			}
		}

		/// <summary>
		/// 删除选中的明细行
		/// </summary>
		private void tsb_DelLine_Click(object sender, EventArgs e)
		{
			if (this.dgv_Lines.CurrentRow != null)
			{
				this.dgv_Lines.Rows.Remove(this.dgv_Lines.CurrentRow);
			}
		}

		/// <summary>
		/// 保存
		/// </summary>
		private void QXSave_Click(object sender, EventArgs e)
		{
			// Commits any cell still being edited, so a quantity the user just typed is read
			// below.
			this.dgv_Lines.EndEdit();
			if (this.dgv_Lines.Rows.Count == 0)
			{
				MessageBox.Show("请双击物资加入出库明细！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			List<MShippingNoticeSub> mShippingNoticeSubs = new List<MShippingNoticeSub>();
			foreach (DataGridViewRow row in this.dgv_Lines.Rows)
			{
				int lqty;
				// A null cell becomes "" and fails to parse. "0" parses but is below 1, and "2.5"
				// fails to parse. The first bad row aborts the whole save before anything is sent.
				if (!int.TryParse(Convert.ToString(row.Cells[6].Value), out lqty) || lqty < 1)
				{
					MessageBox.Show("通知数量请输入正整数！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				mShippingNoticeSubs.Add(new MShippingNoticeSub { LAuid = Convert.ToInt32(row.Cells[0].Value), Lqty = lqty });
			}
			MShippingNotice mShippingNotice = new MShippingNotice
			{
				Luid = this.Val_Luid,
				Lno = this.txt_Lno.Text,
				Ltype = this.cbo_type.Text,
				LUser = Convert.ToInt32(this.cbo_User.SelectedValue),
				LStatus = 0,
				LRemark = this.txt_LRemark.Text.Trim()
			};
			// Creator and creation date are filled only when creating; an update leaves them
			// unset.
			if (this.Val_Luid == 0)
			{
				mShippingNotice.LNewUser = AppConfig.UserName;
				mShippingNotice.LNewDate = AppConfig.Current_date;
			}
			string msg;
			string lno;
			int newLuid;
			this.dLLShippingNotice.Save(mShippingNotice, mShippingNoticeSubs, out msg, out lno, out newLuid);
			// A non-empty returned number switches the form to the saved notice's id, so the next
			// save sends a non-zero Luid.
			if (lno != "")
			{
				// 新增后按新ID继续编辑，再次保存即为修改
				this.txt_Lno.Text = lno;
				this.Val_Luid = newLuid;
			}
			MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// 通知数量解析不成（如被清空）时不留原值：保存时按未填正整数拒绝（Mono 清空单元格后保留原值）
		/// </summary>
		private void dgv_Lines_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Clearing the cell makes the quantity check in QXSave_Click reject it.
			this.dgv_Lines[e.ColumnIndex, e.RowIndex].Value = null;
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
		/// Each header field is placed 245 px after the previous one. For i = 2, the label sits at
		/// x = 500 and the box at x = 580. The label name uses the text after the 4-character
		/// prefix, so "txt_Lno" gives "lbl_Lno", and tab order alternates label 2i with box 2i+1.
		/// Grid columns are named col_0 to col_7.
		/// </summary>
		private void InitializeComponent()
		{
			this.toolStrip1 = new ToolStrip();
			this.QXSave = new ToolStripButton();
			this.tsb_DelLine = new ToolStripButton();
			this.groupBox1 = new GroupBox();
			this.txt_Lno = new TextBox();
			this.cbo_type = new ComboBox();
			this.cbo_User = new ComboBox();
			this.txt_LRemark = new TextBox();
			this.groupBox2 = new GroupBox();
			this.dgv_Lines = new DataGridView();
			this.groupBox3 = new GroupBox();
			this.txt_Search = new TextBox();
			this.btn_Search = new ButtonX();
			this.lv_Wms = new ListView();
			this.toolStrip1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((ISupportInitialize)this.dgv_Lines).BeginInit();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			this.toolStrip1.BackColor = Color.Transparent;
			this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.QXSave, this.tsb_DelLine });
			this.toolStrip1.Location = new Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = ToolStripRenderMode.System;
			this.toolStrip1.Size = new Size(1000, 25);
			this.toolStrip1.TabIndex = 0;
			this.QXSave.Enabled = false;
			this.QXSave.Name = "QXSave";
			this.QXSave.Text = "保存";
			this.QXSave.Click += new EventHandler(this.QXSave_Click);
			this.tsb_DelLine.Name = "tsb_DelLine";
			this.tsb_DelLine.Text = "删除明细";
			this.tsb_DelLine.Click += new EventHandler(this.tsb_DelLine_Click);
			Control[] boxes = { this.txt_Lno, this.cbo_type, this.cbo_User, this.txt_LRemark };
			string[] names = { "txt_Lno", "cbo_type", "cbo_User", "txt_LRemark" };
			string[] texts = { "通知单号", "出库类型", "领用人", "备注" };
			for (int i = 0; i < boxes.Length; i++)
			{
				Label label = new Label();
				label.AutoSize = true;
				label.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
				label.Location = new Point(10 + i * 245, 24);
				label.Name = "lbl_" + names[i].Substring(4);
				label.TabIndex = i * 2;
				label.Text = texts[i];
				boxes[i].Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
				boxes[i].Location = new Point(90 + i * 245, 20);
				boxes[i].Name = names[i];
				boxes[i].Size = new Size(145, 26);
				boxes[i].TabIndex = i * 2 + 1;
				this.groupBox1.Controls.Add(label);
				this.groupBox1.Controls.Add(boxes[i]);
			}
			// 单号由保存时生成
			this.txt_Lno.ReadOnly = true;
			this.cbo_type.Items.AddRange(new object[] { "领用出库", "借用出库", "其他出库" });
			this.cbo_User.DropDownStyle = ComboBoxStyle.DropDownList;
			this.groupBox1.Location = new Point(6, 28);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(988, 60);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "通知单";
			this.groupBox2.Controls.Add(this.dgv_Lines);
			this.groupBox2.Location = new Point(6, 92);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(560, 470);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "出库明细";
			string[] lines = { "LAuid", "物资编号", "物资名称", "规格型号", "存放货位", "到期日期", "通知数量", "已出数量" };
			foreach (string line in lines)
			{
				this.dgv_Lines.Columns.Add("col_" + this.dgv_Lines.Columns.Count, line);
			}
			this.dgv_Lines.Columns[0].Visible = false;
			for (int i = 1; i < lines.Length; i++)
			{
				// 只有通知数量可填
				this.dgv_Lines.Columns[i].ReadOnly = i != 6;
			}
			this.dgv_Lines.AllowUserToAddRows = false;
			this.dgv_Lines.Dock = DockStyle.Fill;
			this.dgv_Lines.Name = "dgv_Lines";
			this.dgv_Lines.RowHeadersWidth = 24;
			this.dgv_Lines.TabIndex = 0;
			this.dgv_Lines.DataError += new DataGridViewDataErrorEventHandler(this.dgv_Lines_DataError);
			this.groupBox3.Controls.Add(this.lv_Wms);
			this.groupBox3.Controls.Add(this.btn_Search);
			this.groupBox3.Controls.Add(this.txt_Search);
			this.groupBox3.Location = new Point(572, 92);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(422, 470);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "物资（双击加入明细）";
			this.txt_Search.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.txt_Search.Location = new Point(8, 20);
			this.txt_Search.Name = "txt_Search";
			this.txt_Search.Size = new Size(300, 26);
			this.txt_Search.TabIndex = 0;
			this.btn_Search.AccessibleRole = AccessibleRole.PushButton;
			this.btn_Search.ColorTable = eButtonColor.OrangeWithBackground;
			this.btn_Search.Location = new Point(316, 18);
			this.btn_Search.Name = "btn_Search";
			this.btn_Search.Size = new Size(96, 30);
			this.btn_Search.Style = eDotNetBarStyle.StyleManagerControlled;
			this.btn_Search.TabIndex = 1;
			this.btn_Search.Text = "查询";
			this.btn_Search.Click += new EventHandler(this.btn_Search_Click);
			this.lv_Wms.Columns.Add("物资编号", 90);
			this.lv_Wms.Columns.Add("物资名称", 90);
			this.lv_Wms.Columns.Add("规格型号", 70);
			this.lv_Wms.Columns.Add("存放货位", 70);
			this.lv_Wms.Columns.Add("数量", 40);
			this.lv_Wms.Columns.Add("到期日期", 80);
			this.lv_Wms.FullRowSelect = true;
			this.lv_Wms.GridLines = true;
			this.lv_Wms.HideSelection = false;
			this.lv_Wms.Location = new Point(8, 54);
			this.lv_Wms.MultiSelect = false;
			this.lv_Wms.Name = "lv_Wms";
			this.lv_Wms.Size = new Size(406, 408);
			this.lv_Wms.TabIndex = 2;
			this.lv_Wms.View = View.Details;
			this.lv_Wms.MouseDoubleClick += new MouseEventHandler(this.lv_Wms_MouseDoubleClick);
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1000, 570);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.toolStrip1);
			this.DoubleBuffered = true;
			this.EnableGlass = false;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FrmShippingNoticeAdd";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "出库通知单";
			this.Load += new EventHandler(this.FrmShippingNoticeAdd_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			((ISupportInitialize)this.dgv_Lines).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
