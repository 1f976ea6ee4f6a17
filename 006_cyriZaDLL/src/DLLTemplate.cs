/*
 * Stores label templates in lt_template and their label rows in lt_template_label, linked through
 * Lsuid. Save inserts a template when its Luid is 0, otherwise updates it, then replaces all of
 * its label rows. GetDelte removes a template and its labels in two separate statements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using cyriZa.Model;
using cyriZa.DAL;

namespace cyriZa.DLL
{
    /// <summary>
    /// 标签模板
    /// </summary>
    public class DLLTemplate
    {
        WarehouseBase<MTemplate> warehouseBase = new WarehouseBase<MTemplate>("lt_template");
        WarehouseBase<MTemplate_Label> warehouseBase_label = new WarehouseBase<MTemplate_Label>("lt_template_label");

        /// <summary>
        /// 保存数据到数据库
        /// </summary>
        /// <param name="mTemplate"></param>
        /// <param name="mTemplate_Labels"></param>
        /// <param name="msg"></param>
        /// <param name="NewLuid"></param>
        public void Save(MTemplate mTemplate, List<MTemplate_Label> mTemplate_Labels, out string msg, out int NewLuid)
        {
            msg = "";
            // A Luid of 0 marks a new template.
            NewLuid = mTemplate.Luid;
            try
            {
                if (NewLuid == 0)
                {
                    warehouseBase.GetInsert(mTemplate);
                    NewLuid = (int)warehouseBase.LastInsertedId;
                    msg = "新增成功！";
                }
                else
                {
                    // If no row is updated, msg stays empty, but the labels are still replaced
                    // below.
                    if (warehouseBase.GetUpdate(mTemplate, false) > 0)
                    {
                        msg = "修改成功！";
                    }
                }
                // Delete-then-insert replaces the whole label set, so labels left out of the list
                // are gone.
                warehouseBase.GetDelete("delete from lt_template_label where Lsuid = " + NewLuid.ToString());
                for (int i = 0; i < mTemplate_Labels.Count; i++)
                {
                    // Points every label at the ID just inserted or kept.
                    mTemplate_Labels[i].Lsuid = NewLuid;
                }
                warehouseBase_label.GetInsertList(mTemplate_Labels);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
        }

        /// <summary>
        /// 获取最新保存的数据的ID
        /// </summary>
        /// <returns></returns>
        private MTemplate GetNewLuid()
        {
            // Returns the template with the highest Luid.
            MTemplate fNFuncUserSetting = warehouseBase.GetEntity("select * from lt_template order by Luid DESC limit 1");
            return fNFuncUserSetting;
        }

        /// <summary>
        /// 获取组装数据数据
        /// </summary>
        /// <param name="mTemplate"></param>
        /// <param name="mTemplate_Labels"></param>
        /// <param name="Luid"></param>
        public void GetUpdateInfo_Sub(out MTemplate mTemplate, out List<MTemplate_Label> mTemplate_Labels, int Luid)
        {
            // Loads one template and all its labels by ID.
            mTemplate = warehouseBase.GetEntity("select * from lt_template where Luid = " + Luid.ToString());
            mTemplate_Labels = warehouseBase_label.FindList("select * from lt_template_label where Lsuid = " + Luid.ToString());
        }

        /// <summary>
        /// 获取列表显示项数据
        /// </summary>
        /// <returns></returns>
        public List<MTemplate> GetTemplates()
        {
            return warehouseBase.FindList("select * from lt_template");
        }

        /// <summary>
        /// 删除当前模板数据
        /// </summary>
        /// <param name="Luid"></param>
        public void GetDelte(int Luid)
        {
            // Deletes the template first, then its labels.
            string strSql = string.Format("delete from lt_template where Luid = {0}", Luid);
            warehouseBase.GetDelete(strSql);
            strSql = string.Format("delete from lt_template_label where Lsuid = {0}", Luid);
            warehouseBase_label.GetDelete(strSql);
        }
    }
}
