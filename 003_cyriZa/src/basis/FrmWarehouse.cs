/*
 * Lists warehouses in a read-only grid and routes add, edit and delete through it. Add and edit
 * open a single FrmWarehouseAdd window whose closing reloads the grid, and delete asks for
 * confirmation before removing the row's warehouse by its Luid. The grid stays empty until the
 * query button is pressed, because loading the form only applies the toolbar permissions.
 */
using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using cyriZa.DLL;
using cyriZa.Model;

namespace cyriZa.basis
{
    public partial class FrmWarehouse : Office2007Form
    {
        DLLWarehouse dLLWarehouse = new DLLWarehouse();
        /// <summary>
        /// Holds the one editor window; it is reused while not disposed, so at most one editor is
        /// open at a time.
        /// </summary>
        FrmWarehouseAdd frmWarehouseAdd = null;
        public FrmWarehouse()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 仓库数据查询（全部仓库，含停用，带所属货区名称）
        /// </summary>
        private void Sel()
        {
            dataGridViewX1.DataSource = dLLWarehouse.GetInfo();
        }

        private void QXCX_Click(object sender, EventArgs e)
        {
            Sel();
        }
        /// <summary>
        /// 打开新增/修改窗口，mWarehouse 为 null 时新增；关闭后重新查询
        /// </summary>
        private void OpenAdd(MCargoareaWarehouse mWarehouse, bool isSave)
        {
            // An editor that is still open is only brought to the front, and the new row and save
            // flag are ignored, so editing another row needs the first window closed.
            if (frmWarehouseAdd != null && !frmWarehouseAdd.IsDisposed)
            {
                frmWarehouseAdd.Activate();
            }
            else
            {
                frmWarehouseAdd = new FrmWarehouseAdd();
                frmWarehouseAdd.Val_IsSave = isSave;
                frmWarehouseAdd.Val_MWarehouse = mWarehouse;
                // Reloads on every close, whether or not the editor saved.
                frmWarehouseAdd.FormClosed += (s, e) => Sel();
                frmWarehouseAdd.Show();
            }
        }

        private void QXIN_Click(object sender, EventArgs e)
        {
            OpenAdd(null, QXIN.Enabled);
        }

        private void QXUP_Click(object sender, EventArgs e)
        {
            if (dataGridViewX1.CurrentRow != null)
                OpenAdd((MCargoareaWarehouse)dataGridViewX1.CurrentRow.DataBoundItem, QXUP.Enabled);
        }

        private void dataGridViewX1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header double-click, which is skipped.
            if (e.RowIndex >= 0)
                OpenAdd((MCargoareaWarehouse)dataGridViewX1.Rows[e.RowIndex].DataBoundItem, QXUP.Enabled);
        }

        private void QXDE_Click(object sender, EventArgs e)
        {
            if (dataGridViewX1.CurrentRow != null)
            {
                MCargoareaWarehouse mWarehouse = (MCargoareaWarehouse)dataGridViewX1.CurrentRow.DataBoundItem;
                DialogResult dr = MessageBox.Show("是否删除仓库【" + mWarehouse.Lname + "】？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    // The grid is reloaded only when at least one row was deleted.
                    if (dLLWarehouse.GetDelte(mWarehouse.Luid) > 0)
                        Sel();
                }
            }
        }

        private void FrmWarehouse_Load(object sender, EventArgs e)
        {
            try
            {
                // An exception here is swallowed, which leaves the designer's states, where only
                // the query button is enabled.
                AppCommon.GetQXKZ(toolStrip1, 5);
            }
            catch
            { }
        }
    }
}
