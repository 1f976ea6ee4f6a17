/*
 * Lists storage positions in a paged list view and opens edits of them. Sel turns the number and
 * name filters into an optional WHERE fragment and lets DLLPositions.GetInfo fill the pager; the
 * constructor registers Sel as the pager's update callback. Add, edit and double-click share one
 * FrmPositionsAdd window whose closing re-runs Sel, and delete removes the checked rows and then
 * re-queries. Each button's Enabled state, set on load by AppCommon.GetQXKZ, is passed on as the
 * edit window's save permission.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using cyriZa.Common;
using cyriZa.DLL;

namespace cyriZa.basis
{
    public partial class FrmPositions : Office2007Form
    {
        DLLPositions dLLPositions = new DLLPositions();
        FrmPositionsAdd frmPositionsAdd = null;
        ListviewitemPageUpdate listviewitemPageUpdate = null;
        public FrmPositions()
        {
            InitializeComponent();
            listviewitemPageUpdate = new ListviewitemPageUpdate(Sel);
            listviewitemPage1.btn_MouseDoubleClick = ListviewitemPage1_MouseDoubleClick;
        }
        /// <summary>
        /// 双击打开编辑
        /// </summary>
        private void ListviewitemPage1_MouseDoubleClick()
        {
            string str = listviewitemPage1.GetSelectItem();
            if (!string.IsNullOrEmpty(str))
                OpenAdd(Convert.ToInt32(str), QXUP.Enabled);
        }
        /// <summary>
        /// 打开新增/修改窗口，Luid 为 0 时新增；关闭后重新查询
        /// </summary>
        private void OpenAdd(int Luid, bool isSave)
        {
            // Only one edit window exists at a time. If it is still open it is just brought
            // forward, and the new Luid and isSave are not applied to it.
            if (frmPositionsAdd != null && !frmPositionsAdd.IsDisposed)
            {
                frmPositionsAdd.Activate();
            }
            else
            {
                frmPositionsAdd = new FrmPositionsAdd();
                frmPositionsAdd.Val_IsSave = isSave;
                frmPositionsAdd.Val_Luid = Luid;
                // The list is refreshed on every close, whether or not anything was saved.
                frmPositionsAdd.FormClosed += (s, e) => Sel();
                frmPositionsAdd.Show();
            }
        }

        private void QXCX_Click(object sender, EventArgs e)
        {
            Sel();
        }
        /// <summary>
        /// 货位数据查询
        /// </summary>
        private void Sel()
        {
            String WhereStr = "";
            Dictionary<string, object> pars = new Dictionary<string, object>();
            // 货位表与仓库表连接查询，条件列带表别名 u1
            if (txt_Lno.Text.Trim() != "") { WhereStr = WhereStr + " and u1.Lno=@lno"; pars["@lno"] = txt_Lno.Text.Trim(); }
            if (txt_Lname.Text.Trim() != "") { WhereStr = WhereStr + " and u1.Lname=@lname"; pars["@lname"] = txt_Lname.Text.Trim(); }
            // Each filled filter appends an "and" clause plus a parameter. With Lno "A01" and an
            // empty name, WhereStr is " and u1.Lno=@lno" with @lno = "A01"; with both filters
            // empty it stays "". The control that GetInfo returns replaces the field.
            listviewitemPage1 = dLLPositions.GetInfo(WhereStr, listviewitemPage1, listviewitemPageUpdate, pars);
        }

        private void QXIN_Click(object sender, EventArgs e)
        {
            OpenAdd(0, QXIN.Enabled);
        }

        private void QXUP_Click(object sender, EventArgs e)
        {
            string str = listviewitemPage1.GetSelectItem();
            if (!string.IsNullOrEmpty(str))
                OpenAdd(Convert.ToInt32(str), QXUP.Enabled);
        }

        private void QXDE_Click(object sender, EventArgs e)
        {
            // 删除勾选的行
            string str = listviewitemPage1.GetCheckedItems();
            if (!string.IsNullOrEmpty(str))
            {
                DialogResult dr = MessageBox.Show("是否删除选择数据？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                if (dr == DialogResult.OK)
                {
                    int idint = dLLPositions.GetDelte(str);
                    // The list is re-queried only when GetDelte returns a count above zero;
                    // otherwise the old rows stay on screen.
                    if (idint > 0)
                        Sel();
                }
            }
        }

        private void FrmPositions_Load(object sender, EventArgs e)
        {
            try
            {
                // Any exception here is swallowed, which leaves add, edit and delete disabled as
                // InitializeComponent sets them.
                AppCommon.GetQXKZ(toolStrip1, 4);
            }
            catch
            { }
        }
    }
}
