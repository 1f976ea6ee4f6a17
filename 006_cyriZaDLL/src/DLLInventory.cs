/*
 * Manages stocktake orders from creation through handheld scanning to stock update. Save stores a
 * new header under a number from GetLno, finds its Luid by that number, and seeds lt_inventory_sub
 * with one row per stock tag of the chosen warehouse's items. SetPDAInvDatas exports those rows
 * into a SQLite file for the handheld, and SaveInventory reads the rows marked 1 back into
 * lt_inventory_sub. SetImportInv then sets LStatus 0 in lt_stock for those tags. GetInfo and the
 * GetUpdateInfo methods read orders and their per-item or per-tag results, and GetDelte removes
 * headers together with their sub rows.
 */
using cyriZa.Common;
using cyriZa.Controls;
using cyriZa.DAL;
using cyriZa.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace cyriZa.DLL
{
    public class DLLInventory
    {
        /// <summary>
        /// The three data-access objects cover the order header table, its tag-level sub table and
        /// the per-tag view. Most queries below are raw SQL, so the bound name does not restrict
        /// which table is read.
        /// </summary>
        WarehouseBase<MInventory> warehouseBase = new WarehouseBase<MInventory>("lt_Inventory");
        WarehouseBase<MInventorySub> warehouseBase_sub = new WarehouseBase<MInventorySub>("lt_Inventory_sub");
        WarehouseBase<MInventoryQuerySub> warehouseBase_View = new WarehouseBase<MInventoryQuerySub>("v_inventorysubview_ck");

        /// <summary>
        /// 得到新的单号，自增加1，在流水表得到编号标识
        /// </summary>
        public string GetLno()
        {
            // GetNumber returns a comma-separated string whose second part is used as the order
            // number. A result with no comma makes the index throw.
            string[] no = AppCommon.GetNumber("lt_Inventory", "PD").Split(',');
            return no[1];
        }

        /// <summary>
        /// 获取新单子的ID
        /// </summary>
        /// <returns></returns>
        public int GetMArrivalNotice()
        {
            // Returns the Luid of the row with the highest Luid, which is the most recently
            // inserted header.
            MInventory mArrivalNotice = warehouseBase.GetEntity("select * from lt_Inventory order by Luid DESC limit 1");
            return mArrivalNotice.Luid;
        }

        /// <summary>
        /// 查询列头
        /// </summary>
        /// <returns></returns>
        public List<string> GetCxCloums()
        {
            // The nine headers replace the first nine columns of V_pcInventoryView by position in
            // GetInfo, so their order must match the view's column order.
            List<string> Cloums = new List<string>();
            Cloums.Add("序号");
            Cloums.Add("盘点单号");
            Cloums.Add("盘点类型");
            Cloums.Add("盘点日期");
            Cloums.Add("所在货区");
            Cloums.Add("盘点仓库");
            Cloums.Add("备注");
            Cloums.Add("制单人");
            Cloums.Add("制单时间");
            return Cloums;
        }

        public void Save(MInventory mArrivalNotice, out string msg,out string Lno, out int NewLuid)
        {
            Lno = ""; 
            NewLuid = 0;
            try
            {
                // A Luid of 0 marks a new order. On the update path Lno stays empty and NewLuid
                // stays 0.
                if (mArrivalNotice.Luid == 0)
                {
                    Lno = GetLno();
                    mArrivalNotice.Lno = Lno;
                    warehouseBase.GetInsert(mArrivalNotice);
                    // The new row is found again by its number. If the number is duplicated, the
                    // newest one is taken. An empty result makes [0] throw, and the catch turns
                    // that into msg.
                    NewLuid = warehouseBase.FindList("select * from lt_Inventory where Lno = @Lno order by Luid DESC limit 1", new Dictionary<string, object> { { "@Lno", Lno } })[0].Luid;
                    msg = "新增成功！";
                    // The comma list of item Luids for the order's warehouse becomes the IN list
                    // below. When the warehouse has no items the seeding step is skipped.
                    string sql = GetLuid(mArrivalNotice.LWuid);
                    if (!string.IsNullOrEmpty(sql))
                    {
                        // Copies every lt_stock tag of those items into the order with LStatus 0,
                        // meaning not yet found. SaveInventory later sets it from the scan
                        // results.
                        string PdSql = string.Format(@"insert into lt_inventory_sub(LSuid,LAuid,Lepc,LStatus) 
                                                 select {0},LAuid,Lepc,0 from lt_stock where LAuid in ({1})", NewLuid, sql);
                        warehouseBase.UpdateSql(PdSql);
                    }
                }
                else
                {
                    warehouseBase.GetUpdate(mArrivalNotice, false);
                    msg = "修改成功！";
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one after msg was set to success, replaces msg with the
                // exception text.
                msg = ex.Message;
            }
        }

        private string GetLuid(int LWuid)
        {
            // Joins the Luid of every lt_wmsdata row with this LWID into a comma list. For
            // example, rows 3, 7 and 9 give "3,7,9" once the trailing comma is cut off. No rows
            // gives "".
            string wherestr = "select Luid from lt_wmsdata where LWID = " + LWuid;
            string LAuid = "";
            DataTable dt = warehouseBase.GetDataTable(wherestr);
            foreach (DataRow dr in dt.Rows)
            {
                LAuid += dr[0]?.ToString() + ",";
            }
            if (LAuid != "")
                LAuid = LAuid.Substring(0, LAuid.Length - 1);
            return LAuid;
        }

        public ListviewitemPage GetInfo(string where, ListviewitemPage listviewitemPage, ListviewitemPageUpdate listviewitemPageUpdate)
        {
            // The where text is appended after "1=1", so it must begin with " and ...". An empty
            // string counts every row.
            int Cout = Convert.ToInt32(warehouseBase.GetScalar(string.Format(@"select count(Luid) from V_pcInventoryView where 1=1 {0}", where)));

            listviewitemPage.nMax = Cout;
            string wherestr = "select *  from V_pcInventoryView where 1=1";
            if (where != "")
                wherestr += where;
            // nCurrent is used as the row offset of the LIMIT clause and pageSize as the row
            // count.
            wherestr += string.Format(" order by LdateTime desc limit {0},{1}", listviewitemPage.nCurrent, listviewitemPage.pageSize);
            DataTable dt = warehouseBase.GetDataTable(wherestr);

            List<string> cloums = GetCxCloums();
            for (int i = 0; i < cloums.Count; i++)
            {
                dt.Columns[i].ColumnName = cloums[i];
            }

            listviewitemPage.dataTable = dt;
            listviewitemPage.listviewitemPageUpdate = listviewitemPageUpdate;
            listviewitemPage.LoadData(1);
            return listviewitemPage;
        }

        public MInventory GetUpdateInfos(int Luid)
        {
            string wherestr = "select * from lt_inventory where Luid = " + Luid;
            var mArrivalNotice = warehouseBase.GetEntity(wherestr);
            return mArrivalNotice;
        }

        public List<MInventoryQuerySub> GetUpdateInfo_Sub(int Luid)
        {
            // Summarises an order per item. LYqty counts tags with LStatus 1 and LPqty counts all
            // tags, so an item with 5 tags, 3 of them found, gives LYqty 3 and LPqty 5. Items with
            // the most found tags come first.
            string wherestr = string.Format(@"select Luid,LAuid,Lno,Lname,Ltype,LPname,sum(if(LStatus = 1,1,0)) as LYqty,COUNT(Lepc) as LPqty from v_inventorysubview
                                        where Luid = {0}
                                        GROUP BY LAuid ORDER BY LYqty DESC", Luid);
            var mArrivalNotice = warehouseBase_View.FindList(wherestr);
            return mArrivalNotice;
        }

        public List<MInventoryQuerySub> GetUpdateInfo_Sub_CK(int Luid, int LAuid)
        {
            // Returns the tag-level rows of a single item within one order.
            string wherestr = string.Format(@"select * from v_inventorysubview_ck where Luid = {0} and LAuid = {1}", Luid, LAuid);
            var mArrivalNotice = warehouseBase_View.FindList(wherestr);
            return mArrivalNotice;
        }
        /// <summary>
        /// 将盘点正确数据，导入状态设置库存
        /// </summary>
        /// <param name="LPuid"></param>
        /// <param name="msg"></param>
        public void SetImportInv(int LPuid, out string msg)
        {
            try
            {
                // Only tags marked found in this order are read. Each one gets its own update, and
                // all the updates run in one transaction through SetExecuteSqlTransaction.
                string wherestr = "select Lepc from lt_inventory_sub where LStatus = 1 and LSuid = " + LPuid;
                DataTable dt = warehouseBase_sub.GetDataTable(wherestr);
                msg = "";
                List<string> sqllist = new List<string>();
                foreach (DataRow row in dt.Rows)
                {
                    // LStatus 0 is the value SetInboundSql writes for a tag returned to stock.
                    string sql = string.Format(@"update lt_stock set LStatus = 0 where Lepc = '{0}'", SqlText(row[0]));
                    sqllist.Add(sql);
                }
                warehouseBase_sub.SetExecuteSqlTransaction(sqllist);
                msg = "更新成功，请查看库存！";
            }catch(Exception ex)
            {
                msg = ex.Message;
            }
        }

        /// <summary>
        /// 删除盘点单
        /// </summary>
        /// <param name="Luid"></param>
        /// <returns></returns>
        public string GetDelte(string Luid)
        {
            string msg = "";
            // IdList keeps only the numeric parts of the comma list. Sub rows are deleted only
            // when at least one header row was deleted. The returned msg is always empty.
            string id = IdList(Luid);
            string wherestr = string.Format(@"delete from lt_inventory where  Luid in ({0})", id);
            if (warehouseBase.UpdateSql(wherestr) > 0)
            {
                wherestr = "delete from lt_inventory_sub where LSuid in (" + id + ")";
                warehouseBase.UpdateSql(wherestr);
            }
            return msg;
        }

        /// <summary>
        /// 上载PDA数据
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="Luid"></param>
        /// <returns></returns>
        public int SetPDAInvDatas(string DBName, int Luid)
        {
            // Builds a SQLite connection string for the file under AppPath. FailIfMissing=false
            // creates the file if it is absent.
            string conn = "Data Source=" + AppConfig.AppPath + DBName + ";Pooling=true;FailIfMissing=false";
            SqllikePDADataHelper ssH = new SqllikePDADataHelper(conn);
            string sql = string.Format("select * from v_inventorysubview where Luid = {0}", Luid);
            var mArrivalNotice = warehouseBase_View.FindList(sql);

            List<string> Sql = new List<string>();

            // Clears the handheld table and runs VACUUM to compact the file before the new rows
            // are written.
            ssH.IUData("delete from lt_inventory");
            ssH.IUData("VACUUM");
            for (int i = 0; i < mArrivalNotice.Count; i++)
            {
                // One row is inserted per tag of the order, with its current LStatus. SqliteText
                // doubles quotes only, since SQLite does not treat a backslash as an escape.
                string sql_In = string.Format("insert into lt_inventory(LAuid,Lepc,Lno,Lname,Ltype,LPname,LStatus) values ({0},'{1}','{2}','{3}','{4}','{5}',{6})",
                    mArrivalNotice[i].LAuid, SqliteText(mArrivalNotice[i].Lepc), SqliteText(mArrivalNotice[i].Lno), SqliteText(mArrivalNotice[i].Lname), SqliteText(mArrivalNotice[i].Ltype),
                    SqliteText(mArrivalNotice[i].LPname), mArrivalNotice[i].LStatus);
                Sql.Add(sql_In);
            }
            ssH.ExecuteSqlTran(Sql);
            // The finished file overwrites asset.lt in AppPath. The return value is the number of
            // tags exported.
            File.Copy(AppConfig.AppPath + DBName, AppConfig.AppPath + "asset.lt", true);
            return mArrivalNotice.Count;
        }
        /// <summary>
        /// 保存盘点结果
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="Luid"></param>
        /// <returns></returns>
        public int SaveInventory(string DBName, int Luid)
        {
            string conn = "Data Source=" + AppConfig.AppPath + DBName + ";Pooling=true;FailIfMissing=false";
            SqllikePDADataHelper ssH = new SqllikePDADataHelper(conn);
            // Only rows the handheld marked with LStatus 1 are read back. Each is matched to
            // lt_inventory_sub by the order Luid and Lepc, so Luid must be the order that was
            // exported.
            DataTable dt = ssH.GetDataTable("select Lepc,LStatus,Luser,LPdate from lt_inventory where LStatus = 1");
            if (dt.Rows.Count > 0)
            {
                List<string> Sql = new List<string>();
                foreach (DataRow row in dt.Rows)
                {
                    string sqlstr = string.Format("update lt_inventory_sub set LStatus = {2},Luser='{3}',LPdate='{4}' where LSuid = {0} and Lepc = '{1}'",
                                    Luid, SqlText(row["Lepc"].ToString()), Convert.ToInt32(row["LStatus"]), SqlText(row["Luser"].ToString()), SqlText(row["LPdate"].ToString()));
                    Sql.Add(sqlstr);
                }
                warehouseBase.SetExecuteSqlTransaction(Sql);
            }
            // Returns the number of rows read from the file, which is 0 when nothing was marked.
            return dt.Rows.Count;
        }

        private static string SqlText(object value)
        {
            // Doubles backslashes and single quotes so the value stays inside a quoted MySQL
            // literal. For example, a'b\c becomes a''b\\c.
            return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''");
        }

        private static string SqliteText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Splits on commas, trims each part and keeps only the parts that parse as long. For
        /// example, " 3, x,7" gives "3,7" and null gives "".
        /// </summary>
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
