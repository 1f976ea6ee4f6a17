/*
 * Handles user accounts against the lt_Users table: saving, deleting, listing users and checking a
 * login. A successful login fills the static AppConfig fields with the user's name, id, number,
 * role name and system configuration, so later code can read them. Most database access goes
 * through a WarehouseBase repository. A few helpers instead write raw SQL through SqllikeDBHelper,
 * with quotes escaped by EscapeSql.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using cyriZa.DAL;
using cyriZa.Model;
using cyriZa.Common;
using UHFReader09CSharp;
using System.Windows.Forms;

namespace cyriZa.DLL
{
    public class UsersComm
    {
        /// <summary>
        /// One repository bound to lt_Users, shared by every insert, update, delete and full-table
        /// read in this class.
        /// </summary>
        readonly WarehouseBase<cyriZa.Model.MUsers> User_Rep = new WarehouseBase<cyriZa.Model.MUsers>("lt_Users");
        public void SaveUser(MUsers u,out string msg)
        {
            try
            {
                // A Luid of 0 means a new record, so it is inserted; any other id updates the
                // existing row. Exceptions are not thrown but returned as text in msg, which is
                // set on every path.
                if(u.Luid==0)
                {
                    User_Rep.GetInsert(u);
                    msg = "新增成功";
                }
                else
                {
                    User_Rep.GetUpdate(u, false);
                    msg = "修改成功";
                }
            }
            catch(Exception err)
            {
                msg = err.Message;
            }
        }
        public bool GetLogoResult(string UserName, string UserPwd, out string msg)
        {
            msg = "";
            bool result = false;
            try
            {
                // Both inputs pass through AppConfig.GetSymbol before lookup, so the stored name
                // must match the converted value.
                UserName = AppConfig.GetSymbol(UserName);
                UserPwd = AppConfig.GetSymbol(UserPwd);

                List<MUsers> llstUsers = GetUsers();

                // Find returns the first match, so if two rows share a name, only the first is
                // checked.
                MUsers m = llstUsers.Find(t => t.Lname == UserName);

                if (m != null)
                {
                    if (AppEncryption.CheckPassword(UserPwd, m.Lpwd))
                    {
                        // 加盐以前存下的 MD5 密码，登录成功时改存为加盐散列
                        if (m.Lpwd.IndexOf(':') == -1)
                        {
                            // The new hash is built from the plain password just entered, so this
                            // step can only happen during a login.
                            m.Lpwd = AppEncryption.GetPasswordHash(UserPwd);
                            User_Rep.GetUpdate(m, false);
                        }
                        DLLCharacter dLLCharacter =new DLLCharacter();
                       // The role is found by the user's Lrose value, and only its name is kept in
                       // AppConfig.
                       MCharacters characters=dLLCharacter.GetCharacterName(m.Lrose);

                        AppConfig.UserRole = characters.Lname;
                        AppConfig.UserName = m.Lname;
                        AppConfig.UserID = m.Luid;
                        AppConfig.UserNo = m.Lno;

                        AppConfig.SysConfig= dLLCharacter.GetSysConfig();
                        result = true;
                    }
                    else msg = "密码不正确，请重新输入";
                }
                else
                {
                    msg = "账户不存在，请重新输入";
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Reads the whole table on every call. Errors are logged and then thrown again as a new
        /// exception that carries only the message text.
        /// </summary>
        public List<MUsers> GetUsers()
        {
            List<MUsers> lstUser = new List<MUsers>();
            try
            {
                lstUser= User_Rep.FindList("select * from lt_Users");
            }
            catch (Exception err)
            {
                AppCommon.SetLog("连接数据库错误：" + err.Message, "用户管理");
                throw new Exception("连接数据库错误：\r\n" + err.Message);
            }
            return lstUser;
        }

        public MUsers GetUsers(int Luid)
        {
            List<MUsers> lstUser = GetUsers();
            // Single throws if no row has this id, or if more than one does.
            MUsers m= lstUser.Single(x => x.Luid == Luid);
            return m;
        }
        public void UpdateTid(int Luid,string Lepc)
        {
            string str = string.Format("update lt_users set Ltid = '{0}' where Luid = {1}",EscapeSql(Lepc),Luid);
            User_Rep.UpdateSql(str);
        }
        public string GetUserNames(List<string> Users)
        {
            string rs = "";
            List<MUsers> lstUser = GetUsers();
            for (int i = 0; i < Users.Count; i++)
            {
                // Example: tags ["A","B","C"] where only A and C match users Tom and Ann give
                // "Tom&Ann". Tags with no match are skipped, and no match at all gives "".
                MUsers u= lstUser.Find(x => x.Ltid == Users[i]);
                if(u!=null)
                {
                    rs += u.Lname + "&";
                }
            }
            // Removes the trailing separator left by the loop.
            if (rs.Length > 0)
                rs = rs.Substring(0, rs.Length - 1);
            return rs;
        }

        public List<Mwx> GetMwxes()
        {
            WarehouseBase< Mwx > warehouseBase=new WarehouseBase< Mwx > ("lt_wxid");
            List<Mwx> lstMwx= warehouseBase.FindList("select * from lt_wxid");
            return lstMwx;
        }

        public string  GetDLUname()
        {
            object obj = SqllikeDBHelper.GetSC("select Lname from lt_Users");
            string sql = Convert.ToString(obj);
            return sql;
        }

        /// <summary>
        /// Every row is deleted first, so afterwards the table holds a single row with only Lname
        /// set.
        /// </summary>
        public void SetDLUname(string Uname)
        {
            string sql = "delete from lt_Users";
            SqllikeDBHelper.IUData(sql);
            sql = "insert into lt_Users(Lname) values ('"+ EscapeSql(Uname) + "')";
            SqllikeDBHelper.IUData(sql);
        }
        public string GetSerPath()
        {
            object obj= SqllikeDBHelper.GetSC("select Lstr from lt_connStr");
            return Convert.ToString(obj);
        }

        public void SetSerPath(string path)
        {
            // No WHERE clause, so every row of lt_connStr gets the new value.
            string sql = "update lt_connStr set Lstr = '"+ EscapeSql(path) + "'";
            SqllikeDBHelper.IUData(sql);
            AppCommon.SetCon();
        }

        public int DeleteUsers(int     Luid)
        {
            string strSql = "delete from lt_Users where Luid = "+Luid.ToString();
             return User_Rep.GetDelete(strSql);
        }

        private static string EscapeSql(string value)
        {
            // Null becomes an empty string, and each single quote is doubled, e.g. O'Neil becomes
            // O''Neil.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
