/*
 * A dialog that collects one recipient name and applies it to the record IDs the caller placed in
 * LUids. It shows whatever message text GetUpdate returns.
 */
using DevComponents.DotNetBar;
using cyriZa.DLL;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace cyriZa.PublicFrm
{
	public class FrmUserName : Office2007Form
	{
		private DLLOutboundrecord dLLInboundrecord = new DLLOutboundrecord();

		/// <summary>
		/// This must be set before the dialog is shown. Otherwise GetUpdate receives an empty
		/// string.
		/// </summary>
		public string LUids = "";

		private IContainer components = null;

		private TextBox txt_Uname;

		private Label lbl_sn;

		private ButtonX buttonX1;

		public FrmUserName()
		{
			this.InitializeComponent();
		}

		private void buttonX1_Click(object sender, EventArgs e)
		{
			// Blank or whitespace-only input does nothing. The dialog stays open and shows no
			// message.
			if (this.txt_Uname.Text.Trim() != "")
			{
				string update = this.dLLInboundrecord.GetUpdate(this.txt_Uname.Text.Trim(), this.LUids);
				MessageBox.Show(update, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmUserName));
			this.txt_Uname = new TextBox();
			this.lbl_sn = new Label();
			this.buttonX1 = new ButtonX();
			this.SuspendLayout();
			this.txt_Uname.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.txt_Uname.Location = new Point(65, 11);
			this.txt_Uname.Margin = new Padding(2);
			this.txt_Uname.Name = "txt_Uname";
			this.txt_Uname.Size = new Size(157, 26);
			this.txt_Uname.TabIndex = 3;
			this.lbl_sn.AutoSize = true;
			this.lbl_sn.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.lbl_sn.Location = new Point(6, 15);
			this.lbl_sn.Margin = new Padding(2, 0, 2, 0);
			this.lbl_sn.Name = "lbl_sn";
			this.lbl_sn.Size = new Size(56, 16);
			this.lbl_sn.TabIndex = 2;
			this.lbl_sn.Text = "领用人";
			this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX1.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX1.Location = new Point(147, 66);
			this.buttonX1.Name = "buttonX1";
			this.buttonX1.Size = new Size(75, 34);
			this.buttonX1.Style = eDotNetBarStyle.StyleManagerControlled;
			this.buttonX1.TabIndex = 4;
			this.buttonX1.Text = "确定";
			this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(233, 112);
			this.Controls.Add(this.buttonX1);
			this.Controls.Add(this.txt_Uname);
			this.Controls.Add(this.lbl_sn);
			this.DoubleBuffered = true;
			this.EnableGlass = false;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmUserName";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "批量填写领用人";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
