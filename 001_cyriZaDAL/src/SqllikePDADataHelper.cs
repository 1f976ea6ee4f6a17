/*
 * Instance SQLite helper bound to a connection string supplied at construction; every method
 * builds its own connection for each call. GetDataTable, IUData and GetExecuteScalar swallow
 * errors and return fallback values. ExecuteSqlTran runs a list of statements inside one
 * transaction. GetEntity copies a query's columns onto a caller-supplied object by matching column
 * names to public property names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Reflection;
namespace cyriZa.DAL
{
    /// <summary>
    /// SQLite数据访问抽象基础类
    /// </summary>
    public class SqllikePDADataHelper
    {
        public SqllikePDADataHelper(string _ConnStr)
        {
            ConnStr = _ConnStr;
        }

        /// <summary>
        /// 连接字符串
        /// </summary>
        public string ConnStr;
        /// <summary>
        /// Reads the public field ConnStr on every use, so assigning that field after construction
        /// redirects all later calls.
        /// </summary>
        public string ConnString
        {
            get
            {
                return ConnStr;
            }
        }
        #region 公共方法

        /// <summary>
        /// 获取数据表（适合多条记录查询）
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns></returns>
        public DataTable GetDataTable(string sql)
        {
            DataTable returnValue = null;
            try
            {
                SQLiteConnection conn = new SQLiteConnection(ConnString);
                SQLiteDataAdapter sda = new SQLiteDataAdapter(sql, conn);
                // The table is created before Fill, so a failed query returns an empty or partly
                // filled table. Null comes back only if building the connection or adapter throws.
                returnValue = new DataTable();
                // The adapter opens the closed connection itself and closes it again after
                // filling.
                sda.Fill(returnValue);
                sda.Dispose();
            }
            catch
            {
            }
            return returnValue; 
        }
        /// <summary>
        /// 数据操作
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns></returns>
        public bool IUData(string sql)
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
            // True only when at least one row is affected; errors are mapped to -1 and give false.
            return i > 0;
        }
        /// <summary>
        /// 返回第一个记录的第一个字段的值
        /// </summary>
        public object GetExecuteScalar(string sql){

            object returnValue = null;
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(ConnString))
                {
                    conn.Open();
                    SQLiteCommand cmd = new SQLiteCommand(sql, conn);
                    returnValue = cmd.ExecuteScalar();
                    conn.Close();
                }
            }
            catch
            {
                // An error returns the boxed int -1, not null. A query whose value is -1 looks the
                // same, while a query with no rows gets null from ExecuteScalar.
                returnValue = -1;
            }            
            return returnValue;
        }
        /// <summary>
        /// 事务处理
        /// </summary>
        /// <param name="Sqls">SQL数组</param>
        public void ExecuteSqlTran( List<string> Sqls)
        {
            using (SQLiteConnection conn = new SQLiteConnection(ConnString))
            {
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = conn;
                SQLiteTransaction tran = conn.BeginTransaction();
                cmd.Transaction = tran;
                try
                {
                    for (int n = 0; n < Sqls.Count; n++)
                    {
                        string strsql = Sqls[n].ToString();
                        // Entries of length 0 or 1 after trimming are skipped, so blank strings or
                        // a lone ";" are not executed.
                        if (strsql.Trim().Length > 1)
                        {
                            cmd.CommandText = strsql;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    tran.Commit();
                }
                catch (SQLiteException e)
                {
                    tran.Rollback();
                    throw new Exception(e.Message);
                }
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 读取实体对象属性
        /// </summary>
        public void GetEntity<TEntity>(string strSql,ref TEntity ts)
        {
            
            // ts must be non-null, because ts.GetType() below dereferences it.
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            SQLiteConnection conn = new SQLiteConnection(ConnString);
            SQLiteDataAdapter sda = new SQLiteDataAdapter(strSql, conn);
            sda.Fill(ds);
            dt = ds.Tables[0];           
            // Every row is written onto the same object: with three rows, ts ends up holding the
            // third row's values, and with no rows it is left unchanged.
            foreach (DataRow dr in dt.Rows)
            {
                PropertyInfo[] ProPerty = ts.GetType().GetProperties();    //获得此模型的公共属性 
                foreach (PropertyInfo p in ProPerty)
                {

                    if (!dt.Columns.Contains(p.Name))
                        continue;
                    object value = dr[p.Name];
                    // DBNull columns are skipped, so the property keeps its earlier value instead
                    // of being set to null.
                    if (value != DBNull.Value)
                    {
                        // For a Nullable<T> property the target is T. For example, an int?
                        // property receiving a long 5 from SQLite is converted to int 5 by
                        // Convert.ChangeType, while a value already of type T is assigned as is.
                        Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                        p.SetValue(ts, t.IsInstanceOfType(value) ? value : Convert.ChangeType(value, t), null);
                    }

                }
            }
        }
        #endregion
    }
}
