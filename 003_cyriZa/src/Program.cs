/*
 * Starts the program: sets visual styles, records the program directory, loads the database
 * connection, then shows the login dialog and runs the main form only when login returns OK.
 */
using System;
using System.Windows.Forms;
using cyriZa.Common;
using cyriZa.DLL;

namespace cyriZa
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // 程序目录（以路径分隔符结尾，文件名直接拼接在后面）
            AppConfig.AppPath = AppDomain.CurrentDomain.BaseDirectory;
            // 载入数据库连接
            AppCommon.SetCon();
            FrmLogin frmLogin = new FrmLogin();
            if (frmLogin.ShowDialog() == DialogResult.OK)
            {
                Application.Run(new FrmMain());
            }
        }
    }
}
