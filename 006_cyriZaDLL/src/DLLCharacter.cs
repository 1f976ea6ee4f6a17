/*
 * Backs the role-management screens: it lists roles and permission items, binds them to a tree,
 * grid and combo box, and saves a role with its per-item permission flags. GetNames binds the
 * permission items to the grid first; GetFillGX then finds those bound rows and fills in the flags
 * stored for a chosen role. GetSave writes the role, then replaces all of its
 * lt_User_Character_Sub rows in one transaction.
 */
using DevComponents.DotNetBar.Controls;
using cyriZa.Common;
using cyriZa.DAL;
using cyriZa.Model;

using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace cyriZa.DLL
{
    public class DLLCharacter
    {

        /// <summary>
        /// Used only by DeleteUsers; GetNames declares a local of another entity type under the
        /// same name.
        /// </summary>
        private WarehouseBase<MCharacterName> WarehouseBase = new WarehouseBase<MCharacterName>("lt_User_Character_Names");
        public DataGridViewX GetNames(DataGridViewX dataGridViewX1)
        {
            WarehouseBase<MCharacterNames> WarehouseBase = new WarehouseBase<MCharacterNames>("lt_User_Character_Names");
            List<MCharacterNames> ms = WarehouseBase.FindList("select Luid,Lnames from lt_User_Character_Names");
            // Columns are not generated, so the grid's designer columns must already map to Luid
            // and Lnames.
            dataGridViewX1.AutoGenerateColumns = false;
            dataGridViewX1.DataSource = ms;
            return dataGridViewX1;
        }

        public int GetSave(string name, string des, bool status, int uid, List<MRoses> roses)
        {
            WarehouseBase<MCharacters> warehouseBase = new WarehouseBase<MCharacters>("lt_User_Character");
            int val = 0 ;
            MCharacters mCharacters = new MCharacters
            {
                Lname = name,
                LDescription = des,
                LEnabled = status,
                Luid = uid
            };
            // uid 0 inserts a new role; any other value updates the role with that Luid.
            if (mCharacters.Luid != 0)
            {
                val = warehouseBase.GetUpdate(mCharacters,false);
            }
            else
            {
                val = warehouseBase.GetInsert(mCharacters);
            }

            if (val > 0)
            {
                // The role is read back by name to learn its Luid, which the insert call does not
                // hand back here; this relies on Lname matching only the saved role.
                string sqlwhere = $"select * from lt_User_Character where Lname = '{AppCommon.SqlText(name)}'";
                MCharacters getmCharacters = warehouseBase.GetEntity(sqlwhere);

                // The role's old permission rows are deleted first, so roses fully replaces them;
                // an empty list leaves the role with none.
                List<string> sqllist = new List<string>() { "delete from lt_User_Character_Sub where Lcuid = " + getmCharacters.Luid.ToString() };

                for (int i = 0; i < roses.Count; i++)
                {
                    // Values are positional: role id, item id, then the in, up, de, cx, sh and fsh
                    // flags; booleans are written as True or False, which MySQL reads as 1 or 0.
                    string sql = $"insert into lt_User_Character_Sub values ({getmCharacters.Luid},'{roses[i].LnameUid}',{roses[i].Lqx_in},{roses[i].Lqx_up},{roses[i].Lqx_de},{roses[i].Lqx_cx},{roses[i].Lqx_sh},{roses[i].Lqx_fsh})";

                    sqllist.Add(sql);
                }
                warehouseBase.SetExecuteSqlTransaction(sqllist);
                // val is set to 1 once the transaction call returns, whatever count the update or
                // insert gave.
                val = 1;
            }

            return val;
        }

        public TreeView GetCharacterS(TreeView treeView1)
        {
            WarehouseBase<MCharacters> warehouseBase = new WarehouseBase<MCharacters>("lt_User_Character");
            treeView1.Nodes.Clear();
            List<MCharacters> mCharacters = warehouseBase.FindList("select * from lt_User_Character");

            // The root node, named 0, holds one child per role.
            TreeNode treeNode = new TreeNode
            {
                Text = "角色管理",
                Name = "0"
            };

            for (int i = 0; i < mCharacters.Count; i++)
            {
                // Each child's key joins Luid, name, enabled flag and description with commas,
                // such as 3,Admin,True,all, while its text is just the name; a comma inside the
                // name or description adds extra parts to the key.
                string name = mCharacters[i].Luid.ToString()+","+ mCharacters[i].Lname + "," + mCharacters[i].LEnabled.ToString() + "," + mCharacters[i].LDescription;
                treeNode.Nodes.Add(name, mCharacters[i].Lname);
            }

            treeView1.Nodes.Add(treeNode);
            treeView1.ExpandAll();

            return treeView1;
        }

        public DataGridViewX GetFillGX(string Fuid, DataGridViewX dataGridViewX1)
        {
            WarehouseBase<MCharacterName> warehouseBase = new WarehouseBase<MCharacterName>("lt_User_Character_Names");

            string sql = $@"select u1.LnameUid,u2.Lnames,u1.Lqx_in,u1.Lqx_up,u1.Lqx_de,u1.Lqx_cx,u1.Lqx_sh,u1.Lqx_fsh 
                                            from lt_User_Character_Sub u1
                                            left join lt_User_Character_Names u2 on u1.LnameUid = u2.Luid
                                            where u1.Lcuid =  " + Fuid;
            List<MCharacterName> mCharacterNames = warehouseBase.FindList(sql);

            for (int i = 0; i < mCharacterNames.Count; i++)
            {
                MCharacterName item = mCharacterNames[i];
                // Finds the grid row bound to the MCharacterNames whose Luid equals the saved item
                // id, so the grid must already be bound by GetNames.
                DataGridViewRow row = dataGridViewX1.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.DataBoundItem is MCharacterNames && ((MCharacterNames)r.DataBoundItem).Luid == item.LnameUid);
                // Saved items with no matching grid row are skipped.
                if (row == null)
                {
                    continue;
                }
                // Cells 2 to 7 must be the in, up, de, cx, sh and fsh columns in that order; grid
                // rows with no saved entry keep the values they already show.
                row.Cells[2].Value = item.Lqx_in;
                row.Cells[3].Value = item.Lqx_up;
                row.Cells[4].Value = item.Lqx_de;
                row.Cells[5].Value = item.Lqx_cx;
                row.Cells[6].Value = item.Lqx_sh;
                row.Cells[7].Value = item.Lqx_fsh;
            }

            return dataGridViewX1;
        }

        public ComboBox GetCharacterName(ComboBox cb1)
        {
            WarehouseBase<MCharacters> warehouseBase = new WarehouseBase<MCharacters>("lt_User_Character");

            List<MCharacters> val = warehouseBase.FindList("select Luid,Lname from lt_User_Character");
            cb1.DataSource = val;
            // Each role's Luid is the combo box's selected value.
            cb1.ValueMember = "Luid";
            cb1.DisplayMember = "lname";
            return cb1;
        }

        public MCharacters GetCharacterName(int Luid)
        {
            WarehouseBase<MCharacters> warehouseBase = new WarehouseBase<MCharacters>("lt_User_Character");
            MCharacters mCharacters = warehouseBase.GetEntity("select * from lt_User_Character where Luid = " + Luid.ToString());
            return mCharacters;
        }

        public MConfig GetSysConfig()
        {
            WarehouseBase<MConfig> warehouseBase = new WarehouseBase<MConfig>("lt_sysconfig");
            // Returns the settings row without storing it, unlike AppCommon.GetSysConfig.
            MConfig mConfigs = warehouseBase.GetEntity("select * from lt_sysconfig");
            return mConfigs;
        }

        /// <summary>
        /// 删除角色
        /// </summary>
        /// <param name="Luid"></param>
        /// <returns></returns>
        public int DeleteUsers(int Luid)
        {
            string sql = $"delete from lt_User_Character where Luid = {Luid}";
            // Only the role row is removed; this method leaves its lt_User_Character_Sub rows in
            // place. Returns the affected row count.
            int val = WarehouseBase.GetDelete(sql);

            return val;
        }
    }
}
