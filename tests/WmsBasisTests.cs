/*
 * Drives the basis-data screens through their real forms: cargo areas, warehouses, suppliers and
 * positions. It clicks their handlers through WmsFormsUi, then checks both the lists on screen and
 * the database tables. xUnit builds a new instance for each test, so the constructor signs in as
 * admin through the login form before every test. Dispose releases the WmsFormsUi, which records
 * the messages shown and answers prompts. Names get a random suffix so repeated runs against one
 * database do not collide. Some helper rows made through the DLL classes, such as roles, users and
 * parent areas or warehouses, are left in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using cyriZa.basis;
using cyriZa.Common;
using cyriZa.Controls;
using cyriZa.DAL;
using cyriZa.DLL;
using cyriZa.Model;
using cyriZa.Storage;
using Xunit;

namespace cyriZa.Tests
{
    /// <summary>基础数据: the area, warehouse and position screens driven under Xvfb against MariaDB, signed in as admin.</summary>
    public class WmsBasisTests : IDisposable
    {
        /// <summary>
        /// AppPath is set to the test output folder before the connection is made; both happen once
        /// per class.
        /// </summary>
        static WmsBasisTests()
        {
            AppConfig.AppPath = AppDomain.CurrentDomain.BaseDirectory;
            AppCommon.SetCon();
        }

        /// <summary>
        /// A new WmsFormsUi per test; LastMessage is read after each action to check what the
        /// screen reported.
        /// </summary>
        readonly WmsFormsUi ui = new WmsFormsUi();
        /// <summary>
        /// Used only for raw scalar queries, and those queries read several tables besides
        /// lt_Cargoarea.
        /// </summary>
        readonly WarehouseBase<MCargoarea> db = new WarehouseBase<MCargoarea>("lt_Cargoarea");

        public WmsBasisTests()
        {
            using (FrmLogin login = new FrmLogin())
            {
                login.Show();
                WmsFormsUi.Get<TextBox>(login, "txt_Uname").Text = "admin";
                WmsFormsUi.Get<TextBox>(login, "txt_Upwd").Text = "admin";
                WmsFormsUi.Click(login, "btn_Login_Click");
                // OK means the credentials were accepted; a failed sign-in fails every test here
                // at construction.
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
        }

        public void Dispose()
        {
            ui.Dispose();
        }

        /// <summary>
        /// Ten hex characters of a fresh GUID keep the names unique across runs.
        /// </summary>
        static string NewName(string head) { return head + Guid.NewGuid().ToString("N").Substring(0, 10); }

        /// <summary>Makes the grid row whose column holds the text the current row; returns it.</summary>
        static DataGridViewRow SelectRow(DataGridView grid, string column, string text)
        {
            // Single throws unless exactly one row holds the text, so this also checks that the
            // name is not duplicated.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[column].Value) == text);
            grid.CurrentCell = row.Cells[column];
            return row;
        }

        /// <summary>Fills the add/edit dialog's text boxes (txt_&lt;name&gt;) and saves it.</summary>
        void Save(Form dialog, params string[] fields)
        {
            // Fields come in name/value pairs; an odd count would index past the end of the array.
            for (int i = 0; i < fields.Length; i += 2)
            {
                WmsFormsUi.Get<TextBox>(dialog, "txt_" + fields[i]).Text = fields[i + 1];
            }
            WmsFormsUi.Click(dialog, "QXSave_Click");
        }

        [Fact]
        public void Area_is_added_edited_offered_to_stock_taking_and_deleted()
        {
            string name = NewName("货区");
            using (FrmCargoarea list = new FrmCargoarea())
            {
                list.Show();
                // Admin holds the add right, so the add button is enabled.
                Assert.True(WmsFormsUi.Get<ToolStripButton>(list, "QXIN").Enabled);
                WmsFormsUi.Click(list, "QXIN_Click");
                FrmCargoareaAdd add = WmsFormsUi.Get<FrmCargoareaAdd>(list, "frmCargoareaAdd");
                Save(add, "Lname", name, "Lprincipal", "张三", "Laddress", "一号楼");
                Assert.Equal("保存成功！", ui.LastMessage);
                // A successful save closes and disposes the dialog.
                Assert.True(add.IsDisposed);

                // closing the dialog re-queries the list
                DataGridView grid = WmsFormsUi.Get<DataGridView>(list, "dataGridViewX1");
                DataGridViewRow row = SelectRow(grid, "Lname", name);
                Assert.Equal("一号楼", row.Cells["Laddress"].Value);
                // The dialog never touched the enabled flag, so new areas default to enabled.
                Assert.Equal(true, row.Cells["LEnabled"].Value);
                int luid = Convert.ToInt32(row.Cells["Luid"].Value);

                WmsFormsUi.Click(list, "QXUP_Click");
                FrmCargoareaAdd edit = WmsFormsUi.Get<FrmCargoareaAdd>(list, "frmCargoareaAdd");
                Assert.Equal("张三", WmsFormsUi.Get<TextBox>(edit, "txt_Lprincipal").Text);
                Save(edit, "Lprincipal", "李四");
                Assert.Equal("保存成功！", ui.LastMessage);
                // The edit is checked in the table itself, not only in the grid.
                Assert.Equal("李四", db.GetScalar("select Lprincipal from lt_Cargoarea where Luid = " + luid));

                // stock taking offers the enabled area
                using (FrmInventoryAdd inventory = new FrmInventoryAdd())
                {
                    inventory.Show();
                    Assert.Contains(name, WmsFormsUi.Get<ComboBox>(inventory, "cbo_Cargoarea").Items.Cast<MCargoarea>().Select(x => x.Lname));
                }

                // The row is selected again because the grid was requeried after the edit.
                SelectRow(grid, "Lname", name);
                WmsFormsUi.Click(list, "QXDE_Click");
                // The confirmation prompt is answered by WmsFormsUi, and the row then goes from
                // both the grid and the table.
                Assert.Equal("是否删除货区【" + name + "】？", ui.LastMessage);
                Assert.DoesNotContain(name, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Lname"].Value)));
                Assert.Equal(0L, Convert.ToInt64(db.GetScalar("select count(*) from lt_Cargoarea where Luid = " + luid)));
            }
        }

        [Fact]
        public void Warehouse_is_added_in_an_area_shown_with_it_offered_under_it_and_deleted()
        {
            string area = NewName("货区"), name = NewName("仓库");
            // The parent area is made through DLLCargoarea, not the UI, and is left in place
            // afterwards.
            Assert.True(new DLLCargoarea().GetSave(new MCargoarea { Lname = area, LEnabled = true }));
            int cuid = new DLLCargoarea().GetInfo(true).Single(x => x.Lname == area).Luid;
            using (FrmWarehouse list = new FrmWarehouse())
            {
                list.Show();
                WmsFormsUi.Click(list, "QXIN_Click");
                FrmWarehouseAdd add = WmsFormsUi.Get<FrmWarehouseAdd>(list, "frmWarehouseAdd");
                // The area is chosen by its Luid, through the combo's SelectedValue.
                WmsFormsUi.Get<ComboBox>(add, "cbo_Cargoarea").SelectedValue = cuid;
                Save(add, "Lname", name, "LHJCount", "12");
                Assert.Equal("保存成功！", ui.LastMessage);

                DataGridView grid = WmsFormsUi.Get<DataGridView>(list, "dataGridViewX1");
                DataGridViewRow row = SelectRow(grid, "Lname", name);
                // The list joins in the area name, shown as LCname.
                Assert.Equal(area, row.Cells["LCname"].Value);
                int luid = Convert.ToInt32(row.Cells["Luid"].Value);

                // stock taking lists it under its area, and no longer once it is disabled
                using (FrmInventoryAdd inventory = new FrmInventoryAdd())
                {
                    inventory.Show();
                    WmsFormsUi.Get<ComboBox>(inventory, "cbo_Cargoarea").SelectedValue = cuid;
                    // The area is new, so the warehouse combo under it holds exactly this
                    // warehouse.
                    Assert.Equal(new[] { name }, WmsFormsUi.Get<ComboBox>(inventory, "cbo_Warehouse").Items.Cast<MCargoareaWarehouse>().Select(x => x.Lname));
                }
                WmsFormsUi.Click(list, "QXUP_Click");
                FrmWarehouseAdd edit = WmsFormsUi.Get<FrmWarehouseAdd>(list, "frmWarehouseAdd");
                Assert.Equal(cuid, WmsFormsUi.Get<ComboBox>(edit, "cbo_Cargoarea").SelectedValue);
                // Unchecking enabled, then saving, drops the warehouse from GetInfos for its area,
                // as the next lines check.
                WmsFormsUi.Get<CheckBox>(edit, "chk_LEnabled").Checked = false;
                Save(edit, "LHJCount", "20");
                Assert.Equal("20", db.GetScalar("select LHJCount from lt_Warehouse where Luid = " + luid));
                Assert.Empty(new DLLWarehouse().GetInfos(cuid));

                SelectRow(grid, "Lname", name);
                WmsFormsUi.Click(list, "QXDE_Click");
                Assert.Equal(0L, Convert.ToInt64(db.GetScalar("select count(*) from lt_Warehouse where Luid = " + luid)));
            }
        }

        [Fact]
        public void Role_with_the_add_right_but_not_the_edit_right_adds_a_supplier()
        {
            string role = NewName("ROLE-"), user = NewName("u"), name = NewName("供应商"), msg;
            // Creates a role with only the add and query rights for menu entry 3. The return value
            // 1 is taken as success.
            Assert.Equal(1, new DLLCharacter().GetSave(role, "", true, 0, new List<MRoses> { new MRoses { LnameUid = 3, Lqx_in = true, Lqx_cx = true } }));
            int roleId = Convert.ToInt32(db.GetScalar($"select Luid from lt_User_Character where Lname = '{role}'"));
            // The password is stored as its MD5 hash, and the sign-in below passes the plain text.
            new UsersComm().SaveUser(new MUsers { Lname = user, Lpwd = AppEncryption.GetMD5Hash("pw"), Lrose = roleId, LStatus = true }, out msg);
            // This replaces admin, who was signed in by the constructor, as the current user.
            Assert.True(new UsersComm().GetLogoResult(user, "pw", out msg), msg);
            using (FrmSuppliers list = new FrmSuppliers())
            {
                list.Show();
                // Without the edit right the edit button is disabled, but adding still works.
                Assert.False(WmsFormsUi.Get<ToolStripButton>(list, "QXUP").Enabled);
                WmsFormsUi.Click(list, "QXIN_Click");
                FrmSuppliersAdd add = WmsFormsUi.Get<FrmSuppliersAdd>(list, "frmSuppliersAdd");
                Assert.True(WmsFormsUi.Get<ToolStripButton>(add, "QXSave").Enabled);
                Save(add, "Lname", name);
                // Suppliers report 新增成功！, while areas report 保存成功！.
                Assert.Equal("新增成功！", ui.LastMessage);
            }
            Assert.Equal(1L, Convert.ToInt64(db.GetScalar($"select count(*) from lt_Suppliers where Lname = '{name}'")));
        }

        [Fact]
        public void Position_is_added_in_a_warehouse_queried_edited_and_deleted()
        {
            // The position name contains an apostrophe, so the save, search and update paths are
            // all exercised with a quote in the text.
            string house = NewName("仓库"), name = NewName("货'位");
            Assert.True(new DLLWarehouse().GetSave(new MWarehouse { Lname = house, LEnabled = true }));
            int wuid = new DLLWarehouse().GetInfos().Single(x => x.Lname == house).Luid;
            using (FrmPositions list = new FrmPositions())
            {
                list.Show();
                WmsFormsUi.Click(list, "QXIN_Click");
                FrmPositionsAdd add = WmsFormsUi.Get<FrmPositionsAdd>(list, "frmPositionsAdd");
                WmsFormsUi.Get<ComboBox>(add, "cbo_Warehouse").SelectedValue = wuid;
                Save(add, "Lname", name, "Lno", "HW-01", "LrnCount", "50");
                Assert.Equal("新增成功！", ui.LastMessage);

                WmsFormsUi.Get<TextBox>(list, "txt_Lname").Text = name;
                WmsStockTests.Search(list);
                ListView rows = WmsFormsUi.Get<ListviewitemPage>(list, "listviewitemPage1").GetListView();
                ListViewItem row = Assert.Single(rows.Items.Cast<ListViewItem>());
                // The subitems after the first (the Luid) run in the list's column order. Unset
                // fields are blank, and 是 marks the position as enabled.
                Assert.Equal(new[] { name, "HW-01", "", "50", house, "", "是" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text));
                // the goods screens choose it under its warehouse
                Assert.Equal(new[] { name }, new DLLPositions().GetWarehouseHW(wuid, true).Select(x => x.Lname));

                // Editing acts on the selected item, while deletion below acts on checked items.
                row.Selected = true;
                WmsFormsUi.Click(list, "QXUP_Click");
                FrmPositionsAdd edit = WmsFormsUi.Get<FrmPositionsAdd>(list, "frmPositionsAdd");
                Assert.Equal(wuid, WmsFormsUi.Get<ComboBox>(edit, "cbo_Warehouse").SelectedValue);
                Save(edit, "Lprincipal", "王五");
                Assert.Equal("修改成功！", ui.LastMessage);
                // The item's own text is the position's Luid.
                Assert.Equal("王五", db.GetScalar("select Lprincipal from lt_Positions where Luid = " + row.Text));

                rows = WmsFormsUi.Get<ListviewitemPage>(list, "listviewitemPage1").GetListView();
                rows.Items[0].Checked = true;
                WmsFormsUi.Click(list, "QXDE_Click");
                Assert.Equal("是否删除选择数据？", ui.LastMessage);
                Assert.Empty(rows.Items);
                Assert.Empty(new DLLPositions().GetWarehouseHW(wuid, false));
            }
        }
    }
}
