/*
 * Shows users with their 微信ID in a read-only grid, loaded only when 查询 is clicked; the designer
 * leaves that button enabled, and Load passes toolStrip1 to GetQXKZ with 18, ignoring any
 * exception.
 */
using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using cyriZa.DLL;

namespace cyriZa.sys
{
    public partial class Frmwx : Office2007Form
    {
        UsersComm usersComm = new UsersComm();
        public Frmwx()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 微信用户查询
        /// </summary>
        private void QXCX_Click(object sender, EventArgs e)
        {
            try
            {
                // AutoGenerateColumns is off, so only the Lname and LwxID properties of the
                // returned items appear.
                dataGridViewX1.DataSource = usersComm.GetMwxes();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void Frmwx_Load(object sender, EventArgs e)
        {
            try
            {
                AppCommon.GetQXKZ(toolStrip1, 18);
            }
            catch
            { }
        }
    }
}
