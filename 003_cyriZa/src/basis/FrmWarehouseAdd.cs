/*
 * Edits one warehouse record. On load it fills the cargo-area list and, when an existing row is
 * given, copies that row into the fields. On save it builds an MWarehouse from the trimmed fields,
 * passes it to DLLWarehouse.GetSave and closes on success. Val_MWarehouse and Val_IsSave are read
 * in the Load handler, so they must be set before the form is first shown.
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
	/// 新增/修改一个仓库。调用方在显示前设置 Val_MWarehouse（null 为新增）与 Val_IsSave（是否可保存）。
	/// </summary>
	public class FrmWarehouseAdd : Office2007Form
	{
		private DLLWarehouse dLLWarehouse = new DLLWarehouse();

		/// <summary>
		/// 保存权限
		/// </summary>
		public bool Val_IsSave = false;

		/// <summary>
		/// 修改的仓库（列表中的一行），null 为新增
		/// </summary>
		public MCargoareaWarehouse Val_MWarehouse = null;

		private IContainer components = null;

		private ToolStrip toolStrip1;

		private ToolStripButton QXSave;

		private GroupBox groupBox1;

		private TextBox txt_Lname;

		private TextBox txt_Lprincipal;

		private TextBox txt_Lmj;

		private TextBox txt_LHJCount;

		private TextBox txt_LEmployee;

		private TextBox txt_LAssets;

		private TextBox txt_Lremark;

		private Label lbl_LCuid;

		private DevComponents.DotNetBar.Controls.ComboBoxEx cbo_Cargoarea;

		private CheckBox chk_LEnabled;

		public FrmWarehouseAdd()
		{
			this.InitializeComponent();
		}

		private void FrmWarehouseAdd_Load(object sender, EventArgs e)
		{
			try
			{
				// The designer leaves Save disabled; only the caller's flag enables it.
				this.QXSave.Enabled = this.Val_IsSave;
				//所属货区：启用的货区
				DLLCargoarea dLLCargoarea = new DLLCargoarea();
				this.cbo_Cargoarea.DataSource = dLLCargoarea.GetInfo(true);
				// ValueMember is set before SelectedValue is assigned below, so the row's area id
				// can be matched to a list item.
				this.cbo_Cargoarea.ValueMember = "Luid";
				this.cbo_Cargoarea.DisplayMember = "Lname";
				//载入指定信息
				if (this.Val_MWarehouse != null)
				{
					this.txt_Lname.Text = this.Val_MWarehouse.Lname;
					this.txt_Lprincipal.Text = this.Val_MWarehouse.Lprincipal;
					this.txt_Lmj.Text = this.Val_MWarehouse.Lmj;
					this.txt_LHJCount.Text = this.Val_MWarehouse.LHJCount;
					this.txt_LEmployee.Text = this.Val_MWarehouse.LEmployee;
					this.txt_LAssets.Text = this.Val_MWarehouse.LAssets;
					this.txt_Lremark.Text = this.Val_MWarehouse.Lremark;
					this.cbo_Cargoarea.SelectedValue = this.Val_MWarehouse.LCuid;
					this.chk_LEnabled.Checked = this.Val_MWarehouse.LEnabled;
				}
			}
			catch (Exception ex)
			{
				// A load failure is reported, but the form stays open with whatever was filled so
				// far.
				MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// 保存，成功后关闭
		/// </summary>
		private void QXSave_Click(object sender, EventArgs e)
		{
			// Luid 0 marks a new warehouse, and an edit carries the row's id. Convert.ToInt32
			// turns a null SelectedValue (no area chosen) into 0.
			MWarehouse mWarehouse = new MWarehouse
			{
				Luid = (this.Val_MWarehouse == null) ? 0 : this.Val_MWarehouse.Luid,
				Lname = this.txt_Lname.Text.Trim(),
				Lprincipal = this.txt_Lprincipal.Text.Trim(),
				Lmj = this.txt_Lmj.Text.Trim(),
				LHJCount = this.txt_LHJCount.Text.Trim(),
				LEmployee = this.txt_LEmployee.Text.Trim(),
				LAssets = this.txt_LAssets.Text.Trim(),
				LCuid = Convert.ToInt32(this.cbo_Cargoarea.SelectedValue),
				Lremark = this.txt_Lremark.Text.Trim(),
				LEnabled = this.chk_LEnabled.Checked
			};
			if (this.dLLWarehouse.GetSave(mWarehouse))
			{
				MessageBox.Show("保存成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				// Closing fires the list form's FormClosed handler, which reloads its grid; on
				// failure the window stays open with its input.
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

		/// <summary>
		/// Rows are 36 pixels apart. With seven text boxes the area row sits at y = 20 + 7*36 =
		/// 272, the group box is 312 high and the client area is 350. Labels take even tab indices
		/// and boxes odd ones, so the area list gets 14 and the check box 15.
		/// </summary>
		private void InitializeComponent()
		{
			this.toolStrip1 = new ToolStrip();
			this.QXSave = new ToolStripButton();
			this.groupBox1 = new GroupBox();
			this.txt_Lname = new TextBox();
			this.txt_Lprincipal = new TextBox();
			this.txt_Lmj = new TextBox();
			this.txt_LHJCount = new TextBox();
			this.txt_LEmployee = new TextBox();
			this.txt_LAssets = new TextBox();
			this.txt_Lremark = new TextBox();
			this.lbl_LCuid = new Label();
			this.cbo_Cargoarea = new DevComponents.DotNetBar.Controls.ComboBoxEx();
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
			TextBox[] boxes = { this.txt_Lname, this.txt_Lprincipal, this.txt_Lmj, this.txt_LHJCount, this.txt_LEmployee, this.txt_LAssets, this.txt_Lremark };
			string[] names = { "Lname", "Lprincipal", "Lmj", "LHJCount", "LEmployee", "LAssets", "Lremark" };
			string[] texts = { "仓库名称", "负责人", "面积", "货架数量", "员工人数", "资产", "备注" };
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
			int y = 20 + boxes.Length * 36;
			this.lbl_LCuid.AutoSize = true;
			this.lbl_LCuid.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.lbl_LCuid.Location = new Point(12, y + 4);
			this.lbl_LCuid.Name = "lbl_LCuid";
			this.lbl_LCuid.Text = "所属货区";
			this.cbo_Cargoarea.DrawMode = DrawMode.OwnerDrawFixed;
			this.cbo_Cargoarea.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbo_Cargoarea.Font = new Font("宋体", 11f);
			this.cbo_Cargoarea.FormattingEnabled = true;
			this.cbo_Cargoarea.ItemHeight = 19;
			this.cbo_Cargoarea.Location = new Point(110, y);
			this.cbo_Cargoarea.Name = "cbo_Cargoarea";
			this.cbo_Cargoarea.Size = new Size(200, 25);
			this.cbo_Cargoarea.Style = eDotNetBarStyle.StyleManagerControlled;
			this.cbo_Cargoarea.TabIndex = boxes.Length * 2;
			// 新仓库默认启用（停用的仓库不出现在其他界面的选择中）
			this.chk_LEnabled.AutoSize = true;
			this.chk_LEnabled.Checked = true;
			this.chk_LEnabled.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.chk_LEnabled.Location = new Point(330, y + 2);
			this.chk_LEnabled.Name = "chk_LEnabled";
			this.chk_LEnabled.TabIndex = boxes.Length * 2 + 1;
			this.chk_LEnabled.Text = "启用";
			this.groupBox1.Controls.Add(this.lbl_LCuid);
			this.groupBox1.Controls.Add(this.cbo_Cargoarea);
			this.groupBox1.Controls.Add(this.chk_LEnabled);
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
			this.Name = "FrmWarehouseAdd";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "仓库信息";
			this.Load += new EventHandler(this.FrmWarehouseAdd_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
