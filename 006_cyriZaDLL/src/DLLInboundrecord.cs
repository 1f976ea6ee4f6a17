/*
 * Pages inbound records from the V_InboundrecordView view into a ListviewitemPage and imports
 * movements recorded in a handheld's local database file. SaveInboundrecord copies each local row
 * into the inbound or outbound record table and updates the stock status. It then empties the
 * local table, compacts the file and copies it to asset.lt.
 */
using cyriZa.Common;
using cyriZa.Controls;
using cyriZa.DAL;
using cyriZa.Model;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;

namespace cyriZa.DLL
{
    public class DLLInboundrecord
    {
        private readonly WarehouseBase<MAlarmLog> warehouseBase = new WarehouseBase<MAlarmLog>("lt_AlarmLog");
        public List<string> GetCxCloums()
        {
            // Thirteen display titles are applied by position to the first thirteen columns the
            // view returns, so the view's column order must match them.
            List<string> titleColoms = new List<string>()
            {
                "序号","标签编号","物资编号","物资名称","规格型号","购置日期","物资用途","所在货区","所在仓库","识别位置"
                ,"归还备注","归还时间","归还人"
                };
            return titleColoms;
        }

        public ListviewitemPage GetInfo(string where, ListviewitemPage listviewitemPage, ListviewitemPageUpdate listviewitemPageUpdate, IDictionary<string, object> pars = null)
        {
            // where must begin with a space and an and clause, as in DLLAlarmLog.GetInfo; nMax
            // holds the total match count, and the page is taken from offset nCurrent, newest
            // LDateTime first.
            listviewitemPage.nMax = Convert.ToInt32(warehouseBase.GetScalar($"select count(*) from V_InboundrecordView where 1=1 {where}", pars));
            string sql = "select *  from V_InboundrecordView where 1=1";
            if (where != "")
                sql += where;
            sql += $" order by LDateTime desc limit {listviewitemPage.nCurrent},{listviewitemPage.pageSize}";

            DataTable dt = warehouseBase.GetDataTable(sql, pars);
            List<string> titles = GetCxCloums();
            for (int i = 0; i < titles.Count; i++)
            {
                dt.Columns[i].ColumnName = titles[i];
            }

            listviewitemPage.dataTable = dt;
            listviewitemPage.listviewitemPageUpdate = listviewitemPageUpdate;
            listviewitemPage.LoadData(1);
            return listviewitemPage;
        }

        public int SaveInboundrecord(string DBName)
        {
            string sqlload = "Data Source=" + AppConfig.AppPath + DBName + ";Pooling=true;FailIfMissing=false";
            SqllikePDADataHelper sqllikePDADataHelper = new SqllikePDADataHelper(sqlload);
            // Reads every pending movement from the local lt_OIdata table.
            DataTable dt = sqllikePDADataHelper.GetDataTable("select * from lt_OIdata");

            if (dt.Rows.Count > 0)
            {
                List<string> strings = new List<string>();
                foreach (DataRow dr in dt.Rows)
                {
                    string sqlwhere;
                    // LStatus 0 goes to lt_inboundrecord and any other value to lt_outboundrecord;
                    // both tag the source as 手持机.
                    if (Convert.ToInt32(dr["LStatus"]) == 0)
                    {
                        sqlwhere = $"insert into lt_inboundrecord (Lepc,LAuid,LUsers,LDatetime,Lxlh,LRemark) values ('{AppCommon.SqlText(dr["Lepc"].ToString())}',{Convert.ToInt32(dr["LAuid"])},'{AppCommon.SqlText(dr["LUser"].ToString())}','{AppCommon.SqlText(dr["LDate"].ToString())}','手持机','{AppCommon.SqlText(dr["LRemark"].ToString())}')";

                        strings.Add(sqlwhere);
                    }
                    else
                    {
                        sqlwhere = $"insert into lt_outboundrecord (Lepc,LAuid,LUsers,LDatetime,Lxlh,LRemark) values ('{AppCommon.SqlText(dr["Lepc"].ToString())}',{Convert.ToInt32(dr["LAuid"])},'{AppCommon.SqlText(dr["LUser"].ToString())}','{AppCommon.SqlText(dr["LDate"].ToString())}','手持机','{AppCommon.SqlText(dr["LRemark"].ToString())}')";

                        strings.Add(sqlwhere);
                    }
                     // Each row also sets the stock item with the same Lepc and LAuid to the row's
                     // LStatus, so every local row yields two statements: three rows give six.
                     sqlwhere = $"update lt_stock set LStatus = {Convert.ToInt32(dr["LStatus"])} where Lepc = '{AppCommon.SqlText(dr["Lepc"].ToString())}' and LAuid = {Convert.ToInt32(dr["LAuid"])}";
                    strings.Add(sqlwhere);
                }

                // All statements run in one transaction; only after this call returns is the local
                // table cleared, compacted with VACUUM, and the file copied over asset.lt.
                warehouseBase.SetExecuteSqlTransaction(strings);
                sqllikePDADataHelper.IUData("delete from lt_OIdata");
                sqllikePDADataHelper.IUData("VACUUM");
                File.Copy(AppConfig.AppPath + DBName, AppConfig.AppPath + "asset.lt", true);
            }
            // Returns the number of local rows read; 0 means nothing was sent or changed.
            return dt.Rows.Count;
        }
    }
}
