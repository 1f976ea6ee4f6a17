/*
 * Watches RFID readers unattended and records stock movements from the tags they report. Start
 * tries every reader in the system configuration, sets each one it opens to auto-inquiry mode and
 * gives it a background thread that polls it every 100 ms while running is set. Tag reports go to
 * OnEpc, which handles one tag at a time. Stop clears running, waits for the threads, then closes
 * the readers. Messages go to the say callback.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using cyriZa.Common;
using cyriZa.DLL;
using cyriZa.Model;

namespace cyriZa.RFIDUnmanned
{
    /// <summary>
    /// 无人监控：系统配置中的每台读写器以自动询查模式读标签；在库物资读到即出库（有已审核的出库通知时计入通知，
    /// 没有时记报警），已出库物资读到即归还。
    /// </summary>
    public class UnmannedMonitor
    {
        private readonly Action<string> say;
        /// <summary>
        /// Serializes OnEpc across the reader threads, so each lookup and the writes that depend on
        /// it finish before the next tag is handled.
        /// </summary>
        private readonly object recordLock = new object();
        private readonly DLLNoticeUnmanned dllNoticeUnmanned = new DLLNoticeUnmanned();
        private readonly DLLShippingNotice dllShippingNotice = new DLLShippingNotice();
        private readonly DLLAlarmLog dllAlarmLog = new DLLAlarmLog();
        private readonly List<DLLRFIDHelper> readers = new List<DLLRFIDHelper>();
        private readonly List<Thread> threads = new List<Thread>();
        /// <summary>
        /// Volatile so that each polling loop reads the value Stop writes.
        /// </summary>
        private volatile bool running;

        public UnmannedMonitor(Action<string> say)
        {
            this.say = say;
        }

        /// <summary>
        /// 打开每台读写器，设为自动询查模式并开始读取
        /// </summary>
        public void Start()
        {
            running = true;
            foreach (MReaders mReaders in new DLLReaders().GetInfo())
            {
                DLLRFIDHelper reader = new DLLRFIDHelper { cameraHelper = new CameraHelper() };
                int ret = reader.OpenByTcp(Convert.ToInt32(mReaders.Lport), mReaders.Lip);
                // A nonzero return means the connection failed. The reader is reported and gets no
                // thread, so it is left out of readers and of Stop.
                if (ret != 0)
                {
                    say($"读写器 {mReaders.Lip}:{mReaders.Lport}（{mReaders.Lwz}）连接失败，返回码 {ret}");
                    continue;
                }
                reader.GetSeriaNo();
                reader.SetRFID_EPCDelegate(OnEpc);
                reader.SetMode(0x01);//自动询查模式
                readers.Add(reader);
                // reader is declared inside the loop, so each thread polls only its own reader.
                Thread thread = new Thread(() =>
                {
                    while (running)
                    {
                        reader.GetRealtiemeData(true);
                        Thread.Sleep(100);
                    }
                }) { IsBackground = true };
                threads.Add(thread);
                thread.Start();
                say($"读写器 {mReaders.Lip}:{mReaders.Lport}（{mReaders.Lwz}）序列号 {reader.SeriaNo} 开始监控");
            }
            say($"无人监控已启动，{readers.Count} 台读写器");
        }

        public void Stop()
        {
            running = false;
            // Join waits for each loop to see running go false, up to one poll plus 100 ms, before
            // any reader is closed.
            foreach (Thread thread in threads)
                thread.Join();
            foreach (DLLRFIDHelper reader in readers)
                reader.CloseByTcp();
            say("无人监控已停止");
        }

        /// <summary>
        /// 读写器上报的标签：在库则出库，已出库则归还
        /// </summary>
        public void OnEpc(string epc, string lxlh, string antStr)
        {
            lock (recordLock)
            {
                try
                {
                    MStockView stock = dllNoticeUnmanned.GetInfo(epc);
                    // A tag with no record, or with a status above 1, is only reported. Status 1
                    // takes the return path below; any status below 1 takes the outbound path.
                    if (stock.Lepc == null || stock.LStatus > 1)
                    {
                        say($"天线 {antStr} 读到 {epc}，非在库/出库物资");
                        return;
                    }
                    if (stock.LStatus == 1)
                    {
                        dllNoticeUnmanned.SetInboundSql(new MInboundrecord { LAuid = stock.LAuid, Ltid = epc, Lxlh = lxlh, UserName = stock.LLUser });
                        dllNoticeUnmanned.SetOutboundRecord();
                        say($"天线 {antStr} 读到 {epc}：{stock.Lno} {stock.Lname} 归还");
                        return;
                    }
                    List<MNoticeUnmanned> mNoticeUnmanneds = dllShippingNotice.GetNoticeUnmanned(stock.LAuid);
                    // The first notice supplies the recipient. With no notice, the outbound record
                    // gets an empty user and an alarm is logged below.
                    string user = mNoticeUnmanneds.Count > 0 ? mNoticeUnmanneds[0].UserName : "";
                    dllNoticeUnmanned.SetOutboundSql(new MOutboundrecord { LAuid = stock.LAuid, TID = epc, Lxlh = lxlh, UserName = user }, mNoticeUnmanneds);
                    dllNoticeUnmanned.SetOutboundRecord();
                    if (mNoticeUnmanneds.Count > 0)
                    {
                        say($"天线 {antStr} 读到 {epc}：{stock.Lno} {stock.Lname} 按出库通知出库，领用人 {user}");
                        return;
                    }
                    string reason = $"{stock.Lno} {stock.Lname} 无出库通知出库（标签 {epc}，读写器 {lxlh}，天线 {antStr}）";
                    dllAlarmLog.SetAlarmLog(new MBJ { LDate = AppConfig.Current_date, LBJStr = reason });
                    say("报警：" + reason);
                }
                catch (Exception ex)
                {
                    // Any failure is reported and the tag is dropped, so the exception does not
                    // leave OnEpc and the lock is released.
                    say($"处理标签 {epc} 出错：{ex.Message}");
                }
            }
        }
    }
}
