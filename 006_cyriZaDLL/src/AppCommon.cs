/*
 * Static helpers shared by the data-layer classes. They load the app icon, fetch serial numbers
 * from database stored procedures, write log rows to lt_wmsLog or lines to a daily text file, and
 * read the local IPv4 address. They also apply the current user's role permissions to toolbar
 * items and menus, and load connection and system settings. Most methods read shared state from
 * AppConfig (AppPath, UserID, UserName), so login and connection setup must fill AppConfig before
 * these calls; GetSysConfig writes AppConfig.SysConfig for later readers. SqlText is the escaping
 * the other classes use when they splice text into SQL strings.
 */
using cyriZa.Common;
using cyriZa.Controls;
using cyriZa.DAL;
using cyriZa.DLL;
using cyriZa.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace cyriZa.DLL
{
    public class AppCommon
    {
        public static Icon GetIcon()
        { 
            // AppPath is joined to the file name with no separator, so it must already end with
            // one; the Icon constructor throws if logo.ico is not there.
            Icon icon = new Icon(AppConfig.AppPath + "logo.ico");
            return icon;
            
        }

        /// <summary>
        /// 获取流水号
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="_qz"></param>
        /// <returns></returns>
        public static string GetNumber(string TableName, string _qz)
        {
            WarehouseBase<MWMSLog> warehouseBase = new WarehouseBase<MWMSLog>("lt_wmsLog");
            // Each entry is a comma-joined parameter name and value for GetMysqlExecuteProc, whose
            // string result is returned as the serial number.
            String[] str = { "out_str,1", "Table_setName," + TableName, "Table_cln," + _qz };
            string ordernumber = warehouseBase.GetMysqlExecuteProc("GetNumber", str);
            return ordernumber;
        }
        /// <summary>
        /// 获取流水号
        /// </summary>
        /// <param name="_qz"></param>
        /// <returns></returns>
        public static string GetEPCNumber(string _qz)
        { 
            WarehouseBase<MWMSLog> warehouseBase = new WarehouseBase<MWMSLog>("lt_wmsLog");
            String[] str = { "out_str,1", "Table_setName,lt_wmsdata", "Table_cln," + _qz };
            string ordernumber = warehouseBase.GetMysqlExecuteProc("GetEPCNumber", str);

            // Drops the first two characters of the procedure result and puts _qz in front: a
            // result of AB0001 with prefix E gives E0001. A result shorter than two characters
            // makes Substring throw.
            string epc = $"{_qz}{ordernumber.Substring(2,ordernumber.Length-2)}";

            return epc;
        }
        /// <summary>
        /// Instance method, unlike the others here: writes one lt_wmsLog row holding the current
        /// user, this machine's IPv4 address, the message and the statement after
        /// AppConfig.GetSymbol.
        /// </summary>
        public void SetServerLog(string Content, string Fsql)
        {
            WarehouseBase<MWMSLog> warehouseBase = new WarehouseBase<MWMSLog>("lt_wmsLog");
            MWMSLog mWMSLog = new MWMSLog
            {
                Luser = AppConfig.UserName,
                Lip = GetIP(),
                LContent = Content,
                Lsql = AppConfig.GetSymbol(Fsql)
            };
            warehouseBase.GetInsert(mWMSLog);
        }

        /// <summary>
        /// 日志记录
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="name"></param>
        public static void SetLog(string msg, string name)
        {
            // Any failure, from a missing Log folder to a locked file, is swallowed, so logging
            // never interrupts the caller.
            try
            {
                DateTime dateTime = DateTime.Now;
                //获取日志路径
                string PathName = AppConfig.AppPath + "\\Log\\" + dateTime.ToString("yyyyMMdd") + ".txt";

                // One file per day under AppPath\Log, named by the yyyyMMdd of the current time;
                // the Log folder itself is not created here, so if it is missing Create throws and
                // the message is dropped by the catch.
                System.IO.FileInfo file = new System.IO.FileInfo(PathName);
                if (!file.Exists)
                    file.Create().Dispose();

                // Append mode adds each entry at the end; the writer is closed inside the using
                // block so its buffer is flushed before the stream is disposed.
                using (System.IO.FileStream fileStream = file.Open(System.IO.FileMode.Append, System.IO.FileAccess.Write))
                {
                    System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(fileStream, System.Text.Encoding.UTF8);
                    //设置写入内容
                    string content = dateTime.ToString() + "," + name + ",错误：" + msg;
                    streamWriter.WriteLine(content);
                    streamWriter.Close();
                    streamWriter.Dispose();
                }
            }
            catch
            {; }
        }

        /// <summary>
        /// 获取本机ip地址
        /// </summary>
        /// <returns></returns>
        public static string GetIP()
        {
            String strIP = string.Empty;
            // Walks every address of the local host and keeps the last IPv4 one (AddressFamily
            // name InterNetwork); the result is an empty string if there is none.
            foreach (IPAddress IPA in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                //判断是否为IPv4地址
                if (IPA.AddressFamily.ToString() == "InterNetwork")
                {
                    strIP = IPA.ToString();
                }
            }
            return strIP;
        }

        public static void GetQXKZ(ToolStrip ts, int QXCSID)
        {

            WarehouseBase<MRoses> warehouseBase = new WarehouseBase<MRoses>("lt_User_Character_Sub");
            // Joins the current user to their role's permission rows and keeps only the row for
            // permission item QXCSID; its six flags are booleans.
            string sqlwhere = $@"select u2.Lqx_in,u2.Lqx_up,u2.Lqx_de,u2.Lqx_cx,u2.Lqx_sh,u2.Lqx_fsh 
                                        from lt_Users u1
                                        left join lt_User_Character_Sub u2 on u1.Lrose = u2.Lcuid
                                        where u1.Luid = {AppConfig.UserID} and u2.LnameUid = {QXCSID}";
            List<MRoses> mRoses = warehouseBase.FindList(sqlwhere);
            // With no matching row the toolbar is left as it is; with several, only the first is
            // used.
            if (mRoses.Count > 0)
            {
                // Items are matched by Name; an item not named QXIN, QXUP, QXDE, QXCX, QXSH or
                // QXFSH keeps its current Enabled state, and an error on one item is ignored so
                // the rest are still set.
                for (int i = 0; i < ts.Items.Count; i++)
                {
                    try
                    {
                        if (ts.Items[i].Name == "QXIN")
                        {
                            ts.Items[i].Enabled = mRoses[0].Lqx_in;
                        }
                        else if (ts.Items[i].Name == "QXUP")
                        {
                            ts.Items[i].Enabled = mRoses[0].Lqx_up;
                        }
                        else if (ts.Items[i].Name == "QXDE")
                        {
                            ts.Items[i].Enabled = mRoses[0].Lqx_de;
                        }
                        else if (ts.Items[i].Name == "QXCX")
                        {
                            ts.Items[i].Enabled = mRoses[0].Lqx_cx;
                        }
                        else if (ts.Items[i].Name == "QXSH")
                        {
                            ts.Items[i].Enabled = mRoses[0].Lqx_sh;
                        }
                        else if (ts.Items[i].Name == "QXFSH")
                        {
                            ts.Items[i].Enabled =  mRoses[0].Lqx_fsh;
                        }
                    }
                    catch { }
                }
            }
           
        }
        /// <summary>
        /// 获取当前权限目录
        /// </summary>
        /// <returns></returns>
        public static List<string> GetQXMenu()
        {
            List<string> strings = new List<string>();
            WarehouseBase<MRoses> warehouseBase = new WarehouseBase<MRoses>("lt_User_Character_Sub");

            // Takes the first column of each row for the current user where Lqx_cx is 1; the list
            // is empty if there are none.
            string sqlwhere = $@"select Lnames from lt_pcGetQxMenu where Luid = {AppConfig.UserID} and Lqx_cx = 1";
            DataTable dt = warehouseBase.GetDataTable(sqlwhere);
            foreach (DataRow dr in dt.Rows)
            {
                strings.Add(dr[0].ToString());
            }
            return strings;
        }

        /// <summary>
        /// 设置连接
        /// </summary>
        public static void SetCon()
        {
            SqllikeDBHelper.LoadCon();
        }

        public static void GetSysConfig()
        {
            WarehouseBase<MConfig> warehouseBase = new WarehouseBase<MConfig>("lt_sysconfig");

            // Stores the settings row in the shared AppConfig.SysConfig; DLLCharacter.GetSysConfig
            // reads the same table but only returns it.
            AppConfig.SysConfig = warehouseBase.GetEntity("select * from lt_sysconfig");
        }

        /// <summary>
        /// 转义SQL字符串中的特殊字符
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        internal static string SqlText(string value)
        {
            if (value == null)
                return null;
            // Doubles each backslash and each single quote for use inside a quoted SQL literal:
            // it's becomes it''s and a\b becomes a\\b; null is returned unchanged.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
