/*
 * Stores, lists and deletes storage positions, each linked to a warehouse through LWuid. GetInfo
 * joins positions to their warehouse name and copies the results into a DataTable by reflection
 * for the page control. The two GetWarehouseHW overloads list positions for one warehouse or for
 * all, optionally only enabled ones.
 */
using cyriZa.Common;
using cyriZa.Controls;
using cyriZa.DAL;
using cyriZa.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace cyriZa.DLL
{
    public class DLLPositions
    {
        WarehouseBase<MPositions> warehouseBase = new WarehouseBase<MPositions>("lt_Positions");

        /// <summary>
        /// A nonzero Luid updates the position and zero inserts it. The return value is whatever
        /// GetUpdate or GetInsert returns, or 0 when an exception is caught into msg.
        /// </summary>
        public int GetSave(MPositions mPositions, out string msg)
        {
            int Luid = 0;
            try
            {
                if (mPositions.Luid != 0)
                {
                    Luid = warehouseBase.GetUpdate(mPositions, false);
                    msg = "修改成功！";
                }
                else
                {
                    Luid = warehouseBase.GetInsert(mPositions);
                    msg = "新增成功！";
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
            return Luid;
        }

        public ListviewitemPage GetInfo(string where, ListviewitemPage listviewitemPage, ListviewitemPageUpdate listviewitemPageUpdate, IDictionary<string, object> pars = null)
        {
            WarehouseBase<MPositionsWarehouse> Ware = new WarehouseBase<MPositionsWarehouse>("lt_Positions");
            // The count uses the same join and where text as the page query, so nMax matches the
            // filtered rows.
            string wherestrs = string.Format(@"select count(u1.Luid)
                            from lt_Positions u1
                            LEFT JOIN lt_Warehouse u2 on u1.LWuid = u2.Luid  
                            where 1=1 {0}", where);
            int Cout = Convert.ToInt32(Ware.GetScalar(wherestrs, pars));

            listviewitemPage.nMax = Cout;
            string wherestr = @"select u1.Luid,u1.Lname,u1.Lno,u1.Lprincipal,u1.LrnCount,u1.LWuid,u2.Lname as LWname,u1.Lremark,u1.LEnabled
                            from lt_Positions u1
                            LEFT JOIN lt_Warehouse u2 on u1.LWuid = u2.Luid  
                            where 1=1 ";
            if (where != "")
                wherestr += where;
            // The page query has no ORDER BY, so row order is left to the database.
            wherestr += string.Format(" limit {0},{1}", listviewitemPage.nCurrent, listviewitemPage.pageSize);

            List<MPositionsWarehouse> mPositions = Ware.FindList(wherestr, pars);

            DataTable dt = new DataTable();
            dt.Columns.Add("序号");
            dt.Columns.Add("货位名称");
            dt.Columns.Add("货位编号");
            dt.Columns.Add("负责人");
            dt.Columns.Add("容纳数量");
            dt.Columns.Add("所属仓库");
            dt.Columns.Add("备注");
            dt.Columns.Add("是否启用");

            // Each object's property values are copied in the order GetProperties returns them.
            // That order must line up with the eight columns above, and more values than columns
            // make Rows.Add throw.
            for (int i = 0; i < mPositions.Count; i++)
            {
                PropertyInfo[] pro = mPositions[i].GetType().GetProperties();
                object[] Text = new object[pro.Length];
                for (int j = 0; j < pro.Length; j++)
                {
                    // Boolean properties are shown as the text 是 or 否 rather than True or False.
                    if (pro[j].PropertyType.Name == "Boolean")
                    {
                        bool IsBoo = Convert.ToBoolean(pro[j].GetValue(mPositions[i], null));
                        Text[j] = (IsBoo) ? "是" : "否";
                    }
                    else
                    {
                        Text[j] = pro[j].GetValue(mPositions[i], null);
                    }

                }
                dt.Rows.Add(Text);
            }


            listviewitemPage.dataTable = dt;
            listviewitemPage.listviewitemPageUpdate = listviewitemPageUpdate;
            listviewitemPage.LoadData(1);
            return listviewitemPage;
        }

        public MPositions GetInfo(int Luid)
        {
            string wherestr = "select * from lt_Positions where Luid = " + Luid;
            var mMaterial = warehouseBase.GetEntity(wherestr);
            return mMaterial;
        }

        public List<MPositions> GetWarehouseHW(int Luid, bool blg)
        {
            // Only positions whose warehouse Luid equals the argument are returned. A true blg
            // also requires LEnabled = 1.
            string wherestr = @"select u1.* from  lt_positions  u1
                           LEFT JOIN lt_warehouse u2 on u1.LWuid = u2.Luid
                           where u2.Luid = " + Luid;
            if (blg)
                wherestr = @"select u1.* from  lt_positions  u1
                           LEFT JOIN lt_warehouse u2 on u1.LWuid = u2.Luid
                           where u1.LEnabled = 1 and u2.Luid = "
                           + Luid;
            var mSupplier = warehouseBase.FindList(wherestr);

            return mSupplier;
        }
        /// <summary>
        /// 全部仓位
        /// </summary>
        /// <returns></returns>
        public List<MPositions> GetWarehouseHW(bool blg)
        {
            // With blg false every position is returned. With blg true only enabled ones are
            // returned.
            string wherestr = @"select u1.* from  lt_positions  u1
                           LEFT JOIN lt_warehouse u2 on u1.LWuid = u2.Luid";
            if (blg)
                wherestr = @"select u1.* from  lt_positions  u1
                           LEFT JOIN lt_warehouse u2 on u1.LWuid = u2.Luid
                           where u1.LEnabled = 1";
            var mSupplier = warehouseBase.FindList(wherestr);

            return mSupplier;
        }

        public int GetDelte(string Luids)
        {
            // Ids are filtered through IdList, and the count GetDelete returns is passed back
            // unchanged.
            string wherestr = string.Format(@"delete from lt_Positions where Luid in ({0})", IdList(Luids));
            return warehouseBase.GetDelete(wherestr);
        }

        private static string IdList(string ids)
        {
            List<string> list = new List<string>();
            foreach (string s in (ids ?? "").Split(','))
            {
                long id;
                if (long.TryParse(s.Trim(), out id))
                    list.Add(id.ToString());
            }
            return string.Join(",", list);
        }
    }
}
