/*
 * Edits one purchased stock item (its fields, a grid of accessory items and a list of images) and
 * saves it through DLLStorages. The caller sets Val_IsSave and Val_Luid before showing the form.
 * Load fills the combo boxes and, for an existing item, the fields. The cargo-area, warehouse and
 * position combos form a chain: selecting a cargo area reloads the warehouses, and selecting a
 * warehouse reloads the positions. Images picked from disk wait in newImages until a save. Images
 * already stored are read or deleted straight through DLLStorages by item ID and file name.
 */
using DevComponents.DotNetBar;
using cyriZa.Common;
using cyriZa.DLL;
using cyriZa.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace cyriZa.Storage
{
	/// <summary>
	/// 新增/修改一个采购入库的物资：物资信息、附属物品与图片。调用方在显示前设置 Val_Luid（0 为新增）与 Val_IsSave（是否可保存）。
	/// </summary>
	public class FrmStoragesAdd : Office2007Form
	{
		/// <summary>
		/// One data-access instance shared by load, save, image preview and image delete.
		/// </summary>
		private DLLStorages dLLStorages = new DLLStorages();

		/// <summary>
		/// 保存权限
		/// </summary>
		public bool Val_IsSave = false;

		/// <summary>
		/// 物资ID，0为新增；新增保存后为新物资的ID
		/// </summary>
		public int Val_Luid = 0;

		/// <summary>
		/// 添加后尚未保存的图片
		/// </summary>
		private List<MWmsdata_Image> newImages = new List<MWmsdata_Image>();

		private IContainer components = null;

		private ToolStrip toolStrip1;

		private ToolStripButton QXSave;

		private ToolStripButton tsb_AddImage;

		private ToolStripButton tsb_DelImage;

		private GroupBox groupBox1;

		private TextBox txt_Lno;

		private TextBox txt_Lclass;

		private TextBox txt_Lname;

		private TextBox txt_Ltype;

		private TextBox txt_Lqty;

		private TextBox txt_LAmount;

		private DevComponents.Editors.DateTimeAdv.DateTimeInput txt_LGdate;

		private TextBox txt_LMonths;

		private TextBox txt_LAcquisition;

		private TextBox txt_LHaoHm;

		private TextBox txt_LUse;

		private DevComponents.Editors.DateTimeAdv.DateTimeInput txt_LCdate;

		private ComboBox cbo_Supplier;

		private TextBox txt_LHTNo;

		private DevComponents.Editors.DateTimeAdv.DateTimeInput txt_LBXDate;

		private TextBox txt_LXLH;

		private ComboBox cbo_Cargoarea;

		private ComboBox cbo_Warehouse;

		private ComboBox cbo_Positions;

		private TextBox txt_LPZ;

		private TextBox txt_LRemark;

		private GroupBox groupBox2;

		private DataGridView dgv_Sub;

		private GroupBox groupBox3;

		private ListBox lst_Image;

		private PictureBox pictureBox1;

		public FrmStoragesAdd()
		{
			this.InitializeComponent();
		}

		private void FrmStoragesAdd_Load(object sender, EventArgs e)
		{
			try
			{
				// Load reads Val_IsSave only once, so the caller must set it before the form is
				// shown.
				this.QXSave.Enabled = this.Val_IsSave;
				// Gives new items today's date as the default; for an existing item it is
				// overwritten further down.
				this.txt_LGdate.Text = DateTime.Now.ToString("yyyy-MM-dd");

				List<MSuppliers> mSuppliers = new DLLSuppliers().GetInfos();
				// The blank entry with Luid 0 makes "no supplier" selectable; on save it becomes
				// LSID 0.
				mSuppliers.Insert(0, new MSuppliers { Luid = 0, Lname = "" });
				this.cbo_Supplier.DisplayMember = "Lname";
				this.cbo_Supplier.ValueMember = "Luid";
				this.cbo_Supplier.DataSource = mSuppliers;

				// 绑定货区时触发 SelectedIndexChanged，依次载入仓库与货位
				List<MCargoarea> mCargoareas = new DLLCargoarea().GetInfo(true);
				mCargoareas.Insert(0, new MCargoarea { Luid = 0, Lname = "" });
				this.cbo_Cargoarea.DisplayMember = "Lname";
				this.cbo_Cargoarea.ValueMember = "Luid";
				// The handlers are already wired, so this selects the blank entry and lists every
				// warehouse. That in turn leaves the positions combo with only its blank entry.
				this.cbo_Cargoarea.DataSource = mCargoareas;

				//载入指定信息
				if (this.Val_Luid != 0)
				{
					List<MWmsdata> mWmsdatas = new List<MWmsdata>();
					List<MWmsdata_Subsidiary> mWmsdata_Subsidiaries = new List<MWmsdata_Subsidiary>();
					List<MWmsdata_Image> mWmsdata_Images = new List<MWmsdata_Image>();
					this.dLLStorages.GetUpdateData(this.Val_Luid, ref mWmsdatas, ref mWmsdata_Subsidiaries, ref mWmsdata_Images);
					// Only the first record is used; an empty list throws here and the catch shows
					// the message.
					MWmsdata mWmsdata = mWmsdatas[0];
					this.txt_Lno.Text = mWmsdata.Lno;
					this.txt_Lclass.Text = mWmsdata.Lclass;
					this.txt_Lname.Text = mWmsdata.Lname;
					this.txt_Ltype.Text = mWmsdata.Ltype;
					this.txt_Lqty.Text = mWmsdata.Lqty.ToString();
					// 标签在新增时按数量生成，修改时数量不变
					this.txt_Lqty.ReadOnly = true;
					this.txt_LAmount.Text = mWmsdata.LAmount.ToString();
					this.txt_LGdate.Text = mWmsdata.LGdate;
					this.txt_LMonths.Text = mWmsdata.LMonths.ToString();
					this.txt_LAcquisition.Text = mWmsdata.LAcquisition;
					this.txt_LHaoHm.Text = mWmsdata.LHaoHm;
					this.txt_LUse.Text = mWmsdata.LUse;
					this.txt_LCdate.Text = mWmsdata.LCdate;
					this.cbo_Supplier.SelectedValue = mWmsdata.LSID;
					this.txt_LHTNo.Text = mWmsdata.LHTNo;
					this.txt_LBXDate.Text = mWmsdata.LBXDate;
					this.txt_LXLH.Text = mWmsdata.LXLH;
					// 先选货区（重新载入仓库），再选仓库（重新载入货位），最后选货位
					this.cbo_Cargoarea.SelectedValue = mWmsdata.LCID;
					// Setting the warehouse reloads the positions list, so the position is set
					// only after it.
					this.cbo_Warehouse.SelectedValue = mWmsdata.LWID;
					this.cbo_Positions.SelectedValue = mWmsdata.LPID;
					this.txt_LPZ.Text = mWmsdata.LPZ;
					this.txt_LRemark.Text = mWmsdata.LRemark;
					foreach (MWmsdata_Subsidiary sub in mWmsdata_Subsidiaries)
					{
						// Cell order matches the nine grid columns, and save reads them back by
						// the same indexes 0–8.
						this.dgv_Sub.Rows.Add(sub.Ltype, sub.Lname, sub.LGuige, sub.Lqty, sub.LAmount, sub.Lunit, sub.Lpz, sub.Lcf, sub.Lremark);
					}
					foreach (MWmsdata_Image image in mWmsdata_Images)
					{
						// Only names are listed; the image bytes are fetched on demand when an
						// entry is selected.
						this.lst_Image.Items.Add(image.LimageName);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void cbo_Cargoarea_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The cast yields null when nothing is selected, and the handler then changes nothing.
			MCargoarea mCargoarea = this.cbo_Cargoarea.SelectedItem as MCargoarea;
			if (mCargoarea == null)
			{
				return;
			}
			DLLWarehouse dLLWarehouse = new DLLWarehouse();
			// 未选货区时列出全部仓库
			List<MCargoareaWarehouse> mWarehouses = mCargoarea.Luid == 0 ? dLLWarehouse.GetInfos() : dLLWarehouse.GetInfos(mCargoarea.Luid);
			mWarehouses.Insert(0, new MCargoareaWarehouse { Luid = 0, Lname = "" });
			this.cbo_Warehouse.DisplayMember = "Lname";
			this.cbo_Warehouse.ValueMember = "Luid";
			this.cbo_Warehouse.DataSource = mWarehouses;
		}

		private void cbo_Warehouse_SelectedIndexChanged(object sender, EventArgs e)
		{
			MCargoareaWarehouse mWarehouse = this.cbo_Warehouse.SelectedItem as MCargoareaWarehouse;
			if (mWarehouse == null)
			{
				return;
			}
			// With no warehouse chosen, no lookup is made and the list holds only the blank entry.
			List<MPositions> mPositions = mWarehouse.Luid == 0 ? new List<MPositions>() : new DLLPositions().GetWarehouseHW(mWarehouse.Luid, true);
			mPositions.Insert(0, new MPositions { Luid = 0, Lname = "" });
			this.cbo_Positions.DisplayMember = "Lname";
			this.cbo_Positions.ValueMember = "Luid";
			this.cbo_Positions.DataSource = mPositions;
		}

		/// <summary>
		/// 保存
		/// </summary>
		private void QXSave_Click(object sender, EventArgs e)
		{
			int lqty;
			if (this.txt_Lname.Text.Trim() == "")
			{
				MessageBox.Show("请输入物资名称！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			// TryParse failure and values below 1 are rejected alike, e.g. "0", "-3" or "2.5".
			if (!int.TryParse(this.txt_Lqty.Text.Trim(), out lqty) || lqty < 1)
			{
				MessageBox.Show("数量请输入正整数！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			double lamount;
			// A failed parse is not reported and stores 0; for example "abc" gives LAmount 0. The
			// same holds for the months field below.
			double.TryParse(this.txt_LAmount.Text.Trim(), out lamount);
			int lmonths;
			int.TryParse(this.txt_LMonths.Text.Trim(), out lmonths);
			MWmsdata mWmsdata = new MWmsdata
			{
				Luid = this.Val_Luid,
				Lno = this.txt_Lno.Text.Trim(),
				Lclass = this.txt_Lclass.Text.Trim(),
				Lname = this.txt_Lname.Text.Trim(),
				Ltype = this.txt_Ltype.Text.Trim(),
				LGdate = this.txt_LGdate.Text,
				LAmount = lamount,
				LAcquisition = this.txt_LAcquisition.Text.Trim(),
				LHaoHm = this.txt_LHaoHm.Text.Trim(),
				LMonths = lmonths,
				LUse = this.txt_LUse.Text.Trim(),
				Lqty = lqty,
				LCdate = this.txt_LCdate.Text,
				LSID = Convert.ToInt32(this.cbo_Supplier.SelectedValue),
				LHTNo = this.txt_LHTNo.Text.Trim(),
				LBXDate = this.txt_LBXDate.Text,
				LXLH = this.txt_LXLH.Text.Trim(),
				LPZ = this.txt_LPZ.Text.Trim(),
				LCID = Convert.ToInt32(this.cbo_Cargoarea.SelectedValue),
				LWID = Convert.ToInt32(this.cbo_Warehouse.SelectedValue),
				LPID = Convert.ToInt32(this.cbo_Positions.SelectedValue),
				LRemark = this.txt_LRemark.Text.Trim()
			};
			// Creator and creation date are filled only for a new item, so an edit does not
			// overwrite them.
			if (this.Val_Luid == 0)
			{
				mWmsdata.LNewUser = AppConfig.UserName;
				mWmsdata.LNewDate = AppConfig.Current_date;
			}
			List<MWmsdata_Subsidiary> mWmsdata_Subsidiaries = new List<MWmsdata_Subsidiary>();
			foreach (DataGridViewRow row in this.dgv_Sub.Rows)
			{
				// Skips the grid's empty entry row at the bottom.
				if (!row.IsNewRow)
				{
					mWmsdata_Subsidiaries.Add(new MWmsdata_Subsidiary
					{
						Ltype = Convert.ToString(row.Cells[0].Value),
						Lname = Convert.ToString(row.Cells[1].Value),
						LGuige = Convert.ToString(row.Cells[2].Value),
						Lqty = Convert.ToString(row.Cells[3].Value),
						LAmount = Convert.ToString(row.Cells[4].Value),
						Lunit = Convert.ToString(row.Cells[5].Value),
						Lpz = Convert.ToString(row.Cells[6].Value),
						Lcf = Convert.ToString(row.Cells[7].Value),
						Lremark = Convert.ToString(row.Cells[8].Value)
					});
				}
			}
			string msg;
			int newLuid;
			// Only images added since the last successful save are passed; images already stored
			// are not resent.
			this.dLLStorages.Save(this.Val_Luid == 0, mWmsdata, mWmsdata_Subsidiaries, this.newImages, out msg, out newLuid);
			// Success is detected by exact message text. Any other message leaves Val_Luid and the
			// pending images as they were, so saving again retries the same insert with the same
			// images.
			if (msg == "新增成功！" || msg == "修改成功！")
			{
				// 新增后按新ID继续编辑，再次保存即为修改
				this.Val_Luid = newLuid;
				// Once saved, quantity is locked as it is when an existing item is opened.
				this.txt_Lqty.ReadOnly = true;
				// Clearing moves these images to the stored side, so preview and delete now go to
				// the database for them.
				this.newImages.Clear();
			}
			MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// 添加图片
		/// </summary>
		private void tsb_AddImage_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				openFileDialog.Filter = "图片|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					this.AddImage(openFileDialog.FileName);
				}
			}
		}

		/// <summary>
		/// 添加一个图片文件，保存时写入
		/// </summary>
		private void AddImage(string fileName)
		{
			// Lsuid takes Val_Luid as it is at the time of adding, which is 0 for an item not yet
			// saved.
			MWmsdata_Image mWmsdata_Image = new MWmsdata_Image
			{
				Lsuid = this.Val_Luid,
				Limage = File.ReadAllBytes(fileName),
				LimageName = Path.GetFileName(fileName)
			};
			// The image is queued before the list entry is selected. Selecting it fires the
			// preview handler, which finds the bytes in newImages.
			this.newImages.Add(mWmsdata_Image);
			this.lst_Image.SelectedIndex = this.lst_Image.Items.Add(mWmsdata_Image.LimageName);
		}

		/// <summary>
		/// 删除选中的图片：未保存的只从列表中去掉，已保存的从数据库删除
		/// </summary>
		private void tsb_DelImage_Click(object sender, EventArgs e)
		{
			if (this.lst_Image.SelectedIndex == -1)
			{
				return;
			}
			string name = this.lst_Image.SelectedItem.ToString();
			// Images are matched by file name; Find returns the first pending image with that
			// name, or null if it was already saved.
			MWmsdata_Image mWmsdata_Image = this.newImages.Find(x => x.LimageName == name);
			if (mWmsdata_Image != null)
			{
				// A pending image is dropped without confirmation because nothing was stored yet.
				this.newImages.Remove(mWmsdata_Image);
			}
			else
			{
				if (MessageBox.Show("是否删除选择的图片？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
				{
					return;
				}
				this.dLLStorages.DeleteImage(new MWmsdata_Image { Lsuid = this.Val_Luid, LimageName = name });
			}
			// Removing the entry changes the list selection, so the preview is blanked right
			// after.
			this.lst_Image.Items.RemoveAt(this.lst_Image.SelectedIndex);
			this.pictureBox1.Image = null;
		}

		/// <summary>
		/// 显示选中的图片
		/// </summary>
		private void lst_Image_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.lst_Image.SelectedIndex == -1)
			{
				return;
			}
			try
			{
				string name = this.lst_Image.SelectedItem.ToString();
				MWmsdata_Image mWmsdata_Image = this.newImages.Find(x => x.LimageName == name);
				// Pending images come from memory. Otherwise the bytes are read from storage by
				// item ID and name.
				byte[] bytes = mWmsdata_Image != null ? mWmsdata_Image.Limage : this.dLLStorages.GetUpdateDataImage(this.Val_Luid, name);
				this.pictureBox1.Image = Image.FromStream(new MemoryStream(bytes));
			}
			catch
			{
				// Any read or decode failure, including null bytes, leaves the preview empty and
				// shows no error.
				this.pictureBox1.Image = null;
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
		/// Lays out the 21 fields in rows of four. Field i goes to column i % 4 and row i / 4. For
		/// example, i = 5 (amount) gives a label at (255, 60) and a box at (335, 56). Labels are
		/// named lbl_ plus the field name without its four-character prefix ("txt_Lno" gives
		/// "lbl_Lno"). Tab indexes run label 2i, field 2i+1.
		/// </summary>
		private void InitializeComponent()
		{
			this.toolStrip1 = new ToolStrip();
			this.QXSave = new ToolStripButton();
			this.tsb_AddImage = new ToolStripButton();
			this.tsb_DelImage = new ToolStripButton();
			this.groupBox1 = new GroupBox();
			this.txt_Lno = new TextBox();
			this.txt_Lclass = new TextBox();
			this.txt_Lname = new TextBox();
			this.txt_Ltype = new TextBox();
			this.txt_Lqty = new TextBox();
			this.txt_LAmount = new TextBox();
			this.txt_LGdate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
			this.txt_LMonths = new TextBox();
			this.txt_LAcquisition = new TextBox();
			this.txt_LHaoHm = new TextBox();
			this.txt_LUse = new TextBox();
			this.txt_LCdate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
			this.cbo_Supplier = new ComboBox();
			this.txt_LHTNo = new TextBox();
			this.txt_LBXDate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
			this.txt_LXLH = new TextBox();
			this.cbo_Cargoarea = new ComboBox();
			this.cbo_Warehouse = new ComboBox();
			this.cbo_Positions = new ComboBox();
			this.txt_LPZ = new TextBox();
			this.txt_LRemark = new TextBox();
			this.groupBox2 = new GroupBox();
			this.dgv_Sub = new DataGridView();
			this.groupBox3 = new GroupBox();
			this.lst_Image = new ListBox();
			this.pictureBox1 = new PictureBox();
			this.toolStrip1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((ISupportInitialize)this.dgv_Sub).BeginInit();
			this.groupBox3.SuspendLayout();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			this.SuspendLayout();
			this.toolStrip1.BackColor = Color.Transparent;
			this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.QXSave, this.tsb_AddImage, this.tsb_DelImage });
			this.toolStrip1.Location = new Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = ToolStripRenderMode.System;
			this.toolStrip1.Size = new Size(1000, 25);
			this.toolStrip1.TabIndex = 0;
			this.QXSave.Enabled = false;
			this.QXSave.Name = "QXSave";
			this.QXSave.Text = "保存";
			this.QXSave.Click += new EventHandler(this.QXSave_Click);
			this.tsb_AddImage.Name = "tsb_AddImage";
			this.tsb_AddImage.Text = "添加图片";
			this.tsb_AddImage.Click += new EventHandler(this.tsb_AddImage_Click);
			this.tsb_DelImage.Name = "tsb_DelImage";
			this.tsb_DelImage.Text = "删除图片";
			this.tsb_DelImage.Click += new EventHandler(this.tsb_DelImage_Click);
			// 物资信息：每行四项
			Control[] boxes = { this.txt_Lno, this.txt_Lclass, this.txt_Lname, this.txt_Ltype,
				this.txt_Lqty, this.txt_LAmount, this.txt_LGdate, this.txt_LMonths,
				this.txt_LAcquisition, this.txt_LHaoHm, this.txt_LUse, this.txt_LCdate,
				this.cbo_Supplier, this.txt_LHTNo, this.txt_LBXDate, this.txt_LXLH,
				this.cbo_Cargoarea, this.cbo_Warehouse, this.cbo_Positions, this.txt_LPZ,
				this.txt_LRemark };
			string[] names = { "txt_Lno", "txt_Lclass", "txt_Lname", "txt_Ltype",
				"txt_Lqty", "txt_LAmount", "txt_LGdate", "txt_LMonths",
				"txt_LAcquisition", "txt_LHaoHm", "txt_LUse", "txt_LCdate",
				"cbo_Supplier", "txt_LHTNo", "txt_LBXDate", "txt_LXLH",
				"cbo_Cargoarea", "cbo_Warehouse", "cbo_Positions", "txt_LPZ",
				"txt_LRemark" };
			string[] texts = { "物资编号", "物资类别", "物资名称", "规格型号",
				"数量", "金额", "购置日期", "使用月数",
				"取得方式", "号码", "物资用途", "出厂日期",
				"供应商", "合同编号", "保修日期", "序列号",
				"所在货区", "所在仓库", "存放货位", "配置",
				"备注" };
			for (int i = 0; i < boxes.Length; i++)
			{
				Label label = new Label();
				label.AutoSize = true;
				label.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
				label.Location = new Point(10 + (i % 4) * 245, 24 + (i / 4) * 36);
				label.Name = "lbl_" + names[i].Substring(4);
				label.TabIndex = i * 2;
				label.Text = texts[i];
				boxes[i].Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
				boxes[i].Location = new Point(90 + (i % 4) * 245, 20 + (i / 4) * 36);
				boxes[i].Name = names[i];
				boxes[i].Size = new Size(145, 26);
				boxes[i].TabIndex = i * 2 + 1;
				this.groupBox1.Controls.Add(label);
				this.groupBox1.Controls.Add(boxes[i]);
			}
			this.txt_LRemark.Size = new Size(880, 26);
			DevComponents.Editors.DateTimeAdv.DateTimeInput[] dates = { this.txt_LGdate, this.txt_LCdate, this.txt_LBXDate };
			foreach (DevComponents.Editors.DateTimeAdv.DateTimeInput date in dates)
			{
				date.CustomFormat = "yyyy-MM-dd";
				date.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
			}
			ComboBox[] combos = { this.cbo_Supplier, this.cbo_Cargoarea, this.cbo_Warehouse, this.cbo_Positions };
			foreach (ComboBox combo in combos)
			{
				combo.DropDownStyle = ComboBoxStyle.DropDownList;
			}
			this.cbo_Cargoarea.SelectedIndexChanged += new EventHandler(this.cbo_Cargoarea_SelectedIndexChanged);
			this.cbo_Warehouse.SelectedIndexChanged += new EventHandler(this.cbo_Warehouse_SelectedIndexChanged);
			this.groupBox1.Location = new Point(6, 28);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(988, 236);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "物资信息";
			this.groupBox2.Controls.Add(this.dgv_Sub);
			this.groupBox2.Location = new Point(6, 268);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(640, 330);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "附属物品";
			string[] subs = { "类型", "名称", "规格", "数量", "金额", "单位", "配置", "存放", "备注" };
			foreach (string sub in subs)
			{
				this.dgv_Sub.Columns.Add("col_" + this.dgv_Sub.Columns.Count, sub);
			}
			this.dgv_Sub.Dock = DockStyle.Fill;
			this.dgv_Sub.Name = "dgv_Sub";
			this.dgv_Sub.RowHeadersWidth = 24;
			this.dgv_Sub.TabIndex = 0;
			this.groupBox3.Controls.Add(this.pictureBox1);
			this.groupBox3.Controls.Add(this.lst_Image);
			this.groupBox3.Location = new Point(652, 268);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(342, 330);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "图片";
			this.lst_Image.Dock = DockStyle.Top;
			this.lst_Image.ItemHeight = 12;
			this.lst_Image.Name = "lst_Image";
			this.lst_Image.Size = new Size(336, 88);
			this.lst_Image.TabIndex = 0;
			this.lst_Image.SelectedIndexChanged += new EventHandler(this.lst_Image_SelectedIndexChanged);
			this.pictureBox1.Dock = DockStyle.Fill;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1000, 606);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.toolStrip1);
			this.DoubleBuffered = true;
			this.EnableGlass = false;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FrmStoragesAdd";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "物资采购信息";
			this.Load += new EventHandler(this.FrmStoragesAdd_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			((ISupportInitialize)this.dgv_Sub).EndInit();
			this.groupBox3.ResumeLayout(false);
			((ISupportInitialize)this.pictureBox1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
