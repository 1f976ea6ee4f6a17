/*
 * Static SQLite helper over a password-protected database file in the application's base
 * directory. LoadCon queries table lt_connStr through GetSC and caches the first column of the
 * first row in GetConnStr. GetSC and IUData each open a new connection per call.
 */
using System;
using System.Linq;
using System.Data.SQLite;
namespace cyriZa.DAL
{
    public class SqllikeDBHelper
    {
        /// <summary>
        /// Stays empty until LoadCon runs. If the lookup fails, GetSC returns null and
        /// Convert.ToString turns that into an empty string.
        /// </summary>
        public static string GetConnStr { get; private set; } = "";
        public static void LoadCon()
        {
            string constr = DefaultConnection();
            GetConnStr = constr;
        }
        static string DefaultConnection()
        {
            return Convert.ToString(GetSC("select Lstr from lt_connStr"));
        }
        private static string ConnString
        {
            get
            {
                // FailIfMissing=false lets SQLite create an empty file when none exists; the
                // lt_connStr query then fails and LoadCon stores an empty string.
                return "Data Source=" + AppDomain.CurrentDomain.BaseDirectory + @"lt_wms_Comm.dll;Password=YOUR_PASSWORD;Pooling=true;FailIfMissing=false";
            }
        }
        /// <summary>
        /// 返回第一个记录的第一个字段的值
        /// </summary>
        public static object GetSC(string sql)
        {
            object returnValue = null;
            try
            {
                SQLiteConnection conn = new SQLiteConnection(ConnString);
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand(sql, conn);
                returnValue = cmd.ExecuteScalar();
                conn.Close();
            }
            catch (Exception)
            {
                // Every exception, including a missing table or a bad password, becomes null, so
                // callers cannot tell a failure from a query with no rows.
                returnValue = null;
            }
            return returnValue;
        }
        public static bool IUData(string sql)
        {
            int i = 0;
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(ConnString))
                {
                    conn.Open();
                    SQLiteCommand cmd = new SQLiteCommand(sql, conn);
                    i = cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch
            {
                i = -1;
            }
            // ExecuteNonQuery returns the number of rows affected. A statement that changes no
            // rows (0) and an error (-1) both give false.
            return i > 0;            
        }
        
    }
}
