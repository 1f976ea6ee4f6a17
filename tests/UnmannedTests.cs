/*
 * Runs the unattended monitor end to end against the database. Two goods records are stocked, and
 * an approved 领用 notice is made for the first one only. A simulated reader on the loopback address
 * is then registered as the gate reader, and tags are put into its field while UnmannedMonitor
 * runs. The monitor writes its records on its own thread, so the outcomes are polled from views
 * and tables. The reader list is read first and written back at the end of a passing run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using cyriZa.Common;
using cyriZa.DAL;
using cyriZa.DLL;
using cyriZa.Model;
using cyriZa.RFIDUnmanned;
using UHFNetReader;
using Xunit;

namespace cyriZa.Tests
{
    /// <summary>The unattended monitoring program (007) on the reader stand-in, against MariaDB.</summary>
    public class UnmannedTests
    {
        /// <summary>
        /// The static constructor runs once for the class, so the connection is set before any test
        /// or field initialiser uses the DAL.
        /// </summary>
        static UnmannedTests() { AppCommon.SetCon(); }

        readonly WarehouseBase<MAlarmLog> db = new WarehouseBase<MAlarmLog>("lt_AlarmLog");

        /// <summary>
        /// Saves a new goods record with quantity 1 and returns the EPC of the one stock row it
        /// produced. Single throws if the save made no stock row or more than one.
        /// </summary>
        string StockedEpc(string lno)
        {
            DLLStorages storages = new DLLStorages();
            string msg;
            int id;
            storages.Save(true, new MWmsdata { Lno = lno, Lname = "对讲机", Ltype = "T1", Lqty = 1, LGdate = "2024-01-15", LMonths = 12,
                LNewUser = AppConfig.UserName, LNewDate = AppConfig.Current_date }, new List<MWmsdata_Subsidiary>(), new List<MWmsdata_Image>(), out msg, out id);
            return storages.GetWmsStocks(id).Single().Lepc;
        }

        /// <summary>
        /// Polls up to 100 times, 100 ms apart, which is about ten seconds. It returns the first
        /// positive count, or 0 if none appears. It cannot wait for a count to settle at zero, so
        /// the zero checks below query directly.
        /// </summary>
        int Count(string sql)
        {
            for (int i = 0; i < 100; i++)
            {
                int n = Convert.ToInt32(db.GetScalar(sql));
                if (n > 0)
                    return n;
                Thread.Sleep(100);
            }
            return 0;
        }

        [Fact]
        public void Tag_leaving_with_a_notice_is_issued_without_one_raises_an_alarm_and_coming_back_is_returned()
        {
            string msg;
            // Signing in as admin makes admin the current user, which the notice and the monitor's
            // records are checked against.
            Assert.True(new UsersComm().GetLogoResult("admin", "admin", out msg), msg);
            // A random suffix keeps repeated runs apart; the second number is the first with "B"
            // appended.
            string lnoA = "UNM-" + Guid.NewGuid().ToString("N").Substring(0, 12), lnoB = lnoA + "B";
            string epcA = StockedEpc(lnoA), epcB = StockedEpc(lnoB);
            int auidA = new DLLStorages().GetMWmsdata(lnoA, "")[0].Luid;
            DLLShippingNotice notices = new DLLShippingNotice();
            string no;
            int notice;
            // The notice has a single line, for goods A with quantity 1; goods B gets no notice.
            notices.Save(new MShippingNotice { Ltype = "领用", LUser = AppConfig.UserID, LNewUser = AppConfig.UserName, LNewDate = AppConfig.Current_date },
                new List<MShippingNoticeSub> { new MShippingNoticeSub { LAuid = auidA, Lqty = 1 } }, out msg, out no, out notice);
            Assert.Equal("审核成功！", notices.GetChecks(true, notice));
            // The current reader list is kept so it can be restored once the test is done.
            List<MReaders> configured = new DLLReaders().GetInfo();

            using (SimReader reader = new SimReader("127.0.0.1", 0, 0x00, new byte[] { 0x0A, 0x0B, 0x0C, 0x0D }))
            {
                // The reader list is replaced with only the simulated reader, at 大门, using the
                // port it actually listens on.
                new DLLReaders().GetSaveIP(new List<MReaders> { new MReaders { Lip = "127.0.0.1", Lport = reader.Port.ToString(), Ltype = 1, Lwz = "大门" } }, out msg);
                List<string> said = new List<string>();
                // The callback runs on the monitor's thread, so the list is locked both here and
                // where it is read.
                UnmannedMonitor monitor = new UnmannedMonitor(s => { lock (said) said.Add(s); });
                monitor.Start();
                reader.PutTag(epcA, 0x01);
                reader.PutTag(epcB, 0x02);

                // Goods A, covered by the notice, leaves with an outbound record for admin that
                // carries the reader's serial.
                Assert.Equal(1, Count($"select count(*) from V_OutboundrecordView where Lepc = '{epcA}' and LUsers = 'admin' and Lxlh = '0A0B0C0D'"));
                Assert.Equal(1, Count($"select count(*) from V_OutboundrecordView where Lepc = '{epcB}'"));
                Assert.Equal(1, Count($"select count(*) from lt_AlarmLog where LReason like '%{epcB}%'"));
                // A direct query, because Count would wait ten seconds and still return 0.
                Assert.Equal(0, Convert.ToInt32(db.GetScalar($"select count(*) from lt_AlarmLog where LReason like '%{epcA}%'")));
                // The notice line now shows its one unit as issued.
                Assert.Equal(1, Convert.ToInt32(db.GetScalar($"select LYqty from lt_ShippingNotice_sub where Lsuid = {notice}")));

                // out of the field until the reader's cycle ends, then read again
                reader.ClearTags();
                // The tag stays out of the field past the reader's cycle, so the next read counts
                // as a new pass.
                Thread.Sleep(4000);
                reader.PutTag(epcA, 0x01);
                Assert.Equal(1, Count($"select count(*) from V_InboundrecordView where Lepc = '{epcA}' and LUsers = 'admin'"));
                // The returned tag is back in stock, and its single outbound record is kept rather
                // than doubled.
                Assert.Equal(0, Convert.ToInt32(db.GetScalar($"select LStatus from lt_Stock where Lepc = '{epcA}'")));
                Assert.Equal(1, Convert.ToInt32(db.GetScalar($"select count(*) from lt_outboundrecord where Lepc = '{epcA}'")));
                monitor.Stop();
                lock (said)
                    Assert.Contains(said, s => s.StartsWith("报警：" + lnoB));
            }
            new DLLReaders().GetSaveIP(configured, out msg);
        }
    }
}
