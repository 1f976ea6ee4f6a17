/*
 * Shows the assembly's title, version and description, read by reflection in the constructor, and
 * closes on OK.
 */
using DevComponents.DotNetBar;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace cyriZa.PublicFrm
{
	/// <summary>
	/// 关于我们：程序集的标题、版本与说明。
	/// </summary>
	public class FrmAboutBox : Office2007Form
	{
		private IContainer components = null;

		private Label lbl_Title;

		private Label lbl_Version;

		private Label lbl_Description;

		private ButtonX btn_OK;

		public FrmAboutBox()
		{
			this.InitializeComponent();
			Assembly assembly = Assembly.GetExecutingAssembly();
			AssemblyTitleAttribute title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute));
			AssemblyDescriptionAttribute description = (AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyDescriptionAttribute));
			// Falls back to the assembly name when the title attribute is missing or empty.
			string name = title != null && title.Title != "" ? title.Title : assembly.GetName().Name;
			this.Text = "关于 " + name;
			this.lbl_Title.Text = name;
			// This is the assembly version set by AssemblyVersion, not the file version.
			this.lbl_Version.Text = "版本 " + assembly.GetName().Version.ToString();
			// A missing description attribute leaves the label blank.
			this.lbl_Description.Text = description != null ? description.Description : "";
		}

		private void btn_OK_Click(object sender, EventArgs e)
		{
			this.Close();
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
			this.lbl_Title = new Label();
			this.lbl_Version = new Label();
			this.lbl_Description = new Label();
			this.btn_OK = new ButtonX();
			this.SuspendLayout();
			this.lbl_Title.Font = new Font("宋体", 14f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
			this.lbl_Title.Location = new Point(20, 20);
			this.lbl_Title.Name = "lbl_Title";
			this.lbl_Title.Size = new Size(360, 26);
			this.lbl_Title.TabIndex = 0;
			this.lbl_Version.Font = new Font("宋体", 11f);
			this.lbl_Version.Location = new Point(20, 56);
			this.lbl_Version.Name = "lbl_Version";
			this.lbl_Version.Size = new Size(360, 20);
			this.lbl_Version.TabIndex = 1;
			this.lbl_Description.Font = new Font("宋体", 11f);
			this.lbl_Description.Location = new Point(20, 84);
			this.lbl_Description.Name = "lbl_Description";
			this.lbl_Description.Size = new Size(360, 40);
			this.lbl_Description.TabIndex = 2;
			this.btn_OK.AccessibleRole = AccessibleRole.PushButton;
			this.btn_OK.ColorTable = eButtonColor.OrangeWithBackground;
			this.btn_OK.Location = new Point(300, 130);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new Size(80, 30);
			this.btn_OK.Style = eDotNetBarStyle.StyleManagerControlled;
			this.btn_OK.TabIndex = 3;
			this.btn_OK.Text = "确定";
			this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
			this.AcceptButton = this.btn_OK;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(400, 172);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.lbl_Description);
			this.Controls.Add(this.lbl_Version);
			this.Controls.Add(this.lbl_Title);
			this.EnableGlass = false;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAboutBox";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
