/*
 * Holds process-wide static state (program folder, logged-in user, system configuration) that
 * other classes read and write directly. It also has helpers that format the current time, strip
 * SQL punctuation from input and turn a document status code into its display text.
 */
using cyriZa.Model;
using System;

namespace cyriZa.Common
{
    /// <summary>
    /// 程序运行参数（登录用户、系统配置）
    /// </summary>
    public static class AppConfig
    {
        /// <summary>
        /// 程序目录，以路径分隔符结尾（文件名直接拼接在后面）
        /// </summary>
        public static string AppPath = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// 登录用户（UsersComm.GetLogoResult 设置）
        /// </summary>
        public static string UserName = "";
        public static int UserID = 0;
        public static string UserRole = "";
        public static string UserNo = "";

        /// <summary>
        /// 系统配置（lt_sysconfig）
        /// </summary>
        public static MConfig SysConfig = null;

        /// <summary>
        /// 当前时间
        /// </summary>
        public static string Current_date
        {
            // Formatted anew on each read, as 24-hour time with seconds, so two reads can differ.
            get { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        /// <summary>
        /// 过滤输入中的SQL特殊符号
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetSymbol(string str)
        {
            if (str == null)
                return "";
            // Each symbol is removed in one pass, in this order, so "---" loses one "--" and
            // leaves "-". For example " a'b;c " becomes " ab;c ", then " abc ", then "abc" after
            // the trim.
            string[] symbols = { "'", "\"", "\\", ";", "--" };
            foreach (string s in symbols)
            {
                str = str.Replace(s, "");
            }
            return str.Trim();
        }

        /// <summary>
        /// 单据状态：0未审核，1已审核，2已报废
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string GetDocumentStatus(string status)
        {
            switch (status)
            {
                case "0":
                    return "未审核";
                case "1":
                    return "已审核";
                case "2":
                    return "已报废";
                default:
                    // Unknown codes, and null, come back unchanged.
                    return status;
            }
        }
    }
}
