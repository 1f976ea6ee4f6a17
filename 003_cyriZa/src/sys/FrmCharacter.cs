/*
 * Edits roles and their per-menu permissions. A tree lists the roles, and selecting one loads its
 * fields and permission rows; save writes the role with one MRoses entry per grid row. The Luid
 * field decides between creating (0) and updating: Clear resets it and selecting a node sets it.
 * After a save the tree is reloaded and the saved role is reselected, so the next save updates it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using cyriZa.DLL;
using cyriZa.Model;

namespace cyriZa.sys
{
    public partial class FrmCharacter : Office2007Form
    {
        DLLCharacter dLLCharacter = new DLLCharacter();
        /// <summary>
        /// 当前角色ID，0为新增
        /// </summary>
        int Luid = 0;
        public FrmCharacter()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 角色树与空白权限表
        /// </summary>
        private void Sel()
        {
            dLLCharacter.GetCharacterS(treeView1);
            Clear();
        }
        /// <summary>
        /// 清空为新角色
        /// </summary>
        private void Clear()
        {
            Luid = 0;
            txt_Lname.Text = "";
            txt_LDescription.Text = "";
            chk_LEnabled.Checked = true;
            dLLCharacter.GetNames(dataGridViewX1);
        }
        /// <summary>
        /// 选中角色：节点 Name 为 "Luid,Lname,LEnabled,LDescription"，载入其权限
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A node whose Name is "0" carries no role and is ignored, which leaves the current
            // fields as they are.
            if (e.Node.Name == "0")
                return;
            // Splitting into at most 4 parts keeps commas in the description: "3,Admin,True,a,b"
            // gives 3, Admin, True and "a,b".
            string[] str = e.Node.Name.Split(new char[] { ',' }, 4);
            // Clear must run first because it zeroes Luid and reloads the grid; the role's id and
            // permissions are applied after it.
            Clear();
            Luid = Convert.ToInt32(str[0]);
            txt_Lname.Text = str[1];
            chk_LEnabled.Checked = Convert.ToBoolean(str[2]);
            txt_LDescription.Text = str[3];
            dLLCharacter.GetFillGX(str[0], dataGridViewX1);
        }

        private void QXCX_Click(object sender, EventArgs e)
        {
            Sel();
        }

        private void QXIN_Click(object sender, EventArgs e)
        {
            // Clearing the selection lets a later click on the same node raise AfterSelect again.
            treeView1.SelectedNode = null;
            Clear();
        }
        /// <summary>
        /// 保存角色及每个菜单的权限（列 2-7：新增、修改、删除、查询、审核、反审核）
        /// </summary>
        private void QXUP_Click(object sender, EventArgs e)
        {
            // Commits a pending check-box edit so that the cell values read below are current.
            dataGridViewX1.EndEdit();
            List<MRoses> mRoses = new List<MRoses>();
            foreach (DataGridViewRow row in dataGridViewX1.Rows)
            {
                // Cell 0 is the menu id and cells 2–7 are the six rights, in the designer's column
                // order; an empty cell converts to false.
                mRoses.Add(new MRoses
                {
                    Lcuid = Luid,
                    LnameUid = Convert.ToInt32(row.Cells[0].Value),
                    Lqx_in = Convert.ToBoolean(row.Cells[2].Value),
                    Lqx_up = Convert.ToBoolean(row.Cells[3].Value),
                    Lqx_de = Convert.ToBoolean(row.Cells[4].Value),
                    Lqx_cx = Convert.ToBoolean(row.Cells[5].Value),
                    Lqx_sh = Convert.ToBoolean(row.Cells[6].Value),
                    Lqx_fsh = Convert.ToBoolean(row.Cells[7].Value)
                });
            }
            string name = txt_Lname.Text.Trim();
            if (dLLCharacter.GetSave(name, txt_LDescription.Text.Trim(), chk_LEnabled.Checked, Luid, mRoses) > 0)
            {
                MessageBox.Show("保存成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // 重新载入并选中保存的角色，再次保存即为修改
                dLLCharacter.GetCharacterS(treeView1);
                // Matches by name under the first root node, and with duplicate names the last
                // match wins. Selecting a node fires AfterSelect, which sets Luid.
                foreach (TreeNode node in treeView1.Nodes[0].Nodes)
                {
                    if (node.Text == name)
                        treeView1.SelectedNode = node;
                }
            }
            else
            {
                MessageBox.Show("保存失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void QXDE_Click(object sender, EventArgs e)
        {
            if (Luid != 0)
            {
                DialogResult dr = MessageBox.Show("是否删除角色【" + txt_Lname.Text + "】？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    // The tree is reloaded and the form reset only when a row was deleted.
                    if (dLLCharacter.DeleteUsers(Luid) > 0)
                        Sel();
                }
            }
        }

        private void FrmCharacter_Load(object sender, EventArgs e)
        {
            try
            {
                // If the permission call throws, Sel is skipped and the error is shown.
                AppCommon.GetQXKZ(toolStrip1, 2);
                Sel();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
