/*
 * Writes alarm entries to lt_AlarmLog and serves them page by page to a ListviewitemPage. GetInfo
 * counts matching rows, fetches one page newest first, renames the columns to the display titles
 * from GetCxCloums, and hands the table and update callback to the page.
 */
using cyriZa.Common;
using cyriZa.Controls;
using cyriZa.DAL;
using cyriZa.Model;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace cyriZa.DLL
{
    public class DLLAlarmLog
    {
        private readonly WarehouseBase<MAlarmLog> warehouseBase = new WarehouseBase<MAlarmLog>("lt_AlarmLog");
        public void SetAlarmLog(MBJ mBJ)
        {
            // The user name and alarm text are escaped with SqlText; LDate is written as its
            // string form.
            string sqlstr = $"insert into lt_AlarmLog(LDateTime,Lname,LReason) values ('{mBJ.LDate}','{AppCommon.SqlText(AppConfig.UserName)}','{AppCommon.SqlText(mBJ.LBJStr)}')";
            
            warehouseBase.UpdateSql(sqlstr);

        }

        public List<string> GetCxCloums()
        {
            List<string> titleColoms = new List<string>()
            {
                "序号"
                ,"日期"
                ,"报警内容"
            };
            return titleColoms;
        }

        public ListviewitemPage GetInfo(string where, ListviewitemPage listviewitemPage, ListviewitemPageUpdate listviewitemPageUpdate, IDictionary<string, object> pars = null)
        {
            // where is appended after where 1=1, so it must begin with a space and an and clause,
            // such as " and LReason like @k"; pars binds the same parameters in the count and the
            // page query, and nMax becomes the total match count.
            listviewitemPage.nMax = Convert.ToInt32(warehouseBase.GetScalar($"select count(Luid) from lt_AlarmLog where 1=1 {where}", pars));
            string sql = "select Luid,LDateTime,LReason  from lt_AlarmLog where 1=1";
            if (where != "")
                sql += where;
            // nCurrent is the row offset and pageSize the row count: nCurrent 20 and pageSize 10
            // fetch rows 21 to 30.
            sql += $" order by LDateTime desc limit {listviewitemPage.nCurrent},{listviewitemPage.pageSize}";

            DataTable dt = warehouseBase.GetDataTable(sql, pars);
            List<string> titles = GetCxCloums();
            // Titles are applied by position, so 序号, 日期 and 报警内容 rename Luid, LDateTime and
            // LReason.
            for (int i = 0; i < titles.Count; i++)
            {
                dt.Columns[i].ColumnName = titles[i];
            }

            listviewitemPage.dataTable = dt;
            listviewitemPage.listviewitemPageUpdate = listviewitemPageUpdate;
            listviewitemPage.LoadData(1);
            return listviewitemPage;
        }

    }
}
