/*
 * Tests the system-settings forms by driving them through WmsFormsUi's reflection helpers and
 * checking the results in the forms and by direct SQL through db. Each test instance signs in as
 * admin in its constructor, while the ui field's MessageBoxes timer answers every box with OK and
 * records its text, which the tests read through LastMessage. Names come from NewName so that
 * repeated runs against the same database do not collide. Each test removes or restores what it
 * creates: settings in a finally block, and the role, user and template by deleting them through
 * their forms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using cyriZa.basis;
using cyriZa.Common;
using cyriZa.DAL;
using cyriZa.DLL;
using cyriZa.Lableldesign;
using cyriZa.Model;
using cyriZa.sys;
using DevComponents.DotNetBar;
using Xunit;

namespace cyriZa.Tests
{
    /// <summary>系统设置: users, roles, settings, WeChat users and label templates, driven under Xvfb against MariaDB.</summary>
    public class WmsSysTests : IDisposable
    {
        /// <summary>
        /// Runs once, before the first instance's field initializers, so ui and db are built only
        /// after AppPath is set to the base directory and SetCon has run.
        /// </summary>
        static WmsSysTests()
        {
            AppConfig.AppPath = AppDomain.CurrentDomain.BaseDirectory;
            AppCommon.SetCon();
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the box-answering timer is
        /// already running when SignIn clicks; xUnit makes a new instance for each test, so each
        /// test gets its own ui.
        /// </summary>
        readonly WmsFormsUi ui = new WmsFormsUi();
        /// <summary>
        /// Typed for lt_Users, but the tests also use it for raw queries and updates on other
        /// tables.
        /// </summary>
        readonly WarehouseBase<MUsers> db = new WarehouseBase<MUsers>("lt_Users");

        public WmsSysTests()
        {
            // SignIn asserts a DialogResult of OK, so a failed login fails the test before its
            // body runs.
            SignIn("admin", "admin");
        }

        /// <summary>
        /// Stops the timers that answer boxes and dialogs; the forms themselves are closed by the
        /// tests' using blocks.
        /// </summary>
        public void Dispose()
        {
            ui.Dispose();
        }

        /// <summary>
        /// The head plus the first 10 hex digits of a GUID, for example "u" plus "3f2a9c0b1d" gives
        /// "u3f2a9c0b1d".
        /// </summary>
        static string NewName(string head) { return head + Guid.NewGuid().ToString("N").Substring(0, 10); }

        /// <summary>
        /// Sets the login form's private text boxes and calls its click handler directly, so the
        /// result is read from DialogResult rather than from a modal ShowDialog.
        /// </summary>
        static void SignIn(string user, string pwd)
        {
            using (FrmLogin login = new FrmLogin())
            {
                login.Show();
                WmsFormsUi.Get<TextBox>(login, "txt_Uname").Text = user;
                WmsFormsUi.Get<TextBox>(login, "txt_Upwd").Text = pwd;
                WmsFormsUi.Click(login, "btn_Login_Click");
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
        }

        /// <summary>Runs the main window of the session signed in, as the start opens it.</summary>
        static void WithMain(Action<FrmMain> check)
        {
            // Shows the main window and pumps messages so its load work runs before check sees it.
            FrmMain main = new FrmMain();
            try
            {
                main.Show();
                WmsFormsUi.Pump();
                check(main);
            }
            finally
            {
                // Clears the private blg flag before disposing, on every path, including a check
                // that throws.
                WmsFormsUi.Set(main, "blg", false);
                main.Dispose();
            }
        }

        static TreeNode RoleNode(FrmCharacter form, string role)
        {
            // Roles are the children of the tree's first root node; Single throws if the role is
            // missing or listed twice.
            return WmsFormsUi.Get<TreeView>(form, "treeView1").Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == role);
        }

        [Fact]
        public void A_role_rights_enable_exactly_their_menu_buttons_for_a_user_of_that_role()
        {
            // Fresh names, so this test's role and user never match rows left by earlier runs.
            string role = NewName("角色"), user = NewName("u");
            // 货区管理: 新增 and 查询; 仓库管理: 查询 (columns 2-7: 新增 修改 删除 查询 审核 反审核)
            Dictionary<string, int[]> rights = new Dictionary<string, int[]> { { "货区管理", new[] { 2, 5 } }, { "仓库管理", new[] { 5 } } };
            // Set from the saved role's tree node and used for the SQL check, the user's role
            // combo and the rights query.
            int roleId;
            using (FrmCharacter roles = new FrmCharacter())
            {
                roles.Show();
                // QXIN_Click starts a new role; the rights grid then gets the ticks, with cell 1
                // holding the menu name.
                WmsFormsUi.Click(roles, "QXIN_Click");
                WmsFormsUi.Get<TextBox>(roles, "txt_Lname").Text = role;
                DataGridView grid = WmsFormsUi.Get<DataGridView>(roles, "dataGridViewX1");
                // Only rows listed in rights are touched; for example, the 货区管理 row gets cells 2
                // and 5 set to true.
                foreach (DataGridViewRow row in grid.Rows.Cast<DataGridViewRow>().Where(r => rights.ContainsKey((string)r.Cells[1].Value)))
                {
                    foreach (int cell in rights[(string)row.Cells[1].Value])
                    {
                        row.Cells[cell].Value = true;
                    }
                }
                WmsFormsUi.Click(roles, "QXUP_Click");
                Assert.Equal("保存成功！", ui.LastMessage);
                // The node's Name begins with the role id before a comma, so "12,…" gives 12.
                roleId = Convert.ToInt32(RoleNode(roles, role).Name.Split(',')[0]);
                // Selects only rights with Lqx_cx = 1; both menus had their 查询 cell ticked, so
                // both come back, in menu-id order.
                Assert.Equal(new[] { "仓库管理", "货区管理" }, db.GetDataTable("select n.Lnames from lt_User_Character_Sub s join lt_User_Character_Names n on s.LnameUid = n.Luid "
                    + "where s.Lqx_cx = 1 and s.Lcuid = " + roleId + " order by n.Luid").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()));

                // reopening the role shows its rights
                WmsFormsUi.Click(roles, "QXIN_Click");
                WmsFormsUi.Get<TreeView>(roles, "treeView1").SelectedNode = RoleNode(roles, role);
                Assert.Equal(role, WmsFormsUi.Get<TextBox>(roles, "txt_Lname").Text);
                DataGridViewRow area = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "货区管理");
                // Cells 2 to 7 of the reopened 货区管理 row; only 2 and 5 were ticked, which gives
                // true, false, false, true, false, false.
                Assert.Equal(new object[] { true, false, false, true, false, false }, Enumerable.Range(2, 6).Select(i => (object)Convert.ToBoolean(area.Cells[i].Value)));
            }

            using (FrmUsers users = new FrmUsers())
            {
                users.Show();
                WmsFormsUi.Click(users, "QXIN_Click");
                // The add form is read from FrmUsers' frmUsersAdd field, not from the open forms.
                FrmUsersAdd add = WmsFormsUi.Get<FrmUsersAdd>(users, "frmUsersAdd");
                WmsFormsUi.Get<TextBox>(add, "txt_Lno").Text = "U-T1";
                WmsFormsUi.Get<TextBox>(add, "txt_Lname").Text = user;
                WmsFormsUi.Get<TextBox>(add, "txt_Lpwd").Text = "pw1";
                // Setting SelectedValue to the id and reading back the role's name shows that the
                // combo lists the new role under its id.
                WmsFormsUi.Get<ComboBox>(add, "cbo_Lrose").SelectedValue = roleId;
                Assert.Equal(role, WmsFormsUi.Get<ComboBox>(add, "cbo_Lrose").Text);
                WmsFormsUi.Click(add, "QXSave_Click");
                Assert.Equal("新增成功", ui.LastMessage);
                // stored salted, not as the password's MD5; the sign-in below takes it
                Assert.NotEqual(AppEncryption.GetMD5Hash("pw1"), new UsersComm().GetUsers().Single(u => u.Lname == user).Lpwd);
                // SubItem 2 holds the user name; after SubItems.Skip(1), the next five are number,
                // name, role, an empty column and the status 在职.
                ListViewItem row = WmsFormsUi.Get<ListView>(users, "lv_Users").Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == user);
                Assert.Equal(new[] { "U-T1", user, role, "", "在职" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Take(5).Select(s => s.Text));

                // an edit with the password left empty keeps it
                row.Selected = true;
                // The edit form comes up with the new role preselected; only the remark is
                // changed, and the password box is left empty.
                WmsFormsUi.Click(users, "QXUP_Click");
                FrmUsersAdd edit = WmsFormsUi.Get<FrmUsersAdd>(users, "frmUsersAdd");
                Assert.Equal(roleId, WmsFormsUi.Get<ComboBox>(edit, "cbo_Lrose").SelectedValue);
                WmsFormsUi.Get<TextBox>(edit, "txt_LRemark").Text = "仓管";
                WmsFormsUi.Click(edit, "QXSave_Click");
                Assert.Equal("修改成功", ui.LastMessage);

                // 绑定卡号 takes the tag on the COM writer as the user's card, which the monitor then knows
                ReaderB.StaticClassReaderB.Field[0] = new byte[] { 0xE2, 0x00, 0x12, 0x34 };
                // Found again after the edit, since the list may have been rebuilt.
                row = WmsFormsUi.Get<ListView>(users, "lv_Users").Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == user);
                row.Selected = true;
                WmsFormsUi.Click(users, "tsb_tid_Click");
                Assert.Equal("绑定成功！", ui.LastMessage);
                // GetUserNames maps the tag string E2001234 back to the user it is bound to.
                Assert.Equal(user, new UsersComm().GetUserNames(new List<string> { "E2001234" }));
            }

            // Signs in with the password set at creation, which proves that the edit kept it.
            SignIn(user, "pw1");
            Assert.Equal(role, AppConfig.UserRole);
            // Every menu name, used to pick the side bar items that stand for menus.
            List<string> menus = db.GetDataTable("select Lnames from lt_User_Character_Names").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).ToList();
            WithMain(main =>
            {
                List<BaseItem> items = WmsFormsUi.Get<SideBar>(main, "sideBar1").Panels.SelectMany(p => p.SubItems).Where(i => menus.Contains(i.Text)).ToList();
                // Only the two menus ticked for 查询 are enabled, so 用户管理, which is checked next to
                // be present, is among the disabled ones.
                Assert.Equal(new[] { "仓库管理", "货区管理" }, items.Where(i => i.Enabled).Select(i => i.Text).OrderBy(t => t));
                Assert.Contains(items, i => i.Text == "用户管理");
            });
            using (FrmCargoarea areas = new FrmCargoarea())
            {
                areas.Show();
                // The role ticked 新增 but not 修改 for 货区管理, so QXIN is enabled and QXUP is not.
                Assert.True(WmsFormsUi.Get<ToolStripButton>(areas, "QXIN").Enabled);
                Assert.False(WmsFormsUi.Get<ToolStripButton>(areas, "QXUP").Enabled);
            }

            // back as admin: the user and the role are deleted
            SignIn("admin", "admin");
            using (FrmUsers users = new FrmUsers())
            {
                users.Show();
                // Queries first, so the list holds the user created above.
                WmsFormsUi.Click(users, "QXCX_Click");
                WmsFormsUi.Get<ListView>(users, "lv_Users").Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == user).Selected = true;
                // The confirmation box is answered OK, so the delete goes ahead; its text is
                // checked next.
                WmsFormsUi.Click(users, "QXDE_Click");
                Assert.Equal("是否删除选择的用户？", ui.LastMessage);
                Assert.DoesNotContain(user, WmsFormsUi.Get<ListView>(users, "lv_Users").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
            }
            using (FrmCharacter roles = new FrmCharacter())
            {
                roles.Show();
                WmsFormsUi.Get<TreeView>(roles, "treeView1").SelectedNode = RoleNode(roles, role);
                WmsFormsUi.Click(roles, "QXDE_Click");
                Assert.Equal("是否删除角色【" + role + "】？", ui.LastMessage);
                Assert.DoesNotContain(role, WmsFormsUi.Get<TreeView>(roles, "treeView1").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        [Fact]
        public void Settings_are_saved_and_the_title_shows_in_the_main_caption_at_the_next_start()
        {
            // Snapshots the config, day counts, network readers and COM writer, so the finally
            // block can put them back.
            DLLReaders readers = new DLLReaders();
            DLLInitial initial = new DLLInitial();
            MConfig config = new DLLCharacter().GetSysConfig();
            int dDays = initial.GetDay(0), gDay = initial.GetDay(1);
            List<MReaders> net = readers.GetInfo();
            MReadersCom com = readers.GetComInfo();
            string title = NewName("仓储系统");
            string msg;
            try
            {
                using (FrmsysConfig form = new FrmsysConfig())
                {
                    form.Show();
                    Assert.Equal(config.LTitle, WmsFormsUi.Get<TextBox>(form, "txt_LTitle").Text);
                    Assert.Equal(new UsersComm().GetSerPath(), WmsFormsUi.Get<TextBox>(form, "txt_SerPath").Text);
                    WmsFormsUi.Get<TextBox>(form, "txt_LTitle").Text = title;
                    // Day setting 0 becomes 45; setting 1 is left alone and is checked to be
                    // unchanged after the save.
                    WmsFormsUi.Get<NumericUpDown>(form, "num_LDdays").Value = 45;
                    // a network reader: 添加, then its cells typed in (IP地址 端口 类型 类别 序列号 位置)
                    DataGridView grid = WmsFormsUi.Get<DataGridView>(form, "dataGridViewX1");
                    WmsFormsUi.Click(form, "btn_AddReader_Click");
                    string[] cells = { "127.0.0.1", "6000", "1", "0", "R-01", "大门" };
                    for (int c = 0; c < cells.Length; c++)
                    {
                        // Each cell of the newly added last row is edited through its editing
                        // control, as typed input, and committed by EndEdit.
                        grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[c];
                        grid.BeginEdit(true);
                        grid.EditingControl.Text = cells[c];
                        grid.EndEdit();
                    }
                    WmsFormsUi.Get<NumericUpDown>(form, "num_LCOM").Value = 3;
                    WmsFormsUi.Get<ComboBox>(form, "cbo_LfBaud").Text = "57600";
                    WmsFormsUi.Get<CheckBox>(form, "chk_LEnable").Checked = true;
                    WmsFormsUi.Click(form, "QXUP_Click");
                    Assert.Equal("保存成功,重新登录后起效！", ui.LastMessage);
                }
                MConfig saved = new DLLCharacter().GetSysConfig();
                Assert.Equal(title, saved.LTitle);
                // Fields not touched on the form keep their stored values.
                Assert.Equal(config.LPrefix, saved.LPrefix);
                Assert.Equal(45, initial.GetDay(0));
                Assert.Equal(gDay, initial.GetDay(1));
                Assert.Contains(readers.GetInfo(), r => r.Lip == "127.0.0.1" && r.Lport == "6000" && r.Ltype == 1 && r.Lxlh == "R-01");
                MReadersCom writer = readers.GetComInfo();
                // Assert.Equal compares the boxed elements with Equals, so LCOM and LfBaud must
                // come back as ints and LEnable as a bool.
                Assert.Equal(new object[] { 3, 57600, true }, new object[] { writer.LCOM, writer.LfBaud, writer.LEnable });

                // Signs in again so that the new main window is built from the saved title; its
                // caption must start with the title followed by " V".
                SignIn("admin", "admin");
                WithMain(main => Assert.StartsWith(title + " V", main.Text));
            }
            finally
            {
                // Restores every snapshot even when an assert failed, then calls
                // AppCommon.GetSysConfig.
                readers.GetSysconfig(config, out msg);
                initial.UpdateDay(dDays, gDay);
                readers.GetSaveIP(net, out msg);
                readers.GetSaveCOM(com, out msg);
                AppCommon.GetSysConfig();
            }
        }

        [Fact]
        public void WeChat_users_are_listed()
        {
            string name = NewName("微信");
            // Inserted straight into the table; the generated name holds no quotes, so the
            // interpolated SQL stays well-formed.
            db.UpdateSql($"insert into lt_wxid (Lname, LwxID) values ('{name}', 'wx-{name}')");
            try
            {
                using (Frmwx form = new Frmwx())
                {
                    form.Show();
                    WmsFormsUi.Click(form, "QXCX_Click");
                    // Single fails if the query lists the row twice or not at all.
                    DataGridViewRow row = WmsFormsUi.Get<DataGridView>(form, "dataGridViewX1").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Lname"].Value == name);
                    Assert.Equal("wx-" + name, row.Cells["LwxID"].Value);
                }
            }
            finally
            {
                // Deleted in finally, so a failed assert leaves no row behind.
                db.UpdateSql($"delete from lt_wxid where Lname = '{name}'");
            }
        }

        [Fact]
        public void A_label_template_with_two_items_is_saved_reopened_and_deleted()
        {
            string name = NewName("模板");
            using (FrmTemplate form = new FrmTemplate())
            {
                form.Show();
                WmsFormsUi.Get<TextBox>(form, "txt_LName").Text = name;
                WmsFormsUi.Get<NumericUpDown>(form, "num_LWidth").Value = 60;
                WmsFormsUi.Get<NumericUpDown>(form, "num_LHeight").Value = 40;
                WmsFormsUi.Get<NumericUpDown>(form, "num_Lgap").Value = 2;
                // two items: 添加项, then the cells typed in (类型 X Y 宽 高 粗细 码文位置 指针序号 指针)
                DataGridView grid = WmsFormsUi.Get<DataGridView>(form, "dataGridViewX1");
                // One string per column for each of the two rows; tsb_AddItem_Click adds a row
                // before its cells are typed.
                string[][] cells = { new[] { "0", "5", "5", "50", "8", "1", "无", "1", "Lname" }, new[] { "1", "5", "15", "50", "20", "2", "下", "2", "Lepc" } };
                for (int r = 0; r < cells.Length; r++)
                {
                    WmsFormsUi.Click(form, "tsb_AddItem_Click");
                    for (int c = 0; c < cells[r].Length; c++)
                    {
                        grid.CurrentCell = grid.Rows[r].Cells[c];
                        grid.BeginEdit(true);
                        grid.EditingControl.Text = cells[r][c];
                        grid.EndEdit();
                    }
                }
                BindingList<MTemplate_Label> items;
                WmsFormsUi.Click(form, "QXUP_Click");
                Assert.Equal("新增成功！", ui.LastMessage);

                // a new blank template, then the saved one reopened from the list
                WmsFormsUi.Click(form, "QXIN_Click");
                // QXIN_Click binds the grid to an empty list for the new template.
                Assert.Empty((BindingList<MTemplate_Label>)WmsFormsUi.Get<DataGridView>(form, "dataGridViewX1").DataSource);
                ListBox list = WmsFormsUi.Get<ListBox>(form, "lst_Template");
                MTemplate saved = list.Items.Cast<MTemplate>().Single(t => t.LName == name);
                list.SelectedItem = saved;
                // The double click loads the selected template into the editor.
                WmsFormsUi.Click(form, "lst_Template_DoubleClick");
                Assert.Equal(name, WmsFormsUi.Get<TextBox>(form, "txt_LName").Text);
                Assert.Equal(40, WmsFormsUi.Get<NumericUpDown>(form, "num_LHeight").Value);
                items = (BindingList<MTemplate_Label>)WmsFormsUi.Get<DataGridView>(form, "dataGridViewX1").DataSource;
                // Ordered by pointer index 1 then 2, which gives Lname, Lepc, the order they were
                // typed in.
                Assert.Equal(new[] { "Lname", "Lepc" }, items.OrderBy(i => i.LPtrIndex).Select(i => i.LPtr));
                Assert.Equal(20, items.Single(i => i.LPtr == "Lepc").LHeight);

                WmsFormsUi.Click(form, "QXDE_Click");
                Assert.Equal("是否删除模板【" + name + "】？", ui.LastMessage);
                Assert.DoesNotContain(name, list.Items.Cast<MTemplate>().Select(t => t.LName));
                // Both the template's label rows and its header row must be gone from the
                // database.
                Assert.Equal(0L, Convert.ToInt64(db.GetScalar("select count(*) from lt_template_label where Lsuid = " + saved.Luid)));
                Assert.Equal(0L, Convert.ToInt64(db.GetScalar("select count(*) from lt_template where Luid = " + saved.Luid)));
            }
        }
    }
}
