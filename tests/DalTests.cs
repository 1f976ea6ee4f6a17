/*
 * Tests the data layer against a live MariaDB database. The static constructor loads the
 * connection string once, and each test goes through one WarehouseBase table wrapper. Each test
 * inserts rows under a new "DAL-" plus GUID name so it matches only its own rows, reads them back
 * by that name or by Luid, and deletes them at the end. The tests pin down how inserts and updates
 * treat null and Luid properties, how the status flag limits an update, and what the GetNumber
 * procedure returns.
 */
using System;
using System.IO;
using cyriZa.DAL;
using cyriZa.Model;
using Xunit;

namespace cyriZa.Tests
{
    /// <summary>The DAL as the program uses it: the settings file, then WarehouseBase against MariaDB.</summary>
    public class DalTests
    {
        /// <summary>
        /// LoadCon must run before any query; a static constructor runs it once, before the first
        /// test instance is built.
        /// </summary>
        static DalTests() { SqllikeDBHelper.LoadCon(); }

        readonly WarehouseBase<MSuppliers> suppliers = new WarehouseBase<MSuppliers>("lt_Suppliers");

        [Fact]
        public void LoadCon_reads_the_connection_string_from_the_settings_file()
        {
            // The connection settings are read from a file of this name in the program's base
            // directory.
            Assert.True(File.Exists(AppDomain.CurrentDomain.BaseDirectory + "lt_wms_Comm.dll"));
            Assert.Contains("server=127.0.0.1", SqllikeDBHelper.GetConnStr);
        }

        [Fact]
        public void Insert_find_update_delete_a_supplier()
        {
            string name = "DAL-" + Guid.NewGuid().ToString("N");
            // The remark contains a single quote, so the insert must quote it correctly for "it's"
            // to come back unchanged.
            Assert.Equal(1, suppliers.GetInsert(new MSuppliers { Lname = name, Lno = "N1", LRemark = "it's" }));
            MSuppliers row = suppliers.FindList("select * from lt_Suppliers where Lname='" + name + "'")[0];
            Assert.Equal("it's", row.LRemark);

            row.LContact = "Li";
            // Passing false adds no status condition; the expected 1 is the count of rows changed.
            Assert.Equal(1, suppliers.GetUpdate(row, false));
            MSuppliers again = suppliers.GetEntity("select * from lt_Suppliers where Luid=" + row.Luid);
            Assert.Equal("Li", again.LContact);
            Assert.Equal("N1", again.Lno);

            Assert.Equal(1, suppliers.GetDelete(again, "Luid"));
            Assert.Empty(suppliers.FindList("select * from lt_Suppliers where Luid=" + row.Luid));
        }

        [Fact]
        public void Insert_and_update_skip_null_and_Luid_properties()
        {
            string name = "DAL-" + Guid.NewGuid().ToString("N");
            // The Luid given here must be ignored: the database assigns the id, and Lno, left
            // null, stays null.
            suppliers.GetInsert(new MSuppliers { Luid = 999999, Lname = name });
            MSuppliers row = suppliers.GetEntity("select * from lt_Suppliers where Lname='" + name + "'");
            Assert.NotEqual(999999, row.Luid);
            Assert.Null(row.Lno);

            // an update leaves the columns whose property is null as they are
            suppliers.GetUpdate(new MSuppliers { Luid = row.Luid, Lno = "N2" }, false);
            row = suppliers.GetEntity("select * from lt_Suppliers where Luid=" + row.Luid);
            Assert.Equal(name, row.Lname);
            Assert.Equal("N2", row.Lno);
            suppliers.GetDelete(row, "Luid");
        }

        [Fact]
        public void Update_with_status_flag_only_touches_pending_rows()
        {
            var notices = new WarehouseBase<MShippingNotice>("lt_ShippingNotice");
            string no = "DAL-" + Guid.NewGuid().ToString("N");
            notices.GetInsert(new MShippingNotice { Lno = no, LStatus = 1 });
            MShippingNotice row = notices.GetEntity("select * from lt_ShippingNotice where Lno='" + no + "'");
            // With the flag true, this row (stored with LStatus 1) is not updated and 0 comes
            // back; with false, the same update changes 1 row.
            Assert.Equal(0, notices.GetUpdate(new MShippingNotice { Luid = row.Luid, LRemark = "late", LStatus = 1 }, true));
            Assert.Equal(1, notices.GetUpdate(new MShippingNotice { Luid = row.Luid, LRemark = "late", LStatus = 1 }, false));
            Assert.Equal("late", notices.GetEntity("select * from lt_ShippingNotice where Luid=" + row.Luid).LRemark);
            notices.GetDelete(row, "Luid");
        }

        [Fact]
        public void GetNumber_procedure_returns_its_out_value()
        {
            // Each parameter is "name,value". The result has two comma-separated parts: the next
            // Luid, then a number made of the column prefix "SL" and today's yyyyMMdd.
            string result = suppliers.GetMysqlExecuteProc("GetNumber", new[] { "out_str,1", "Table_setName,lt_Suppliers", "Table_cln,SL" });
            string[] parts = result.Split(',');
            Assert.Equal(2, parts.Length);
            Assert.StartsWith("SL" + DateTime.Now.ToString("yyyyMMdd"), parts[1]);
            // the id is the one the next insert gets, also after the last row was deleted
            string name = "DAL-" + Guid.NewGuid().ToString("N");
            suppliers.GetInsert(new MSuppliers { Lname = name });
            MSuppliers row = suppliers.GetEntity("select * from lt_Suppliers where Lname='" + name + "'");
            Assert.Equal(Convert.ToInt32(parts[0]), row.Luid);
            suppliers.GetDelete(row, "Luid");
            string after = suppliers.GetMysqlExecuteProc("GetNumber", new[] { "out_str,1", "Table_setName,lt_Suppliers", "Table_cln,SL" });
            // After the delete, the next id is one past the deleted row's Luid, so a freed id is
            // not handed out again.
            Assert.Equal(row.Luid + 1, Convert.ToInt32(after.Split(',')[0]));
        }
    }
}
