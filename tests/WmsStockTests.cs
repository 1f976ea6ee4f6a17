/*
 * Drives the goods-in and stock screens the way a user would: it fills their private controls,
 * calls their handlers by reflection and checks the message boxes, lists, database rows and files
 * they produce. Each test first stocks in goods under a name with a random suffix, or creates its
 * own records, so searches in the shared MariaDB find only its own rows. Search and Found are
 * shared with WmsOutTests. They check that a screen's search runs as a prepared statement and that
 * its date bounds work. A static constructor sets up the application once, and each instance logs
 * in as admin. WmsFormsUi answers the message boxes and the registered dialogs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using cyriZa.Common;
using cyriZa.Controls;
using cyriZa.DAL;
using cyriZa.DLL;
using cyriZa.Model;
using cyriZa.PublicFrm;
using cyriZa.Storage;
using ReaderB;
using Xunit;

namespace cyriZa.Tests
{
    /// <summary>The warehouse program's goods-in and stock screens (物资采购, 物资批量导入, 批量发卡, 归还记录, 即时库存) under Xvfb against MariaDB.</summary>
    public class WmsStockTests : IDisposable
    {
        static WmsStockTests()
        {
            AppConfig.AppPath = AppDomain.CurrentDomain.BaseDirectory;
            // Runs once, before the first instance, so the instance fields and every test have
            // AppPath and the connection setup.
            AppCommon.SetCon();
        }

        readonly WmsFormsUi ui = new WmsFormsUi();
        /// <summary>
        /// Only its raw SQL calls are used. Each query names its own table.
        /// </summary>
        readonly WarehouseBase<MSuppliers> db = new WarehouseBase<MSuppliers>("lt_Suppliers");

        public WmsStockTests()
        {
            string msg;
            // xUnit builds one instance per test, so every test logs in afresh.
            Assert.True(new UsersComm().GetLogoResult("admin", "admin", out msg), msg);
        }

        public void Dispose()
        {
            ui.Dispose();
            // The handheld test points MEDIADEVICES_DEVICE at a temporary folder. Clearing it here
            // keeps later tests from seeing that folder.
            Environment.SetEnvironmentVariable("MEDIADEVICES_DEVICE", null);
        }

        /// <summary>
        /// Takes the first 10 hex digits of a new GUID. For example, "KC-" becomes "KC-" followed
        /// by 10 hex digits, so goods and places are unique to each run.
        /// </summary>
        static string NewName(string head) { return head + Guid.NewGuid().ToString("N").Substring(0, 10); }

        static object Call(object form, string method, params object[] args)
        {
            // Calls a private instance method by name and returns its result. The args must match
            // that method's parameters.
            return form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>Goods of the given quantity stocked in (not approved); returns their id.</summary>
        static int StockIn(string lno, int qty)
        {
            string msg;
            int id;
            new DLLStorages().Save(true, new MWmsdata { Lno = lno, Lname = "标签物资", Ltype = "P1", Lqty = qty, LGdate = "2024-01-15", LMonths = 12,
                LNewUser = AppConfig.UserName, LNewDate = AppConfig.Current_date }, new List<MWmsdata_Subsidiary>(), new List<MWmsdata_Image>(), out msg, out id);
            // Any other message means nothing was stored, so the test stops before using the id.
            Assert.Equal("新增成功！", msg);
            return id;
        }

        static ListViewItem Row(FrmStorages list, string lno)
        {
            WmsFormsUi.Get<TextBox>(list, "txt_Name").Text = lno;
            WmsFormsUi.Click(list, "QXCX_Click");
            // Exactly one document must match. It is selected so that 审核, QXUP and QXDE act on it.
            ListViewItem row = Assert.Single(WmsFormsUi.Get<ListView>(list, "lvdata").Items.Cast<ListViewItem>());
            row.Selected = true;
            return row;
        }

        /// <summary>Clicks 查询: the search must reach MariaDB as prepared statements (the values as parameters).</summary>
        internal static void Search(Form form)
        {
            // The Value column of SHOW GLOBAL STATUS for Com_stmt_execute counts prepared
            // statements executed on the server. It is read through a fresh connection before and
            // after the search.
            Func<long> executed = () => Convert.ToInt64(new WarehouseBase<MSuppliers>("lt_Suppliers").GetDataTable("show global status like 'Com_stmt_execute'").Rows[0][1]);
            long before = executed();
            WmsFormsUi.Click(form, "QXCX_Click");
            // If the count did not grow, the search sent no prepared statement, so its values were
            // not sent as parameters.
            Assert.True(executed() > before, form.Name + ": no prepared statement");
        }

        /// <summary>Searches a list screen by name and dates; returns the rows listed.</summary>
        internal static int Found(Form form, string name, string from, string to)
        {
            WmsFormsUi.Get<TextBox>(form, "txt_Name").Text = name;
            // An empty text leaves that bound of the date range open.
            WmsFormsUi.Get<DevComponents.Editors.DateTimeAdv.DateTimeInput>(form, "txt_date1").Text = from;
            WmsFormsUi.Get<DevComponents.Editors.DateTimeAdv.DateTimeInput>(form, "txt_date2").Text = to;
            Search(form);
            FieldInfo page = form.GetType().GetField("listviewitemPage1", BindingFlags.NonPublic | BindingFlags.Instance);
            // Screens with a paging control list their rows in its ListView. Otherwise the rows
            // are read from lvdata.
            return (page == null ? WmsFormsUi.Get<ListView>(form, "lvdata") : ((ListviewitemPage)page.GetValue(form)).GetListView()).Items.Count;
        }

        [Fact]
        public void Goods_screens_find_a_name_with_a_quote_in_a_date_range_through_parameters()
        {
            string lno = NewName("Q'");
            int id = StockIn(lno, 1);
            // Backdates every date the four screens filter on to 2024-06-03, so one range checks
            // them all.
            db.UpdateSql($"update lt_wmsdata set LRKDate = '2024-06-03 10:00:00' where Luid = {id}");
            db.UpdateSql($"update lt_Stock set LDateTime = '2024-06-03 10:00:00' where LAuid = {id}");
            // The inbound record is dated 16:30. Finding it with an end date of 2024-06-03 shows
            // the end date covers the whole day, not only midnight.
            db.UpdateSql($"insert into lt_inboundrecord (LAuid, LDatetime) values ({id}, '2024-06-03 16:30:00')");
            foreach (Form form in new Form[] { new FrmStorages(), new FrmPrint(), new FrmStocks(), new FrmInboundrecord() })
            {
                using (form)
                {
                    form.Show();
                    Assert.Equal(1, Found(form, lno, "2024-06-03", "2024-06-03"));
                    // A range starting the next day, or ending the day before, must find nothing,
                    // with the other bound left empty.
                    Assert.Equal(0, Found(form, lno, "2024-06-04", ""));
                    Assert.Equal(0, Found(form, lno, "", "2024-06-02"));
                }
            }
        }

        [Fact]
        public void Purchase_document_of_two_goods_is_saved_approved_and_shows_in_current_stock()
        {
            string area = NewName("区"), house = NewName("库"), place = NewName("位"), lno = NewName("CG-");
            // Builds a chain of area, warehouse and position. Each id is found by its unique name,
            // because the saves do not return it.
            Assert.True(new DLLCargoarea().GetSave(new MCargoarea { Lname = area, LEnabled = true }));
            int cuid = new DLLCargoarea().GetInfo(true).Single(x => x.Lname == area).Luid;
            Assert.True(new DLLWarehouse().GetSave(new MWarehouse { Lname = house, LCuid = cuid, LEnabled = true }));
            int wuid = new DLLWarehouse().GetInfos(cuid).Single(x => x.Lname == house).Luid;
            string msg;
            new DLLPositions().GetSave(new MPositions { Lname = place, Lno = place, LWuid = wuid, LEnabled = true }, out msg);
            int puid = new DLLPositions().GetWarehouseHW(wuid, true).Single(x => x.Lname == place).Luid;
            string image = Path.Combine(Path.GetTempPath(), NewName("img") + ".png");
            using (Bitmap bitmap = new Bitmap(4, 4))
                bitmap.Save(image, System.Drawing.Imaging.ImageFormat.Png);

            using (FrmStorages list = new FrmStorages())
            {
                list.Show();
                WmsFormsUi.Click(list, "QXIN_Click");
                // QXIN keeps the add form in the list's frmStoragesAdd field, which is how the
                // test reaches it.
                FrmStoragesAdd add = WmsFormsUi.Get<FrmStoragesAdd>(list, "frmStoragesAdd");
                WmsFormsUi.Get<TextBox>(add, "txt_Lno").Text = lno;
                WmsFormsUi.Get<TextBox>(add, "txt_Lname").Text = "笔记本电脑";
                WmsFormsUi.Get<TextBox>(add, "txt_Ltype").Text = "T14";
                WmsFormsUi.Get<TextBox>(add, "txt_Lqty").Text = "2";
                WmsFormsUi.Get<TextBox>(add, "txt_LAmount").Text = "4999.5";
                WmsFormsUi.Get<ComboBox>(add, "cbo_Cargoarea").SelectedValue = cuid;
                WmsFormsUi.Get<ComboBox>(add, "cbo_Warehouse").SelectedValue = wuid;
                WmsFormsUi.Get<ComboBox>(add, "cbo_Positions").SelectedValue = puid;
                TextBox remark = WmsFormsUi.Get<TextBox>(add, "txt_LRemark");
                // Checks that the remark box lies wholly inside its group box, where a user can
                // see it.
                Assert.True(WmsFormsUi.Get<GroupBox>(add, "groupBox1").DisplayRectangle.Contains(remark.Bounds));
                remark.Text = "二楼东侧";
                // Nine cells make up one sub-item row. The second cell is the item name, which is
                // checked after reopening.
                WmsFormsUi.Get<DataGridView>(add, "dgv_Sub").Rows.Add("配件", "电源适配器", "65W", "1", "199", "个", "", "", "");
                Call(add, "AddImage", image);
                WmsFormsUi.Click(add, "QXSave_Click");
                Assert.Equal("新增成功！", ui.LastMessage);
                // The remark is read back from the table, showing that it is saved and not only
                // shown.
                Assert.Equal("二楼东侧", db.GetScalar($"select LRemark from lt_wmsdata where Lno = '{lno}'"));
                add.Close();

                // the list shows the document where it is stored; 审核 approves it
                ListViewItem row = Row(list, lno);
                // SubItems 0, 2, 4, 7, 8, 9 and 18 are the number, name, quantity, area,
                // warehouse, position and approval state.
                Assert.Equal(new[] { lno, "笔记本电脑", "2", area, house, place, "未审核" },
                    new[] { 0, 2, 4, 7, 8, 9, 18 }.Select(i => row.SubItems[i].Text));
                WmsFormsUi.Click(list, "QXSH_Click");
                Assert.Equal("审核成功！", ui.LastMessage);
                row = Row(list, lno);
                Assert.Equal("已审核", row.SubItems[18].Text);

                // reopened, it holds its item and image; approved, it can be neither changed nor deleted
                WmsFormsUi.Click(list, "QXUP_Click");
                FrmStoragesAdd edit = WmsFormsUi.Get<FrmStoragesAdd>(list, "frmStoragesAdd");
                Assert.Equal("电源适配器", WmsFormsUi.Get<DataGridView>(edit, "dgv_Sub").Rows[0].Cells[1].Value);
                ListBox images = WmsFormsUi.Get<ListBox>(edit, "lst_Image");
                // The picture box shows an image only once an entry of the list is selected.
                images.SelectedIndex = 0;
                Assert.Equal(new Size(4, 4), WmsFormsUi.Get<PictureBox>(edit, "pictureBox1").Image.Size);
                WmsFormsUi.Get<TextBox>(edit, "txt_Lname").Text = "改名";
                WmsFormsUi.Click(edit, "QXSave_Click");
                Assert.Equal("修改失败，物资已审核！", ui.LastMessage);
                edit.Close();
                // The search is run again to select the row before the delete is tried.
                Row(list, lno);
                WmsFormsUi.Click(list, "QXDE_Click");
                Assert.Equal("物资已审核，不能删除！", ui.LastMessage);
            }

            using (FrmStocks stocks = new FrmStocks())
            {
                stocks.Show();
                WmsFormsUi.Get<TextBox>(stocks, "txt_Name").Text = lno;
                WmsFormsUi.Click(stocks, "QXCX_Click");
                ListViewItem row = Assert.Single(WmsFormsUi.Get<ListviewitemPage>(stocks, "listviewitemPage1").GetListView().Items.Cast<ListViewItem>());
                // SubItems 1, 2, 4 and 8 of the stock list are the number, name, quantity and
                // position.
                Assert.Equal(new[] { lno, "笔记本电脑", "2", place }, new[] { 1, 2, 4, 8 }.Select(i => row.SubItems[i].Text));
            }
            File.Delete(image);
        }

        [Fact]
        public void Current_stock_lists_an_item_s_tags_and_a_scrapped_tag_leaves_the_stock()
        {
            string lno = NewName("KC-");
            // A quantity of 2 gives the goods two tags, as the detail list shows.
            int id = StockIn(lno, 2);
            using (FrmStocks stocks = new FrmStocks())
            {
                stocks.Show();
                WmsFormsUi.Get<TextBox>(stocks, "txt_Name").Text = lno;
                WmsFormsUi.Click(stocks, "QXCX_Click");
                ListView rows = WmsFormsUi.Get<ListviewitemPage>(stocks, "listviewitemPage1").GetListView();
                rows.Items[0].Selected = true;
                // The double click handler is called with no arguments. It fills lv_Detail with
                // the tags of the selected goods.
                Call(stocks, "ListviewitemPage1_MouseDoubleClick");
                ListView tags = WmsFormsUi.Get<ListView>(stocks, "lv_Detail");
                Assert.Equal(2, tags.Items.Count);
                Assert.All(tags.Items.Cast<ListViewItem>(), t => Assert.Equal("在库", t.SubItems[7].Text));

                string epc = tags.Items[0].Text;
                tags.Items[0].Selected = true;
                WmsFormsUi.Click(stocks, "QXDE_Click");
                Assert.Equal("报废成功！", ui.LastMessage);
                // The scrapped tag stays listed with its new state.
                Assert.Equal("已报废", tags.Items.Cast<ListViewItem>().Single(t => t.Text == epc).SubItems[7].Text);
                rows = WmsFormsUi.Get<ListviewitemPage>(stocks, "listviewitemPage1").GetListView();
                // The list is read again: SubItems 4, the stock quantity, drops from 2 to 1 once
                // one tag is scrapped.
                Assert.Equal("1", rows.Items[0].SubItems[4].Text);
            }
        }

        [Fact]
        public void Excel_sheet_of_three_goods_is_imported_through_the_column_mapping()
        {
            string head = NewName("XL-");
            DataTable table = new DataTable();
            table.Columns.Add("物资编号");
            table.Columns.Add("物资名称");
            table.Columns.Add("规格型号");
            table.Columns.Add("数量");
            for (int i = 1; i <= 3; i++)
                table.Rows.Add(head + i, "导入物资" + i, "M" + i, i.ToString());
            string file = Path.Combine(Path.GetTempPath(), head + ".xls");
            Assert.True(new ExcelHelper().RenderToExcel(table, file));

            using (FrmExcelImport import = new FrmExcelImport())
            {
                import.Show();
                WmsFormsUi.Click(import, "QXIN_Click");
                // Importing before any file is opened is refused with this message.
                Assert.Equal("请选择Excel文件！", ui.LastMessage);

                // same-named columns are mapped on opening; 数量 is mapped to 库存数量 by hand
                Call(import, "OpenFile", file);
                DataGridViewRow[] map = WmsFormsUi.Get<DataGridView>(import, "dgv_Map").Rows.Cast<DataGridViewRow>().ToArray();
                Assert.Equal("物资名称", map.Single(r => (string)r.Cells[0].Value == "物资名称").Cells[1].Value);
                // The target 库存数量 has no source column of the same name, so its mapping starts
                // empty.
                Assert.Equal("", map.Single(r => (string)r.Cells[0].Value == "库存数量").Cells[1].Value);
                map.Single(r => (string)r.Cells[0].Value == "库存数量").Cells[1].Value = "数量";
                WmsFormsUi.Click(import, "QXIN_Click");
                Assert.Equal("3 条 导入成功！", ui.LastMessage);
            }

            DLLStorages storages = new DLLStorages();
            List<MVWmsData> goods = storages.GetMWmsdata(head, "").OrderBy(x => x.Lno).ToList();
            Assert.Equal(new[] { "导入物资1", "导入物资2", "导入物资3" }, goods.Select(x => x.Lname));
            // Each imported row gets as many tags as its quantity, here 1, 2 and 3.
            Assert.Equal(new[] { 1, 2, 3 }, goods.Select(x => storages.GetWmsStocks(x.Luid).Count));
            File.Delete(file);
        }

        [Fact]
        public void Batch_card_writes_each_tag_records_it_and_hands_the_labels_to_the_label_program()
        {
            string lno = NewName("FK-");
            int id = StockIn(lno, 2);
            string labels = AppConfig.AppPath + "LannoVel/LannoVel_Com.dll";
            Directory.CreateDirectory(AppConfig.AppPath + "LannoVel");
            // The label file is deleted first, so its presence later proves this run wrote it.
            File.Delete(labels);
            using (FrmPrint print = new FrmPrint())
            {
                print.Show();
                WmsFormsUi.Get<TextBox>(print, "txt_Name").Text = lno;
                WmsFormsUi.Click(print, "QXCX_Click");
                ListView rows = WmsFormsUi.Get<ListView>(print, "lvdata");
                Assert.Equal(2, rows.Items.Count);
                // Selects all listed tags, so one 发卡 click cards both.
                WmsFormsUi.Click(print, "tsb_All_Click");
                List<string> epcs = rows.Items.Cast<ListViewItem>().Select(i => i.Text).ToList();

                // no tag on the writer: nothing is recorded or printed
                lock (StaticClassReaderB.Field)
                    StaticClassReaderB.Field.Clear();
                try
                {
                    WmsFormsUi.Click(print, "QXIN_Click");
                }
                finally
                {
                    lock (StaticClassReaderB.Field)
                        StaticClassReaderB.Field.Add(new byte[12]);
                }
                // The run stops at the first tag: nothing is carded and no label file is written.
                Assert.Equal("已发卡：0\r\n" + epcs[0] + "：无电子标签可操作", ui.LastMessage);
                Assert.False(File.Exists(labels));

                WmsFormsUi.Click(print, "QXIN_Click");
                Assert.Equal("已发卡：2", ui.LastMessage);
                lock (StaticClassReaderB.Field)
                    Assert.Equal(epcs[1], string.Concat(StaticClassReaderB.Field[0].Select(b => b.ToString("X2"))));
                // The goods record keeps one of the written tags as its Ltid.
                Assert.Contains((string)db.GetScalar($"select Ltid from lt_wmsdata where Luid = {id}"), epcs);
                string[] lines = File.ReadAllLines(labels);
                Assert.StartsWith("Lepc,Lno,Lname", lines[0]);
                // After the header, each line starts with the tag converted by HexStringToString,
                // one line for each tag, followed by the goods number.
                Assert.Equal(epcs.Select(AppEncryption.HexStringToString).OrderBy(x => x), lines.Skip(1).Select(l => l.Split(',')[0]).OrderBy(x => x));
                Assert.All(lines.Skip(1), l => Assert.Equal(lno, l.Split(',')[1]));

                // carded goods no longer wait for tags
                WmsFormsUi.Click(print, "QXCX_Click");
                // Once carded, the goods no longer match the list of goods waiting for tags.
                Assert.Empty(rows.Items);
            }
        }

        [Fact]
        public void Return_uploaded_from_the_handheld_is_listed_in_the_return_records_by_date()
        {
            string lno = NewName("GH-");
            int id = StockIn(lno, 1);
            string epc = new DLLStorages().GetWmsStocks(id).Single().Lepc;
            // The folder stands for the handheld's storage. The sync screen finds it through
            // MEDIADEVICES_DEVICE.
            string device = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "LT-C9070");
            Directory.CreateDirectory(device);
            Environment.SetEnvironmentVariable("MEDIADEVICES_DEVICE", device);
            Directory.CreateDirectory(AppConfig.AppPath + "assets");
            using (FrmTBData sync = new FrmTBData())
            {
                sync.Show();
                WmsFormsUi.Click(sync, "buttonX1_Click");
                Assert.StartsWith("已推送至手持机", ui.LastMessage);
                // The push has written the handheld's database at this path under the device
                // folder. The return is added there as if it had been made on the handheld.
                SqllikePDADataHelper handheld = new SqllikePDADataHelper("Data Source=" + Path.Combine(device, "内部存储设备/prirora/assets/asset.lt"));
                Assert.True(handheld.IUData($"insert into lt_OIdata (Lepc,LAuid,LUser,LDate,LRemark,LStatus) values ('{epc}',{id},'王五','2024-06-03 16:30:00','用完归还',0)"));
                WmsFormsUi.Click(sync, "buttonX2_Click");
                // The download brings in the one return and then empties the handheld's in and out
                // table.
                Assert.Equal("已下载入库记录：1\r\n手持机出入库记录已清空！", ui.LastMessage);
            }

            using (FrmInboundrecord records = new FrmInboundrecord())
            {
                records.Show();
                WmsFormsUi.Get<TextBox>(records, "txt_Name").Text = lno;
                DevComponents.Editors.DateTimeAdv.DateTimeInput from = WmsFormsUi.Get<DevComponents.Editors.DateTimeAdv.DateTimeInput>(records, "txt_date1");
                DevComponents.Editors.DateTimeAdv.DateTimeInput to = WmsFormsUi.Get<DevComponents.Editors.DateTimeAdv.DateTimeInput>(records, "txt_date2");
                from.Text = "2024-06-03";
                to.Text = "2024-06-03";
                WmsFormsUi.Click(records, "QXCX_Click");
                ListView rows = WmsFormsUi.Get<ListviewitemPage>(records, "listviewitemPage1").GetListView();
                ListViewItem row = Assert.Single(rows.Items.Cast<ListViewItem>());
                // SubItems 1, 2, 9, 10, 11 and 12 are the tag, goods number, source, remark, time
                // and the person returning it.
                Assert.Equal(new[] { epc, lno, "手持机", "用完归还", "2024-06-03 16:30:00", "王五" }, new[] { 1, 2, 9, 10, 11, 12 }.Select(i => row.SubItems[i].Text));
                Assert.Equal("归还人", rows.Columns[12].Text);
                string file = Path.Combine(Path.GetTempPath(), NewName("gh") + ".xls");
                // Runs inside the timer tick while the export dialog is modal. It sets the path
                // and clicks export, and the export handler is expected to close the dialog.
                ui.OnDialog<FrmExportcs>(d =>
                {
                    WmsFormsUi.Get<TextBox>(d, "txt_Path").Text = file;
                    WmsFormsUi.Click(d, "btn_Export_Click");
                });
                WmsFormsUi.Click(records, "toolStripButton2_Click");
                Assert.Equal("导出成功！", ui.LastMessage);
                string msg;
                // The exported sheet is read back: its first row's 标签编号 must be this tag.
                Assert.Equal(epc, new ExcelHelper().ExcelToTable(file, out msg).Rows[0]["标签编号"]);
                File.Delete(file);

                from.Text = "2024-06-04";
                // A range from the next day, with an open end, leaves the 2024-06-03 return out.
                to.Text = "";
                WmsFormsUi.Click(records, "QXCX_Click");
                Assert.Empty(WmsFormsUi.Get<ListviewitemPage>(records, "listviewitemPage1").GetListView().Items);
            }
        }
    }
}
