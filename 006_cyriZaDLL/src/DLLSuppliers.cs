/*
 * Supplier records in lt_Suppliers are saved, paged, fetched, deleted and listed through one
 * WarehouseBase instance. Saving updates when Luid is nonzero and otherwise inserts with an id and
 * number taken from GetNo. Paging counts and selects with the same caller-supplied filter, copies
 * each entity into a headed DataTable by reflection and hands it to the given ListviewitemPage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using cyriZa.Model;
using cyriZa.Common;
using cyriZa.Controls;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using cyriZa.DAL;

namespace cyriZa.DLL
{
    /// <summary>
    /// 供应商
    /// </summary>
    public class DLLSuppliers
    {
        WarehouseBase<MSuppliers> warehouseBase = new WarehouseBase<MSuppliers>("lt_Suppliers");

        /// <summary>
        /// 获取编号
        /// </summary>
        /// <returns></returns>
        public string[] GetNo()
        {
            // The result is split on commas; GetSave reads element 0 as the new Luid and element 1
            // as the supplier number.
            string[] Nums = AppCommon.GetNumber("lt_Suppliers", "SL").Split(',');
            return Nums;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="mSuppliers"></param>
        /// <returns></returns>
        public int GetSave(ref MSuppliers mSuppliers, out string msg, out string Luid)
        {
            int ik = 0;
            // Assigned before the try so the out value is set even when saving throws; on update
            // it stays the record's own id.
            Luid = mSuppliers.Luid.ToString();
            try
            {
                if (mSuppliers.Luid != 0)
                {
                    ik = warehouseBase.GetUpdate(mSuppliers, false);
                    msg = "修改成功！";
                }
                else
                {
                    string[] newNum = GetNo();
                    Luid = newNum[0];
                    mSuppliers.Lno = newNum[1];
                    ik = warehouseBase.GetInsert(mSuppliers);
                    msg = "新增成功！";
                }
            }
            catch (Exception ex)
            {
                // On failure ik stays 0, so callers see 0 together with the exception text in msg.
                msg = ex.Message;
            }
            return ik;
        }

        /// <summary>
        /// 获取查询信息
        /// </summary>
        /// <param name="where"></param>
        /// <param name="listviewitemPage"></param>
        /// <param name="listviewitemPageUpdate"></param>
        public ListviewitemPage GetInfo(string where, ListviewitemPage listviewitemPage, ListviewitemPageUpdate listviewitemPageUpdate)
        {
            // The same where fragment filters both the count and the page, so nMax matches the
            // filtered set; it is appended verbatim after "1=1" and so must start with a joiner
            // such as " and ".
            listviewitemPage.nMax = Convert.ToInt32(warehouseBase.GetScalar(string.Format(@"select count(Luid) from lt_suppliers where 1=1 {0}", where)));
            string strSql = @"select Luid,Lno,Lname,Lbuyer,Lsource,'双击查询'as LContact,'双击查询'as LAddress,LRemark,LNewUser,LNewDate  from lt_Suppliers where 1=1 ";
            if (where != "")
                strSql += where;
            // limit takes offset then count, e.g. nCurrent 20 and pageSize 10 return the 21st to
            // 30th newest rows.
            strSql += string.Format(@" order by LNewDate desc limit {0},{1}", listviewitemPage.nCurrent, listviewitemPage.pageSize);
            List<MSuppliers> mSuppliers = warehouseBase.FindList(strSql);
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("序号");
            dataTable.Columns.Add("供应商编号");
            dataTable.Columns.Add("供应商名称");
            dataTable.Columns.Add("负责采购员");
            dataTable.Columns.Add("来源");
            dataTable.Columns.Add("联系人");
            dataTable.Columns.Add("联系地址");
            dataTable.Columns.Add("备注");
            dataTable.Columns.Add("新建人");
            dataTable.Columns.Add("新建时间");
            for (int i = 0; i < mSuppliers.Count; i++)
            {
                // Property values fill columns by position, so the order of MSuppliers properties
                // must line up with the ten headings above; Rows.Add rejects an array longer than
                // the column count.
                PropertyInfo[] p1 = mSuppliers[i].GetType().GetProperties();
                object[] objArray = new object[p1.Length];
                for (int j = 0; j < p1.Length; j++)
                {
                    objArray[j] = p1[j].GetValue(mSuppliers[i], null);
                }
                dataTable.Rows.Add(objArray);
            }
            listviewitemPage.dataTable = dataTable;
            listviewitemPage.listviewitemPageUpdate = listviewitemPageUpdate;
            listviewitemPage.LoadData(1);
            return listviewitemPage;
        }

        /// <summary>
        /// 查询更新数据
        /// </summary>
        /// <param name="Luid"></param>
        /// <returns></returns>
        public MSuppliers GetInfo(int Luid)
        {
            string strSql = "select * from lt_Suppliers where Luid = " + Luid.ToString();
            MSuppliers supplierss = warehouseBase.GetEntity(strSql);
            return supplierss;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="Luids"></param>
        /// <returns></returns>
        public int GetDelte(string Luids)
        {
            // Each id is trimmed and parsed as an integer, so "3, 5" becomes "3,5" and any empty
            // or non-numeric part throws FormatException before the delete runs.
            string ids = string.Join(",", Luids.Split(',').Select(s => int.Parse(s.Trim())));
            string strSql = string.Format("delete from lt_Suppliers where Luid in ({0})", ids);
            return warehouseBase.GetDelete(strSql);
        }

        /// <summary>
        /// 获取全部供应商的编号与名称
        /// </summary>
        /// <returns></returns>
        public List<MSuppliers> GetInfos()
        {
            string strSql = "select Luid,Lname from lt_Suppliers";
            List<MSuppliers> supplierss = warehouseBase.FindList(strSql);
            return supplierss;
        }
    }
}
