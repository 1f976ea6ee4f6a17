/*
 * Drives the warehouse program's windows through their real forms. These cover login, the main
 * window, help, suppliers, stock taking and handheld sync. Actions go through WmsFormsUi, which
 * records each message shown and answers prompts; results are checked on screen and in the
 * database. Most tests first sign in as admin through FrmLogin. The handheld tests point
 * MEDIADEVICES_DEVICE at a temporary folder named like the device and read the database the
 * program writes there with SqllikePDADataHelper. Dispose clears that variable so the next test
 * starts with no handheld connected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using cyriZa.basis;
using cyriZa.Common;
using cyriZa.Controls;
using cyriZa.DAL;
using cyriZa.DLL;
using cyriZa.Model;
using cyriZa.PublicFrm;
using cyriZa.Storage;
using DevComponents.DotNetBar;
using Xunit;

namespace cyriZa.Tests
{
    /// <summary>The warehouse program's windows (003) driven under Xvfb against MariaDB, signed in through the login form.</summary>
    public class WmsFormsTests : IDisposable
    {
        /// <summary>
        /// The path, below the device folder, of the database file the program writes; the handheld
        /// checks open it directly.
        /// </summary>
        const string DeviceFile = "内部存储设备/prirora/assets/asset.lt";

        static WmsFormsTests()
        {
            AppConfig.AppPath = AppDomain.CurrentDomain.BaseDirectory;
            AppCommon.SetCon();
        }

        readonly WmsFormsUi ui = new WmsFormsUi();
        readonly WarehouseBase<MSuppliers> db = new WarehouseBase<MSuppliers>("lt_Suppliers");

        /// <summary>
        /// Sync_needs_a_connected_handheld_of_the_brand relies on this clearing, since it expects
        /// no device at first.
        /// </summary>
        public void Dispose()
        {
            ui.Dispose();
            Environment.SetEnvironmentVariable("MEDIADEVICES_DEVICE", null);
        }

        static string NewName(string head) { return head + Guid.NewGuid().ToString("N").Substring(0, 10); }

        /// <summary>The login form with the given user and password after 登录.</summary>
        FrmLogin Login(string user, string pwd)
        {
            FrmLogin login = new FrmLogin();
            login.Show();
            WmsFormsUi.Get<TextBox>(login, "txt_Uname").Text = user;
            WmsFormsUi.Get<TextBox>(login, "txt_Upwd").Text = pwd;
            WmsFormsUi.Click(login, "btn_Login_Click");
            return login;
        }

        void SignIn()
        {
            using (FrmLogin login = Login("admin", "admin"))
            {
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
        }

        /// <summary>A connected handheld: a folder named after the model (MediaDevices stand-in).</summary>
        static string Handheld()
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "LT-C9070");
            Directory.CreateDirectory(root);
            Environment.SetEnvironmentVariable("MEDIADEVICES_DEVICE", root);
            Directory.CreateDirectory(AppConfig.AppPath + "assets");
            return root;
        }

        /// <summary>A cargo area and warehouse holding two kinds of goods (2 + 1 tags); returns (area, warehouse).</summary>
        static Tuple<int, int> WarehouseWithStock(out List<string> lnos)
        {
            string area = NewName("区"), house = NewName("库");
            Assert.True(new DLLCargoarea().GetSave(new MCargoarea { Lname = area, LEnabled = true }));
            int cuid = new DLLCargoarea().GetInfo(true).Single(x => x.Lname == area).Luid;
            Assert.True(new DLLWarehouse().GetSave(new MWarehouse { Lname = house, LCuid = cuid, LEnabled = true }));
            // The warehouse is looked up through its area, which also checks that LCuid was saved.
            int wuid = new DLLWarehouse().GetInfos(cuid).Single(x => x.Lname == house).Luid;
            lnos = new List<string> { NewName("PD-"), NewName("PD-") };
            for (int i = 0; i < 2; i++)
            {
                MWmsdata goods = new MWmsdata { Lno = lnos[i], Lname = "盘点物资", Ltype = "T" + i, Lqty = 2 - i, LGdate = "2024-01-15", LMonths = 12,
                    LAmount = 10, LWID = wuid, LNewUser = AppConfig.UserName, LNewDate = AppConfig.Current_date };
                string msg;
                int id;
                new DLLStorages().Save(true, goods, new List<MWmsdata_Subsidiary>(), new List<MWmsdata_Image>(), out msg, out id);
                Assert.Equal("新增成功！", msg);
            }
            return Tuple.Create(cuid, wuid);
        }

        /// <summary>FrmInventoryAdd for a new order of the given warehouse, saved.</summary>
        FrmInventoryAdd NewInventoryOrder(Tuple<int, int> place)
        {
            // Val_Luid 0 opens the form for a new order rather than an existing one.
            FrmInventoryAdd add = new FrmInventoryAdd { Val_Luid = 0 };
            add.Show();
            WmsFormsUi.Get<ComboBox>(add, "cbo_Cargoarea").SelectedValue = place.Item1;
            WmsFormsUi.Get<ComboBox>(add, "cbo_Warehouse").SelectedValue = place.Item2;
            WmsFormsUi.Click(add, "QXCX_Click");
            Assert.Equal("新增成功！", ui.LastMessage);
            WmsFormsUi.PumpUntil(() => !WmsFormsUi.Get<Panel>(add, "Pan_load").Visible);
            return add;
        }

        [Fact]
        public void Login_refuses_a_wrong_or_empty_password_and_signs_in_the_seeded_user()
        {
            using (FrmLogin login = Login("admin", "wrong"))
            {
                // A wrong password and an empty one give the same message, and neither closes the
                // form with OK.
                Assert.Equal("密码不正确，请重新输入", ui.LastMessage);
                Assert.NotEqual(DialogResult.OK, login.DialogResult);
            }
            using (FrmLogin login = Login("admin", ""))
            {
                Assert.Equal("密码不正确，请重新输入", ui.LastMessage);
                Assert.NotEqual(DialogResult.OK, login.DialogResult);
            }
            using (FrmLogin login = Login("", "admin"))
            {
                // An empty user name is reported as an unknown account.
                Assert.Equal("账户不存在，请重新输入", ui.LastMessage);
            }
            SignIn();
            Assert.Equal("admin", AppConfig.UserName);
            // the next start offers the last user
            using (FrmLogin login = new FrmLogin())
            {
                login.Show();
                // After the sign-in, a new login form starts with the last user's name filled in.
                Assert.Equal("admin", WmsFormsUi.Get<TextBox>(login, "txt_Uname").Text);

                // 服务器设置 opens the server panel with its 保存 button whole, however the form scaled
                login.GetType().GetMethod("lnk_Server_LinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(login, new object[] { null, new LinkLabelLinkClickedEventArgs(null) });
                GroupBox server = WmsFormsUi.Get<GroupBox>(login, "grp_Server");
                // Both the panel and its button must fit inside their parents, so the button is
                // not cut off.
                Assert.True(server.Bottom <= login.ClientSize.Height && WmsFormsUi.Get<ButtonX>(login, "btn_SaveSer").Bottom <= server.Height);
            }
        }

        [Fact]
        public void Help_opens_the_help_file_in_the_chm_viewer()
        {
            SignIn();
            // The ids of any viewer already running are kept, so only a viewer opened by this
            // click is matched.
            int[] before = System.Diagnostics.Process.GetProcessesByName("xchm").Select(p => p.Id).ToArray();
            FrmMain main = new FrmMain();
            try
            {
                main.Show();
                WmsFormsUi.Click(main, "ButtonItem11_Click_1");
                System.Diagnostics.Process viewer = null;
                WmsFormsUi.PumpUntil(() => (viewer = System.Diagnostics.Process.GetProcessesByName("xchm").FirstOrDefault(p => !before.Contains(p.Id))) != null);
                // /proc cmdline separates its arguments with NUL and ends with one. After
                // trimming, the text ends with the last argument, the help file path.
                Assert.EndsWith("help.chm", File.ReadAllText("/proc/" + viewer.Id + "/cmdline").TrimEnd('\0'));
                viewer.Kill();
            }
            finally
            {
                // blg is cleared through WmsFormsUi.Set before Dispose, as in the other test that
                // shows FrmMain.
                WmsFormsUi.Set(main, "blg", false);
                main.Dispose();
            }
        }

        [Fact]
        public void Main_window_shows_the_menu_by_rights_and_the_start_tab_and_opens_a_screen_as_a_tab()
        {
            SignIn();
            FrmMain main = new FrmMain();
            try
            {
                main.Show();
                WmsFormsUi.Pump();
                SideBar bar = WmsFormsUi.Get<SideBar>(main, "sideBar1");
                // The side bar shows these panels, in this order.
                Assert.Equal(new[] { "系统设置", "基础数据", "无人监控", "入库管理", "出库管理", "库存管理", "帮助关于" }, bar.Panels.Select(p => p.Text));
                List<string> rights = AppCommon.GetQXMenu();
                Assert.Contains("供应商管理", rights);
                // Each menu item named in the user's rights is enabled.
                foreach (BaseItem item in bar.Panels.SelectMany(p => p.SubItems).Where(i => rights.Contains(i.Text)))
                {
                    Assert.True(item.Enabled, item.Text);
                }
                Assert.Equal("用户：admin", WmsFormsUi.Get<LabelItem>(main, "lbl_user").Text);
                Assert.Equal("角色：" + AppConfig.UserRole, WmsFormsUi.Get<LabelItem>(main, "lbl_rose").Text);

                // the start tab, with the figures of the database
                TabStrip tabs = WmsFormsUi.Get<TabStrip>(main, "tabStrip1");
                // On opening, the home screen FrmInitial is the only MDI child.
                FrmInitial start = Assert.IsType<FrmInitial>(main.MdiChildren.Single());
                Assert.Equal("首页", tabs.Tabs[0].Text);
                // The home tab has no close button.
                Assert.False(tabs.Tabs[0].CloseButtonVisible);
                Assert.Equal("物资总数：" + db.GetScalar("select COUNT(Luid) from v_wmsdata"), WmsFormsUi.Get<Label>(start, "lbl_ZS").Text);
                // The monthly grid has 12 rows.
                Assert.Equal(12, WmsFormsUi.Get<DataGridView>(start, "dgv_Month").Rows.Count);

                // 基础数据 > 供应商管理 opens its screen once, as a tab
                bar.Controls.OfType<Button>().Single(b => b.Text == "基础数据").PerformClick();
                Button suppliers = bar.Controls.OfType<Button>().Single(b => b.Text == "供应商管理");
                suppliers.PerformClick();
                // A second click does not open a second window; the test checks there is only one.
                suppliers.PerformClick();
                WmsFormsUi.Pump();
                Assert.Single(main.MdiChildren.OfType<FrmSuppliers>());
                Assert.Equal(new[] { "首页", "供应商管理" }, tabs.Tabs.Select(t => t.Text));

                // closing asks first; Cancel keeps the window
                ui.Answer = DialogResult.Cancel;
                main.Close();
                Assert.Equal("你确定要退出仓储系统吗？", ui.LastMessage);
                Assert.False(main.IsDisposed);
            }
            finally
            {
                WmsFormsUi.Set(main, "blg", false);
                main.Dispose();
            }
        }

        [Fact]
        public void Suppliers_are_added_queried_edited_and_deleted()
        {
            SignIn();
            string name = NewName("供应商");
            using (FrmSuppliers list = new FrmSuppliers())
            {
                list.Show();
                WmsFormsUi.Click(list, "QXIN_Click");
                FrmSuppliersAdd add = WmsFormsUi.Get<FrmSuppliersAdd>(list, "frmSuppliersAdd");
                WmsFormsUi.Get<TextBox>(add, "txt_Lname").Text = name;
                WmsFormsUi.Get<TextBox>(add, "txt_LContact").Text = "王五";
                WmsFormsUi.Click(add, "QXSave_Click");
                Assert.Equal("新增成功！", ui.LastMessage);
                // Saving fills in a generated number starting with SL.
                Assert.StartsWith("SL", WmsFormsUi.Get<TextBox>(add, "txt_Lno").Text);
                add.Close();

                WmsFormsUi.Get<TextBox>(list, "txt_Lname").Text = name;
                WmsFormsUi.Click(list, "QXCX_Click");
                ListView rows = WmsFormsUi.Get<ListviewitemPage>(list, "listviewitemPage1").GetListView();
                ListViewItem row = Assert.Single(rows.Items.Cast<ListViewItem>());
                // The name is in the third column; the first holds the Luid.
                Assert.Equal(name, row.SubItems[2].Text);

                row.Selected = true;
                WmsFormsUi.Click(list, "QXUP_Click");
                FrmSuppliersAdd edit = WmsFormsUi.Get<FrmSuppliersAdd>(list, "frmSuppliersAdd");
                Assert.Equal("王五", WmsFormsUi.Get<TextBox>(edit, "txt_LContact").Text);
                WmsFormsUi.Get<TextBox>(edit, "txt_Lbuyer").Text = "赵六";
                WmsFormsUi.Click(edit, "QXSave_Click");
                Assert.Equal("修改成功！", ui.LastMessage);
                // The item's text is the supplier's Luid.
                Assert.Equal("赵六", db.GetScalar($"select Lbuyer from lt_Suppliers where Luid = {row.Text}"));
                edit.Close();

                // The list is queried again before deleting, and the delete acts on checked items.
                WmsFormsUi.Click(list, "QXCX_Click");
                rows = WmsFormsUi.Get<ListviewitemPage>(list, "listviewitemPage1").GetListView();
                rows.Items[0].Checked = true;
                WmsFormsUi.Click(list, "QXDE_Click");
                Assert.Equal("是否删除选择数据？", ui.LastMessage);
                Assert.Empty(rows.Items);
                Assert.Equal(0L, Convert.ToInt64(db.GetScalar($"select count(*) from lt_Suppliers where Lname = '{name}'")));
            }
        }

        [Fact]
        public void Stock_taking_order_is_made_from_a_warehouse_viewed_exported_and_deleted()
        {
            SignIn();
            List<string> lnos;
            Tuple<int, int> place = WarehouseWithStock(out lnos);
            string no;
            using (FrmInventoryAdd add = NewInventoryOrder(place))
            {
                no = WmsFormsUi.Get<TextBox>(add, "txt_Lpo").Text;
                // New stock-taking orders are numbered with the PD prefix.
                Assert.StartsWith("PD", no);
                ListView items = WmsFormsUi.Get<ListView>(add, "lvdata");
                Assert.Equal(lnos.OrderBy(x => x), items.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).OrderBy(x => x));
                // The first goods, saved with quantity 2, shows 2 in column 6 of its line.
                Assert.Equal("2", items.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == lnos[0]).SubItems[6].Text);
            }

            using (FrmInventory list = new FrmInventory())
            {
                list.Show();
                WmsFormsUi.Get<TextBox>(list, "txt_Lno").Text = no;
                // a start date alone finds the order made today
                WmsFormsUi.Get<DevComponents.Editors.DateTimeAdv.DateTimeInput>(list, "txt_date1").Text = DateTime.Now.ToString("yyyy-MM-dd");
                WmsFormsUi.Click(list, "QXCX_Click");
                ListView rows = WmsFormsUi.Get<ListviewitemPage>(list, "listviewitemPage1").GetListView();
                ListViewItem row = Assert.Single(rows.Items.Cast<ListViewItem>());

                // 查看 opens the order with its lines; 导出 writes them to an Excel file
                row.Selected = true;
                WmsFormsUi.Click(list, "QXUP_Click");
                FrmInventoryAdd view = WmsFormsUi.Get<FrmInventoryAdd>(list, "frmInventoryAdd");
                WmsFormsUi.PumpUntil(() => !WmsFormsUi.Get<Panel>(view, "Pan_load").Visible);
                Assert.Equal(no, WmsFormsUi.Get<TextBox>(view, "txt_Lpo").Text);
                Assert.Equal(place.Item2, WmsFormsUi.Get<ComboBox>(view, "cbo_Warehouse").SelectedValue);
                string file = Path.Combine(Path.GetTempPath(), NewName("pd") + ".xls");
                // Registers what to do when the export dialog opens: fill in the path and export.
                // The click on the next action then opens the dialog.
                ui.OnDialog<FrmExportcs>(d =>
                {
                    WmsFormsUi.Get<TextBox>(d, "txt_Path").Text = file;
                    WmsFormsUi.Click(d, "btn_Export_Click");
                });
                WmsFormsUi.Click(view, "toolStripButton2_Click");
                Assert.Equal("导出成功！", ui.LastMessage);
                string msg;
                DataTable sheet = new ExcelHelper().ExcelToTable(file, out msg);
                // Column 1 of the exported sheet holds the goods numbers, matched here regardless
                // of order.
                Assert.Equal(lnos.OrderBy(x => x), sheet.Rows.Cast<DataRow>().Select(r => r[1].ToString()).OrderBy(x => x));
                view.Close();

                // Deletion acts on checked orders.
                row.Checked = true;
                WmsFormsUi.Click(list, "QXDE_Click");
                Assert.Equal("是否删除选择的单据？", ui.LastMessage);
                Assert.Empty(rows.Items);
                Assert.Equal(0L, Convert.ToInt64(db.GetScalar($"select count(*) from lt_Inventory where Lno = '{no}'")));
            }
        }

        [Fact]
        public void Stock_taking_order_goes_to_the_handheld_and_its_counts_come_back()
        {
            SignIn();
            List<string> lnos;
            Tuple<int, int> place = WarehouseWithStock(out lnos);
            string device = Handheld();
            using (FrmInventoryAdd add = NewInventoryOrder(place))
            {
                WmsFormsUi.Click(add, "toolStripButton1_Click_1");
                // The push writes all three tags (2 + 1) of the warehouse to the device database.
                Assert.Equal("已推送至手持机，盘点数量：3", ui.LastMessage);
                SqllikePDADataHelper handheld = new SqllikePDADataHelper("Data Source=" + Path.Combine(device, DeviceFile));
                DataTable tags = handheld.GetDataTable("select Lepc, Lno from lt_inventory");
                Assert.Equal(3, tags.Rows.Count);

                // the handheld counts one tag of the first goods
                string epc = tags.Rows.Cast<DataRow>().First(r => r["Lno"].ToString() == lnos[0])["Lepc"].ToString();
                // Counting is simulated by marking one tag of the first goods as counted, directly
                // in the device database.
                Assert.True(handheld.IUData($"update lt_inventory set LStatus = 1, Luser = '张三', LPdate = '2024-06-01' where Lepc = '{epc}'"));
                WmsFormsUi.Click(add, "toolStripButton1_Click");
                // Fetching the records back takes only the one counted record.
                Assert.Equal("已获取盘点记录数量：1", ui.LastMessage);
                WmsFormsUi.PumpUntil(() => !WmsFormsUi.Get<Panel>(add, "Pan_load").Visible);
                ListViewItem line = WmsFormsUi.Get<ListView>(add, "lvdata").Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == lnos[0]);
                // Column 5 of the first goods' line shows one tag counted.
                Assert.Equal("1", line.SubItems[5].Text);

                // 导入库存 puts back in stock the counted tag only, not the two the handheld missed
                string inList = "'" + string.Join("','", tags.Rows.Cast<DataRow>().Select(r => r["Lepc"].ToString())) + "'";
                // All three tags are marked as out first, so the effect of the import can be seen.
                db.UpdateSql($"update lt_Stock set LStatus = 1 where Lepc in ({inList})");
                WmsFormsUi.Click(add, "QXSH_Click");
                Assert.Equal("更新成功，请查看库存！", ui.LastMessage);
                DataTable inStock = db.GetDataTable($"select Lepc from lt_Stock where LStatus = 0 and Lepc in ({inList})");
                // Only the counted tag returns to status 0; the two uncounted ones stay out.
                Assert.Equal(new[] { epc }, inStock.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            }
        }

        [Fact]
        public void Sync_pushes_the_stock_to_the_handheld_and_takes_its_records_back()
        {
            SignIn();
            string lno = NewName("TB-");
            MWmsdata goods = new MWmsdata { Lno = lno, Lname = "同步物资", Ltype = "S1", Lqty = 1, LGdate = "2024-01-15", LMonths = 12, LAmount = 10,
                LNewUser = AppConfig.UserName, LNewDate = AppConfig.Current_date };
            string msg;
            int id;
            new DLLStorages().Save(true, goods, new List<MWmsdata_Subsidiary>(), new List<MWmsdata_Image>(), out msg, out id);
            string device = Handheld();
            using (FrmTBData sync = new FrmTBData())
            {
                sync.Show();
                WmsFormsUi.Click(sync, "buttonX1_Click");
                // The next-to-last message is the prompt to close the handheld app; the push
                // follows once it is answered.
                Assert.Equal("请先退出手持机APP后再操作，是否已退出？", ui.Messages[ui.Messages.Count - 2]);
                Assert.StartsWith("已推送至手持机，物资数量：", ui.LastMessage);
                SqllikePDADataHelper handheld = new SqllikePDADataHelper("Data Source=" + Path.Combine(device, DeviceFile));
                string epc = handheld.GetDataTable($"select Lepc from lt_wmsdata where Lno = '{lno}'").Rows[0][0].ToString();

                // the handheld lends the goods out
                Assert.True(handheld.IUData($"insert into lt_OIdata (Lepc,LAuid,LUser,LDate,LRemark,LStatus) values ('{epc}',{id},'张三','2024-06-01 09:00:00','领用',1)"));
                WmsFormsUi.Click(sync, "buttonX2_Click");
                Assert.Equal("已下载入库记录：1\r\n手持机出入库记录已清空！", ui.LastMessage);
                // The downloaded record takes the tag out of stock (status 1) and logs an outbound
                // record under the handheld's user.
                Assert.Equal(1, Convert.ToInt32(db.GetScalar($"select LStatus from lt_stock where Lepc = '{epc}'")));
                Assert.Equal("张三", db.GetScalar($"select LUsers from lt_outboundrecord where Lepc = '{epc}'"));
                // The device's records table is emptied after the download.
                Assert.Equal(0, handheld.GetDataTable("select * from lt_OIdata").Rows.Count);
                Assert.True(WmsFormsUi.Get<ButtonX>(sync, "btn_Up").Enabled);
            }
        }

        [Fact]
        public void Sync_needs_a_connected_handheld_of_the_brand()
        {
            // No sign-in here, and the device variable is unset because Dispose clears it after
            // each test.
            using (FrmTBData sync = new FrmTBData())
            {
                sync.Show();
                WmsFormsUi.Click(sync, "buttonX1_Click");
                Assert.Equal("请连接手持机后重试！", ui.LastMessage);
                // A device folder whose name is not the expected model is refused with the brand
                // message.
                string other = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "OtherPhone");
                Directory.CreateDirectory(other);
                Environment.SetEnvironmentVariable("MEDIADEVICES_DEVICE", other);
                WmsFormsUi.Click(sync, "buttonX2_Click");
                Assert.Equal("请连接灵天品牌的手持机后重试！", ui.LastMessage);
                // The download button stays enabled after a refusal.
                Assert.True(WmsFormsUi.Get<ButtonX>(sync, "btn_Dw").Enabled);
            }
        }
    }
}
