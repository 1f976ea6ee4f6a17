/*
 * Tests the warehouse business layer the way the forms use it, against the configured database.
 * Each test builds its own uniquely named records, drives the save, query, approve and delete
 * calls, and then removes what it created. The connection is set once per class. Each instance
 * signs in as the seeded administrator, so the static session in AppConfig (user name, role, date)
 * is filled before any test uses it. The handheld test also needs files in the application folder,
 * and the RFID test talks to a simulated reader over local TCP.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using cyriZa.Common;
using cyriZa.Controls;
using cyriZa.DAL;
using cyriZa.DLL;
using cyriZa.Model;
using UHFNetReader;
using Xunit;

namespace cyriZa.Tests
{
    /// <summary>The warehouse logic (006) as the forms call it, against MariaDB, signed in as the seeded administrator.</summary>
    public class DllTests
    {
        /// <summary>
        /// Runs once before the first instance is built, so every test shares one connection
        /// setting.
        /// </summary>
        static DllTests() { AppCommon.SetCon(); }

        readonly UsersComm users = new UsersComm();
        readonly DLLStorages storages = new DLLStorages();

        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts from a fresh
        /// administrator sign-in even if an earlier test signed in as someone else.
        /// </summary>
        public DllTests()
        {
            string msg;
            Assert.True(users.GetLogoResult("admin", "admin", out msg), msg);
        }

        /// <summary>
        /// Twelve hex characters from a new GUID keep names unique across runs against the same
        /// database, so lookups by name find exactly one row.
        /// </summary>
        static string NewName(string head) { return head + Guid.NewGuid().ToString("N").Substring(0, 12); }

        /// <summary>
        /// Saves new goods with no subsidiary or image rows and returns the id the save reports.
        /// Quantity decides how many stock items are created.
        /// </summary>
        int StockIn(string lno, int qty, int warehouse = 0)
        {
            MWmsdata goods = new MWmsdata { Lno = lno, Lname = "扫描枪", Ltype = "X1", Lqty = qty, LGdate = "2024-01-15", LMonths = 12, LAmount = 99.5,
                LWID = warehouse, LNewUser = AppConfig.UserName, LNewDate = AppConfig.Current_date };
            string msg;
            int id;
            storages.Save(true, goods, new List<MWmsdata_Subsidiary>(), new List<MWmsdata_Image>(), out msg, out id);
            Assert.Equal("新增成功！", msg);
            return id;
        }

        [Fact]
        public void Login_with_the_seeded_user_sets_the_session_and_refuses_a_wrong_password()
        {
            string msg;
            Assert.True(users.GetLogoResult("admin", "admin", out msg));
            Assert.Equal("admin", AppConfig.UserName);
            Assert.Equal("U0001", AppConfig.UserNo);
            Assert.Equal("系统管理员", AppConfig.UserRole);
            Assert.Equal("4C", AppConfig.SysConfig.LPrefix);

            Assert.False(users.GetLogoResult("admin", "wrong", out msg));
            Assert.Equal("密码不正确，请重新输入", msg);
            Assert.False(users.GetLogoResult("nobody", "admin", out msg));
            Assert.Equal("账户不存在，请重新输入", msg);
        }

        [Fact]
        public void Supplier_save_numbers_it_and_the_paged_list_shows_it()
        {
            DLLSuppliers suppliers = new DLLSuppliers();
            string name = NewName("SUP-");
            MSuppliers supplier = new MSuppliers { Lname = name, LContact = "Li", LNewUser = AppConfig.UserName, LNewDate = AppConfig.Current_date };
            string msg, luid;
            Assert.Equal(1, suppliers.GetSave(ref supplier, out msg, out luid));
            Assert.Equal("新增成功！", msg);

            // The filter is concatenated into the query. This is workable only because the name is
            // generated and contains no quotes.
            ListviewitemPage page = suppliers.GetInfo(" and Lname='" + name + "'", new ListviewitemPage(), null);
            Assert.Equal(1, page.nMax);
            // The row's text holds the supplier id, read back with Convert.ToInt32 two lines
            // below.
            ListViewItem row = Assert.Single(page.GetListView().Items.Cast<ListViewItem>());
            Assert.Equal("双击查询", row.SubItems[5].Text);
            MSuppliers back = suppliers.GetInfo(Convert.ToInt32(row.Text));
            Assert.Equal(name, back.Lname);
            Assert.Equal("Li", back.LContact);
            Assert.StartsWith("SL" + DateTime.Now.ToString("yyyyMMdd"), back.Lno);
            // GetDelte works on the page's checked items, so the row must be checked first; it
            // returns the count deleted.
            row.Checked = true;
            Assert.Equal(1, suppliers.GetDelte(page.GetCheckedItems()));
        }

        [Fact]
        public void Warehouse_of_a_cargo_area_is_offered_for_that_area_while_enabled()
        {
            DLLCargoarea areas = new DLLCargoarea();
            DLLWarehouse warehouses = new DLLWarehouse();
            string area = NewName("AREA-"), name = NewName("WH-");
            // The new area's id is not returned, so it is found again by its unique name.
            Assert.True(areas.GetSave(new MCargoarea { Lname = area, LEnabled = true }));
            int cuid = areas.GetInfo(true).Single(x => x.Lname == area).Luid;
            Assert.True(warehouses.GetSave(new MWarehouse { Lname = name, LCuid = cuid, LEnabled = true }));

            // The joined view carries the area name, which shows the warehouse was linked to the
            // area saved above.
            MCargoareaWarehouse saved = warehouses.GetInfo().Single(x => x.Lname == name);
            Assert.Equal(area, saved.LCname);
            Assert.Equal(name, Assert.Single(warehouses.GetInfos(cuid)).Lname);

            // Passing the existing Luid makes this an update. Once disabled, the warehouse is no
            // longer offered for its area.
            Assert.True(warehouses.GetSave(new MWarehouse { Luid = saved.Luid, Lname = name, LCuid = cuid, LEnabled = false }));
            Assert.Empty(warehouses.GetInfos(cuid));
            warehouses.GetDelte(saved.Luid);
            areas.GetDelte(cuid);
        }

        [Fact]
        public void Stock_in_gives_each_item_its_own_EPC_and_approved_goods_stay_unchanged()
        {
            string lno = NewName("WMS-");
            int id = StockIn(lno, 3);
            List<MStockView> stock = storages.GetWmsStocks(id);
            // Three items must give three distinct EPCs, one per unit of quantity.
            Assert.Equal(3, stock.Select(x => x.Lepc).Distinct().Count());
            foreach (MStockView item in stock)
            {
                // 24 hex digits are 12 bytes; decoded, they must read as L followed by 11 digits.
                Assert.Equal(24, item.Lepc.Length);
                Assert.Matches("^L[0-9]{11}$", AppEncryption.HexStringToString(item.Lepc));
                Assert.Equal(0, item.LStatus);
            }
            MVWmsData goods = Assert.Single(storages.GetMWmsdata(lno, ""));
            // The due date is the purchase date 2024-01-15 plus LMonths 12, giving 2025-01-15.
            Assert.Equal("2025-01-15", goods.DQDate);

            Assert.Equal("审核成功！", storages.GetChecks(true, id, 3));
            // Only Luid and a new name are set. After approval the save must refuse the change,
            // and the stored name must stay as first saved.
            MWmsdata change = new MWmsdata { Luid = id, Lname = "changed" };
            string msg;
            int same;
            storages.Save(false, change, new List<MWmsdata_Subsidiary>(), new List<MWmsdata_Image>(), out msg, out same);
            Assert.Equal("修改失败，物资已审核！", msg);
            Assert.Equal("扫描枪", storages.GetMWmsdata(lno, "")[0].Lname);

            // Approval is undone before deleting. GetDelte returns an empty string on success, and
            // the stock items go with the goods.
            storages.GetChecks(false, id, 3);
            Assert.Equal("", storages.GetDelte(id.ToString()));
            Assert.Empty(storages.GetWmsStocks(id));
        }

        [Fact]
        public void Excel_import_round_trip_creates_approved_goods_with_their_tags()
        {
            string name = NewName("XLS-");
            DataTable table = new DataTable();
            table.Columns.Add("物资名称");
            table.Columns.Add("规格型号");
            table.Columns.Add("数量");
            table.Columns.Add("说明");
            // The fourth column is not in the mapping passed to ImportExcel, so it is read from
            // the file but never imported.
            table.Rows.Add(name, "T-1", "2", "not imported");
            string file = Path.Combine(Path.GetTempPath(), name + ".xls");
            ExcelHelper excel = new ExcelHelper();
            Assert.True(excel.RenderToExcel(table, file));

            string msg;
            DataTable read = excel.ExcelToTable(file, out msg);
            Assert.Equal("", msg);
            // Field names and column headers are matched by position: Lname to the first header,
            // Ltype to the second, Lqty to the third.
            string result = storages.ImportExcel(read, new List<string> { "Lname", "Ltype", "Lqty" }, new List<string> { "物资名称", "规格型号", "数量" });
            Assert.Equal("1 条 导入成功！", result);

            MVWmsData goods = Assert.Single(storages.GetMWmsdata(name, ""));
            Assert.Equal("T-1", goods.Ltype);
            Assert.Equal(2, goods.Lqty);
            // Imported goods arrive already approved (status 1) with one stock item per unit, so
            // quantity 2 gives 2 items.
            Assert.Equal(1, goods.LStatus);
            Assert.Equal(2, storages.GetWmsStocks(goods.Luid).Count);
            // Approval must be undone before the delete can remove them.
            Assert.Equal("反审核成功！", storages.GetChecks(false, goods.Luid, 2));
            storages.GetDelte(goods.Luid.ToString());
            File.Delete(file);
        }

        [Fact]
        public void Role_rights_give_the_role_s_users_their_menus_and_buttons()
        {
            DLLCharacter roles = new DLLCharacter();
            string role = NewName("ROLE-"), user = NewName("u");
            // Menu 3 grants both rights. Menu 12 grants the first right but not the second, so
            // only menu 3 is expected in the role's menu list.
            List<MRoses> rights = new List<MRoses>
            {
                new MRoses { LnameUid = 3, Lqx_in = true, Lqx_cx = true },
                new MRoses { LnameUid = 12, Lqx_in = true, Lqx_cx = false }
            };
            // The role id is not returned, so it is read back by its unique name through the
            // generic table helper.
            Assert.Equal(1, roles.GetSave(role, "test", true, 0, rights));
            int roleId = new WarehouseBase<MCharacters>("lt_User_Character").GetEntity("select * from lt_User_Character where Lname='" + role + "'").Luid;
            string msg;
            // The password is stored as a plain MD5 hash here, which sets up the salting check
            // after the first sign-in.
            users.SaveUser(new MUsers { Lname = user, Lpwd = AppEncryption.GetMD5Hash("pw"), Lrose = roleId, LStatus = true }, out msg);
            Assert.Equal("新增成功", msg);
            int userId = users.GetUsers().Single(x => x.Lname == user).Luid;

            Assert.True(users.GetLogoResult(user, "pw", out msg));
            // the MD5 stored before salting is stored salted from this sign-in on, and still signs in
            Assert.NotEqual(AppEncryption.GetMD5Hash("pw"), users.GetUsers().Single(x => x.Luid == userId).Lpwd);
            Assert.True(users.GetLogoResult(user, "pw", out msg));
            Assert.Equal(role, AppConfig.UserRole);
            // Signing in as the new user replaced the administrator session, so the menu list now
            // reflects this role's rights.
            Assert.Equal(new[] { "供应商管理" }, AppCommon.GetQXMenu());
            ToolStrip toolStrip = new ToolStrip();
            // The buttons start in the opposite state to what the rights give. This shows GetQXKZ
            // sets both from the rights for menu 3 rather than leaving them as they were.
            toolStrip.Items.Add(new ToolStripButton { Name = "QXIN", Enabled = false });
            toolStrip.Items.Add(new ToolStripButton { Name = "QXDE", Enabled = true });
            AppCommon.GetQXKZ(toolStrip, 3);
            Assert.True(toolStrip.Items[0].Enabled);
            Assert.False(toolStrip.Items[1].Enabled);

            users.DeleteUsers(userId);
            roles.DeleteUsers(roleId);
            // The role's rights rows are removed by the role id directly.
            new WarehouseBase<MRoses>("lt_User_Character_Sub").UpdateSql("delete from lt_User_Character_Sub where Lcuid = " + roleId);
        }

        [Fact]
        public void Handheld_records_become_outbound_and_return_records_and_move_the_stock()
        {
            int id = StockIn(NewName("PDA-"), 2);
            List<string> epcs = storages.GetWmsStocks(id).Select(x => x.Lepc).ToList();

            // the file pulled from the handheld: the shipped template with the records the handheld added
            Directory.CreateDirectory(AppConfig.AppPath + "assets");
            // The path is relative to AppConfig.AppPath because SaveInboundrecord takes it in that
            // form. The GUID keeps parallel or repeated runs apart.
            string file = "assets\\asset" + Guid.NewGuid() + ".lt";
            File.Copy(AppConfig.AppPath + "assetk.lt", AppConfig.AppPath + file);
            SqllikePDADataHelper handheld = new SqllikePDADataHelper("Data Source=" + AppConfig.AppPath + file);
            // Status 1 here stands for an item taken out and status 0 for one returned. The next
            // record uses 0 for the second EPC.
            Assert.True(handheld.IUData($"insert into lt_OIdata (Lepc,LAuid,LUser,LDate,LRemark,LStatus) values ('{epcs[0]}',{id},'张三','2024-05-01 10:00:00','领用',1)"));
            Assert.True(handheld.IUData($"insert into lt_OIdata (Lepc,LAuid,LUser,LDate,LRemark,LStatus) values ('{epcs[1]}',{id},'李四','2024-05-02 10:00:00','归还',0)"));

            // Both handheld records are processed. Each moves its stock item's status and writes
            // an outbound or return record.
            Assert.Equal(2, new DLLInboundrecord().SaveInboundrecord(file));

            List<MStockView> stock = storages.GetWmsStocks(id);
            Assert.Equal(1, stock.Single(x => x.Lepc == epcs[0]).LStatus);
            Assert.Equal("张三", stock.Single(x => x.Lepc == epcs[0]).LLUser);
            Assert.Equal(0, stock.Single(x => x.Lepc == epcs[1]).LStatus);
            WarehouseBase<MAlarmLog> db = new WarehouseBase<MAlarmLog>("lt_AlarmLog");
            // Outbound records from a handheld carry a fixed text in Lxlh instead of a reader
            // serial.
            Assert.Equal("手持机", db.GetScalar($"select Lxlh from V_OutboundrecordView where Lepc = '{epcs[0]}'"));
            Assert.Equal("归还", db.GetScalar($"select LRemark from V_InboundrecordView where Lepc = '{epcs[1]}'"));
            // Processed records are cleared from the handheld file, and a file named asset.lt is
            // left in the application folder.
            Assert.Equal(0, handheld.GetDataTable("select * from lt_OIdata").Rows.Count);
            Assert.True(File.Exists(AppConfig.AppPath + "asset.lt"));
            File.Delete(AppConfig.AppPath + file);
        }

        [Fact]
        public void Inventory_order_takes_the_warehouse_stock_and_checked_orders_are_deleted_together()
        {
            DLLWarehouse warehouses = new DLLWarehouse();
            string name = NewName("WH-");
            // A warehouse with no cargo area is enough for an inventory order.
            warehouses.GetSave(new MWarehouse { Lname = name, LEnabled = true });
            int wid = warehouses.GetInfo().Single(x => x.Lname == name).Luid;
            int goods = StockIn(NewName("INV-"), 2, wid);

            DLLInventory inventory = new DLLInventory();
            string msg, lno;
            int first, second;
            // Saving a stocktake order copies the warehouse's goods into lines: book quantity
            // LPqty is 2 from the stock-in, and counted quantity LYqty starts at 0.
            inventory.Save(new MInventory { Ltype = "全盘", LPdate = "2024-06-01", LWuid = wid, Luser = AppConfig.UserName, LdateTime = AppConfig.Current_date }, out msg, out lno, out first);
            Assert.Equal("新增成功！", msg);
            Assert.StartsWith("PD", lno);
            MInventoryQuerySub line = Assert.Single(inventory.GetUpdateInfo_Sub(first));
            Assert.Equal(goods, line.LAuid);
            Assert.Equal(2L, line.LPqty);
            Assert.Equal(0m, line.LYqty);

            inventory.Save(new MInventory { Ltype = "抽盘", LPdate = "2024-06-02", LWuid = wid }, out msg, out lno, out second);
            // Ids go as one comma-separated string, and both orders and their lines are removed
            // together.
            inventory.GetDelte(first + "," + second);
            // A missing order comes back as an empty entity with Luid 0, not as null.
            Assert.Equal(0, inventory.GetUpdateInfos(first).Luid);
            Assert.Equal(0, inventory.GetUpdateInfos(second).Luid);
            Assert.Empty(inventory.GetUpdateInfo_Sub(first));
            warehouses.GetDelte(wid);
        }

        [Fact]
        public void RFID_helper_reports_a_tag_the_reader_sends_once_with_reader_serial_and_antenna()
        {
            // Port 0 lets the system pick a free port, which reader.Port then reports. The four
            // bytes come back as the serial string 1234ABCD.
            using (SimReader reader = new SimReader("127.0.0.1", 0, 0xAB, new byte[] { 0x12, 0x34, 0xAB, 0xCD }))
            {
                reader.PutTag("4C3030303030303030303031", 0x02);
                List<string> seen = new List<string>();
                DLLRFIDHelper helper = new DLLRFIDHelper { cameraHelper = new CameraHelper() };
                // The delegate may run off the test thread, so the list is locked on every access.
                helper.SetRFID_EPCDelegate((epc, serial, ant) => { lock (seen) seen.Add(epc + "|" + serial + "|" + ant); });

                Assert.Equal(0, helper.OpenByTcp(reader.Port, "127.0.0.1"));
                Assert.Equal(0, helper.GetSeriaNo());
                Assert.Equal("1234ABCD", helper.SeriaNo);
                helper.SetMode(0x01);
                // Polls every 50 ms for up to 60 rounds, about three seconds, stopping as soon as
                // a tag is reported.
                for (int i = 0; i < 60 && seen.Count == 0; i++)
                {
                    helper.GetRealtiemeData(true);
                    Thread.Sleep(50);
                }
                // Six more polls over about 0.6 s give the helper a chance to report the tag
                // again. The assertion below requires exactly one report.
                for (int i = 0; i < 6; i++)
                {
                    helper.GetRealtiemeData(true);
                    Thread.Sleep(100);
                }
                Assert.Equal(0, helper.CloseByTcp());
                lock (seen)
                    Assert.Equal(new[] { "4C3030303030303030303031|1234ABCD|0010" }, seen);
            }
        }
    }
}
