/*
 * Edits one cargo area in a fixed dialog. On load, the Save button follows Val_IsSave. When
 * Val_MCargoarea is set, its fields fill the text boxes and the enabled check box straight from
 * that object, without reading from the database. Saving builds a new MCargoarea from the trimmed
 * inputs, keeping the passed row's Luid or using 0 for a new record, and hands it to
 * DLLCargoarea.GetSave. The form closes only when GetSave returns true; on false it stays open
 * with the input intact.
 */
using DevComponents.DotNetBar;
using cyriZa.DLL;
using cyriZa.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace cyriZa.basis
{
	/// <summary>
	/// 新增/修改一个货区。调用方在显示前设置 Val_MCargoarea（null 为新增）与 Val_IsSave（是否可保存）。
	/// </summary>
	public class FrmCargoareaAdd : Office2007Form
	{
		private DLLCargoarea dLLCargoarea = new DLLCargoarea();

		/// <summary>
		/// 保存权限
		/// </summary>
		public bool Val_IsSave = false;

		/// <summary>
		/// 修改的货区（列表中的一行），null 为新增
		/// </summary>
		public MCargoarea Val_MCargoarea = null;

		private IContainer components = null;

		private ToolStrip toolStrip1;

		private ToolStripButton QXSave;

		private GroupBox groupBox1;

		private TextBox txt_Lname;

		private TextBox txt_Lprincipal;

		private TextBox txt_Lmj;

		private TextBox txt_Lrn;

		private TextBox txt_Laddress;

		private TextBox txt_Lreamrk;

		private CheckBox chk_LEnabled;

		public FrmCargoareaAdd()
		{
			this.InitializeComponent();
		}

		private void FrmCargoareaAdd_Load(object sender, EventArgs e)
		{
			// A caller that never sets Val_IsSave leaves the button disabled, as
			// InitializeComponent created it.
			this.QXSave.Enabled = this.Val_IsSave;
			//载入指定信息
			if (this.Val_MCargoarea != null)
			{
				this.txt_Lname.Text = this.Val_MCargoarea.Lname;
				this.txt_Lprincipal.Text = this.Val_MCargoarea.Lprincipal;
				this.txt_Lmj.Text = this.Val_MCargoarea.Lmj;
				this.txt_Lrn.Text = this.Val_MCargoarea.Lrn;
				this.txt_Laddress.Text = this.Val_MCargoarea.Laddress;
				this.txt_Lreamrk.Text = this.Val_MCargoarea.Lreamrk;
				this.chk_LEnabled.Checked = this.Val_MCargoarea.LEnabled;
			}
		}

		/// <summary>
		/// 保存，成功后关闭
		/// </summary>
		private void QXSave_Click(object sender, EventArgs e)
		{
			// Luid 0 is the value that marks the record as new for GetSave. Every text is trimmed,
			// so a box holding only spaces saves as an empty string.
			MCargoarea mCargoarea = new MCargoarea
			{
				Luid = (this.Val_MCargoarea == null) ? 0 : this.Val_MCargoarea.Luid,
				Lname = this.txt_Lname.Text.Trim(),
				Lprincipal = this.txt_Lprincipal.Text.Trim(),
				Lmj = this.txt_Lmj.Text.Trim(),
				Lrn = this.txt_Lrn.Text.Trim(),
				Laddress = this.txt_Laddress.Text.Trim(),
				Lreamrk = this.txt_Lreamrk.Text.Trim(),
				LEnabled = this.chk_LEnabled.Checked
			};
			if (this.dLLCargoarea.GetSave(mCargoarea))
			{
				MessageBox.Show("保存成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.Close();
			}
			else
			{
				MessageBox.Show("保存失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
			this.QXSave = new ToolStripButton();
			this.groupBox1 = new GroupBox();
			this.txt_Lname = new TextBox();
			this.txt_Lprincipal = new TextBox();
			this.txt_Lmj = new TextBox();
			this.txt_Lrn = new TextBox();
			this.txt_Laddress = new TextBox();
			this.txt_Lreamrk = new TextBox();
			this.chk_LEnabled = new CheckBox();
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
			TextBox[] boxes = { this.txt_Lname, this.txt_Lprincipal, this.txt_Lmj, this.txt_Lrn, this.txt_Laddress, this.txt_Lreamrk };
			string[] names = { "Lname", "Lprincipal", "Lmj", "Lrn", "Laddress", "Lreamrk" };
			string[] texts = { "货区名称", "负责人", "面积", "容纳数量", "地址", "备注" };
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
			// 新货区默认启用（停用的货区不出现在其他界面的选择中）
			this.chk_LEnabled.AutoSize = true;
			this.chk_LEnabled.Checked = true;
			this.chk_LEnabled.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.chk_LEnabled.Location = new Point(110, 20 + boxes.Length * 36);
			this.chk_LEnabled.Name = "chk_LEnabled";
			this.chk_LEnabled.TabIndex = boxes.Length * 2;
			this.chk_LEnabled.Text = "启用";
			this.groupBox1.Controls.Add(this.chk_LEnabled);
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
			this.Name = "FrmCargoareaAdd";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "货区信息";
			this.Load += new EventHandler(this.FrmCargoareaAdd_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
