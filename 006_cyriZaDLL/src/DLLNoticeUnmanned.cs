/*
 * Queues SQL for tag-driven inbound and outbound movements and commits the queue in one
 * transaction. SetOutboundSql and SetInboundSql only append statements to the shared Sqls list,
 * and nothing reaches the database until SetOutboundRecord runs. The list is instance state, so
 * one instance must see all build calls and then the commit.
 */
using cyriZa.Common;
using cyriZa.DAL;
using cyriZa.Model;
using System;
using System.Collections.Generic;

namespace cyriZa.DLL
{
    public class DLLNoticeUnmanned
    {
        WarehouseBase<MWmsdata> warehouseBase = new WarehouseBase<MWmsdata>("lt_OutboundRecord");

        WarehouseBase<MStockView> warehouseBase_view = new WarehouseBase<MStockView>("v_stock_detail");

        //动态sql
        List<string> Sqls = new List<string>();

        public MStockView GetInfo(string tid)
        {
            // Looks up the stock detail row for a tag by its Lepc value.
            string wherestr = string.Format("select * from v_stock_detail where Lepc='{0}'", SqlText(tid));
            return warehouseBase_view.GetEntity(wherestr);
        }

        /// <summary>
        /// 构建出库SQL
        /// </summary>
        /// <param name="mNoticeUnmanned"></param>
        public void SetOutboundSql(MOutboundrecord mNoticeUnmanned, List<MNoticeUnmanned> mNoticeUnmanneds)
        {
            // The timestamp comes from the local clock when the statement is built, not when the
            // transaction runs.
            string wherestr = string.Format(@"insert into lt_OutboundRecord(LAuid,Lepc,Lxlh,LUsers,LDatetime) values ({0},'{1}','{2}','{3}','{4}')",
                mNoticeUnmanned.LAuid, SqlText(mNoticeUnmanned.TID), SqlText(mNoticeUnmanned.Lxlh), SqlText(mNoticeUnmanned.UserName), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            Sqls.Add(wherestr);
            // The shipped quantity is raised by one only when a notice line is passed, and only
            // for the first line in the list.
            if (mNoticeUnmanneds.Count > 0)
            {
                wherestr = string.Format(@"update lt_shippingnotice_sub set LYqty = LYqty+1 where Luid = {0}",
                                mNoticeUnmanneds[0].Luid);
                Sqls.Add(wherestr);
            }
            // LStatus 1 marks the tag as out of stock. SetInboundSql sets it back to 0.
            wherestr = string.Format(@"update lt_stock set LStatus = 1 where Lepc = '{0}'", SqlText(mNoticeUnmanned.TID));

            Sqls.Add(wherestr);
        }

        public void SetInboundSql(MInboundrecord mInboundrecord)
        {
            string wherestr = string.Format(@"insert into lt_InboundRecord(LAuid,Lepc,Lxlh,LUsers,LDatetime) values ({0},'{1}','{2}','{3}','{4}')",
                mInboundrecord.LAuid, SqlText(mInboundrecord.Ltid), SqlText(mInboundrecord.Lxlh), SqlText(mInboundrecord.UserName), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            Sqls.Add(wherestr);
            wherestr = string.Format(@"update lt_stock set LStatus = 0 where Lepc = '{0}'", SqlText(mInboundrecord.Ltid));
            Sqls.Add(wherestr);
        }

        /// <summary>
        /// 最后统一以事务执行
        /// </summary>
        public void SetOutboundRecord()
        {
            // After a successful commit the list is cleared. If the transaction throws, Clear is
            // not reached and the statements stay queued for the next call.
            if (Sqls.Count > 0)
            {
                warehouseBase.SetExecuteSqlTransaction(Sqls);
                Sqls.Clear();
            }
        }

        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''");
        }

    }
}
