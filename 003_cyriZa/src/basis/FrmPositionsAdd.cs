/*
 * Edits one storage position in a fixed dialog. On load it binds the warehouse combo box to
 * DLLWarehouse.GetInfos. For a nonzero Val_Luid it then reads the record through
 * DLLPositions.GetInfo and selects that record's warehouse. Any exception during loading is shown
 * in a message box. Saving sends the trimmed inputs and the chosen warehouse id to GetSave, shows
 * the returned message in every case, and closes only when the returned count is above zero.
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
	/// 新增/修改一个货位。调用方在显示前设置 Val_Luid（0 为新增）与 Val_IsSave（是否可保存）。
	/// </summary>
	public class FrmPositionsAdd : Office2007Form
	{
		private DLLPositions dLLPositions = new DLLPositions();

		/// <summary>
		/// 保存权限
		/// </summary>
		public bool Val_IsSave = false;

		/// <summary>
		/// 货位ID，0为新增
		/// </summary>
		public int Val_Luid = 0;

		private IContainer components = null;

		private ToolStrip toolStrip1;

		private ToolStripButton QXSave;

		private GroupBox groupBox1;

		private TextBox txt_Lname;

		private TextBox txt_Lno;

		private TextBox txt_Lprincipal;

		private TextBox txt_LrnCount;

		private TextBox txt_Lremark;

		private Label lbl_LWuid;

		private DevComponents.DotNetBar.Controls.ComboBoxEx cbo_Warehouse;

		private CheckBox chk_LEnabled;

		public FrmPositionsAdd()
		{
			this.InitializeComponent();
		}

		private void FrmPositionsAdd_Load(object sender, EventArgs e)
		{
			try
			{
				this.QXSave.Enabled = this.Val_IsSave;
				//所属仓库：启用的仓库
				DLLWarehouse dLLWarehouse = new DLLWarehouse();
				// The list is bound before the record loads, because selecting the stored LWuid by
				// SelectedValue needs the items and ValueMember already in place.
				this.cbo_Warehouse.DataSource = dLLWarehouse.GetInfos();
				this.cbo_Warehouse.ValueMember = "Luid";
				this.cbo_Warehouse.DisplayMember = "Lname";
				//载入指定信息
				if (this.Val_Luid != 0)
				{
					MPositions mPositions = this.dLLPositions.GetInfo(this.Val_Luid);
					this.txt_Lname.Text = mPositions.Lname;
					this.txt_Lno.Text = mPositions.Lno;
					this.txt_Lprincipal.Text = mPositions.Lprincipal;
					this.txt_LrnCount.Text = mPositions.LrnCount;
					this.txt_Lremark.Text = mPositions.Lremark;
					this.cbo_Warehouse.SelectedValue = mPositions.LWuid;
					this.chk_LEnabled.Checked = mPositions.LEnabled;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// 保存，成功后关闭
		/// </summary>
		private void QXSave_Click(object sender, EventArgs e)
		{
			// When no warehouse is selected, SelectedValue is null and Convert.ToInt32 turns it
			// into 0 for LWuid.
			MPositions mPositions = new MPositions
			{
				Luid = this.Val_Luid,
				Lname = this.txt_Lname.Text.Trim(),
				Lno = this.txt_Lno.Text.Trim(),
				Lprincipal = this.txt_Lprincipal.Text.Trim(),
				LrnCount = this.txt_LrnCount.Text.Trim(),
				LWuid = Convert.ToInt32(this.cbo_Warehouse.SelectedValue),
				Lremark = this.txt_Lremark.Text.Trim(),
				LEnabled = this.chk_LEnabled.Checked
			};
			string msg;
			int ik = this.dLLPositions.GetSave(mPositions, out msg);
			MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			if (ik > 0)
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
		/// Lays out five label and text-box rows 36 pixels apart. The warehouse row then sits at y
		/// = 20 + 5 * 36 = 200, which makes the group box 240 high and the client area 278.
		/// </summary>
		private void InitializeComponent()
		{
			this.toolStrip1 = new ToolStrip();
			this.QXSave = new ToolStripButton();
			this.groupBox1 = new GroupBox();
			this.txt_Lname = new TextBox();
			this.txt_Lno = new TextBox();
			this.txt_Lprincipal = new TextBox();
			this.txt_LrnCount = new TextBox();
			this.txt_Lremark = new TextBox();
			this.lbl_LWuid = new Label();
			this.cbo_Warehouse = new DevComponents.DotNetBar.Controls.ComboBoxEx();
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
			TextBox[] boxes = { this.txt_Lname, this.txt_Lno, this.txt_Lprincipal, this.txt_LrnCount, this.txt_Lremark };
			string[] names = { "Lname", "Lno", "Lprincipal", "LrnCount", "Lremark" };
			string[] texts = { "货位名称", "货位编号", "负责人", "容纳数量", "备注" };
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
			this.lbl_LWuid.AutoSize = true;
			this.lbl_LWuid.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.lbl_LWuid.Location = new Point(12, y + 4);
			this.lbl_LWuid.Name = "lbl_LWuid";
			this.lbl_LWuid.Text = "所属仓库";
			this.cbo_Warehouse.DrawMode = DrawMode.OwnerDrawFixed;
			this.cbo_Warehouse.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbo_Warehouse.Font = new Font("宋体", 11f);
			this.cbo_Warehouse.FormattingEnabled = true;
			this.cbo_Warehouse.ItemHeight = 19;
			this.cbo_Warehouse.Location = new Point(110, y);
			this.cbo_Warehouse.Name = "cbo_Warehouse";
			this.cbo_Warehouse.Size = new Size(200, 25);
			this.cbo_Warehouse.Style = eDotNetBarStyle.StyleManagerControlled;
			this.cbo_Warehouse.TabIndex = boxes.Length * 2;
			// 新货位默认启用（停用的货位不出现在其他界面的选择中）
			this.chk_LEnabled.AutoSize = true;
			this.chk_LEnabled.Checked = true;
			this.chk_LEnabled.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.chk_LEnabled.Location = new Point(330, y + 2);
			this.chk_LEnabled.Name = "chk_LEnabled";
			this.chk_LEnabled.TabIndex = boxes.Length * 2 + 1;
			this.chk_LEnabled.Text = "启用";
			this.groupBox1.Controls.Add(this.lbl_LWuid);
			this.groupBox1.Controls.Add(this.cbo_Warehouse);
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
			this.Name = "FrmPositionsAdd";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "货位信息";
			this.Load += new EventHandler(this.FrmPositionsAdd_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
