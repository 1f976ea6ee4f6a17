/*
 * Lists suppliers in a paged list view filtered by number and name, and opens one shared add/edit
 * window or deletes checked rows. Queries build a where fragment from the text boxes and pass it,
 * the list control and a refresh delegate to the data layer. On load, a permission call runs on
 * the toolbar, and the add/edit window gets save rights if either the add or the update button is
 * enabled afterwards. A successful delete reruns the query.
 */
using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using cyriZa.Common;
using cyriZa.DLL;

namespace cyriZa.basis
{
    public partial class FrmSuppliers : Office2007Form
    {
        DLLSuppliers dLLSuppliers = new DLLSuppliers();
        /// <summary>
        /// 添加权限
        /// </summary>
        bool IsSave = false;
        /// <summary>
        /// Only one add/edit window is kept; while it is open, later requests activate it instead
        /// of opening another.
        /// </summary>
        FrmSuppliersAdd frmSuppliersAdd = null;
        ListviewitemPageUpdate listviewitemPageUpdate = null;
        public FrmSuppliers()
        {
            InitializeComponent();
            // Passed to the data layer with each query so the list control can reload through Sel.
            listviewitemPageUpdate = new ListviewitemPageUpdate(Sel);
            listviewitemPage1.btn_MouseDoubleClick = ListviewitemPage1_MouseDoubleClick;
        }
        /// <summary>
        /// 双击打开编辑
        /// </summary>
        private void ListviewitemPage1_MouseDoubleClick()
        {

            // An empty selection does nothing; a selected key that is not an integer makes
            // Convert.ToInt32 throw.
            string str = listviewitemPage1.GetSelectItem();
            if (!string.IsNullOrEmpty(str))
            {
                // An open window is only brought forward, keeping its current record rather than
                // loading the double-clicked row.
                if (frmSuppliersAdd != null && !frmSuppliersAdd.IsDisposed)
                {
                    frmSuppliersAdd.Activate();
                }
                else
                {
                    frmSuppliersAdd = new FrmSuppliersAdd();
                    frmSuppliersAdd.Val_IsSave = IsSave;
                    frmSuppliersAdd.Val_Luid = Convert.ToInt32(str);
                    frmSuppliersAdd.Show();
                }
            }
        }


        private void QXCX_Click(object sender, EventArgs e)
        {
            Sel();
        }
        /// <summary>
        /// 供应商数据查询
        /// </summary>
        private void Sel()
        {
            String WhereStr = "";
            // Each filter starts with " and", so the data layer must join it to an existing
            // condition; quotes are doubled, e.g. a'b becomes a''b, and matching is exact.
            if (txt_Lno.Text.Trim() != "") WhereStr = WhereStr + " and Lno='" + txt_Lno.Text.Trim().Replace("'", "''") + "'";
            if (txt_Lname.Text.Trim() != "") WhereStr = WhereStr + " and Lname='" + txt_Lname.Text.Trim().Replace("'", "''") + "'";
            // The control returned by the data layer replaces the field.
            listviewitemPage1 = dLLSuppliers.GetInfo(WhereStr, listviewitemPage1, listviewitemPageUpdate);
        }

        private void QXIN_Click(object sender, EventArgs e)
        {
            if (frmSuppliersAdd != null && !frmSuppliersAdd.IsDisposed)
            {
                frmSuppliersAdd.Activate();
            }
            else
            {
                frmSuppliersAdd = new FrmSuppliersAdd();
                frmSuppliersAdd.Val_IsSave = IsSave;
                // Key 0 is sent for a new supplier, where update sends the selected row's key.
                frmSuppliersAdd.Val_Luid = 0;
                frmSuppliersAdd.Show();
            }
        }

        private void QXUP_Click(object sender, EventArgs e)
        {
            string str = listviewitemPage1.GetSelectItem();
            if (!string.IsNullOrEmpty(str))
            {
                if (frmSuppliersAdd != null && !frmSuppliersAdd.IsDisposed)
                {
                    frmSuppliersAdd.Activate();
                }
                else
                {
                    frmSuppliersAdd = new FrmSuppliersAdd();
                    frmSuppliersAdd.Val_IsSave = IsSave;
                    frmSuppliersAdd.Val_Luid = Convert.ToInt32(str);
                    frmSuppliersAdd.Show();
                }
            }
        }

        private void QXDE_Click(object sender, EventArgs e)
        {
            // Deletion uses the checked rows, not the selected row.
            string str = listviewitemPage1.GetCheckedItems();
            if (!string.IsNullOrEmpty(str))
            {
                DialogResult dr = MessageBox.Show("是否删除选择数据？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                if (dr == DialogResult.OK)
                {
                    int idint = dLLSuppliers.GetDelte(str);
                    // The list reloads only when the delete returns a positive count.
                    if (idint > 0)
                        Sel();
                }
            }
        }

        private void FrmSuppliers_Load(object sender, EventArgs e)
        {
            try
            {
                AppCommon.GetQXKZ(toolStrip1, 3);
                // IsSave is true if either add or update is enabled; any exception leaves it
                // false.
                IsSave = QXIN.Enabled;
                IsSave = IsSave || QXUP.Enabled;
            }
            catch
            { }

        }
    }
}
