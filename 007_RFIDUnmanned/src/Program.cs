/*
 * Console entry point: loads the database connection, then runs the reader monitor until Ctrl+C.
 */
using System;
using System.Threading;
using cyriZa.Common;
using cyriZa.DLL;

namespace cyriZa.RFIDUnmanned
{
    static class Program
    {
        /// <summary>
        /// 无人监控服务端：打开系统配置中的读写器，监控标签出入，直到关闭（Ctrl+C）
        /// </summary>
        static void Main()
        {
            // 程序目录（以路径分隔符结尾，文件名直接拼接在后面）
            AppConfig.AppPath = AppDomain.CurrentDomain.BaseDirectory;
            // 载入数据库连接
            AppCommon.SetCon();
            UnmannedMonitor monitor = new UnmannedMonitor(Console.WriteLine);
            // e.Cancel stays false, so the process ends after Stop returns; the endless sleep only
            // keeps Main alive until then.
            Console.CancelKeyPress += (s, e) => monitor.Stop();
            monitor.Start();
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
