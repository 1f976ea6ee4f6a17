/*
 * Lists users in a ListView and drives each toolbar action from the selected row's user ID, which
 * Sel writes as each item's text and GetSelectLuid reads back, with 0 meaning no selection. Add
 * and edit share one non-modal FrmUsersAdd window whose closing re-runs Sel, delete and card
 * binding call UsersComm and then re-query, and the Load handler sets which buttons can be used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using cyriZa.DLL;
using cyriZa.Model;

namespace cyriZa.sys
{
    public partial class FrmUsers : Office2007Form
    {
        UsersComm usersComm = new UsersComm();
        DLLCharacter dLLCharacter = new DLLCharacter();
        /// <summary>
        /// Single add/edit window, kept so that a second open request reuses it while it is not
        /// disposed.
        /// </summary>
        FrmUsersAdd frmUsersAdd = null;
        public FrmUsers()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 用户查询（角色显示角色名称）
        /// </summary>
        private void Sel()
        {
            try
            {
                // The whole list is cleared and refilled each time; the first column holds Luid as
                // text so GetSelectLuid can parse it back, and the role column shows the name
                // looked up from Lrose rather than the stored value.
                List<MUsers> mUsers = usersComm.GetUsers();
                lv_Users.BeginUpdate();
                lv_Users.Items.Clear();
                for (int i = 0; i < mUsers.Count; i++)
                {
                    ListViewItem lit = new ListViewItem(mUsers[i].Luid.ToString());
                    lit.SubItems.Add(mUsers[i].Lno);
                    lit.SubItems.Add(mUsers[i].Lname);
                    lit.SubItems.Add(dLLCharacter.GetCharacterName(mUsers[i].Lrose).Lname);
                    lit.SubItems.Add(mUsers[i].Ltid);
                    lit.SubItems.Add(mUsers[i].LStatus ? "在职" : "离职");
                    lit.SubItems.Add(mUsers[i].LRemark);
                    lv_Users.Items.Add(lit);
                }
                lv_Users.EndUpdate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 选中的用户ID，未选中为0
        /// </summary>
        private int GetSelectLuid()
        {
            // MultiSelect is off, so at most one item is selected; callers skip their action when
            // this returns 0.
            if (lv_Users.SelectedItems.Count > 0)
                return Convert.ToInt32(lv_Users.SelectedItems[0].Text);
            return 0;
        }
        /// <summary>
        /// 打开新增/修改窗口，Luid 为 0 时新增；关闭后重新查询
        /// </summary>
        private void OpenAdd(int Luid, bool isSave)
        {
            // While the window is still open it is only brought to the front and the new Luid and
            // isSave are ignored, so double-clicking user 5 while adding leaves the window in add
            // mode.
            if (frmUsersAdd != null && !frmUsersAdd.IsDisposed)
            {
                frmUsersAdd.Activate();
            }
            else
            {
                frmUsersAdd = new FrmUsersAdd();
                frmUsersAdd.Val_IsSave = isSave;
                frmUsersAdd.Val_Luid = Luid;
                // The list is refreshed after every close, whether or not anything was saved.
                frmUsersAdd.FormClosed += (s, e) => Sel();
                frmUsersAdd.Show();
            }
        }

        private void QXCX_Click(object sender, EventArgs e)
        {
            Sel();
        }

        private void QXIN_Click(object sender, EventArgs e)
        {
            OpenAdd(0, QXIN.Enabled);
        }

        private void QXUP_Click(object sender, EventArgs e)
        {
            int Luid = GetSelectLuid();
            if (Luid != 0)
                OpenAdd(Luid, QXUP.Enabled);
        }

        private void lv_Users_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            QXUP_Click(sender, e);
        }

        private void QXDE_Click(object sender, EventArgs e)
        {
            int Luid = GetSelectLuid();
            if (Luid != 0)
            {
                DialogResult dr = MessageBox.Show("是否删除选择的用户？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    // The list is re-queried only when DeleteUsers reports more than zero;
                    // otherwise nothing further is shown.
                    if (usersComm.DeleteUsers(Luid) > 0)
                        Sel();
                }
            }
        }
        /// <summary>
        /// 绑定卡号：读取发卡器上的标签，记为选中用户的卡号
        /// </summary>
        private void tsb_tid_Click(object sender, EventArgs e)
        {
            int Luid = GetSelectLuid();
            if (Luid != 0)
            {
                DLLRFIDWtiteEPCHelper dLLRFIDWtiteEPCHelper = new DLLRFIDWtiteEPCHelper();
                string msg;
                dLLRFIDWtiteEPCHelper.OpenComPort();
                // An empty EPC keeps ReadEPC's msg for the dialog, while a non-empty one is stored
                // as the user's card number and the message becomes the success text.
                string epc = dLLRFIDWtiteEPCHelper.ReadEPC(out msg);
                dLLRFIDWtiteEPCHelper.CloseComPort();
                if (epc != "")
                {
                    usersComm.UpdateTid(Luid, epc);
                    msg = "绑定成功！";
                    Sel();
                }
                MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void FrmUsers_Load(object sender, EventArgs e)
        {
            try
            {
                AppCommon.GetQXKZ(toolStrip1, 1);
                // Card binding follows the edit button's state as GetQXKZ left it; if this throws,
                // the designer states remain, where only 查询 is enabled.
                tsb_tid.Enabled = QXUP.Enabled;
            }
            catch
            { }
        }
    }
}
