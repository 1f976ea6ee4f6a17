/*
 * A Windows Forms dialog for creating or editing one stock-count sheet: a header with type, date,
 * cargo area, warehouse and remark, plus a list of counted lines. Val_Luid is the state that ties
 * it together. Zero means the sheet has not been saved yet; Save sets it from the data layer; and
 * SubLoad, the detail view and both handheld-device actions key on it. SubLoad fetches the lines
 * on a worker task, then fills the list view through BeginInvoke. Through the MediaDevices
 * library, the form uploads a count file to a connected handheld and downloads the device's file
 * back, handing that file to DLLInventory.SaveInventory for import.
 */
using DevComponents.DotNetBar;
using cyriZa.DLL;
using cyriZa.Model;
using cyriZa.PublicFrm;
using MediaDevices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using cyriZa.Common;

namespace cyriZa.Storage
{
    public class FrmInventoryAdd : Office2007Form
    {
        /// <summary>
        /// A single data-access instance, shared by loading, saving, import, detail lookup and both
        /// device exchanges.
        /// </summary>
        DLLInventory dLLInventory = new DLLInventory();
        /// <summary>
        /// Created disabled in InitializeComponent, and nothing else in this form enables it.
        /// </summary>
        private ToolStripButton QXSH;
        private ToolStrip toolStrip1;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Created disabled in InitializeComponent, just like QXSH.
        /// </summary>
        private ToolStripButton QXCX;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput txt_LPdate;
        private Label label7;
        private Label label9;
        private Label label8;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbo_type;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbo_Warehouse;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbo_Cargoarea;
        private Label label5;
        private Label label6;
        private Panel Pan_load;
        private Label label2;
        private PictureBox pictureBox1;
        private ListView lvdata;
        private Label label1;
        private TextBox txt_LRemark;
        private TextBox txt_Lpo;
        private GroupBox groupBox1;
        private ToolStripButton toolStripButton2;
        private ToolStripSeparator toolStripSeparator2;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        /// <summary>
        /// Wired to toolStripButton1_Click, which downloads the device's count file.
        /// </summary>
        private ToolStripButton tsb_hq;
        private ToolStripSeparator toolStripSeparator3;
        private Label label3;
        /// <summary>
        /// Wired to toolStripButton1_Click_1, which uploads a count file to the device.
        /// </summary>
        private ToolStripButton tsb_ts;
        /// <summary>
        /// Key of the sheet being edited. The caller sets it before the form loads; zero means a
        /// new, unsaved sheet.
        /// </summary>
        public int Val_Luid = 0;
        /// <summary>
        /// Replaced by each SubLoad run. QXSH_Click reads its first element, so it only holds lines
        /// once a load has finished.
        /// </summary>
        List<MInventoryQuerySub> mInventoryQuerySubs = new List<MInventoryQuerySub>();
        private IContainer components = null;

        public FrmInventoryAdd()
        {
            InitializeComponent();
        }

        private void FrmInventoryAdd_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs before any data is loaded; it receives the toolbar whose save and import
                // buttons start disabled.
                AppCommon.GetQXKZ(toolStrip1, 12);

                txt_LPdate.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
                cbo_type.SelectedIndex = 0;

                DLLCargoarea dLLCargoarea = new DLLCargoarea();
                List<MCargoarea> mCargoareas = dLLCargoarea.GetInfo(true);
                // Binding the data source selects the first cargo area, which raises
                // SelectedIndexChanged and fills the warehouse list before any saved value is
                // applied.
                cbo_Cargoarea.DataSource = mCargoareas;
                cbo_Cargoarea.ValueMember = "Luid";
                cbo_Cargoarea.DisplayMember = "Lname";

                //载入指定信息
                if (Val_Luid != 0)
                {
                    MInventory mInventory = dLLInventory.GetUpdateInfos(Val_Luid);
                    txt_Lpo.Text = mInventory.Lno;
                    cbo_type.Text = mInventory.Ltype;
                    txt_LPdate.Text = mInventory.LPdate;
                    // The cargo area must be set before the warehouse, because changing it rebinds
                    // cbo_Warehouse; in the reverse order the warehouse selection would be lost.
                    cbo_Cargoarea.SelectedValue = mInventory.LCuid;
                    cbo_Warehouse.SelectedValue = mInventory.LWuid;
                    txt_LRemark.Text = mInventory.LRemark;

                    //加载明细信息
                    SubLoad();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 加载详细信息
        /// </summary>
        private void SubLoad()
        {
            // The panel is shown and the list is cleared on the UI thread before the task starts,
            // so stale rows never sit beside the loading indicator.
            Pan_load.Visible = true;
            lvdata.Items.Clear();
            Task taskload = new Task(() =>
            {
                try
                {
                    mInventoryQuerySubs = dLLInventory.GetUpdateInfo_Sub(Val_Luid);
                }
                catch (Exception ex)
                {
                    // On failure the panel is hidden and the method returns, so no row or resize
                    // callbacks are posted.
                    this.BeginInvoke(new Action(() =>
                    {
                        Pan_load.Visible = false;
                        MessageBox.Show(ex.Message);
                    }));
                    return;
                }
                // BeginInvoke callbacks run on the UI thread in the order they were posted, so the
                // rows are added before the column resize below runs.
                this.BeginInvoke(new Action(() =>
                {
                    for (int i = 0; i < mInventoryQuerySubs.Count; i++)
                    {
                        // The first column is a 1-based running number; for example, the third
                        // line is shown as "3".
                        ListViewItem lit = new ListViewItem((i + 1).ToString());
                        lit.SubItems.Add(mInventoryQuerySubs[i].Lno);
                        lit.SubItems.Add(mInventoryQuerySubs[i].Lname);
                        lit.SubItems.Add(mInventoryQuerySubs[i].Ltype);
                        lit.SubItems.Add(mInventoryQuerySubs[i].LPname);
                        // Both quantities are shown as whole numbers through Convert.ToInt32.
                        lit.SubItems.Add(Convert.ToInt32(mInventoryQuerySubs[i].LYqty).ToString());
                        lit.SubItems.Add(Convert.ToInt32(mInventoryQuerySubs[i].LPqty).ToString());
                        // The line key is stored in Tag for lvdata_MouseDoubleClick to pass to the
                        // detail query.
                        lit.Tag = mInventoryQuerySubs[i].LAuid;
                        lvdata.Items.Add(lit);
                    }
                }));
                this.BeginInvoke(new Action(() =>
                {
                    lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                    Pan_load.Visible = false;
                }));
            });
            taskload.Start();

        }

        /// <summary>
        /// 保存操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QXCX_Click(object sender, EventArgs e)
        {
            Save();
        }
        /// <summary>
        /// 保存
        /// </summary>
        private void Save()
        {
            // Luid carries Val_Luid, so a zero key goes to the data layer for a new sheet and the
            // existing key for an edit.
            MInventory mInventory = new MInventory()
            {
                Luid = Val_Luid,
                Ltype = cbo_type.Text,
                LPdate = txt_LPdate.Text,
                LCuid = Convert.ToInt32(cbo_Cargoarea.SelectedValue),
                LWuid = Convert.ToInt32(cbo_Warehouse.SelectedValue),
                LRemark = txt_LRemark.Text.Trim(),
                Luser = AppConfig.UserName,
                LdateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            };
            dLLInventory.Save(mInventory, out string msg, out string oNo, out int iLuid);
            // A non-empty returned number means the sheet was stored. For example, a new sheet
            // with Val_Luid 0 takes the returned key here, after which reloading and the device
            // actions can work on it. The message is shown whether or not this branch runs.
            if (oNo != "")
            {
                txt_Lpo.Text = oNo;
                Val_Luid = iLuid;
                SubLoad();
            }

            MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void cbo_Cargoarea_SelectedIndexChanged(object sender, EventArgs e)
        {
            DLLWarehouse dLLWarehouse = new DLLWarehouse();
            // Warehouses are limited to those the data layer returns for the selected cargo area's
            // key.
            MCargoarea mCargoarea = (MCargoarea)cbo_Cargoarea.SelectedItem;
            List<MCargoareaWarehouse> mCargoareaWarehouses = dLLWarehouse.GetInfos(mCargoarea.Luid);
            cbo_Warehouse.DataSource = mCargoareaWarehouses;
            cbo_Warehouse.ValueMember = "Luid";
            cbo_Warehouse.DisplayMember = "Lname";
        }

        /// <summary>
        /// 导入库存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QXSH_Click(object sender, EventArgs e)
        {
            // Does nothing until SubLoad has filled the line list. The Luid of the first line is
            // the key sent for the import.
            if (mInventoryQuerySubs.Count > 0)
            {
                DialogResult dialog = MessageBox.Show("下面物资将更改为在库状态 \r\n是否继续？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (dialog == DialogResult.OK)
                {
                    dLLInventory.SetImportInv(mInventoryQuerySubs[0].Luid, out string msg);
                    MessageBox.Show(msg, "系统提示");
                }
            }

        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            //导出Excel 
            var menu = new FrmExportcs("盘点记录", lvdata);
            if (menu.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show("导出成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        private void lvdata_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvdata.SelectedItems.Count > 0)
            {
                // Only the first selected row is used; its Tag holds the line key set in SubLoad.
                List<MInventoryQuerySub> stockViews = dLLInventory.GetUpdateInfo_Sub_CK(Val_Luid, Convert.ToInt32(lvdata.SelectedItems[0].Tag));
                FrmInvSubView frm = new FrmInvSubView();
                frm.mStockViewCKs = stockViews;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 获取盘点记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // With no saved sheet the click does nothing and shows no message, unlike the upload
            // button.
            if (Val_Luid != 0)
            {
                DialogResult dialogResult = MessageBox.Show("请先退出手持机APP后再操作，是否已退出？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    // Both device buttons stay disabled for the whole exchange and are re-enabled
                    // after every branch of the confirmed path, including the caught failure.
                    tsb_ts.Enabled = false;
                    tsb_hq.Enabled = false;

                    List<MediaDevices.MediaDevice> devices = MediaDevices.MediaDevice.GetDevices() as List<MediaDevices.MediaDevice>;
                    if (devices.Count > 0)
                    {
                        // The first device whose friendly name contains the model string is used;
                        // -1 means none matched.
                        int dcount = devices.FindIndex(x => x.FriendlyName.IndexOf("LT-C90") != -1);
                        if (dcount != -1)
                        {
                            //保存到本地
                            try
                            {
                                int ICount = 0;
                                using (MediaDevice device = devices[dcount])
                                {
                                    //保存到本地
                                    string fileName = "assets\\asset" + Guid.NewGuid().ToString() + ".lt";
                                    device.Connect();
                                    device.DownloadFile("\\内部存储设备\\prirora\\assets\\asset.lt", AppConfig.AppPath + fileName);
                                    //录入数据
                                    ICount = dLLInventory.SaveInventory(fileName, Val_Luid);
                                    // The reload runs asynchronously, so the count message can
                                    // appear before the refreshed rows do.
                                    SubLoad();
                                    MessageBox.Show("已获取盘点记录数量：" + ICount.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message + "\r\n\r\n退出物资管理系统后，重新登录操作即可！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                        }
                        else
                        {
                            MessageBox.Show("请连接灵天品牌的手持机后重试！\r\n目前支持型号：LT-C9070 LT-C9072 LT-C9085", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }

                    }
                    else
                    {
                        MessageBox.Show("请连接手持机后重试！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    tsb_ts.Enabled = true;
                    tsb_hq.Enabled = true;
                }
            }

        }

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {

            // The upload path requires a saved sheet and says so when there is none.
            if (Val_Luid != 0)
            {
                DialogResult dialogResult = MessageBox.Show("请先退出手持机APP后再操作，是否已退出？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    tsb_ts.Enabled = false;
                    tsb_hq.Enabled = false;

                    List<MediaDevices.MediaDevice> devices = MediaDevices.MediaDevice.GetDevices() as List<MediaDevices.MediaDevice>;
                    if (devices.Count > 0)
                    {
                        int dcount = devices.FindIndex(x => x.FriendlyName.IndexOf("LT-C90") != -1);
                        if (dcount != -1)
                        {
                            //保存到本地
                            try
                            {

                                // The count file is prepared through the data layer before the
                                // device is connected, and the returned count is reported after
                                // the upload.
                                int ICount = dLLInventory.SetPDAInvDatas("assetk.lt", Val_Luid);
                                using (MediaDevice device = devices[dcount])
                                {
                                    device.Connect();
                                    try
                                    {
                                        // Any existing device file is removed first. A failed
                                        // delete is ignored so that it cannot stop the upload.
                                        device.DeleteFile("\\内部存储设备\\prirora\\assets\\asset.lt");
                                    }
                                    catch { }

                                    // Uploads the local asset.lt from the application path to the
                                    // same device path that the download reads.
                                    device.UploadFile(AppConfig.AppPath + "asset.lt", "\\内部存储设备\\prirora\\assets\\asset.lt");
                                    MessageBox.Show("已推送至手持机，盘点数量：" + ICount.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message + "\r\n\r\n退出物资管理系统后，重新登录操作即可！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            MessageBox.Show("请连接灵天品牌的手持机后重试！\r\n目前支持型号：LT-C9070 LT-C9072 LT-C9085", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }

                    }
                    else
                    {
                        MessageBox.Show("请连接手持机后重试！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    tsb_ts.Enabled = true;
                    tsb_hq.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("请保存盘点单后重试！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. QXSH and QXCX start disabled, Pan_load starts hidden, and the three
        /// fixed count types make index 0 the monthly type chosen on load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmInventoryAdd));
            this.QXSH = new ToolStripButton();
            this.toolStrip1 = new ToolStrip();
            this.tsb_ts = new ToolStripButton();
            this.tsb_hq = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.QXCX = new ToolStripButton();
            this.txt_LPdate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.label7 = new Label();
            this.label9 = new Label();
            this.label8 = new Label();
            this.cbo_type = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.cbo_Warehouse = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbo_Cargoarea = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label5 = new Label();
            this.label6 = new Label();
            this.Pan_load = new Panel();
            this.label2 = new Label();
            this.pictureBox1 = new PictureBox();
            this.lvdata = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.label1 = new Label();
            this.txt_LRemark = new TextBox();
            this.txt_Lpo = new TextBox();
            this.groupBox1 = new GroupBox();
            this.label3 = new Label();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.txt_LPdate)).BeginInit();
            this.Pan_load.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // QXSH
            // 
            this.QXSH.Enabled = false;
            this.QXSH.Image = ((Image)(resources.GetObject("QXSH.Image")));
            this.QXSH.ImageTransparentColor = Color.Magenta;
            this.QXSH.Name = "QXSH";
            this.QXSH.Size = new Size(60, 46);
            this.QXSH.Text = "导入库存";
            this.QXSH.TextImageRelation = TextImageRelation.ImageAboveText;
            this.QXSH.Click += new EventHandler(this.QXSH_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = Color.Transparent;
            this.toolStrip1.ImageScalingSize = new Size(25, 25);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsb_ts,
            this.tsb_hq,
            this.toolStripSeparator3,
            this.toolStripButton2,
            this.toolStripSeparator2,
            this.QXSH,
            this.toolStripSeparator1,
            this.QXCX});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = ToolStripRenderMode.System;
            this.toolStrip1.Size = new Size(850, 49);
            this.toolStrip1.TabIndex = 110;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsb_ts
            // 
            this.tsb_ts.Image = ((Image)(resources.GetObject("tsb_ts.Image")));
            this.tsb_ts.ImageTransparentColor = Color.Magenta;
            this.tsb_ts.Name = "tsb_ts";
            this.tsb_ts.Size = new Size(72, 46);
            this.tsb_ts.Text = "推送至PDA";
            this.tsb_ts.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tsb_ts.Click += new EventHandler(this.toolStripButton1_Click_1);
            // 
            // tsb_hq
            // 
            this.tsb_hq.Image = ((Image)(resources.GetObject("tsb_hq.Image")));
            this.tsb_hq.ImageTransparentColor = Color.Magenta;
            this.tsb_hq.Name = "tsb_hq";
            this.tsb_hq.Size = new Size(84, 46);
            this.tsb_hq.Text = "获取PDA记录";
            this.tsb_hq.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tsb_hq.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 49);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(59, 46);
            this.toolStripButton2.Text = "导出Exel";
            this.toolStripButton2.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 49);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 49);
            // 
            // QXCX
            // 
            this.QXCX.Enabled = false;
            this.QXCX.Image = ((Image)(resources.GetObject("QXCX.Image")));
            this.QXCX.ImageTransparentColor = Color.Magenta;
            this.QXCX.Name = "QXCX";
            this.QXCX.Size = new Size(36, 46);
            this.QXCX.Text = "保存";
            this.QXCX.TextImageRelation = TextImageRelation.ImageAboveText;
            this.QXCX.Click += new EventHandler(this.QXCX_Click);
            // 
            // txt_LPdate
            // 
            this.txt_LPdate.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txt_LPdate.BackgroundStyle.CornerType = eCornerType.Square;
            this.txt_LPdate.ButtonDropDown.Shortcut = eShortcut.AltDown;
            this.txt_LPdate.ButtonDropDown.Visible = true;
            this.txt_LPdate.CustomFormat = "yyyy-MM-dd";
            this.txt_LPdate.Font = new Font("宋体", 11F);
            this.txt_LPdate.Format = default(DevComponents.Editors.eDateTimePickerFormat);
            this.txt_LPdate.IsPopupCalendarOpen = false;
            this.txt_LPdate.Location = new Point(714, 16);
            this.txt_LPdate.MonthCalendar.BackgroundStyle.CornerType = eCornerType.Square;
            this.txt_LPdate.MonthCalendar.CalendarDimensions = new Size(1, 1);
            this.txt_LPdate.MonthCalendar.ClearButtonVisible = true;
            this.txt_LPdate.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = eColorSchemePart.BarBackground2;
            this.txt_LPdate.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_LPdate.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = eColorSchemePart.BarBackground;
            this.txt_LPdate.MonthCalendar.CommandsBackgroundStyle.BorderTop = eStyleBorderType.Solid;
            this.txt_LPdate.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = eColorSchemePart.BarDockedBorder;
            this.txt_LPdate.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.txt_LPdate.MonthCalendar.CommandsBackgroundStyle.CornerType = eCornerType.Square;
            this.txt_LPdate.MonthCalendar.DisplayMonth = new System.DateTime(2018, 6, 1, 0, 0, 0, 0);
            this.txt_LPdate.MonthCalendar.FirstDayOfWeek = DayOfWeek.Monday;
            this.txt_LPdate.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.txt_LPdate.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_LPdate.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.txt_LPdate.MonthCalendar.NavigationBackgroundStyle.CornerType = eCornerType.Square;
            this.txt_LPdate.MonthCalendar.TodayButtonVisible = true;
            this.txt_LPdate.Name = "txt_LPdate";
            this.txt_LPdate.Size = new Size(125, 24);
            this.txt_LPdate.Style = eDotNetBarStyle.StyleManagerControlled;
            this.txt_LPdate.TabIndex = 15;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("宋体", 12F);
            this.label7.Location = new Point(326, 20);
            this.label7.Name = "label7";
            this.label7.Size = new Size(72, 16);
            this.label7.TabIndex = 11;
            this.label7.Text = "盘点类型";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("宋体", 12F);
            this.label9.Location = new Point(327, 54);
            this.label9.Name = "label9";
            this.label9.Size = new Size(72, 16);
            this.label9.TabIndex = 11;
            this.label9.Text = "盘点仓库";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("宋体", 12F);
            this.label8.Location = new Point(6, 54);
            this.label8.Name = "label8";
            this.label8.Size = new Size(72, 16);
            this.label8.TabIndex = 11;
            this.label8.Text = "所在货区";
            // 
            // cbo_type
            // 
            this.cbo_type.DisplayMember = "Text";
            this.cbo_type.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbo_type.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbo_type.Font = new Font("宋体", 11F);
            this.cbo_type.FormattingEnabled = true;
            this.cbo_type.ItemHeight = 19;
            this.cbo_type.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem5});
            this.cbo_type.Location = new Point(401, 16);
            this.cbo_type.Name = "cbo_type";
            this.cbo_type.Size = new Size(159, 25);
            this.cbo_type.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cbo_type.TabIndex = 14;
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "月度盘点";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "季度盘点";
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "年度盘点";
            // 
            // cbo_Warehouse
            // 
            this.cbo_Warehouse.DisplayMember = "Text";
            this.cbo_Warehouse.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbo_Warehouse.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbo_Warehouse.Font = new Font("宋体", 11F);
            this.cbo_Warehouse.FormattingEnabled = true;
            this.cbo_Warehouse.ItemHeight = 19;
            this.cbo_Warehouse.Location = new Point(401, 50);
            this.cbo_Warehouse.Name = "cbo_Warehouse";
            this.cbo_Warehouse.Size = new Size(159, 25);
            this.cbo_Warehouse.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cbo_Warehouse.TabIndex = 14;
            // 
            // cbo_Cargoarea
            // 
            this.cbo_Cargoarea.DisplayMember = "Text";
            this.cbo_Cargoarea.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbo_Cargoarea.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbo_Cargoarea.Font = new Font("宋体", 11F);
            this.cbo_Cargoarea.FormattingEnabled = true;
            this.cbo_Cargoarea.ItemHeight = 19;
            this.cbo_Cargoarea.Location = new Point(80, 50);
            this.cbo_Cargoarea.Name = "cbo_Cargoarea";
            this.cbo_Cargoarea.Size = new Size(159, 25);
            this.cbo_Cargoarea.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cbo_Cargoarea.TabIndex = 14;
            this.cbo_Cargoarea.SelectedIndexChanged += new EventHandler(this.cbo_Cargoarea_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("宋体", 11F);
            this.label5.Location = new Point(40, 90);
            this.label5.Name = "label5";
            this.label5.Size = new Size(37, 15);
            this.label5.TabIndex = 11;
            this.label5.Text = "备注";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("宋体", 11F);
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(10, 22);
            this.label6.Name = "label6";
            this.label6.Size = new Size(67, 15);
            this.label6.TabIndex = 11;
            this.label6.Text = "盘点单号";
            // 
            // Pan_load
            // 
            this.Pan_load.BackColor = SystemColors.Window;
            this.Pan_load.Controls.Add(this.label2);
            this.Pan_load.Controls.Add(this.pictureBox1);
            this.Pan_load.Location = new Point(268, 325);
            this.Pan_load.Name = "Pan_load";
            this.Pan_load.Size = new Size(302, 92);
            this.Pan_load.TabIndex = 113;
            this.Pan_load.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 11F);
            this.label2.ForeColor = Color.Green;
            this.label2.Location = new Point(128, 65);
            this.label2.Name = "label2";
            this.label2.Size = new Size(166, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "正在加载中，请稍后...";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(33, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(80, 71);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lvdata
            // 
            this.lvdata.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader8,
            this.columnHeader9});
            this.lvdata.Font = new Font("宋体", 11F);
            this.lvdata.FullRowSelect = true;
            this.lvdata.GridLines = true;
            this.lvdata.HideSelection = false;
            this.lvdata.Location = new Point(0, 175);
            this.lvdata.Name = "lvdata";
            this.lvdata.Size = new Size(850, 440);
            this.lvdata.TabIndex = 112;
            this.lvdata.UseCompatibleStateImageBehavior = false;
            this.lvdata.View = View.Details;
            this.lvdata.MouseDoubleClick += new MouseEventHandler(this.lvdata_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "物资编号";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "物资名称";
            this.columnHeader3.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "规格型号";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "存放货位";
            this.columnHeader5.Width = 80;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "已盘数量";
            this.columnHeader8.Width = 80;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "盘点数量";
            this.columnHeader9.Width = 80;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 11F);
            this.label1.Location = new Point(644, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(67, 15);
            this.label1.TabIndex = 11;
            this.label1.Text = "盘点日期";
            // 
            // txt_LRemark
            // 
            this.txt_LRemark.BackColor = SystemColors.Window;
            this.txt_LRemark.Font = new Font("宋体", 11F);
            this.txt_LRemark.Location = new Point(80, 86);
            this.txt_LRemark.Name = "txt_LRemark";
            this.txt_LRemark.Size = new Size(759, 24);
            this.txt_LRemark.TabIndex = 2;
            // 
            // txt_Lpo
            // 
            this.txt_Lpo.BackColor = SystemColors.Window;
            this.txt_Lpo.Font = new Font("宋体", 11F);
            this.txt_Lpo.Location = new Point(80, 18);
            this.txt_Lpo.Name = "txt_Lpo";
            this.txt_Lpo.ReadOnly = true;
            this.txt_Lpo.Size = new Size(159, 24);
            this.txt_Lpo.TabIndex = 12;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.txt_LPdate);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cbo_type);
            this.groupBox1.Controls.Add(this.cbo_Warehouse);
            this.groupBox1.Controls.Add(this.cbo_Cargoarea);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txt_LRemark);
            this.groupBox1.Controls.Add(this.txt_Lpo);
            this.groupBox1.Location = new Point(0, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(850, 120);
            this.groupBox1.TabIndex = 111;
            this.groupBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("宋体", 9F);
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(755, 64);
            this.label3.Name = "label3";
            this.label3.Size = new Size(83, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "*双击查看明细";
            // 
            // FrmInventoryAdd
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(850, 621);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.Pan_load);
            this.Controls.Add(this.lvdata);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInventoryAdd";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "盘点单编辑";
            this.Load += new EventHandler(this.FrmInventoryAdd_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)(this.txt_LPdate)).EndInit();
            this.Pan_load.ResumeLayout(false);
            this.Pan_load.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
