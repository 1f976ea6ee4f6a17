/*
 * Saves and loads device settings: network readers, the serial port reader and the system options
 * row. Each save method replaces the whole table by putting a delete and the new inserts in one
 * transaction, so a failure leaves the old rows in place and returns the exception text in msg.
 */
using cyriZa.Common;
using cyriZa.DAL;
using cyriZa.Model;
using System;
using System.Collections.Generic;

namespace cyriZa.DLL
{
    public class DLLReaders
    {
        WarehouseBase<MReaders> warehouseBase = new WarehouseBase<MReaders>("lt_Readers");

        public string GetLno(string QZ)
        {
            // Numbers are drawn from the lt_users sequence with the given prefix. The second
            // comma-separated part is returned.
            string[] no = AppCommon.GetNumber("lt_users", QZ).Split(',');
            return no[1];
        }

        public void GetSaveIP(List<MReaders> mReaders, out string msg)
        {
            try
            {
                List<string> Sqls = new List<string>();
                // Deleting first makes the list the complete new set of readers. An empty list
                // just clears the table.
                Sqls.Add("delete from lt_Readers");
                //Lip,Lport,Ltype
                for (int i = 0; i < mReaders.Count; i++)
                {
                    // Ltype and Ltypes are written unquoted as numbers, while the text fields are
                    // escaped and quoted.
                    string wherestr = string.Format(@"insert into lt_Readers (Lip,Lport,Ltype,Ltypes,Lxlh,Lwz) values ('{0}','{1}',{2},{3},'{4}','{5}')",
                        SqlText(mReaders[i].Lip), SqlText(mReaders[i].Lport), mReaders[i].Ltype, mReaders[i].Ltypes, SqlText(mReaders[i].Lxlh), SqlText(mReaders[i].Lwz));
                    Sqls.Add(wherestr);
                }
                warehouseBase.SetExecuteSqlTransaction(Sqls);
                msg = "保存成功！";
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
        }


        public void GetSaveCOM(MReadersCom mReaders, out string msg)
        {
            try
            {
                List<string> Sqls = new List<string>();
                // The serial port table always ends up holding this single row.
                Sqls.Add("delete from lt_readersCom");
                //LCOM,LfBaud,LEnable
                string wherestr = string.Format(@"insert into lt_readersCom (LCOM,LfBaud,LEnable) values ('{0}','{1}',{2})",
                    SqlText(mReaders.LCOM), SqlText(mReaders.LfBaud), mReaders.LEnable);
                Sqls.Add(wherestr);
                warehouseBase.SetExecuteSqlTransaction(Sqls);
                msg = "保存成功！";
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
        }

        public void GetSysconfig(MConfig mConfig, out string msg)
        {
            try
            {
                List<string> Sqls = new List<string>();
                // The options table is replaced the same way, through the readers data-access
                // object. The message tells the user the change takes effect after logging in
                // again.
                Sqls.Add("delete from lt_sysconfig");
                string wherestr = string.Format(@"insert into lt_sysconfig (LTitle,LPrefix,LISReview,LOtherNo) values ('{0}','{1}',{2},{3})",
                     SqlText(mConfig.LTitle), SqlText(mConfig.LPrefix), mConfig.LISReview, mConfig.LOtherNo);
                Sqls.Add(wherestr);
                warehouseBase.SetExecuteSqlTransaction(Sqls);
                msg = "保存成功,重新登录后起效！";
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
        }

        public List<MReaders> GetInfo()
        {
            string wherestr = "select * from lt_Readers ";
            List<MReaders> Readers = warehouseBase.FindList(wherestr);
            return Readers;
        }

        public MReadersCom GetComInfo()
        {
            // A separate data-access object bound to lt_readersCom is created on each call to read
            // the single port row.
            WarehouseBase<MReadersCom> warehouseBases = new WarehouseBase<MReadersCom>("lt_readersCom");

            string wherestr = "select * from lt_readersCom ";
            MReadersCom mReadersCom = warehouseBases.GetEntity(wherestr);
            return mReadersCom;
        }

        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''");
        }

    }
}
