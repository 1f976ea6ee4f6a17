/*
 * Supplies the home page with figures for the configured current date: today's inbound and
 * outbound counts, the total stock count, per-month chart series for that year, and two alert
 * lists. The alert lists compare against day limits that GetDay reads from lt_NumberDays and that
 * UpdateDay writes. Every query is raw SQL naming its own view, sent through the one WarehouseBase
 * field.
 */
using cyriZa.Common;
using cyriZa.DAL;
using cyriZa.Model;
using System;
using System.Data;
using System.Linq;

namespace cyriZa.DLL
{
    public class DLLInitial
    {
        WarehouseBase<MWmsdata> warehouseBase = new WarehouseBase<MWmsdata>("lt_wmsdata");

        /// <summary>
        /// 首页统计
        /// </summary>
        /// <returns></returns>
        public string[] GetSum()
        {
            // Slot 0 holds today's inbound count, slot 1 today's outbound count, and slot 2 the
            // count of every row in v_wmsdata.
            string[] Qty = new string[3];
            DateTime dt = Convert.ToDateTime(AppConfig.Current_date);
            // LDatetime is matched as text against a 'yyyy-MM-dd%' prefix, so any time of day on
            // the AppConfig.Current_date day counts.
            string wherestr = string.Format(@"select COUNT(Luid) as Qty from v_inboundrecordview where LDatetime like '{0}%'", dt.ToString("yyyy-MM-dd"));
            Qty[0] = warehouseBase.GetScalar(wherestr).ToString();
            wherestr = string.Format(@"select COUNT(Luid) as Qty from v_outboundrecordview where LDatetime like '{0}%'", dt.ToString("yyyy-MM-dd"));
            Qty[1] = warehouseBase.GetScalar(wherestr).ToString();
            wherestr = string.Format(@"select COUNT(Luid) as Qty from v_wmsdata");
            Qty[2] = warehouseBase.GetScalar(wherestr).ToString();
            return Qty;
        }

        /// <summary>
        /// 首页统计图表数据
        /// </summary>
        /// <param name="R_dt"></param>
        /// <param name="C_dt"></param>
        /// <param name="CG_dt"></param>
        public void GetWmsData_Count(ref DataTable R_dt, ref DataTable C_dt, ref DataTable CG_dt)
        {
            DateTime dt = Convert.ToDateTime(AppConfig.Current_date);
            // Rows are grouped by year and month, filtered to the year of Current_date, so M is a
            // month number from 1 to 12. Months with no records produce no row rather than a zero.
            string wherestr = string.Format(@"select MONTH (LDateTime) as M,COUNT(Luid) as qty from v_inboundrecordview 
                                        where LDateTime LIKE '{0}%'
                                        GROUP BY DATE_FORMAT(LDateTime,'%Y-%m')", dt.ToString("yyyy"));
            R_dt = warehouseBase.GetDataTable(wherestr);
            wherestr = string.Format(@"select MONTH (LDateTime) as M,COUNT(Luid) as qty from v_outboundrecordview 
                                where LDateTime LIKE '{0}%'
                                GROUP BY DATE_FORMAT(LDateTime,'%Y-%m')", dt.ToString("yyyy"));
            C_dt = warehouseBase.GetDataTable(wherestr);
            // Unlike the two record series, this series sums LAmount by the month of LGdate
            // instead of counting rows.
            wherestr = string.Format(@"select MONTH (LGdate) as M,SUM(LAmount) as LAmount from v_wmsdata 
                                        where LGdate LIKE '{0}%'
                                        GROUP BY DATE_FORMAT(LGdate,'%Y-%m')", dt.ToString("yyyy"));

            CG_dt = warehouseBase.GetDataTable(wherestr);
        }

        /// <summary>
        /// 首页库存预警
        /// </summary>
        /// <param name="DQ_dt"></param>
        public void GetWmsData_DQ(ref DataTable DQ_dt)
        {
            // The limit is LDdays from lt_NumberDays. Rows with LSYStatus 0, LStatus 1 and a days
            // value at or below it are listed, so a limit of 30 lists items 30 days or fewer from
            // DQDate.
            int day = GetDay(0);
            string wherestr = string.Format(@"SELECT Lno,Lname,Ltype,LGdate,LMonths,DQDate,days from v_wmsdata where LSYStatus = 0 and LStatus=1 and days <= {0}", day);

            DQ_dt = warehouseBase.GetDataTable(wherestr);
        }


        /// <summary>
        /// 首页过滞数据
        /// </summary>
        /// <param name="DQ_dt_W"></param>
        public void GetWmsData_GH(ref DataTable DQ_dt_W)
        {
            // The limit is LGday from lt_NumberDays. Stock rows whose LWDay has reached it are
            // listed.
            int day = GetDay(1);
            string wherestr = string.Format(@"SELECT Lno,Lname,Ltype,LLUser,LLDateTime,LWDay from v_stock_detail where LStatus = 1 and LWDay >= {0}", day);

            DQ_dt_W = warehouseBase.GetDataTable(wherestr);
        }

        public void UpdateDay(int LDdays, int LGday)
        {
            // The statement has no WHERE clause, so it sets every row of lt_NumberDays. GetDay
            // only ever reads the first row.
            string wherestr = string.Format(@"update lt_NumberDays set LDdays = {0},LGday = {1}", LDdays, LGday);
            warehouseBase.UpdateSql(wherestr);
        }

        /// <summary>
        /// An index of 0 returns LDdays, and any other value returns LGday. An empty lt_NumberDays
        /// table makes Rows[0] throw.
        /// </summary>
        public int GetDay(int index)
        {
            string wherestr = string.Format(@"select LDdays,LGday from lt_NumberDays");
            if (index == 0)
            {
                return Convert.ToInt32(warehouseBase.GetDataTable(wherestr).Rows[0][0]);
            }
            else
            {
                return Convert.ToInt32(warehouseBase.GetDataTable(wherestr).Rows[0][1]);
            }
        }

    }
}
