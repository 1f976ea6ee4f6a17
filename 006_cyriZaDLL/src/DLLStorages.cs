/*
 * Manages warehouse items: one master row per item in lt_wmsdata, one tag row per physical unit in
 * lt_Stock, plus sub-rows and images keyed by the master's Luid. Save and ImportExcel insert a
 * master row, read LastInsertedId right away, then generate one EPC per unit and insert the tag
 * rows through SetStock. Status changes put the required current LStatus in the WHERE clause, so
 * the affected-row count alone picks the success or failure message. The listing methods fill
 * WinForms ListViews by column position, while LabelPrint and GetPDADatas export query results to
 * files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using cyriZa.Model;
using System.Windows.Forms;
using System.Data;
using System.IO;
using cyriZa.Controls;
using cyriZa.DAL;
using cyriZa.Common;
using System.Drawing;

namespace cyriZa.DLL
{
    /// <summary>
    /// 物资管理
    /// </summary>
    public class DLLStorages
    {
        /// <summary>
        /// Accessor bound to lt_wmsdata; it also runs raw SQL against views and other tables, such
        /// as the child-table deletes in GetDelte.
        /// </summary>
        private readonly WarehouseBase<MWmsdata> warehouseBase = new WarehouseBase<MWmsdata>("lt_wmsdata");
        private readonly WarehouseBase<MWmsdata_Subsidiary> warehouseBase_Subsidiary = new WarehouseBase<MWmsdata_Subsidiary>("lt_wmsdata_subsidiary");
        private readonly WarehouseBase<MWmsdata_Image> warehouseBase_Image = new WarehouseBase<MWmsdata_Image>("lt_wmsdata_image");
        private readonly WarehouseBase<MStock> warehouseBase_Stock = new WarehouseBase<MStock>("lt_Stock");
        private readonly WarehouseBase<MVWmsData> warehouseBase_MVWmsData = new WarehouseBase<MVWmsData>("v_wmsdata");
        /// <summary>
        /// Accessor for the v_Stock_Detail view, used by GetMStocks and GetPDADatas; GetWmsStocks
        /// declares a local variable with the same name.
        /// </summary>
        private readonly WarehouseBase<MStockView> warehouseBase_WmsData = new WarehouseBase<MStockView>("v_Stock_Detail");

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(object value)
        {
            // Doubles each single quote so the text can sit inside a '...' SQL literal, e.g. it's
            // becomes it''s; null gives an empty string, and numbers and dates go through ToString
            // in the current culture.
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 获取EPC号
        /// </summary>
        /// <returns></returns>
        public string GetNo()
        {
            // Called once per stock unit, so every tag row gets its own EPC built with the
            // configured prefix.
            string str = AppCommon.GetEPCNumber(AppConfig.SysConfig.LPrefix);
            return str;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="mWmsdata"></param>
        /// <returns></returns>
        public void Save(bool IsInsert, MWmsdata mWmsdata, List<MWmsdata_Subsidiary> mWmsdata_Subsidiaries, List<MWmsdata_Image> mWmsdata_Images, out string msg, out int NewLuid)
        {
            // Defaults to the existing Luid so the update path keys sub-rows and images to the
            // record being edited.
            NewLuid = mWmsdata.Luid;
            try
            {
                if (IsInsert)
                {
                    // A new record's in-stock date is its creation date.
                    mWmsdata.LRKDate = mWmsdata.LNewDate;
                    warehouseBase.GetInsert(mWmsdata);

                    // Must be read right after GetInsert; this ID keys the tag rows, sub-rows and
                    // images that follow.
                    NewLuid = (int)warehouseBase.LastInsertedId;
                    msg = "新增成功！";

                    //向lt_stock表中插入数据
                    List<MStock> mStocks = new List<MStock>();
                    // One tag row per unit of Lqty: Lqty 3 gives three rows with three EPCs, while
                    // 0 or a negative value gives none.
                    for (int i = 0; i < mWmsdata.Lqty; i++)
                    {
                        string Lepc = GetNo();
                        MStock mStock = new MStock()
                        {
                            LAuid = NewLuid,//物资标识
                            Lepc = Lepc,//电子标签编码
                            LDateTime = AppConfig.Current_date,//作业时间
                            LRType = 1,//进出类型，入库为1，出库为0
                            LStatus = 0,//当前状态，在库为0，出库为1，报废为2
                        };
                        mStocks.Add(mStock);
                    }
                    SetStock(mStocks);
                }
                else
                {
                    // Zero affected rows is reported as the item being already audited, and the
                    // early return leaves sub-rows and images untouched.
                    if (warehouseBase.GetUpdate(mWmsdata, true) > 0)
                    {
                        msg = "修改成功！";
                    }
                    else
                    {
                        msg = "修改失败，物资已审核！";
                        return;
                    }
                }

                List<string> strSqls = new List<string>();
                // On update the old sub-rows are always cleared, so an empty list removes them
                // all; on insert the delete is queued only when there are sub-rows to add.
                if (!IsInsert || mWmsdata_Subsidiaries.Count > 0)
                    strSqls.Add("delete from lt_wmsdata_subsidiary where Lsuid = " + NewLuid.ToString());
                for (int i = 0; i < mWmsdata_Subsidiaries.Count; i++)
                {
                    // NewLuid is written unquoted, but every other value, including the numeric
                    // Lqty and LAmount, is written as a quoted literal.
                    string strSql = string.Format(@"insert into lt_wmsdata_subsidiary (Lsuid,Ltype,Lname,LGuige,Lqty,LAmount,Lunit,Lpz,Lcf,Lremark) 
                                                 values ({0},'{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}')", NewLuid, EscapeSql(mWmsdata_Subsidiaries[i].Ltype), EscapeSql(mWmsdata_Subsidiaries[i].Lname),
                        EscapeSql(mWmsdata_Subsidiaries[i].LGuige), EscapeSql(mWmsdata_Subsidiaries[i].Lqty), EscapeSql(mWmsdata_Subsidiaries[i].LAmount), EscapeSql(mWmsdata_Subsidiaries[i].Lunit), EscapeSql(mWmsdata_Subsidiaries[i].Lpz),
                        EscapeSql(mWmsdata_Subsidiaries[i].Lcf), EscapeSql(mWmsdata_Subsidiaries[i].Lremark));
                    strSqls.Add(strSql);
                }
                // The delete and all inserts are passed together in one SetExecuteSqlTransaction
                // call.
                warehouseBase_Subsidiary.SetExecuteSqlTransaction(strSqls);
                //图片
                for (int i = 0; i < mWmsdata_Images.Count; i++)
                {
                    // The image bytes travel as the @FileImage parameter, one call per image;
                    // existing images are not cleared here, and DeleteImage removes them one at a
                    // time.
                    string strSql = string.Format(@"insert into lt_wmsdata_image (Lsuid,Limage,LimageName) values ({0},@FileImage,'{1}')", NewLuid, EscapeSql(mWmsdata_Images[i].LimageName));
                    warehouseBase_Image.SetFileImage(strSql, mWmsdata_Images[i].Limage);
                }
            }
            catch (Exception ex)
            {
                // Any exception becomes the returned message.
                msg = ex.Message;
            }
        }

        /// <summary>
        /// 导入Excel数据
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="clsName">如果列明有程序类的字段名称需转换为汉字名称</param>
        /// <returns></returns>
        public string ImportExcel(DataTable dataTable, List<string> vals,List<string> clsName)
        {
            // First pass renames columns: a column named clsName[j] becomes vals[j], so the two
            // lists pair by index, and clsName needs at least vals.Count entries.
            string msg = "";
            try
            {
                for (int j = 0; j < vals.Count; j++)
                {
                    for (int z = 0; z < dataTable.Columns.Count; z++)
                    {
                        if (clsName[j] == dataTable.Columns[z].ColumnName)
                        {
                            dataTable.Columns[z].ColumnName = vals[j];
                        }
                    }
                }
                for (int j = 0; j < dataTable.Rows.Count; j++)
                {
                    string strColumns = "";
                    string strVales = "";
                    // Defaults to 1 unit when the sheet has no Lqty column.
                    int qty = 1;
                    for (int z = 0; z < dataTable.Columns.Count; z++)
                    {
                        string strName = dataTable.Columns[z].ColumnName;
                        // Only columns whose names start with "L" go into the insert, and all
                        // other columns are ignored. Substring(0,1) needs a non-empty name; an
                        // empty one throws, and the catch turns that into the message.
                        if (strName.Substring(0, 1).Equals("L"))
                        {
                            strColumns += strName + ",";
                            strVales += "'" + EscapeSql(dataTable.Rows[j][z]) + "',";
                        }
                        if (strName.Equals("Lqty"))
                        {
                            // The Lqty cell must parse as an int: "5" yields five tag rows, while
                            // a blank cell throws.
                            qty = Convert.ToInt32(dataTable.Rows[j][z].ToString());
                        }
                    }
                    // Both lists end with a comma, so the fixed columns follow directly, e.g.
                    // (Lno,Lname,LStatus,LSYStatus,LCID,LWID,LPID) values ('A1','Bolt',1,0,0,0,0);
                    // imported rows start with LStatus 1.
                    string s = string.Format(@"insert into lt_wmsdata ({0}LStatus,LSYStatus,LCID,LWID,LPID) values ({1}1,0,0,0,0)", strColumns, strVales, AppConfig.UserName);
                    warehouseBase.UpdateSql(s);
                    // Read right after this row's insert, so each row's tag rows point to that
                    // row.
                    int NewLuid = (int)warehouseBase.LastInsertedId;

                    //向lt_stock表中插入数据
                    List<MStock> mStocks = new List<MStock>();
                    for (int i = 0; i < qty; i++)
                    {
                        string Lepc = GetNo();
                        MStock mStock = new MStock()
                        {
                            LAuid = NewLuid,//物资标识
                            Lepc = Lepc,//电子标签编码
                            LDateTime = AppConfig.Current_date,//作业时间
                            LRType = 1,//进出类型，入库为1，出库为0
                            LStatus = 0,//当前状态，在库为0，出库为1，报废为2
                        };
                        mStocks.Add(mStock);
                    }
                    SetStock(mStocks);
                }
                // Reports every row as imported; this method does not remove rows already inserted
                // before an exception.
                msg = dataTable.Rows.Count.ToString() + " 条 导入成功！";
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
            return msg;
        }

        /// <summary>
        /// 获取最新物资信息
        /// </summary>
        /// <returns></returns>
        public MWmsdata GetNewMWmsdata()
        {
            // Returns the row with the highest Luid.
            MWmsdata mWmsdata = warehouseBase.GetEntity("select * from lt_wmsdata order by Luid DESC limit 1");
            return mWmsdata;
        }

        /// <summary>
        /// 物资明细信息
        /// </summary>
        /// <param name="where"></param>
        /// <param name="lvdata"></param>
        public void GetInfo(string where, ref ListView lvdata, IDictionary<string, object> pars = null)
        {
            // The where text is appended after "1=1" as given, so it must begin with " and ...";
            // its values can be passed through pars.
            string strSql = string.Format("select * from V_WmsData where 1=1 {0} ORDER BY LRKDate DESC", where);
            DataTable dataTable = warehouseBase.GetDataTable(strSql, pars);
            foreach (DataRow item in dataTable.Rows)
            {
                // Data column 0 (the ID) goes to Tag, data column 1 becomes the item text, and
                // data column i feeds ListView column i-1 from i = 2 up to the ListView's column
                // count.
                ListViewItem listViewItem = new ListViewItem(item[1].ToString());
                for (int i = 2; i < lvdata.Columns.Count; i++)
                {
                    // The LStatus cell is shown through AppConfig.GetDocumentStatus: 0 colours the
                    // row blue, and 2 makes it red with a strike-through font.
                    if (dataTable.Columns[i].ColumnName == "LStatus")
                    {
                        string lStatus = item[i].ToString();
                        if (lStatus == "0")
                        {
                            listViewItem.ForeColor = Color.Blue;
                        }
                        else if (lStatus == "2")
                        {
                            listViewItem.Font = new Font("宋体", 11, FontStyle.Strikeout);
                            listViewItem.ForeColor = Color.Red;
                        }
                        listViewItem.SubItems.Add(AppConfig.GetDocumentStatus(lStatus));
                    }
                    else
                    {
                        listViewItem.SubItems.Add(item[i].ToString());
                    }
                }
                listViewItem.Tag = item[0];
                lvdata.Items.Add(listViewItem);
            }
            // Widths follow the header text rather than the cell contents.
            lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// 物资打印信息
        /// </summary>
        /// <param name="where"></param>
        /// <param name="lvdata"></param>
        public void GetPrintInfo(string where, ref ListView lvdata, IDictionary<string, object> pars = null)
        {
            // Rows come from v_zw_wmsdata, newest LDateTime first, with the same where/pars
            // contract as GetInfo.
            string strSql = string.Format("select * from v_zw_wmsdata where 1=1 {0} ORDER BY LDateTime DESC", where);
            DataTable dataTable = warehouseBase.GetDataTable(strSql, pars);
            foreach (DataRow item in dataTable.Rows)
            {
                // Here ListView column i shows data column i+1, one position further along than in
                // GetInfo.
                ListViewItem listViewItem = new ListViewItem(item[1].ToString());
                for (int i = 1; i < lvdata.Columns.Count; i++)
                {
                    // The status column is found by header text, not by data column name. The
                    // values 0, 1 and 2 show as in stock, issued with a yellow row, and scrapped
                    // with a red struck-through row.
                    if (lvdata.Columns[i].Text == "库存状态")
                    {
                        if (item[i + 1].ToString() == "0")
                        {
                            listViewItem.SubItems.Add("在库");
                        }
                        else if (item[i + 1].ToString() == "1")
                        {
                            listViewItem.BackColor = Color.Yellow;
                            listViewItem.SubItems.Add("已出库");
                        }
                        else if (item[i + 1].ToString() == "2")
                        {
                            listViewItem.Font = new Font("宋体", 11, FontStyle.Strikeout);
                            listViewItem.BackColor = Color.Red;
                            listViewItem.SubItems.Add("已报废");
                        }
                    }
                    else
                    {
                        listViewItem.SubItems.Add(item[i + 1].ToString());
                    }
                }
                listViewItem.Tag = item[0];
                lvdata.Items.Add(listViewItem);
            }
            lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// 删除当前物资信息
        /// </summary>
        /// <param name="Luids"></param>
        public string GetDelte(string Luids)
        {
            // A non-numeric Luids throws FormatException out to the caller.
            string strMsg = "";
            int luid = int.Parse(Luids.Trim());
            // Only status 0 or 2 records can be deleted; an audited record (1) matches nothing.
            string strSql = string.Format("delete from lt_wmsdata where (LStatus =0 or LStatus =2) and  Luid = {0}", luid);
            // The sub-rows, images and tag rows are removed only when the master row was deleted,
            // each in its own statement. An empty return string means success.
            if (warehouseBase.UpdateSql(strSql) > 0)
            {
                //删除从表信息
                strSql = "delete from lt_wmsdata_subsidiary where Lsuid = " + luid.ToString();
                warehouseBase.UpdateSql(strSql);
                strSql = "delete from lt_wmsdata_image where Lsuid = " + luid.ToString();
                warehouseBase.UpdateSql(strSql);
                strSql = "delete from lt_stock where LAuid = " + luid.ToString();
                warehouseBase.UpdateSql(strSql);
            }
            else
            {
                strMsg = "物资已审核，不能删除！";
            }
            return strMsg;
        }

        /// <summary>
        /// 删除物资里面的电子标签辨码
        /// </summary>
        /// <param name="Lepcs">要删除的电子标签编码</param>
        public void GetOneDelte(List<string> Lepcs)
        {
            // Only tags already scrapped (LStatus 2) match; other EPCs in the list are left in
            // place without error.
            List<string> strSqls = new List<string>();
            for (int i = 0; i < Lepcs.Count; i++)
            {
                string strSql = string.Format("delete from lt_stock where LStatus = 2 and  Lepc = '{0}'", EscapeSql(Lepcs[i]));
                strSqls.Add(strSql);
            }
            warehouseBase.SetExecuteSqlTransaction(strSqls);
        }

        /// <summary>
        /// 批量报废物资
        /// </summary>
        /// <param name="Luid"></param>
        public string GetPLScrapped(string Luid)
        {
            string strMsg = "";
            //物资报废
            int luid = int.Parse(Luid);
            // Only an unaudited record (0) moves to scrapped (2), so calling this twice fails the
            // second time.
            string s = "update lt_wmsdata set LStatus = 2 where LStatus =0 and Luid = " + luid.ToString();
            if (warehouseBase.UpdateSql(s) > 0)
            {
                strMsg = "报废成功！";
                //用报废后的物资会导致盘点和库存统计不正确，决定报废的的物质产生的标码全部删除
                GetDelStock(luid, false);
            }
            else
            {
                strMsg = "报废失败，物资已审核或已报废！";
            }
            return strMsg;
        }

        /// <summary>
        /// 物资报废
        /// </summary>
        /// <param name="Lepc"></param>
        public string GetScrapped(string Lepc)
        {
            string strMsg = "";
            //物资报废
            string s = "update lt_stock set LStatus = 2 where  Lepc = '" + EscapeSql(Lepc) + "'";
            if (warehouseBase.UpdateSql(s) > 0)
            {
                strMsg = "报废成功！";
            }
            else
            {
                strMsg = "报废失败，物资已审核或已报废！";
            }
            return strMsg;
        }

        /// <summary>
        /// 物资审核
        /// </summary>
        /// <param name="IsSH"></param>
        /// <param name="Luid"></param>
        public string GetChecks(bool IsSH, int Luid, int Lqty)
        {
            // Audit moves LStatus 0 to 1 and un-audit moves it 1 to 0. The status guard makes a
            // repeated call affect no rows and return the failure text.
            string strMsg = "";
            if (IsSH)
            {
                string s = "update lt_wmsdata set LStatus = 1 where LStatus = 0 and Luid = " + Luid.ToString();
                if (warehouseBase.UpdateSql(s) > 0)
                {
                    strMsg = "审核成功！";
                }
                else
                {
                    strMsg = "审核失败，物资已审核或已报废！";
                }
            }
            else
            {
                string s = "update lt_wmsdata set LStatus = 0 where LStatus = 1 and Luid = " + Luid.ToString();
                if (warehouseBase.UpdateSql(s) > 0)
                {
                    strMsg = "反审核成功！";
                }
                else
                {
                    strMsg = "反审核失败，物资未审核或已出库/已报废！";
                }
            }
            return strMsg;
        }

        /// <summary>
        /// 编辑加载数据
        /// </summary>
        /// <param name="Luid"></param>
        public void GetUpdateData(int Luid, ref List<MWmsdata> mWmsdatas,
            ref List<MWmsdata_Subsidiary> mWmsdata_Subsidiaries, ref List<MWmsdata_Image> mWmsdata_Images)
        {
            //主表
            mWmsdatas = warehouseBase.FindList("select * from lt_wmsdata where Luid = " + Luid.ToString());
            //从表
            mWmsdata_Subsidiaries = warehouseBase_Subsidiary.FindList("select * from lt_wmsdata_subsidiary where Lsuid = " + Luid.ToString());
            // Only Lsuid and LimageName are selected, so the image bytes stay unloaded until
            // GetUpdateDataImage asks for one file.
            mWmsdata_Images = warehouseBase_Image.FindList("select Lsuid,LimageName from lt_wmsdata_image where Lsuid = " + Luid.ToString());
        }

        /// <summary>
        /// 子表附件单文件下载
        /// </summary>
        /// <param name="Luid"></param>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public byte[] GetUpdateDataImage(int Luid, string FileName)
        {
            // Looks up by record ID and file name; if nothing matches, indexing [0] throws
            // ArgumentOutOfRange.
            string strSql = string.Format("select Limage from lt_wmsdata_image where Lsuid = {0} and LimageName = '{1}'", Luid, EscapeSql(FileName));
            List<MWmsdata_Image> mWmsdata_Images = warehouseBase_Image.FindList(strSql);
            return mWmsdata_Images[0].Limage;
        }

        /// <summary>
        /// 获取查询物资信息(根据输入的编号名称与类别模糊查询)
        /// </summary>
        /// <param name="Lno"></param>
        /// <returns></returns>
        public List<MVWmsData> GetMWmsdata(string Lno, string Lclass)
        {
            // An empty Lno or Lclass skips that filter; Lno is matched as a substring of number,
            // name or type.
            string strSql = @"select * from v_wmsdata where 1=1";
            if (Lno != "")
                strSql += string.Format(@" and (Lno like '%{0}%' or Lname like '%{0}%' or Ltype like '%{0}%')", EscapeSql(Lno));
            if (Lclass != "")
                strSql += @" and Lclass like '%" + EscapeSql(Lclass) + "%'";
            List<MVWmsData> mWmsdatas = warehouseBase_MVWmsData.FindList(strSql);
            return mWmsdatas;
        }

        /// <summary>
        /// 库存明显显示项
        /// </summary>
        /// <returns></returns>
        public List<string> GetCxCloums()
        {
            // These 13 titles rename, by position, the 13 columns GetStocks selects, from LAuid
            // (序号) to LRType (入库类型), so the two lists must keep the same order.
            List<string> titles = new List<string>();
            titles.Add("序号");
            titles.Add("物资编号");
            titles.Add("物资名称");
            titles.Add("规格型号");
            titles.Add("库存数量");
            titles.Add("购置日期");
            titles.Add("所在货区");
            titles.Add("所在仓库");
            titles.Add("存放货位");
            titles.Add("物资用途");
            titles.Add("供应商");
            titles.Add("入库日期");
            titles.Add("入库类型");
            return titles;
        }

        /// <summary>
        /// 获取查询仓库的物资信息
        /// </summary>
        /// <returns></returns>
        public ListviewitemPage GetStocks(string where, ref ListviewitemPage listviewitemPage, ref ListviewitemPageUpdate listviewitemPageUpdate, IDictionary<string, object> pars = null)
        {
            // nMax counts matching view rows, one per tag, before any grouping.
            listviewitemPage.nMax = Convert.ToInt32(warehouseBase.GetScalar(string.Format(@"select count(LAuid) from v_Stock_view where 1=1 {0}", where), pars));
            string strSql = string.Format(@"select LAuid,Lno,Lname,Ltype,count(LAuid) AS KCqty,LGdate,Cname, Wname,Pname,LUse,SupName,LDateTime,LRType from v_Stock_view  where 1=1 ");
            if (where != "")
                strSql += where;
            // Groups by record and in/out type so KCqty is the tag count per line; "limit
            // offset,count" pages the result, e.g. nCurrent 20 and pageSize 10 return grouped rows
            // 21–30.
            strSql += string.Format(@" GROUP BY LAuid,LRType order by LDateTime desc limit {0},{1}", listviewitemPage.nCurrent, listviewitemPage.pageSize);
            DataTable dataTable = warehouseBase.GetDataTable(strSql, pars);
            List<string> titles = GetCxCloums();
            for (int i = 0; i < titles.Count; i++)
            {
                // Renames by position; the select must yield at least as many columns as there are
                // titles.
                dataTable.Columns[i].ColumnName = titles[i];
            }

            listviewitemPage.dataTable = dataTable;
            listviewitemPage.listviewitemPageUpdate = listviewitemPageUpdate;
            // dataTable and the update callback are set before LoadData(1), which renders the
            // page.
            listviewitemPage.LoadData(1);
            return listviewitemPage;
        }

        /// <summary>
        /// 更新标签属性
        /// </summary>
        /// <param name="Luid"></param>
        /// <param name="Lepc"></param>
        public void UpdateTid(int Luid, string Lepc)
        {
            // Stores the given EPC as the record's Ltid.
            string strSql = string.Format(@"update lt_wmsdata set Ltid = '{0}' where Luid = {1}", EscapeSql(Lepc), Luid);
            warehouseBase.UpdateSql(strSql);
        }

        /// <summary>
        /// 删除指定的图片
        /// </summary>
        /// <param name="mWmsdata_Image"></param>
        public void DeleteImage(MWmsdata_Image mWmsdata_Image)
        {
            // Removes every image with this file name under this record.
            string strSql = string.Format(@"delete from lt_wmsdata_image where Lsuid={0} and LimageName='{1}'", mWmsdata_Image.Lsuid, EscapeSql(mWmsdata_Image.LimageName));
            warehouseBase_Image.UpdateSql(strSql);
        }

        /// <summary>
        /// 根据批次号查询数据
        /// </summary>
        /// <returns></returns>
        public List<MStockView> GetMStocks(string Pno)
        {
            // Exact match on batch number.
            string strSql = string.Format(@"select * from v_Stock_Detail where Pno = '{0}'", EscapeSql(Pno));
            List<MStockView> mStockDetails = warehouseBase_WmsData.FindList(strSql);
            return mStockDetails;
        }

        /// <summary>
        /// 标签打印
        /// </summary>
        public void LabelPrint(string EPCS)
        {
            // EPCS goes into IN (...) as given, so the caller must pass an already quoted list,
            // e.g. 'A','B'.
            string strSql = string.Format("select * from v_print_data where Lepc in ({0})", EPCS);
            DataTable dataTable = warehouseBase.GetDataTable(strSql);
            List<string> strPrints = new List<string>();
            string ColumnName = "";
            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                ColumnName += string.Format("{0},", dataTable.Columns[i].ColumnName);
            }
            // Drops the trailing comma, leaving one header line of column names.
            ColumnName = ColumnName.Substring(0, ColumnName.Length - 1);
            strPrints.Add(ColumnName);

            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                string strVales = "";
                for (int j = 0; j < dataTable.Columns.Count; j++)
                {
                    string s = dataTable.Rows[i][j].ToString();
                    if (j == 0)
                    {
                        // Column 0 holds the EPC as a hex string and is turned back into text
                        // before writing.
                        s = AppEncryption.HexStringToString(s); //还原EPC码
                    }
                    // Values are joined with bare commas and no quoting, so a value containing a
                    // comma adds a field.
                    strVales += string.Format("{0},", s);
                }
                strVales = strVales.Substring(0, strVales.Length - 1);
                strPrints.Add(strVales);
            }

            // The text lines go to a file with this path under AppPath; File.Create overwrites any
            // existing file.
            string DllPath = AppConfig.AppPath + "/LannoVel/LannoVel_Com.dll";
            using (FileStream stream = File.Create(DllPath))
            {
                // Encoding.Default writes in the system's default code page on .NET Framework.
                StreamWriter sw = new StreamWriter(stream, Encoding.Default);
                for (int i = 0; i < strPrints.Count; i++)
                {
                    sw.WriteLine(strPrints[i]);
                }
                // Closing the writer flushes the buffered lines before the stream is disposed.
                sw.Close();
                sw.Dispose();
            }
        }

        /// <summary>
        /// 向lt_Stock表插入数据
        /// </summary>
        /// <param name="mStock"></param>
        public void SetStock(List<MStock> mStock)
        {
            // Inserts the whole list in one GetInsertList call.
            warehouseBase_Stock.GetInsertList(mStock);
        }

        /// <summary>
        /// 删除lt_Stock表数据
        /// </summary>
        /// <param name="LAuid"></param>
        public string GetDelStock(int LAuid, bool blg)
        {
            string strMsg = "";
            string strSql = string.Format(@"delete from lt_Stock where LAuid = {0}", LAuid);
            // When blg is true the statement becomes a delete of every lt_Stock row and LAuid is
            // ignored; the return value is always an empty string.
            if (blg)
            {
                strSql = "delete from lt_Stock";
            }
            warehouseBase_Stock.UpdateSql(strSql);
            return strMsg;
        }

        /// <summary>
        /// 查询资产信息
        /// </summary>
        /// <returns></returns>
        public List<MStockView> GetWmsStocks(int LAuid)
        {
            WarehouseBase<MStockView> warehouseBase_WmsData = new WarehouseBase<MStockView>("v_Stock_Detail");
            string strSql = string.Format(@"select * from v_Stock_Detail where LAuid = {0}", LAuid);
            List<MStockView> mStockDetails = warehouseBase_WmsData.FindList(strSql);
            return mStockDetails;
        }

        /// <summary>
        /// 现场盘点的时候导入要盘点的数据到盘点的文件夹中
        /// </summary>
        /// <returns></returns>
        public int GetPDADatas(string DBName)
        {
            // Points at a local database file under AppPath; FailIfMissing=false lets the provider
            // create the file when it does not exist.
            string strProviders = "Data Source=" + AppConfig.AppPath + DBName + ";Pooling=true;FailIfMissing=false";
            SqllikePDADataHelper sqllikePDADataHelper = new SqllikePDADataHelper(strProviders);
            string strSql = string.Format(@"select * from v_stock_detail");
            List<MStockView> mStockDetails = warehouseBase_WmsData.FindList(strSql);
            List<string> strSqls = new List<string>();
            // Clears the file's lt_wmsdata table and runs VACUUM to compact it before the fresh
            // copy is written.
            sqllikePDADataHelper.IUData("delete from lt_wmsdata");
            sqllikePDADataHelper.IUData("VACUUM");
            for (int i = 0; i < mStockDetails.Count; i++)
            {
                // Every exported tag gets LZqty 1. LAuid and LStatus are written unquoted, while
                // the dates and LRType are quoted using their ToString text.
                string strValues = string.Format(@"insert into lt_wmsdata(LAuid,Lepc,Lno,Lname,Ltype,LGdate,Cname,Wname,Pno,SupName,LDateTime,LRType,LStatus,LZqty) 
                                                                    values ({0},'{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}',{12},1)",
                    mStockDetails[i].LAuid, EscapeSql(mStockDetails[i].Lepc), EscapeSql(mStockDetails[i].Lno), EscapeSql(mStockDetails[i].Lname), EscapeSql(mStockDetails[i].Ltype), mStockDetails[i].LGdate, EscapeSql(mStockDetails[i].Cname),
                    EscapeSql(mStockDetails[i].Wname), EscapeSql(mStockDetails[i].Pno), EscapeSql(mStockDetails[i].SupName), mStockDetails[i].LDateTime, mStockDetails[i].LRType, mStockDetails[i].LStatus);
                strSqls.Add(strValues);
            }
            // All inserts are passed together in one ExecuteSqlTran call.
            sqllikePDADataHelper.ExecuteSqlTran(strSqls);
            // Copied only after the inserts, so asset.lt, overwritten if present, holds the new
            // data.
            File.Copy(AppConfig.AppPath + DBName, AppConfig.AppPath + "asset.lt", true);
            return mStockDetails.Count;
        }

        /// <summary>
        /// 已领数量
        /// </summary>
        /// <param name="Lepc"></param>
        public void SetStockWqty(string Lepc)
        {
            // Adds one to LWqty per call; an unknown EPC updates nothing.
            string strSql = string.Format(@"update lt_Stock set LWqty=LWqty+1 where Lepc = '{0}'", EscapeSql(Lepc));
            warehouseBase_Stock.UpdateSql(strSql);
        }
    }
}
