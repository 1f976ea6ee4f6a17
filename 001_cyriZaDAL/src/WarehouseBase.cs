/*
 * Maps a MySQL table to entities of TEntity. Reads fill new TEntity objects by matching public
 * writable property names to result columns, and inserts and updates build SQL text from an
 * entity's non-null public properties. Each call opens its own connection from
 * SqllikeDBHelper.GetConnStr and closes it before returning, so no connection is shared between
 * calls. The only state kept across calls is the table name from the constructor and
 * LastInsertedId, which GetInsert and UpdateSql overwrite. GetInsertList passes its generated
 * statements to SetExecuteSqlTransaction, so a batch commits or rolls back as one unit.
 */
using System;
using System.Data;
using System.Reflection;
using MySql.Data.MySqlClient;
using System.Collections.Generic;

namespace cyriZa.DAL
{
    /// <summary>
    /// Generic data access for a single table. TEntity needs a public parameterless constructor
    /// because the read methods create rows with new TEntity().
    /// </summary>
    public class WarehouseBase<TEntity> : IWarehouseBase<TEntity>
      where TEntity : class, new()
    {
        /// <summary>
        /// The name is inserted verbatim into the delete, insert and update statements, so it must
        /// be a valid table name as written in SQL.
        /// </summary>
        public WarehouseBase(string _tableName)
        {
            TableName = _tableName;
        }
        private string TableName = "";
        /// <summary>
        /// 本对象最近一次 GetInsert / UpdateSql 插入行的自增 Luid（同一连接上取得，不受他人同时插入的影响）
        /// </summary>
        public long LastInsertedId { get; private set; }

        /// <summary>
      /// 泛型中各个不同的对象查询单表的返回数据列表
      /// </summary>
      /// <param name="strSql">查询语句</param>
      /// <returns>对象列表</returns>
        public List<TEntity> FindList(string strSql)
        {
            // No explicit Open is needed, because the data adapter's Fill opens a closed
            // connection and closes it again.
            List<TEntity> List = new List<TEntity>();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            MySqlConnection conn = new MySqlConnection(SqllikeDBHelper.GetConnStr);
            MySqlDataAdapter sda = new MySqlDataAdapter(strSql, conn);
            sda.Fill(ds);
            // Only the first result set is read, so any further result sets are ignored.
            dt = ds.Tables[0];
            string cName = "";
            foreach (DataRow dr in dt.Rows)
            {
                TEntity t = new TEntity();             //数据返回实体类
                PropertyInfo[] ProPerty = t.GetType().GetProperties();    //获得此模型的公共属性 
                foreach (PropertyInfo p in ProPerty)      //实体类传值
                {
                    cName = p.Name;
                    // DataColumnCollection.Contains ignores case, so a property named userName
                    // still matches a column named UserName.
                    if (dt.Columns.Contains(cName))
                    {
                        if (!p.CanWrite)
                        {
                            continue;
                        }
                        else
                        {
                            // The column value is assigned without conversion, so SetValue throws
                            // ArgumentException when the column's CLR type differs from the
                            // property type.
                            object value = dr[cName];
                            // A DBNull column leaves the property at whatever value the TEntity
                            // constructor gave it.
                            if (value != DBNull.Value)
                                p.SetValue(t, value, null);
                        }
                    }
                }
                List.Add(t);
            }
            return List;
        }
        /// <summary>
        /// 根据实体对象表删除表该实体对应的数据，若连接多表则不可用这个方法
        /// </summary>
        public int GetDelete(TEntity entity, string LuidName)
        {
            MySqlConnection conn = new MySqlConnection(SqllikeDBHelper.GetConnStr);//创建新连接
            int result = 0;
            try
            {
                string Luid = ""; string sql = "";
                PropertyInfo[] ProPerty = entity.GetType().GetProperties();    //获得此模型的公共属性 
                foreach (PropertyInfo p in ProPerty)
                {
                    // The name match is exact and case-sensitive. If no property matches, sql
                    // stays empty and the command is run with no text.
                    if (p.Name == LuidName)
                    {
                        // A null key property throws here. The catch below rethrows it as
                        // ApplicationException.
                        Luid = p.GetValue(entity, null).ToString();
                        // Table and column names are formatted into the text, and only the key
                        // value is bound as a parameter, passed as a string.
                        sql = string.Format("delete from {0} where {1} = @Luid", TableName, LuidName);
                        break;
                    }
                }
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@Luid", Luid);
                if (conn.State == ConnectionState.Broken || conn.State == ConnectionState.Closed)
                { conn.Open(); }
                // Returns the number of affected rows, so the result is 0 when no row has that
                // key.
                result = cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The connection is closed before the exception is wrapped. The wrapper keeps only
                // the message, not the inner exception.
                conn.Close();
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();//finall中关闭Connction连接数据库
                }
            }
            return result;
        }
        public object GetScalar(string sql)
        {

            MySqlConnection conn = new MySqlConnection(SqllikeDBHelper.GetConnStr);//创建新连接
            object result = null;
            try
            {
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                if (conn.State == ConnectionState.Broken || conn.State == ConnectionState.Closed)
                { conn.Open(); }
                // ExecuteScalar returns the first column of the first row: null when there are no
                // rows, and DBNull when that value is SQL NULL.
                result = cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                conn.Close();
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();//finall中关闭Connction连接数据库
                }
            }
            return result;
        }
        /// <summary>
        /// Runs any non-query statement, whatever its name says, and returns the affected row
        /// count.
        /// </summary>
        public int GetDelete(string sql)
        {

            MySqlConnection conn = new MySqlConnection(SqllikeDBHelper.GetConnStr);//创建新连接
            int result = 0;
            try
            {
                
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                if (conn.State == ConnectionState.Broken || conn.State == ConnectionState.Closed)
                { conn.Open(); }
                result = cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                conn.Close();
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();//finall中关闭Connction连接数据库
                }
            }
            return result;
        }


        /// <summary>
        /// 返回泛型对象
        /// </summary>
        public TEntity GetEntity(string strSql)
        {

            // One instance is created before the loop, so every row writes into the same object.
            // With rows (Name='a', Age=1) then (Name=NULL, Age=2), the result is Name='a', Age=2.
            // With no rows, a default instance is returned, never null.
            TEntity t = new TEntity();             //数据返回实体类
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            MySqlConnection conn = new MySqlConnection(SqllikeDBHelper.GetConnStr);
            MySqlDataAdapter sda = new MySqlDataAdapter(strSql, conn);
            sda.Fill(ds);
            dt = ds.Tables[0];
            foreach (DataRow dr in dt.Rows)
            {
                PropertyInfo[] ProPerty = t.GetType().GetProperties();    //获得此模型的公共属性 
                foreach (PropertyInfo p in ProPerty)
                {
                    if (!dt.Columns.Contains(p.Name) || !p.CanWrite)
                        continue;
                    object value = dr[p.Name];
                    if (value != DBNull.Value)
                        p.SetValue(t, value, null);
                }
            }
            return t;
        }
        /// <summary>
        /// 给一个SQL返回数据表
        /// </summary>
        /// <param name="strSql">SQL</param>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable(string strSql)
        {
            DataTable dt = new DataTable();
            using (MySqlConnection conn = new MySqlConnection(SqllikeDBHelper.GetConnStr))
            {
                DataSet ds = new DataSet();
                MySqlDataAdapter sda = new MySqlDataAdapter(strSql, conn);
                sda.Fill(ds);
                // The DataTable is disconnected, so it stays usable after the connection is
                // disposed.
                dt = ds.Tables[0];
            }
            return dt;
        }
        /// <summary>
        /// 添加，泛型对象
        /// </summary>
        public int GetInsert(TEntity entity)
        {
            MySqlConnection conn = new MySqlConnection(SqllikeDBHelper.GetConnStr);
            int result = 0;
            try
            {
                string beans = "";
                string beans2 = "";
                PropertyInfo[] ProPerty = entity.GetType().GetProperties();    //获得此模型的公共属性 
                foreach (PropertyInfo p in ProPerty)
                {
                    // Null reference values are skipped, so their columns are left out and take
                    // the table's defaults. Value-type properties are never null and are always
                    // included.
                    if (p.GetValue(entity, null) == null)
                    { continue; }
                    // Any name containing the substring Luid (case-sensitive), such as Luid or
                    // OrderLuid, is left out so the database assigns it.
                    if (!p.Name.Contains("Luid"))
                    {
                        beans2 += p.Name + ",";

                        // bool.ToString gives True or False, which are written unquoted and which
                        // MySQL reads as boolean literals.
                        if (p.PropertyType.Name == "Boolean")
                        {
                            beans += p.GetValue(entity, null).ToString() + ",";
                        }
                        else 
                        {
                            // Every other type is converted with ToString under the current
                            // culture, escaped, and single-quoted. Numbers and dates therefore go
                            // in as culture-formatted strings.
                            beans += "'" + MySqlHelper.EscapeString(p.GetValue(entity, null).ToString()) + "',";
                        }
                    }
                }

                // This removes the trailing comma. For Name="a", Age=3, beans2 goes from
                // "Name,Age," to "Name,Age" and beans from "'a','3'," to "'a','3'". If no property
                // was included, Substring(0, -1) throws ArgumentOutOfRangeException, which is
                // wrapped below.
                beans2 = beans2.Substring(0, beans2.Length - 1);
                beans = beans.Substring(0, beans.Length - 1);
                string sql = string.Format("insert into {0} ({1})values({2})", TableName, beans2, beans);

                MySqlCommand cmd = new MySqlCommand(sql, conn);
                if (conn.State == ConnectionState.Broken || conn.State == ConnectionState.Closed)
                { conn.Open(); }
                result = cmd.ExecuteNonQuery();
                // Read from this command on its own connection, so it is this insert's
                // auto-increment value.
                LastInsertedId = cmd.LastInsertedId;
            }
            catch (Exception ex)
            {
                conn.Close();
                throw new ApplicationException(ex.Message);

            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();//finall中关闭Connction连接数据库
                }
            }
            return result;

        }
        /// <summary>
        /// 批量添加
        /// </summary>
        /// <param name="entitys"></param>
        public void GetInsertList(List<TEntity> entitys)
        {
            // The statements are built with the same column rules as GetInsert. LastInsertedId is
            // not updated here.
            List<string> Sqls = new List<string>();
            for (int i = 0; i < entitys.Count; i++)
            {
                string beans = "";
                string beans2 = "";
                PropertyInfo[] ProPerty = entitys[i].GetType().GetProperties();    //获得此模型的公共属性 
                foreach (PropertyInfo p in ProPerty)
                {
                    if (p.GetValue(entitys[i], null) == null)
                    { continue; }
                    if (!p.Name.Contains("Luid"))
                    {
                        beans2 += p.Name + ",";
                        if (p.PropertyType.Name == "Boolean")
                        {
                            beans += p.GetValue(entitys[i], null).ToString() + ",";
                        }
                        else
                        {
                            beans += "'" + MySqlHelper.EscapeString(p.GetValue(entitys[i], null).ToString()) + "',";
                        }
                    }
                }
                // An entity with no included property throws here, outside any try, before any
                // statement has run.
                beans2 = beans2.Substring(0, beans2.Length - 1);
                beans = beans.Substring(0, beans.Length - 1);
                string sql = string.Format("insert into {0} ({1})values({2})", TableName, beans2, beans);
                Sqls.Add(sql);
            }
            // The whole batch runs in one transaction. An empty list commits an empty transaction.
            SetExecuteSqlTransaction(Sqls);

        }
        public int GetUpdate(TEntity entity, bool Status)
        {

            MySqlConnection conn = new MySqlConnection(SqllikeDBHelper.GetConnStr);
            int result = 0;
            try
            {
                string beans = "";
                string Luid = "";
                PropertyInfo[] ProPerty = entity.GetType().GetProperties();    //获得此模型的公共属性 
                foreach (PropertyInfo p in ProPerty)
                {
                    if (p.GetValue(entity, null) == null)
                    { continue; }
                    // Only a property named exactly Luid becomes the key. Other names containing
                    // Luid go into the SET list, unlike GetInsert, which leaves them out.
                    if (p.Name == "Luid")
                    {
                        Luid = p.GetValue(entity, null).ToString();
                    }
                    else
                    {
                        if (p.PropertyType.Name == "Boolean")
                        {
                            beans += p.Name + "=" + p.GetValue(entity, null).ToString() + ",";
                        }
                        else
                        {
                            beans += p.Name + "='" + MySqlHelper.EscapeString(p.GetValue(entity, null).ToString()) + "',";
                        }

                    }
                }

                // If Luid is the only non-null property, beans is empty and Substring throws. The
                // exception is wrapped below.
                beans = beans.Substring(0, beans.Length - 1);
                string sql = "";
                // With Status true, only rows whose LStatus is 0 are updated. Any other LStatus
                // gives a result of 0 affected rows.
                if (Status)
                    sql = string.Format("update {0} set {1} where Luid = @Luid and LStatus = 0", TableName, beans);
                else
                    sql = string.Format("update {0} set {1} where Luid = @Luid", TableName, beans);

                MySqlCommand cmd = new MySqlCommand(sql, conn);
                // With no Luid property, or a null one, Luid stays "" and the WHERE clause
                // compares against an empty string.
                cmd.Parameters.AddWithValue("@Luid", Luid);
                if (conn.State == ConnectionState.Broken || conn.State == ConnectionState.Closed)
                { conn.Open(); }
                result = cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                conn.Close();
                throw new ApplicationException(ex.Message);

            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();//finall中关闭Connction连接数据库
                }
            }
            return result;

        }
        /// <summary>
        /// 带参数的查询：条件中的值以参数（@名称）交给数据库，作为预处理语句执行；pars 为 null 时同不带参数的查询
        /// </summary>
        /// <param name="pars">参数名（含@）与值</param>
        public object GetScalar(string sql, IDictionary<string, object> pars)
        {
            // With null pars, the call falls back to the plain overload, including its
            // ApplicationException wrapping. The parameterized path below does not wrap errors.
            if (pars == null)
                return GetScalar(sql);
            using (MySqlConnection conn = new MySqlConnection(SqllikeDBHelper.GetConnStr))
            using (MySqlCommand cmd = PrepareCommand(sql, conn, pars))
            {
                return cmd.ExecuteScalar();
            }
        }
        public DataTable GetDataTable(string strSql, IDictionary<string, object> pars)
        {
            if (pars == null)
                return GetDataTable(strSql);
            using (MySqlConnection conn = new MySqlConnection(SqllikeDBHelper.GetConnStr))
            using (MySqlCommand cmd = PrepareCommand(strSql, conn, pars))
            {
                DataSet ds = new DataSet();
                // The connection is already open, so Fill leaves it open. The using blocks close
                // and dispose it.
                new MySqlDataAdapter(cmd).Fill(ds);
                return ds.Tables[0];
            }
        }
        public List<TEntity> FindList(string strSql, IDictionary<string, object> pars)
        {
            List<TEntity> List = new List<TEntity>();
            DataTable dt = GetDataTable(strSql, pars);
            foreach (DataRow dr in dt.Rows)
            {
                TEntity t = new TEntity();
                foreach (PropertyInfo p in t.GetType().GetProperties())
                {
                    // Uses the same mapping as FindList(string): a writable property whose column
                    // is present and not DBNull. The && order keeps dr[p.Name] from being read
                    // when the column is missing.
                    if (p.CanWrite && dt.Columns.Contains(p.Name) && dr[p.Name] != DBNull.Value)
                        p.SetValue(t, dr[p.Name], null);
                }
                List.Add(t);
            }
            return List;
        }
        private static MySqlCommand PrepareCommand(string sql, MySqlConnection conn, IDictionary<string, object> pars)
        {
            MySqlCommand cmd = new MySqlCommand(sql, conn);
            foreach (KeyValuePair<string, object> par in pars)
                cmd.Parameters.AddWithValue(par.Key, par.Value);
            conn.Open();
            cmd.Prepare();
            return cmd;
        }
        /// <summary>
        /// Runs any non-query. LastInsertedId is overwritten from this command even when the
        /// statement inserts nothing.
        /// </summary>
        public int UpdateSql(string sql) {
            int result = 0;
            using (MySqlConnection conn = new MySqlConnection(SqllikeDBHelper.GetConnStr))
            {
                try
                {


                    MySqlCommand cmd = new MySqlCommand(sql, conn);
                    if (conn.State == ConnectionState.Broken || conn.State == ConnectionState.Closed)
                    { conn.Open(); }
                    result = cmd.ExecuteNonQuery();
                    LastInsertedId = cmd.LastInsertedId;

                }
                catch (Exception ex)
                {
                    conn.Close();
                    throw new ApplicationException(ex.Message);

                }
                finally
                {
                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();//finall中关闭Connction连接数据库
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// 简单事务，可以用事务处理增删改任何SQL语句组成的数组
        /// </summary>
        /// <param name="sqls">SQL语句数组</param>
        public void SetExecuteSqlTransaction(List<string> sqls)
        {
            using (MySqlConnection conn = new MySqlConnection(SqllikeDBHelper.GetConnStr))
            {
                conn.Open();
                MySqlCommand cmd = conn.CreateCommand();
                // The transaction can only begin after Open. Every statement below shares this
                // command and therefore this transaction.
                MySqlTransaction TrXa = conn.BeginTransaction();
                cmd.Connection = conn;
                cmd.Transaction= TrXa;
                try
                {
                    for (int i = 0; i < sqls.Count; i++)
                    {
                        // Null entries are skipped rather than sent.
                        if (sqls[i] != null)
                        {
                            cmd.CommandText = sqls[i];
                            cmd.ExecuteNonQuery();
                        }
                    }

                    TrXa.Commit();
                }
                catch (Exception ex)
                {
                    // Any failing statement rolls back the ones already run, so the batch applies
                    // entirely or not at all. The using block then disposes the connection.
                    TrXa.Rollback();
                    throw new ApplicationException(ex.Message);
                }
            }
        }
        /// <summary>
        /// 调用MySql存储过程有返回值
        /// </summary>
        public string GetMysqlExecuteProc(string SQLString, string[] Pars)
        {
            string result = "";
            using (MySqlConnection conn = new MySqlConnection(SqllikeDBHelper.GetConnStr))
            {
                using (MySqlCommand cmd = new MySqlCommand(SQLString, conn))
                {
                    try
                    {
                        if (conn.State == ConnectionState.Broken || conn.State == ConnectionState.Closed)
                        { conn.Open(); }
                        cmd.CommandType = CommandType.StoredProcedure;
                        int ok = 0; 
                        // Each entry has the form "name,value", for example "@out,0" or "@id,42".
                        // Only the first two pieces after Split are used, so a value containing a
                        // comma is cut at that comma, and an entry with no comma throws
                        // IndexOutOfRangeException, which the catch below, which only handles
                        // MySqlException, does not wrap.
                        for (int i = 0; i < Pars.Length; i++)
                        {
                            string[] Parsstr = Pars[i].Split(',');
                            cmd.Parameters.Add(Parsstr[0], MySqlDbType.VarChar,100);
                            cmd.Parameters[Parsstr[0]].Value = Parsstr[1];
                            // Position decides direction: the first entry is the output parameter
                            // and the rest are inputs. All are VarChar(100).
                            if (i == 0)
                                cmd.Parameters[Parsstr[0]].Direction = ParameterDirection.Output;
                            else
                                cmd.Parameters[Parsstr[0]].Direction = ParameterDirection.Input;
                        }
                       
                        ok = cmd.ExecuteNonQuery();
                        // The result is the output value of the first entry, read after the
                        // procedure has run.
                        result = cmd.Parameters[0].Value.ToString();
                        cmd.Parameters.Clear();
                    }
                    catch (MySqlException ex)
                    {
                        conn.Close();
                        throw new ApplicationException(ex.Message);
                    }
                }

            }

            return result;
        }
        /// <summary>
        /// 存储图片
        /// </summary>
        public int SetFileImage(string sql, byte[] image)
        {
            int result = 0;
            using (MySqlConnection conn = new MySqlConnection(SqllikeDBHelper.GetConnStr))
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    try
                    {
                        if (conn.State == ConnectionState.Broken || conn.State == ConnectionState.Closed)
                        { conn.Open(); }
                        // The SQL must contain the @FileImage placeholder, which receives the
                        // bytes as a MediumBlob. Only MySqlException is wrapped here.
                        cmd.Parameters.Add("@FileImage",MySqlDbType.MediumBlob);
                        cmd.Parameters[0].Value = image;
                        result = cmd.ExecuteNonQuery();

                    }
                    catch (MySqlException ex)
                    {
                        conn.Close();
                        throw new ApplicationException(ex.Message);
                    }
                }
            }

            return result;
        }


    }
}
