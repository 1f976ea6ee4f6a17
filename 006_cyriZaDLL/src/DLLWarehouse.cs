/*
 * Reads, saves and deletes warehouse records in lt_Warehouse through the WarehouseBase helper. The
 * listing methods each build their own helper typed to MCargoareaWarehouse, so joined cargo-area
 * columns such as LCname can be mapped. Saving and deleting share the one MWarehouse-typed helper
 * field. GetSave chooses between update and insert from the record's key.
 */
using cyriZa.DAL;
using cyriZa.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace cyriZa.DLL
{
    /// <summary>
    /// 仓库DLL类【仓库名称，负责人，面积，经理，库虚料，面积，员工，资产，类型】
    /// </summary>
    public class DLLWarehouse
    {
        WarehouseBase<MWarehouse> warehouseBase=new WarehouseBase<MWarehouse>("lt_Warehouse");
        public DLLWarehouse()
        { }

        /// <summary>
        /// 获取仓库信息
        /// </summary>
        /// <returns></returns>
        public List< MCargoareaWarehouse > GetInfo()
        {
            WarehouseBase<MCargoareaWarehouse> helper=new WarehouseBase<MCargoareaWarehouse>("lt_Warehouse");
            // The LEFT JOIN keeps warehouses whose LCuid matches no cargo area; for those rows
            // LCname comes back null.
            string strsql = @"select u1.Luid,u1.Lname,u1.Lprincipal,u1.Lmj,u1.LHJCount,u1.LEmployee,u1.LAssets,u1.LCuid,u2.Lname as LCname,u1.Lremark,u1.LEnabled
                            from lt_Warehouse u1
                            LEFT JOIN lt_cargoarea u2 on u1.LCuid = u2.Luid";
            List<MCargoareaWarehouse> warehouses= helper.FindList(strsql);
            return warehouses;
        }
        public bool GetSave(MWarehouse mWarehouse)
        {
            bool rel = false;
            try
            {
                int rs = 0;
                // A Luid of 0 marks a record that has not been stored yet, so it is inserted; any
                // other value updates the existing row.
                if (mWarehouse.Luid != 0)//更改功能
                {
                    rs = warehouseBase.GetUpdate(mWarehouse, false);
                }
                else//添加功能
                {
                    rs = warehouseBase.GetInsert(mWarehouse);
                }
                // Only a positive count from the helper means success. A zero count or a caught
                // exception both leave the result false, and the exception text is logged instead
                // of thrown.
                if (rs > 0) rel = true;
            }
            catch (Exception err)
            {
                AppCommon.SetLog(err.Message, "仓库管理");
            }
            return rel;
        }

        public int GetDelte(int Luid)
        {
            string strsql = string.Format("delete from lt_Warehouse where Luid = {0}", Luid);
            return warehouseBase.GetDelete(strsql);
        }

        public List<MCargoareaWarehouse> GetInfos()
        {
            WarehouseBase<MCargoareaWarehouse> helper = new WarehouseBase<MCargoareaWarehouse>("lt_Warehouse");
            // Only enabled warehouses are returned, and only their Luid and Lname are filled.
            string strsql = @"select Luid,Lname from lt_Warehouse where LEnabled = 1";
            List<MCargoareaWarehouse> warehouses = helper.FindList(strsql);
            return warehouses;
        }


        /// <summary>
        /// 通过货区ID获取仓库信息
        /// </summary>
        /// <param name="LcaID">货区ID</param>
        /// <returns></returns>
        public List<MCargoareaWarehouse> GetInfos(int LcaID)
        {
            WarehouseBase<MCargoareaWarehouse> helper = new WarehouseBase<MCargoareaWarehouse>("lt_Warehouse");
            // The WHERE conditions on u2 drop rows with no matching cargo area. So only enabled
            // warehouses under the given enabled cargo area are returned.
            string strsql = @"select u1.Luid,u1.Lname 
                            from lt_Warehouse u1
                            left join lt_cargoarea u2 on u1.LCuid = u2.Luid
                            where (u2.LEnabled = 1 and u1.LEnabled = 1) and u2.Luid = "+LcaID.ToString();
            List<MCargoareaWarehouse> warehouses = helper.FindList(strsql);
            return warehouses;
        }
    }
}
