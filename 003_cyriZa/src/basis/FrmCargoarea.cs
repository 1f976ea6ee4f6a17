/*
 * Lists cargo areas in a grid and opens a single add/edit window for them. The grid is refreshed
 * whenever that window closes. Insert, edit and double-click all go through OpenAdd, which passes
 * on the matching toolbar button's enabled state as the save permission. Delete asks for
 * confirmation and requeries only when rows were removed.
 */
using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using cyriZa.DLL;
using cyriZa.Model;

namespace cyriZa.basis
{
    public partial class FrmCargoarea : Office2007Form
    {
        DLLCargoarea dLLCargoarea = new DLLCargoarea();
        /// <summary>
        /// Holds the one open add/edit window so that a second one is not created.
        /// </summary>
        FrmCargoareaAdd frmCargoareaAdd = null;
        public FrmCargoarea()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 货区数据查询（全部货区，含停用）
        /// </summary>
        private void Sel()
        {
            dataGridViewX1.DataSource = dLLCargoarea.GetInfo(false);
        }

        private void QXCX_Click(object sender, EventArgs e)
        {
            Sel();
        }
        /// <summary>
        /// 打开新增/修改窗口，mCargoarea 为 null 时新增；关闭后重新查询
        /// </summary>
        private void OpenAdd(MCargoarea mCargoarea, bool isSave)
        {
            // A live window is only brought forward; a new row or permission passed in this case
            // is ignored.
            if (frmCargoareaAdd != null && !frmCargoareaAdd.IsDisposed)
            {
                frmCargoareaAdd.Activate();
            }
            else
            {
                frmCargoareaAdd = new FrmCargoareaAdd();
                frmCargoareaAdd.Val_IsSave = isSave;
                frmCargoareaAdd.Val_MCargoarea = mCargoarea;
                // Refreshes the grid whenever the add/edit window closes, whether or not anything
                // was saved.
                frmCargoareaAdd.FormClosed += (s, e) => Sel();
                frmCargoareaAdd.Show();
            }
        }

        private void QXIN_Click(object sender, EventArgs e)
        {
            // Passing null opens the window in add mode; the button's enabled state becomes its
            // save permission.
            OpenAdd(null, QXIN.Enabled);
        }

        private void QXUP_Click(object sender, EventArgs e)
        {
            if (dataGridViewX1.CurrentRow != null)
                OpenAdd((MCargoarea)dataGridViewX1.CurrentRow.DataBoundItem, QXUP.Enabled);
        }

        private void dataGridViewX1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 (the header) is ignored. Double-clicking uses the edit button's
            // state, so without edit permission the window opens without saving enabled.
            if (e.RowIndex >= 0)
                OpenAdd((MCargoarea)dataGridViewX1.Rows[e.RowIndex].DataBoundItem, QXUP.Enabled);
        }

        private void QXDE_Click(object sender, EventArgs e)
        {
            if (dataGridViewX1.CurrentRow != null)
            {
                MCargoarea mCargoarea = (MCargoarea)dataGridViewX1.CurrentRow.DataBoundItem;
                DialogResult dr = MessageBox.Show("是否删除货区【" + mCargoarea.Lname + "】？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    // The grid is requeried only when the delete call reports more than zero rows.
                    if (dLLCargoarea.GetDelte(mCargoarea.Luid) > 0)
                        Sel();
                }
            }
        }

        private void FrmCargoarea_Load(object sender, EventArgs e)
        {
            try
            {
                // Failures here are swallowed and leave the designer defaults, where only the
                // query button is enabled.
                AppCommon.GetQXKZ(toolStrip1, 6);
            }
            catch
            { }
        }
    }
}
