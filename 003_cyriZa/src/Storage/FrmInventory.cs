/*
 * Lists inventory-count records and opens them for viewing or adding. Sel builds a SQL condition
 * string from the filter bar, and DLLInventory.GetInfo uses it to fill the paged list. Sel is also
 * wrapped in the delegate passed along with every GetInfo call. Viewing and adding share the
 * frmInventoryAdd field, so while an editor window is open it is only brought to the front; a new
 * one is created once the old one is disposed. Delete passes the checked ids to GetDelte and then
 * re-runs Sel.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;
using cyriZa.DLL;
using cyriZa.Model;
using cyriZa.Common;
using cyriZa.Controls;

namespace cyriZa.Storage
{
    public partial class FrmInventory : Office2007Form
    {
        DLLInventory dLLInventory = new DLLInventory();
        FrmInventoryAdd frmInventoryAdd = null;
        /// <summary>
        /// Built once in the constructor and handed to GetInfo on every query.
        /// </summary>
        ListviewitemPageUpdate listviewitemPageUpdate = null;
        public FrmInventory()
        {
            InitializeComponent();
            listviewitemPageUpdate = new ListviewitemPageUpdate(Sel);
            LvPage_Btn_MouseDoubleClick mouseDoubleClick = ListviewitemPage1_MouseDoubleClick;
            this.listviewitemPage1.btn_MouseDoubleClick = mouseDoubleClick;

        }
        ///<summary>
        ///查看信息
        ///</summary>
        private void ListviewitemPage1_MouseDoubleClick()
        {
            // An empty id means no row is selected, so nothing opens. A non-numeric id makes
            // Convert.ToInt32 throw.
            string id = this.listviewitemPage1.GetSelectItem();
            if (!string.IsNullOrEmpty(id))
            {
                // While a window is open, its record is kept; double-clicking another row does not
                // load that row's id.
                if (frmInventoryAdd != null && !frmInventoryAdd.IsDisposed)
                {
                    frmInventoryAdd.Activate();
                }
                else
                {
                    frmInventoryAdd = new FrmInventoryAdd();
                    frmInventoryAdd.Val_Luid = Convert.ToInt32(id);
                    frmInventoryAdd.Show();
                } 
            }
        }
        ///<summary>
        ///查询函数
        ///</summary>
        private void QXCX_Click(object sender, EventArgs e)
        {
            Sel();
        }
        private void Sel()
        {
            // Each filter begins with " and ", so the result extends a condition inside GetInfo;
            // with every filter empty it adds nothing. For example, an Lno of A'1 becomes " and
            // Lno like '%A''1%'", because doubling the quote keeps the value inside the literal.
            string str = "";
            if (this.txt_Lno.Text.Trim() != "")
                str += " and Lno like '%" + this.txt_Lno.Text.Trim().Replace("'", "''") + "%'";
            if (this.cbo_Ltype.Text.Trim() != "")
                str += " and Ltype = '" + this.cbo_Ltype.Text.Trim().Replace("'", "''") + "'";
            // The dates go in as the control's yyyy-MM-dd text, and both bounds are inclusive.
            if (this.txt_date1.Text.Trim() != "")
                str += string.Format(" and LPdate >= '{0}'", this.txt_date1.Text);
            if (this.txt_date2.Text.Trim() != "")
                str += string.Format(" and LPdate <= '{0}'", this.txt_date2.Text);
            this.listviewitemPage1 = dLLInventory.GetInfo(str, listviewitemPage1, listviewitemPageUpdate);
        }
        ///<summary>
        ///新增函数
        ///</summary>
        private void QXIN_Click(object sender, EventArgs e)
        {
            if (frmInventoryAdd != null && !frmInventoryAdd.IsDisposed)
            {
                frmInventoryAdd.Activate();
            }
            else
            {
                frmInventoryAdd = new FrmInventoryAdd();
                // 0 opens the editor with no existing record id, unlike the view paths, which pass
                // the selected id.
                frmInventoryAdd.Val_Luid =0;
                frmInventoryAdd.Show();
            }
        }
        ///<summary>
        ///权限
        ///</summary>
        private void FrmInventory_Load(object sender, EventArgs e)
        {
            AppCommon.GetQXKZ(this.toolStrip1, 12);
        }
        ///<summary>
        ///查看函数
        ///</summary>
        private void QXUP_Click(object sender, EventArgs e)
        {
            string id = this.listviewitemPage1.GetSelectItem();
            if (!string.IsNullOrEmpty(id))
            {
                if (frmInventoryAdd != null && !frmInventoryAdd.IsDisposed)
                {
                    frmInventoryAdd.Activate();
                }
                else
                {
                    frmInventoryAdd = new FrmInventoryAdd();
                    frmInventoryAdd.Val_Luid = Convert.ToInt32(id);
                    frmInventoryAdd.Show();
                }
            }
        }
        ///<summary>
        ///删除函数
        ///</summary>
        private void QXDE_Click(object sender, EventArgs e)
        {
            // Uses the checked rows rather than the single selected row; if none are checked, no
            // prompt appears.
            string id = this.listviewitemPage1.GetCheckedItems();
            if (!string.IsNullOrEmpty(id))
            {
                DialogResult dialogResult = MessageBox.Show("是否删除选择的单据？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.OK)
                {
                    string result = dLLInventory.GetDelte(id);
                    // An empty result shows no message, but the list is re-queried either way.
                    if (result != "")
                    {
                        MessageBox.Show(result, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    this.Sel();
                }
            }
        }
    }
}
