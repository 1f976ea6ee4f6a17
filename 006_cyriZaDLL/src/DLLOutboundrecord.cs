/*
 * Lists tag issue records a page at a time from V_OutboundrecordView and reassigns the recipient
 * name on chosen records. GetInfo fills and loads the supplied page control, naming the columns
 * with the headers from GetCxCloums.
 */
using cyriZa.Common;
using cyriZa.Controls;
using cyriZa.DAL;
using cyriZa.Model;
using System;
using System.Collections.Generic;
using System.Data;

namespace cyriZa.DLL
{
    public class DLLOutboundrecord
    {
        WarehouseBase<MAlarmLog> warehouseBase = new WarehouseBase<MAlarmLog>("lt_AlarmLog");


        /// <summary>
        /// 查询列头
        /// </summary>
        /// <returns></returns>
        public List<string> GetCxCloums()
        {
            // The thirteen headers replace the view's first thirteen columns by position. The
            // first one is a selection column.
            List<string> Cloums = new List<string>(){ "选择", "标签编号","领用人",
                                                       "物资编号","物资名称","规格型号",
                                                       "购置日期","物资用途","所在货区",
                                                       "所在仓库","识别位置","领用备注","领用时间"};
            return Cloums;
        }

        /// <summary>
        /// 分页查询领用记录
        /// </summary>
        /// <param name="where"></param>
        /// <param name="listviewitemPage"></param>
        /// <param name="listviewitemPageUpdate"></param>
        /// <returns></returns>
        public ListviewitemPage GetInfo(string where, ListviewitemPage listviewitemPage, ListviewitemPageUpdate listviewitemPageUpdate, IDictionary<string, object> pars = null)
        {
            // The same pars are passed to both the count query and the page query, so the where
            // text may use parameter names as well as literal filters.
            int Cout = Convert.ToInt32(warehouseBase.GetScalar(string.Format(@"select count(*) from V_OutboundrecordView where 1=1 {0}", where), pars));

            listviewitemPage.nMax = Cout;
            string wherestr = "select *  from V_OutboundrecordView where 1=1";
            if (where != "")
                wherestr += where;
            wherestr += string.Format(" order by LDateTime desc limit {0},{1}", listviewitemPage.nCurrent, listviewitemPage.pageSize);
            DataTable dt = warehouseBase.GetDataTable(wherestr, pars);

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

        public string GetUpdate(string Uname, string Luid)
        {
            // Luid is a comma list of record ids, filtered by IdList. The new name is escaped
            // before it is quoted.
            string wherestr = string.Format(@"update lt_outboundrecord set LUsers = '{0}' where Luid in({1})", SqlText(Uname), IdList(Luid));
            int row = warehouseBase.UpdateSql(wherestr);
            // Any updated row counts as success. Zero rows, for example when no id is valid,
            // returns the failure text.
            if(row > 0)
            {
                return "保存成功！";
            }else
            return "保存失败！";
        }

        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''");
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
