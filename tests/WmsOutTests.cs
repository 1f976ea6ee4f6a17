/*
 * Drives the goods-out screens the way a user would: it fills their private controls, clicks their
 * handlers and reads back their lists, message box text and database rows. Each test first stocks
 * in its own goods under a name with a random suffix, so searches in the shared database find only
 * those rows. A static constructor sets up the application once. Each instance logs in as admin.
 * WmsFormsUi answers every message box and any dialog a test has registered. Date and quote
 * handling in the searches are checked through WmsStockTests.Found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using cyriZa.Common;
using cyriZa.Controls;
using cyriZa.DAL;
using cyriZa.DLL;
using cyriZa.Model;
using cyriZa.PublicFrm;
using cyriZa.RFIDUnmanned;
using cyriZa.Storage;
using Xunit;

namespace cyriZa.Tests
{
    /// <summary>The warehouse program's goods-out screens and logs (出库通知, 领用记录, 报警记录查询, 转移记录) under Xvfb against MariaDB.</summary>
    public class WmsOutTests : IDisposable
    {
        static WmsOutTests()
        {
            // Runs once, before any instance is built, so that AppPath and the connection setup
            // are in place for the instance fields and for every test.
            AppConfig.AppPath = AppDomain.CurrentDomain.BaseDirectory;
            AppCommon.SetCon();
        }

        readonly WmsFormsUi ui = new WmsFormsUi();
        /// <summary>
        /// Only its raw SQL calls are used. Each query names its own table, so the table given here
        /// does not limit what is read or written.
        /// </summary>
        readonly WarehouseBase<MAlarmLog> db = new WarehouseBase<MAlarmLog>("lt_AlarmLog");

        public WmsOutTests()
        {
            string msg;
            // xUnit builds a new instance for each test, so every test logs in afresh. The saved
            // notices are expected to show admin as their creator.
            Assert.True(new UsersComm().GetLogoResult("admin", "admin", out msg), msg);
        }

        public void Dispose()
        {
            // Stops the dialog timer and the message box handling of WmsFormsUi, so the next test
            // starts without them.
            ui.Dispose();
        }

        /// <summary>
        /// Takes the first 10 hex digits of a new GUID. For example, "CK-" becomes "CK-" followed
        /// by 10 hex digits, which keeps every run's goods and documents apart.
        /// </summary>
        static string NewName(string head) { return head + Guid.NewGuid().ToString("N").Substring(0, 10); }

        /// <summary>Goods of the given quantity stocked in; returns their id.</summary>
        static int StockIn(string lno, int qty)
        {
            string msg;
            int id;
            new DLLStorages().Save(true, new MWmsdata { Lno = lno, Lname = "出库物资", Ltype = "O1", Lqty = qty, LGdate = "2024-01-15", LMonths = 12,
                LNewUser = AppConfig.UserName, LNewDate = AppConfig.Current_date }, new List<MWmsdata_Subsidiary>(), new List<MWmsdata_Image>(), out msg, out id);
            // Any other message means the goods were not stored, and the test stops here.
            Assert.Equal("新增成功！", msg);
            return id;
        }

        /// <summary>
        /// Filters the notice list by document number and selects the first row, so the next
        /// handler (审核, delete or scrap) acts on that document. An empty result throws at rows[0].
        /// </summary>
        static List<ListViewItem> Rows(FrmShippingNotice list, string lno)
        {
            WmsFormsUi.Get<TextBox>(list, "txt_Name").Text = lno;
            WmsFormsUi.Click(list, "QXCX_Click");
            List<ListViewItem> rows = WmsFormsUi.Get<ListView>(list, "lvdata").Items.Cast<ListViewItem>().ToList();
            rows[0].Selected = true;
            return rows;
        }

        [Fact]
        public void Outbound_notice_with_two_lines_is_saved_approved_and_then_kept_from_deletion()
        {
            string head = NewName("CK-");
            // Two goods with stock 2 and 1. They share the head, so one search in the add form
            // lists both.
            StockIn(head + "A", 2);
            StockIn(head + "B", 1);
            string lno;
            using (FrmShippingNotice list = new FrmShippingNotice())
            {
                list.Show();
                WmsFormsUi.Click(list, "QXIN_Click");
                FrmShippingNoticeAdd add = WmsFormsUi.Get<FrmShippingNoticeAdd>(list, "frmShippingNoticeAdd");
                // A new notice is numbered "LT" plus today's date as yyyyMMdd, followed by further
                // characters.
                Assert.StartsWith("LT" + DateTime.Now.ToString("yyyyMMdd"), WmsFormsUi.Get<TextBox>(add, "txt_Lno").Text);
                WmsFormsUi.Get<ComboBox>(add, "cbo_User").SelectedValue = AppConfig.UserID;
                WmsFormsUi.Get<TextBox>(add, "txt_Search").Text = head;
                WmsFormsUi.Click(add, "btn_Search_Click");
                ListView goods = WmsFormsUi.Get<ListView>(add, "lv_Wms");
                Assert.Equal(2, goods.Items.Count);
                MethodInfo pick = add.GetType().GetMethod("lv_Wms_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (ListViewItem item in goods.Items.Cast<ListViewItem>().ToList())
                {
                    item.Selected = true;
                    // A double click on each selected item adds it as one line of the notice, so
                    // two picks give the two grid rows checked below.
                    pick.Invoke(add, new object[] { goods, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
                }
                DataGridView lines = WmsFormsUi.Get<DataGridView>(add, "dgv_Lines");
                Assert.Equal(2, lines.Rows.Count);
                // Cell 6 holds the line quantity. Only line A is raised to 2, and line B keeps the
                // 1 it was given, as the list check below shows.
                lines.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == head + "A").Cells[6].Value = "2";
                WmsFormsUi.Click(add, "QXSave_Click");
                Assert.Equal("新增成功！", ui.LastMessage);
                lno = WmsFormsUi.Get<TextBox>(add, "txt_Lno").Text;
                add.Close();

                // one document of two lines; 审核 approves it, and an approved notice is not deleted
                List<ListViewItem> rows = Rows(list, lno);
                // One document with two lines is listed as two rows. Only the first row shows the
                // document number; the second row's text is empty.
                Assert.Equal(new[] { lno, "" }, rows.Select(r => r.Text));
                Assert.Equal("单据数：1", WmsFormsUi.Get<Label>(list, "lbl_Sum").Text);
                // SubItems 7 and 10 are the goods number and quantity of each line. They are
                // sorted so that row order does not matter.
                Assert.Equal(new[] { head + "A,2", head + "B,1" }, rows.Select(r => r.SubItems[7].Text + "," + r.SubItems[10].Text).OrderBy(x => x));
                Assert.Equal("admin", rows[0].SubItems[2].Text);
                WmsFormsUi.Click(list, "QXSH_Click");
                Assert.Equal("审核成功！", ui.LastMessage);
                rows = Rows(list, lno);
                Assert.Equal("已审核", rows[0].SubItems[3].Text);
                WmsFormsUi.Click(list, "QXDE_Click");
                Assert.Equal("单据已审核，不能删除！", ui.LastMessage);
                // The search is run again so that a row is selected before the scrap handler reads
                // it.
                Rows(list, lno);
                WmsFormsUi.Click(list, "tsb_Scrapped_Click");
                Assert.Equal("报废失败，单据已审核或已报废！", ui.LastMessage);

                // the approved notice is what the unattended exit check goes by
                int notice = Convert.ToInt32(rows[0].Tag);
                // The row's Tag holds the notice id. The view gives one row per line of the
                // approved notice, here 2.
                Assert.Equal(2, Convert.ToInt32(db.GetScalar($"select count(*) from V_NoticeUnmanned where LSuid = {notice}")));
            }
        }

        [Fact]
        public void Goods_out_screens_find_a_name_with_a_quote_in_a_date_range_through_parameters()
        {
            // The name contains a single quote, so a search that pastes values into its SQL text
            // would break or miss the row.
            string name = NewName("Q'");
            int id = StockIn(name, 1);
            // In a SQL literal, a doubled quote stands for one quote, so the stored user name is
            // O'Brien.
            db.UpdateSql($"insert into lt_outboundrecord (LAuid, LUsers, LDatetime) values ({id}, 'O''Brien', '2024-06-03 10:00:00')");
            db.UpdateSql($"insert into lt_ShippingNotice (Lno, LNewDate) values ('{name.Replace("'", "''")}', '2024-06-03 10:00:00')");
            new DLLAlarmLog().SetAlarmLog(new MBJ { LDate = "2024-06-03 10:00:00", LBJStr = name });
            foreach (Form form in new Form[] { new FrmOutboundrecord(), new FrmShippingNotice(), new FrmAlarmLog() })
            {
                using (form)
                {
                    form.Show();
                    if (form is FrmOutboundrecord)
                        WmsFormsUi.Get<TextBox>(form, "txt_Lname").Text = "O'Brien";
                    // A 10:00 record is found by a range of that single day. A range starting the
                    // next day, or ending the day before, finds nothing. In both of those cases
                    // the other bound is left empty.
                    Assert.Equal(1, WmsStockTests.Found(form, name, "2024-06-03", "2024-06-03"));
                    Assert.Equal(0, WmsStockTests.Found(form, name, "2024-06-04", ""));
                    Assert.Equal(0, WmsStockTests.Found(form, name, "", "2024-06-02"));
                }
            }
        }

        [Fact]
        public void Notice_line_whose_quantity_is_emptied_is_refused_like_zero()
        {
            string lno = NewName("KS-");
            StockIn(lno, 1);
            // Val_IsSave is set by hand, because the form is opened here without the list screen.
            using (FrmShippingNoticeAdd add = new FrmShippingNoticeAdd { Val_IsSave = true })
            {
                add.Show();
                WmsFormsUi.Get<TextBox>(add, "txt_Search").Text = lno;
                WmsFormsUi.Click(add, "btn_Search_Click");
                ListView goods = WmsFormsUi.Get<ListView>(add, "lv_Wms");
                goods.Items[0].Selected = true;
                // The handler is called with null event arguments, so it must not read them.
                add.GetType().GetMethod("lv_Wms_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(add, new object[] { goods, null });
                DataGridView lines = WmsFormsUi.Get<DataGridView>(add, "dgv_Lines");
                lines.CurrentCell = lines.Rows[0].Cells[6];
                lines.BeginEdit(true);
                // The editor's text is emptied without the edit being committed, so the save reads
                // the value still in the editor.
                lines.EditingControl.Text = "";
                WmsFormsUi.Click(add, "QXSave_Click");
                // The refusal is the only message box of the test: the search and the pick show
                // none.
                Assert.Equal(new[] { "通知数量请输入正整数！" }, ui.Messages);
            }
        }

        [Fact]
        public void Outbound_record_of_the_unattended_exit_is_listed_and_given_its_taker()
        {
            string lno = NewName("LY-");
            int id = StockIn(lno, 1);
            string epc = new DLLStorages().GetWmsStocks(id).Single().Lepc;
            List<string> said = new List<string>();
            // No notice covers these goods, so the tag passing reader R-01 makes the monitor
            // report one message, an alarm.
            new UnmannedMonitor(said.Add).OnEpc(epc, "R-01", "1");
            Assert.StartsWith("报警：", said.Single());

            using (FrmOutboundrecord records = new FrmOutboundrecord())
            {
                records.Show();
                WmsFormsUi.Get<TextBox>(records, "txt_Name").Text = lno;
                WmsFormsUi.Click(records, "QXCX_Click");
                ListView rows = WmsFormsUi.Get<ListviewitemPage>(records, "listviewitemPage1").GetListView();
                ListViewItem row = Assert.Single(rows.Items.Cast<ListViewItem>());
                // SubItems 1, 2, 3 and 10 are the tag, the taker (still empty), the goods number
                // and the reader.
                Assert.Equal(new[] { epc, "", lno, "R-01" }, new[] { 1, 2, 3, 10 }.Select(i => row.SubItems[i].Text));

                // 填写领用人 for the checked record
                row.Checked = true;
                // The timer of WmsFormsUi calls this once the name dialog shows modally.
                // BeginInvoke posts the work to the dialog's message loop after the tick returns.
                // Close then ends the modal wait that QXUP_Click is in.
                ui.OnDialog<FrmUserName>(d => d.BeginInvoke((Action)(() =>
                {
                    WmsFormsUi.Get<TextBox>(d, "txt_Uname").Text = "李四";
                    WmsFormsUi.Click(d, "buttonX1_Click");
                    d.Close();
                })));
                WmsFormsUi.Click(records, "QXUP_Click");
                Assert.Equal("保存成功！", ui.LastMessage);
                // The same ListView is read again, so the saved taker must appear in the list
                // after it is refreshed.
                row = Assert.Single(rows.Items.Cast<ListViewItem>());
                Assert.Equal("李四", row.SubItems[2].Text);

                WmsFormsUi.Get<TextBox>(records, "txt_Lname").Text = "李四";
                // txt_Name still holds the goods number, so this checks that the taker filter and
                // the name filter together still find the record.
                WmsFormsUi.Click(records, "QXCX_Click");
                Assert.Single(rows.Items.Cast<ListViewItem>());
            }
            // The exit event left this tag with LStatus 1 in lt_stock.
            Assert.Equal(1, Convert.ToInt32(db.GetScalar($"select LStatus from lt_stock where Lepc = '{epc}'")));
        }

        [Fact]
        public void Alarm_log_finds_an_alarm_by_the_chosen_column()
        {
            string reason = NewName("报警-");
            new DLLAlarmLog().SetAlarmLog(new MBJ { LDate = AppConfig.Current_date, LBJStr = reason });
            using (FrmAlarmLog log = new FrmAlarmLog())
            {
                log.Show();
                ComboBox column = WmsFormsUi.Get<ComboBox>(log, "cbo_Cloum");
                // Index 0 is the date column and index 1 is the content column. The first search
                // finds the reason, so the default column is the content.
                Assert.Equal(new[] { "日期", "报警内容" }, column.Items.Cast<string>());
                WmsFormsUi.Get<TextBox>(log, "txt_Name").Text = reason;
                WmsFormsUi.Click(log, "QXCX_Click");
                ListView rows = WmsFormsUi.Get<ListviewitemPage>(log, "listviewitemPage1").GetListView();
                Assert.Equal(new[] { "序号", "日期", "报警内容" }, rows.Columns.Cast<ColumnHeader>().Select(c => c.Text));
                Assert.Equal(reason, Assert.Single(rows.Items.Cast<ListViewItem>()).SubItems[2].Text);

                column.SelectedIndex = 0;
                WmsFormsUi.Click(log, "QXCX_Click");
                // Searched by date, the reason text matches nothing.
                Assert.Empty(rows.Items);
            }
        }

        [Fact]
        public void Handlers_no_side_bar_item_calls_open_the_transfer_records_and_the_outbound_records()
        {
            string name = NewName("转移人");
            int id = StockIn(NewName("ZY-"), 1);
            // Lepc is empty and the new holder has a unique name, so the filter by name finds only
            // this record.
            db.UpdateSql($"insert into lt_transferrecord (LAuid, Lepc, LUser, Loldname, LDatetime) values ({id}, '', '{name}', '张三', '{AppConfig.Current_date}')");
            FrmMain main = new FrmMain();
            try
            {
                main.Show();
                // Lets the main form finish loading before its menu handlers are called.
                WmsFormsUi.Pump();
                WmsFormsUi.Click(main, "buttonItem1_Click");
                // The handler opens the transfer records as an MDI child of the main form. Single
                // also proves only one was opened.
                FrmTransferrecord transfers = main.MdiChildren.OfType<FrmTransferrecord>().Single();
                WmsFormsUi.Get<TextBox>(transfers, "txt_Lname").Text = name;
                WmsFormsUi.Click(transfers, "QXCX_Click");
                ListViewItem row = Assert.Single(WmsFormsUi.Get<ListviewitemPage>(transfers, "listviewitemPage1").GetListView().Items.Cast<ListViewItem>());
                Assert.Equal(name, row.SubItems[1].Text);
                // today as the start and end date, then as the start date alone, finds the record of today
                foreach (string to in new[] { DateTime.Now.ToString("yyyy-MM-dd"), "" })
                {
                    WmsFormsUi.Get<DevComponents.Editors.DateTimeAdv.DateTimeInput>(transfers, "txt_date1").Text = DateTime.Now.ToString("yyyy-MM-dd");
                    WmsFormsUi.Get<DevComponents.Editors.DateTimeAdv.DateTimeInput>(transfers, "txt_date2").Text = to;
                    WmsFormsUi.Click(transfers, "QXCX_Click");
                    Assert.Single(WmsFormsUi.Get<ListviewitemPage>(transfers, "listviewitemPage1").GetListView().Items.Cast<ListViewItem>());
                }

                // 领用 (FrmBorrow) is the outbound records screen
                WmsFormsUi.Click(main, "buttonItem11_Click");
                Assert.Single(main.MdiChildren.OfType<FrmOutboundrecord>());
            }
            finally
            {
                // Done in finally, so the main form is disposed even when an assertion above
                // fails.
                WmsFormsUi.Set(main, "blg", false);
                main.Dispose();
            }
        }
    }
}
