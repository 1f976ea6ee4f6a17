/*
 * Edits one supplier and stays open after saving. On load, the Save button follows Val_IsSave; for
 * a nonzero Val_Luid, DLLSuppliers.GetInfo fills the seven text boxes, and any exception is shown
 * in a message box. Saving builds an MSuppliers from the trimmed inputs, adding creator and
 * creation time only for a new record. It passes that object by reference to GetSave, which also
 * returns a message and the saved id.
 */
using DevComponents.DotNetBar;
using cyriZa.Common;
using cyriZa.DLL;
using cyriZa.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace cyriZa.basis
{
	/// <summary>
	/// 新增/修改一个供应商。调用方在显示前设置 Val_Luid（0 为新增）与 Val_IsSave（是否可保存）。
	/// </summary>
	public class FrmSuppliersAdd : Office2007Form
	{
		private DLLSuppliers dLLSuppliers = new DLLSuppliers();

		/// <summary>
		/// 保存权限
		/// </summary>
		public bool Val_IsSave = false;

		/// <summary>
		/// 供应商ID，0为新增；新增保存后为新供应商的ID
		/// </summary>
		public int Val_Luid = 0;

		private IContainer components = null;

		private ToolStrip toolStrip1;

		private ToolStripButton QXSave;

		private GroupBox groupBox1;

		private Label lbl_Lno;

		private TextBox txt_Lno;

		private Label lbl_Lname;

		private TextBox txt_Lname;

		private Label lbl_Lbuyer;

		private TextBox txt_Lbuyer;

		private Label lbl_Lsource;

		private TextBox txt_Lsource;

		private Label lbl_LContact;

		private TextBox txt_LContact;

		private Label lbl_LAddress;

		private TextBox txt_LAddress;

		private Label lbl_LRemark;

		private TextBox txt_LRemark;

		public FrmSuppliersAdd()
		{
			this.InitializeComponent();
		}

		private void FrmSuppliersAdd_Load(object sender, EventArgs e)
		{
			try
			{
				this.QXSave.Enabled = this.Val_IsSave;
				//载入指定信息
				if (this.Val_Luid != 0)
				{
					MSuppliers mSuppliers = this.dLLSuppliers.GetInfo(this.Val_Luid);
					this.txt_Lno.Text = mSuppliers.Lno;
					this.txt_Lname.Text = mSuppliers.Lname;
					this.txt_Lbuyer.Text = mSuppliers.Lbuyer;
					this.txt_Lsource.Text = mSuppliers.Lsource;
					this.txt_LContact.Text = mSuppliers.LContact;
					this.txt_LAddress.Text = mSuppliers.LAddress;
					this.txt_LRemark.Text = mSuppliers.LRemark;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// 保存
		/// </summary>
		private void QXSave_Click(object sender, EventArgs e)
		{
			MSuppliers mSuppliers = new MSuppliers
			{
				Luid = this.Val_Luid,
				Lno = this.txt_Lno.Text.Trim(),
				Lname = this.txt_Lname.Text.Trim(),
				Lbuyer = this.txt_Lbuyer.Text.Trim(),
				Lsource = this.txt_Lsource.Text.Trim(),
				LContact = this.txt_LContact.Text.Trim(),
				LAddress = this.txt_LAddress.Text.Trim(),
				LRemark = this.txt_LRemark.Text.Trim()
			};
			if (this.Val_Luid == 0)
			{
				// Creator and time are set only when Val_Luid is 0, so saving an existing supplier
				// never sends them. The local time is formatted with a 24-hour clock as
				// year-month-day hours:minutes:seconds.
				mSuppliers.LNewUser = AppConfig.UserName;
				mSuppliers.LNewDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			}
			string msg;
			string luid;
			int ik = this.dLLSuppliers.GetSave(ref mSuppliers, out msg, out luid);
			if (ik > 0)
			{
				// 新增后按新ID继续编辑，再次保存即为修改
				this.Val_Luid = Convert.ToInt32(luid);
				// The number is read back from the object GetSave received by reference. This is
				// how a number produced during saving reaches the read-only box.
				this.txt_Lno.Text = mSuppliers.Lno;
			}
			// The message appears on success and failure alike. On failure, Val_Luid keeps its
			// previous value.
			MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
			this.QXSave = new ToolStripButton();
			this.groupBox1 = new GroupBox();
			this.lbl_Lno = new Label();
			this.txt_Lno = new TextBox();
			this.lbl_Lname = new Label();
			this.txt_Lname = new TextBox();
			this.lbl_Lbuyer = new Label();
			this.txt_Lbuyer = new TextBox();
			this.lbl_Lsource = new Label();
			this.txt_Lsource = new TextBox();
			this.lbl_LContact = new Label();
			this.txt_LContact = new TextBox();
			this.lbl_LAddress = new Label();
			this.txt_LAddress = new TextBox();
			this.lbl_LRemark = new Label();
			this.txt_LRemark = new TextBox();
			this.toolStrip1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			this.toolStrip1.BackColor = Color.Transparent;
			this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.QXSave });
			this.toolStrip1.Location = new Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = ToolStripRenderMode.System;
			this.toolStrip1.Size = new Size(560, 25);
			this.toolStrip1.TabIndex = 0;
			this.QXSave.Enabled = false;
			this.QXSave.Name = "QXSave";
			this.QXSave.Text = "保存";
			this.QXSave.Click += new EventHandler(this.QXSave_Click);
			Label[] labels = { this.lbl_Lno, this.lbl_Lname, this.lbl_Lbuyer, this.lbl_Lsource, this.lbl_LContact, this.lbl_LAddress, this.lbl_LRemark };
			TextBox[] boxes = { this.txt_Lno, this.txt_Lname, this.txt_Lbuyer, this.txt_Lsource, this.txt_LContact, this.txt_LAddress, this.txt_LRemark };
			string[] names = { "Lno", "Lname", "Lbuyer", "Lsource", "LContact", "LAddress", "LRemark" };
			string[] texts = { "供应商编号", "供应商名称", "负责采购员", "来源", "联系人", "联系地址", "备注" };
			for (int i = 0; i < labels.Length; i++)
			{
				labels[i].AutoSize = true;
				labels[i].Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
				labels[i].Location = new Point(12, 24 + i * 36);
				labels[i].Name = "lbl_" + names[i];
				labels[i].Size = new Size(88, 16);
				labels[i].TabIndex = i * 2;
				labels[i].Text = texts[i];
				boxes[i].Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
				boxes[i].Location = new Point(110, 20 + i * 36);
				boxes[i].Name = "txt_" + names[i];
				boxes[i].Size = new Size(420, 26);
				boxes[i].TabIndex = i * 2 + 1;
				this.groupBox1.Controls.Add(labels[i]);
				this.groupBox1.Controls.Add(boxes[i]);
			}
			// 编号由保存时生成
			this.txt_Lno.ReadOnly = true;
			this.groupBox1.Location = new Point(6, 30);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(548, 276);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(560, 314);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.toolStrip1);
			this.DoubleBuffered = true;
			this.EnableGlass = false;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FrmSuppliersAdd";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "供应商信息";
			this.Load += new EventHandler(this.FrmSuppliersAdd_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
