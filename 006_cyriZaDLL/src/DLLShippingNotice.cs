/*
 * Stores and lists shipping notices: a header row in lt_ShippingNotice keyed by Luid and item rows
 * in lt_ShippingNotice_sub linked to it through Lsuid. Save inserts or updates the header and then
 * rewrites its items in one transaction. GetUpdateData loads both back for editing, and GetInfo
 * fills a ListView from the V_ShippingNotice view. Among these methods, LStatus decides what is
 * allowed: 0 can be audited, scrapped or deleted, 1 can only be un-audited back to 0, and 2 can
 * only be deleted. Each state change is a single conditional UPDATE or DELETE, and its
 * affected-row count picks the message returned.
 */
using cyriZa.Common;
using cyriZa.DAL;
using cyriZa.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace cyriZa.DLL
{
    /// <summary>
    /// 发货通知
    /// </summary>
    public class DLLShippingNotice
    {
        #region 动态连接库
        /// <summary>
        /// Each repository is bound to the table or view name given here; the V_MShippingNoticeSub
        /// one is paired with the sub-table name but is given hand-written join SQL in
        /// GetUpdateData.
        /// </summary>
        private readonly WarehouseBase<MShippingNotice> warehouseBase = new WarehouseBase<MShippingNotice>("lt_ShippingNotice");
        private readonly WarehouseBase<MShippingNoticeSub> warehouseBase_Sub = new WarehouseBase<MShippingNoticeSub>("lt_ShippingNotice_sub");
        private readonly WarehouseBase<MWmsdata> warehouseBase_MWmsdata = new WarehouseBase<MWmsdata>("lt_wmsdata");
        private readonly WarehouseBase<V_MShippingNoticeSub> warehouseBase_V_MShippingNoticeSub = new WarehouseBase<V_MShippingNoticeSub>("lt_ShippingNotice_sub");
        #endregion

        /// <summary>
        /// 获取单号
        /// </summary>
        /// <returns></returns>
        public string GetLno()
        {
            // AppCommon.GetNumber returns a comma-separated string and the document number is its
            // second part; a result without a comma makes the index throw.
            string numberStr = AppCommon.GetNumber("lt_ShippingNotice","LT");
            string[] NumberStrs = numberStr.Split(',');
            return NumberStrs[1];
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="mShippingNotice">发货通知</param>
        /// <param name="mShippingNoticeSubs">发货通知子表</param>
        /// <param name="msg">返回值</param>
        public void Save(MShippingNotice mShippingNotice, List<MShippingNoticeSub> mShippingNoticeSubs, out string msg, out string Lno,out int NewLuid)
        {
            msg = "";
            Lno = "";
            // An existing notice keeps its Luid; a new one gets its id from the read-back below.
            NewLuid = mShippingNotice.Luid;
            try
            {
                if (mShippingNotice.Luid == 0)
                {
                    Lno = GetLno();
                    mShippingNotice.Lno = Lno;
                    warehouseBase.GetInsert(mShippingNotice);
                    // The id of the inserted row is read back by its new Lno, newest first. If no
                    // row matched, the [0] throws and the catch below turns it into msg.
                    NewLuid = warehouseBase.FindList("select * from lt_ShippingNotice where Lno = @Lno order by Luid DESC limit 1", new Dictionary<string, object> { { "@Lno", Lno } })[0].Luid;
                    msg = "新增成功！";
                }
                else
                {
                    // When no row is updated the method returns before touching the items, so a
                    // refused edit leaves the stored items in place.
                    if (warehouseBase.GetUpdate(mShippingNotice, true) > 0)
                    {
                        msg = "修改成功！";
                    }
                    else
                    {
                        msg = "修改失败，物资已审核！";
                        return;
                    }
                }

                List<string> sqlList = new List<string>();

                // With an empty item list no delete is issued, so saving without items keeps the
                // items already stored for that notice.
                if (mShippingNoticeSubs.Count > 0)
                    sqlList.Add("delete from lt_ShippingNotice_sub where Lsuid = " + NewLuid.ToString());

                for (int i = 0; i < mShippingNoticeSubs.Count; i++)
                {
                    // Every item is reinserted with LYqty 0, so each save resets that quantity on
                    // all lines of the notice.
                    string insertSql = string.Format("insert into lt_ShippingNotice_sub (Lsuid,LAuid,Lqty,LYqty) values ({0},{1},{2},{3})", NewLuid, mShippingNoticeSubs[i].LAuid, mShippingNoticeSubs[i].Lqty, 0);
                    sqlList.Add(insertSql);
                }

                // The delete and the inserts run as one transaction, but the header insert or
                // update before it is a separate step and stays done if this throws.
                warehouseBase_Sub.SetExecuteSqlTransaction(sqlList);
            }
            catch (Exception ex)
            {
                // An exception ends up only as msg text; Lno and NewLuid keep whatever had been
                // set before it.
                msg = ex.Message;
            }


        }

        /// <summary>
        /// 获取新增的发货通知
        /// </summary>
        /// <returns></returns>
        public MShippingNotice GetNewMShippingNotice()
        {
            // Returns the row with the highest Luid.
            MShippingNotice model = warehouseBase.GetEntity("select * from lt_ShippingNotice order by Luid DESC limit 1");
            return model;
        }

        /// <summary>
        /// 获取发货信息
        /// </summary>
        /// <param name="where"></param>
        /// <param name="lvdata"></param>
        /// <param name="djSum"></param>
        public void GetInfo(string where, ref ListView lvdata, ref int djSum, IDictionary<string, object> pars = null)
        {
            djSum = 0;
            // The where text is appended right after "1=1", so callers pass it starting with " and
            // ..."; pars supplies the values for any parameters it names.
            string sqlWhere = string.Format(@"select * from V_ShippingNotice where 1=1 {0} ORDER BY LNewDate DESC", where);
            DataTable dt = warehouseBase.GetDataTable(sqlWhere, pars);

            string dno = "";

            foreach (DataRow dr in dt.Rows)
            {
                ListViewItem item = null;
                // Only consecutive rows with the same number are merged: rows A, A, B show "A",
                // "", "B" and djSum ends at 2, while A, B, A would count 3. This relies on column
                // 1 holding the same value as Lno.
                if (dno == dr[1].ToString())
                {
                    item = new ListViewItem("");
                }
                else
                {
                    item = new ListViewItem(dr[1].ToString());
                    djSum++;
                }

                // Column 0 becomes the item's Tag and column 1 the first cell, so sub-items start
                // at column 2 and must match the ListView's column order.
                for (int i = 2; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns[i].ColumnName == "LStatus")
                    {
                        string order_state = dr[i].ToString();
                        // Status 0 is shown blue and status 2 red with strikethrough; other values
                        // keep the default style, and the cell text comes from
                        // AppConfig.GetDocumentStatus.
                        if (order_state == "0")
                        {
                            item.ForeColor = Color.Blue;
                        }
                        else if (order_state == "2")
                        {
                            item.Font = new Font("宋体", 11.0F, FontStyle.Strikeout);
                            item.ForeColor = Color.Red;
                        }

                        item.SubItems.Add(AppConfig.GetDocumentStatus(order_state));
                    }
                    else
                    {
                        item.SubItems.Add(dr[i].ToString());
                    }
                }
                item.Tag = dr[0];
                dno = dr["Lno"].ToString();
                // Items are appended to whatever the ListView already holds; this method does not
                // clear it.
                lvdata.Items.Add(item);
            }
            lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="Luids"></param>
        public string GetDelte(string Luids)
        {
            string result = "";
            int luid;
            // An id that will not parse leaves luid at 0.
            int.TryParse(Luids, out luid);
            // Only headers with status 0 or 2 are deleted, and their items are removed afterwards
            // only when the header delete hit a row; an empty result means success.
            string delSql = string.Format(@"delete from lt_ShippingNotice where (LStatus =0 or LStatus =2) and  Luid = {0}", luid);
            if (warehouseBase.UpdateSql(delSql) > 0)
            {
                delSql= "delete from lt_ShippingNotice_sub where Lsuid = " + luid.ToString();
                warehouseBase.UpdateSql(delSql);
            }
            else
            {
                result = "单据已审核，不能删除！";
            }

            return result;
        }

        /// <summary>
        /// 报废操作
        /// </summary>
        /// <param name="Luid"></param>
        public string GetScrapped(string Luid)
        {
            string result = "";
            int luid;
            int.TryParse(Luid, out luid);
            // Scrapping moves status 0 to 2; an audited or already scrapped notice matches no row
            // and yields the failure text.
            string delSql = "update lt_ShippingNotice set LStatus = 2 where LStatus = 0 and Luid = " + luid.ToString();
            if (!(warehouseBase.UpdateSql(delSql) > 0))
            {
                result = "报废失败，单据已审核或已报废！";
            }

            return result;
        }

        /// <summary>
        /// 审核
        /// </summary>
        /// <param name="Luid"></param>
        /// <returns></returns>
        public string GetChecks(bool IsSH, int Luid)
        {
            string result = "";

            #region 审核操作
            // IsSH true audits (0 to 1) and false reverses it (1 to 0); the status condition in
            // each UPDATE makes a repeated call change nothing and return the failure text.
            if (IsSH)
            {
                string delSql = "update lt_ShippingNotice set LStatus = 1 where LStatus = 0 and Luid = " + Luid.ToString();

                if (warehouseBase.UpdateSql(delSql) > 0)
                    result = "审核成功！";
                else
                {
                    result = "审核失败，物资已审核！";
                }
               

            }
            else
            {
                string delSql = "update lt_ShippingNotice set LStatus = 0 where LStatus = 1 and Luid = " + Luid.ToString();

                if (warehouseBase.UpdateSql(delSql) > 0)
                {
                    result = "反审核成功！";
                }
                else
                {
                    result = "反审核失败，单据未审核！";
                }

            }
            #endregion

            return result;
        }

        /// <summary>
        /// 获查询更新的数据
        /// </summary>
        /// <param name="Luid"></param>
        public void GetUpdateData(int Luid, ref List<MShippingNotice> mShippingNotices, ref List<V_MShippingNoticeSub> mShippingNoticeSubs)
        {

            mShippingNotices = warehouseBase.FindList("select * from lt_ShippingNotice where Luid = " + Luid.ToString());

            // The left join keeps item lines whose LAuid has no match in v_wmsdata, with the
            // joined columns empty for them.
            string sqlSub = @"select u1.LAuid,u2.Lno,u2.Lname,u2.Ltype,u2.Pname,u2.DQDate,u1.Lqty,u1.LYqty 
                                                                    from lt_ShippingNotice_sub u1
                                                                    left join v_wmsdata u2 on u1.LAuid = u2.Luid
                                                                    where u1.Lsuid = " + Luid.ToString();

            mShippingNoticeSubs = warehouseBase_V_MShippingNoticeSub.FindList(sqlSub);

        }

        /// <summary>
        /// 根据物资查询无人机数据
        /// </summary>
        /// <param name="LAuid"></param>
        /// <returns></returns>
        public List<MNoticeUnmanned> GetNoticeUnmanned(int LAuid)
        {
            WarehouseBase<MNoticeUnmanned> wmsdataBase = new WarehouseBase<MNoticeUnmanned>("V_NoticeUnmanned");
            // A repository for the view is made on each call, and rows for the item come back with
            // the largest LYqty first.
            string sql = "select * from V_NoticeUnmanned where LAuid = " + LAuid.ToString() + " ORDER BY LYqty DESC";
            List<MNoticeUnmanned> mNoticeUnmanneds = wmsdataBase.FindList(sql);

            return mNoticeUnmanneds;
        }


    }
}
