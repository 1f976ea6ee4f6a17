/*
 * Transfer records are read from the v_TransferRecord view as raw tables and paged into a
 * ListviewitemPage, with GetCxCloums supplying the display headings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using cyriZa.Model;
using cyriZa.Common;
using System.Data;
using System.Windows.Forms;
using cyriZa.Controls;
using cyriZa.DAL;

namespace cyriZa.DLL
{
    /// <summary>
    /// 转移记录
    /// </summary>
    public class DLLTransferrecord
    {
        WarehouseBase<MAlarmLog> warehouseBase = new WarehouseBase<MAlarmLog>("lt_AlarmLog");

        /// <summary>
        /// 转移记录显示项
        /// </summary>
        /// <returns></returns>
        public List<string> GetCxCloums()
        {
            List<string> titles = new List<string>() { "序号", "转移人", "接受人", "物资编号", "物资名称", "规格型号", "转移时间" };
            return titles;
        }

        /// <summary>
        /// 转移记录
        /// </summary>
        /// <param name="where">查询条件</param>
        /// <returns></returns>
        public ListviewitemPage GetInfo(string where, ListviewitemPage listviewitemPage, ListviewitemPageUpdate listviewitemPageUpdate)
        {
            // The count uses the same where fragment as the page query so nMax matches the
            // filtered rows.
            listviewitemPage.nMax = Convert.ToInt32(warehouseBase.GetScalar(string.Format(@"select count(*) from v_TransferRecord where 1=1 {0}", where)));
            // No space follows "1=1", so a non-empty where fragment must begin with a space, e.g.
            // " and LUser='x'".
            string strSql = @"select Luid,LUser,Loldname,Lno,Lname,Ltype,LDatetime  from v_TransferRecord where 1=1";
            if (where != "")
                strSql += where;

            strSql += string.Format(@" order by LDatetime desc limit {0},{1}", listviewitemPage.nCurrent, listviewitemPage.pageSize);
            DataTable dataTable = warehouseBase.GetDataTable(strSql);
            List<string> titles = GetCxCloums();
            // Headings replace column names by position, so the seven titles must follow the order
            // of the seven selected columns; fewer returned columns would make the indexer throw.
            for (int i = 0; i < titles.Count; i++)
            {
                dataTable.Columns[i].ColumnName = titles[i];
            }

            listviewitemPage.dataTable = dataTable;
            listviewitemPage.listviewitemPageUpdate = listviewitemPageUpdate;
            listviewitemPage.LoadData(1);
            return listviewitemPage;
        }
    }
}
