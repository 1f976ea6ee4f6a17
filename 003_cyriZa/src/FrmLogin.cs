/*
 * Runs the login dialog. On load it fills the user name and server path from UsersComm. A
 * successful login writes the trimmed name back and closes the dialog with OK, which lets the
 * caller go on. The server group starts hidden and the link toggles it, resizing the window. Its
 * save button writes the path through UsersComm on its own, apart from login.
 */
using DevComponents.DotNetBar;
using cyriZa.DLL;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace cyriZa
{
	/// <summary>
	/// 用户登录：上次登录的用户名、密码，以及服务器（数据库连接）设置。
	/// </summary>
	public class FrmLogin : Office2007Form
	{
		private UsersComm usersComm = new UsersComm();

		private IContainer components = null;

		private Label lbl_Uname;

		private Label lbl_Upwd;

		private TextBox txt_Uname;

		private TextBox txt_Upwd;

		private ButtonX btn_Login;

		private ButtonX btn_Exit;

		private LinkLabel lnk_Server;

		private GroupBox grp_Server;

		private TextBox txt_Server;

		private ButtonX btn_SaveSer;

		public FrmLogin()
		{
			this.InitializeComponent();
		}

		private void FrmLogin_Load(object sender, EventArgs e)
		{
			try
			{
				this.txt_Uname.Text = this.usersComm.GetDLUname();
				this.txt_Server.Text = this.usersComm.GetSerPath();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// 登录
		/// </summary>
		private void btn_Login_Click(object sender, EventArgs e)
		{
			string msg;
			// The user name is trimmed but the password is passed as typed; on failure the out
			// message is shown and the dialog stays open.
			if (this.usersComm.GetLogoResult(this.txt_Uname.Text.Trim(), this.txt_Upwd.Text, out msg))
			{
				this.usersComm.SetDLUname(this.txt_Uname.Text.Trim());
				// Setting DialogResult on a modal form closes it, so ShowDialog returns OK to its
				// caller.
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void btn_Exit_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// 显示/隐藏服务器设置
		/// </summary>
		private void lnk_Server_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// At design size the group sits at 170 with height 90, so showing it sets the client
			// height to 268 and hiding it returns it to 170, the starting height.
			this.grp_Server.Visible = !this.grp_Server.Visible;
			// 按（随字体缩放的）分组框位置定高，保存按钮整个可见
			this.ClientSize = new Size(this.ClientSize.Width, this.grp_Server.Visible ? this.grp_Server.Bottom + 8 : this.grp_Server.Top);
		}

		/// <summary>
		/// 保存服务器设置
		/// </summary>
		private void btn_SaveSer_Click(object sender, EventArgs e)
		{
			try
			{
				this.usersComm.SetSerPath(this.txt_Server.Text.Trim());
				MessageBox.Show("保存成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
			this.lbl_Uname = new Label();
			this.lbl_Upwd = new Label();
			this.txt_Uname = new TextBox();
			this.txt_Upwd = new TextBox();
			this.btn_Login = new ButtonX();
			this.btn_Exit = new ButtonX();
			this.lnk_Server = new LinkLabel();
			this.grp_Server = new GroupBox();
			this.txt_Server = new TextBox();
			this.btn_SaveSer = new ButtonX();
			this.grp_Server.SuspendLayout();
			this.SuspendLayout();
			this.lbl_Uname.AutoSize = true;
			this.lbl_Uname.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.lbl_Uname.Location = new Point(40, 25);
			this.lbl_Uname.Name = "lbl_Uname";
			this.lbl_Uname.Size = new Size(56, 16);
			this.lbl_Uname.TabIndex = 0;
			this.lbl_Uname.Text = "用户名";
			this.lbl_Upwd.AutoSize = true;
			this.lbl_Upwd.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.lbl_Upwd.Location = new Point(40, 65);
			this.lbl_Upwd.Name = "lbl_Upwd";
			this.lbl_Upwd.Size = new Size(56, 16);
			this.lbl_Upwd.TabIndex = 2;
			this.lbl_Upwd.Text = "密  码";
			this.txt_Uname.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.txt_Uname.Location = new Point(110, 21);
			this.txt_Uname.Name = "txt_Uname";
			this.txt_Uname.Size = new Size(220, 26);
			this.txt_Uname.TabIndex = 1;
			this.txt_Upwd.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.txt_Upwd.Location = new Point(110, 61);
			this.txt_Upwd.Name = "txt_Upwd";
			this.txt_Upwd.PasswordChar = '*';
			this.txt_Upwd.Size = new Size(220, 26);
			this.txt_Upwd.TabIndex = 3;
			this.btn_Login.AccessibleRole = AccessibleRole.PushButton;
			this.btn_Login.ColorTable = eButtonColor.OrangeWithBackground;
			this.btn_Login.Font = new Font("宋体", 12f);
			this.btn_Login.Location = new Point(110, 105);
			this.btn_Login.Name = "btn_Login";
			this.btn_Login.Size = new Size(100, 36);
			this.btn_Login.Style = eDotNetBarStyle.StyleManagerControlled;
			this.btn_Login.TabIndex = 4;
			this.btn_Login.Text = "登录";
			this.btn_Login.Click += new EventHandler(this.btn_Login_Click);
			this.btn_Exit.AccessibleRole = AccessibleRole.PushButton;
			this.btn_Exit.ColorTable = eButtonColor.OrangeWithBackground;
			this.btn_Exit.Font = new Font("宋体", 12f);
			this.btn_Exit.Location = new Point(230, 105);
			this.btn_Exit.Name = "btn_Exit";
			this.btn_Exit.Size = new Size(100, 36);
			this.btn_Exit.Style = eDotNetBarStyle.StyleManagerControlled;
			this.btn_Exit.TabIndex = 5;
			this.btn_Exit.Text = "退出";
			this.btn_Exit.Click += new EventHandler(this.btn_Exit_Click);
			this.lnk_Server.AutoSize = true;
			this.lnk_Server.Location = new Point(10, 148);
			this.lnk_Server.Name = "lnk_Server";
			this.lnk_Server.Size = new Size(65, 12);
			this.lnk_Server.TabIndex = 6;
			this.lnk_Server.TabStop = true;
			this.lnk_Server.Text = "服务器设置";
			this.lnk_Server.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnk_Server_LinkClicked);
			this.grp_Server.Controls.Add(this.txt_Server);
			this.grp_Server.Controls.Add(this.btn_SaveSer);
			this.grp_Server.Location = new Point(10, 170);
			this.grp_Server.Name = "grp_Server";
			this.grp_Server.Size = new Size(360, 90);
			this.grp_Server.TabIndex = 7;
			this.grp_Server.TabStop = false;
			this.grp_Server.Text = "服务器（数据库连接）";
			this.grp_Server.Visible = false;
			this.txt_Server.Location = new Point(8, 20);
			this.txt_Server.Name = "txt_Server";
			this.txt_Server.Size = new Size(344, 21);
			this.txt_Server.TabIndex = 0;
			this.btn_SaveSer.AccessibleRole = AccessibleRole.PushButton;
			this.btn_SaveSer.ColorTable = eButtonColor.OrangeWithBackground;
			this.btn_SaveSer.Location = new Point(272, 50);
			this.btn_SaveSer.Name = "btn_SaveSer";
			this.btn_SaveSer.Size = new Size(80, 30);
			this.btn_SaveSer.Style = eDotNetBarStyle.StyleManagerControlled;
			this.btn_SaveSer.TabIndex = 1;
			this.btn_SaveSer.Text = "保存";
			this.btn_SaveSer.Click += new EventHandler(this.btn_SaveSer_Click);
			this.AcceptButton = this.btn_Login;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(380, 170);
			this.Controls.Add(this.grp_Server);
			this.Controls.Add(this.lnk_Server);
			this.Controls.Add(this.btn_Exit);
			this.Controls.Add(this.btn_Login);
			this.Controls.Add(this.txt_Upwd);
			this.Controls.Add(this.txt_Uname);
			this.Controls.Add(this.lbl_Upwd);
			this.Controls.Add(this.lbl_Uname);
			this.DoubleBuffered = true;
			this.EnableGlass = false;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmLogin";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "用户登录";
			this.Load += new EventHandler(this.FrmLogin_Load);
			this.grp_Server.ResumeLayout(false);
			this.grp_Server.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
