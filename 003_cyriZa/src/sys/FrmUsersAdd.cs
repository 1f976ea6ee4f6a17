/*
 * Adds or edits one user in a dialog. On load it fills the role list and, when Val_Luid is
 * nonzero, copies that user into the fields. Save builds an MUsers from the fields, passes it to
 * UsersComm.SaveUser and shows the returned message.
 */
using DevComponents.DotNetBar;
using cyriZa.Common;
using cyriZa.DLL;
using cyriZa.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace cyriZa.sys
{
	/// <summary>
	/// 新增/修改一个用户。调用方在显示前设置 Val_Luid（0 为新增）与 Val_IsSave（是否可保存）。
	/// </summary>
	public class FrmUsersAdd : Office2007Form
	{
		private UsersComm usersComm = new UsersComm();

		/// <summary>
		/// 保存权限
		/// </summary>
		public bool Val_IsSave = false;

		/// <summary>
		/// 用户ID，0为新增
		/// </summary>
		public int Val_Luid = 0;

		private IContainer components = null;

		private ToolStrip toolStrip1;

		private ToolStripButton QXSave;

		private GroupBox groupBox1;

		private TextBox txt_Lno;

		private TextBox txt_Lname;

		private TextBox txt_Lpwd;

		private TextBox txt_LRemark;

		private Label lbl_Lrose;

		private DevComponents.DotNetBar.Controls.ComboBoxEx cbo_Lrose;

		private CheckBox chk_LStatus;

		public FrmUsersAdd()
		{
			this.InitializeComponent();
		}

		private void FrmUsersAdd_Load(object sender, EventArgs e)
		{
			try
			{
				// Val_IsSave is read only here, once at load, so changing it after the form is
				// shown does not enable or disable the button.
				this.QXSave.Enabled = this.Val_IsSave;
				//角色
				new DLLCharacter().GetCharacterName(this.cbo_Lrose);
				//载入指定信息（密码不显示，留空则不修改）
				if (this.Val_Luid != 0)
				{
					MUsers mUsers = this.usersComm.GetUsers(this.Val_Luid);
					this.txt_Lno.Text = mUsers.Lno;
					this.txt_Lname.Text = mUsers.Lname;
					// The role must be set after the list is filled above, or SelectedValue has no
					// item to match.
					this.cbo_Lrose.SelectedValue = mUsers.Lrose;
					this.txt_LRemark.Text = mUsers.LRemark;
					this.chk_LStatus.Checked = mUsers.LStatus;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// 保存，成功后关闭。用户名与密码按登录时的方式处理（去掉特殊符号，密码存MD5）
		/// </summary>
		private void QXSave_Click(object sender, EventArgs e)
		{
			// If no role is selected, SelectedValue is null and Convert.ToInt32 gives 0.
			MUsers mUsers = new MUsers
			{
				Luid = this.Val_Luid,
				Lno = this.txt_Lno.Text.Trim(),
				Lname = AppConfig.GetSymbol(this.txt_Lname.Text),
				Lrose = Convert.ToInt32(this.cbo_Lrose.SelectedValue),
				LRemark = this.txt_LRemark.Text.Trim(),
				LStatus = this.chk_LStatus.Checked
			};
			// A new user always gets a hash, even when the password box is empty.
			if (this.Val_Luid == 0 || this.txt_Lpwd.Text != "")
			{
				mUsers.Lpwd = AppEncryption.GetPasswordHash(AppConfig.GetSymbol(this.txt_Lpwd.Text));
			}
			string msg;
			this.usersComm.SaveUser(mUsers, out msg);
			MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			// Only these two exact messages close the dialog. Any other message leaves it open for
			// correction.
			if (msg == "新增成功" || msg == "修改成功")
			{
				this.Close();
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
		/// Rows are 36 px apart. With four boxes the role row is at y = 20 + 4*36 = 164, and the
		/// client area is 164 + 78 = 242 px high.
		/// </summary>
		private void InitializeComponent()
		{
			this.toolStrip1 = new ToolStrip();
			this.QXSave = new ToolStripButton();
			this.groupBox1 = new GroupBox();
			this.txt_Lno = new TextBox();
			this.txt_Lname = new TextBox();
			this.txt_Lpwd = new TextBox();
			this.txt_LRemark = new TextBox();
			this.lbl_Lrose = new Label();
			this.cbo_Lrose = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.chk_LStatus = new CheckBox();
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
			TextBox[] boxes = { this.txt_Lno, this.txt_Lname, this.txt_Lpwd, this.txt_LRemark };
			string[] names = { "Lno", "Lname", "Lpwd", "LRemark" };
			string[] texts = { "工号", "姓名", "密码", "备注" };
			for (int i = 0; i < boxes.Length; i++)
			{
				Label label = new Label();
				label.AutoSize = true;
				label.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
				label.Location = new Point(12, 24 + i * 36);
				label.Name = "lbl_" + names[i];
				label.TabIndex = i * 2;
				label.Text = texts[i];
				boxes[i].Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
				boxes[i].Location = new Point(110, 20 + i * 36);
				boxes[i].Name = "txt_" + names[i];
				boxes[i].Size = new Size(420, 26);
				boxes[i].TabIndex = i * 2 + 1;
				this.groupBox1.Controls.Add(label);
				this.groupBox1.Controls.Add(boxes[i]);
			}
			this.txt_Lpwd.PasswordChar = '*';
			int y = 20 + boxes.Length * 36;
			this.lbl_Lrose.AutoSize = true;
			this.lbl_Lrose.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.lbl_Lrose.Location = new Point(12, y + 4);
			this.lbl_Lrose.Name = "lbl_Lrose";
			this.lbl_Lrose.Text = "角色";
			this.cbo_Lrose.DrawMode = DrawMode.OwnerDrawFixed;
			this.cbo_Lrose.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbo_Lrose.Font = new Font("宋体", 11f);
			this.cbo_Lrose.FormattingEnabled = true;
			this.cbo_Lrose.ItemHeight = 19;
			this.cbo_Lrose.Location = new Point(110, y);
			this.cbo_Lrose.Name = "cbo_Lrose";
			this.cbo_Lrose.Size = new Size(200, 25);
			this.cbo_Lrose.Style = eDotNetBarStyle.StyleManagerControlled;
			this.cbo_Lrose.TabIndex = boxes.Length * 2;
			// 新用户默认在职
			this.chk_LStatus.AutoSize = true;
			this.chk_LStatus.Checked = true;
			this.chk_LStatus.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.chk_LStatus.Location = new Point(330, y + 2);
			this.chk_LStatus.Name = "chk_LStatus";
			this.chk_LStatus.TabIndex = boxes.Length * 2 + 1;
			this.chk_LStatus.Text = "在职";
			this.groupBox1.Controls.Add(this.lbl_Lrose);
			this.groupBox1.Controls.Add(this.cbo_Lrose);
			this.groupBox1.Controls.Add(this.chk_LStatus);
			this.groupBox1.Location = new Point(6, 30);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(548, y + 40);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(560, y + 78);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.toolStrip1);
			this.DoubleBuffered = true;
			this.EnableGlass = false;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FrmUsersAdd";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "用户信息";
			this.Load += new EventHandler(this.FrmUsersAdd_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
