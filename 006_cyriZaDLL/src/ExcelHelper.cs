/*
 * Converts between Excel workbooks and DataTables using NPOI. ExcelToTable opens a .xlsx or .xls
 * file chosen by its extension, takes only the first sheet and passes it to GetSheetDataTable.
 * That method treats row 0 as column headings and turns each later row into a DataRow.
 * RenderToExcel goes the other way: it writes a table's columns and rows as text into a new .xls
 * workbook and saves it. Failures come back as a message out-parameter when reading and as a false
 * result when writing.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Data;
using System.IO;
using System.Linq;

namespace cyriZa.DLL
{
    /// <summary>
    /// 操作Excel工具类,通过NPOI来操作
    /// </summary>
    public class ExcelHelper
    {
        /// <summary>
        /// Excel导入成DataTable
        /// 返回一个DataTable
        /// </summary>
        /// <param name="filePath">导入路径(包含文件名与扩展名)</param>
        /// <returns></returns>
        public DataTable ExcelToTable(string filePath, out string strMsg)
        {
            strMsg = "";
            // This empty table is returned when the extension is neither .xlsx nor .xls, or when
            // reading throws. A header that cannot become columns yields null instead.
            DataTable dt = new DataTable();
            string fileExt = Path.GetExtension(filePath).ToLower();
            string FileName = Path.GetFileName(filePath).ToLower();
            try
            {
                ISheet sheet = null;
                FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                // The lower-cased extension picks the workbook class, so ".XLSX" matches too: XSSF
                // for .xlsx, HSSF for .xls.
                if (fileExt == ".xlsx")
                {
                    XSSFWorkbook workbook = new XSSFWorkbook(fs);
                    string sheetName = workbook.GetSheetName(0);
                    sheet = workbook.GetSheet(sheetName);
                    if (sheet != null)
                    { 
                        dt = GetSheetDataTable(sheet, out strMsg);
                        if (dt!=null)
                        {
                            dt.TableName = sheetName.Trim();
                        }
                    }
                }
                else if (fileExt == ".xls")
                {
                    HSSFWorkbook workbook = new HSSFWorkbook(fs);//xls[03]用HSSFWorkBook
                    string sheetName = workbook.GetSheetName(0);
                    sheet = workbook.GetSheet(sheetName);
                    if (sheet != null)
                    {
                        dt = GetSheetDataTable(sheet, out strMsg);
                        if (dt != null)
                        {
                            dt.TableName = sheetName.Trim();
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Exceptions from opening the file or filling rows land here. dt stays the empty
                // table created above, and the exception text goes to strMsg.
                strMsg = ex.Message;
            }
            return dt;
        }
        private DataTable GetSheetDataTable(ISheet sheet, out string strMsg)
        {  //一行最后一个单元格
            //一行最后一个方格的编号 即总的列数
            strMsg = "";
            DataTable dt = new DataTable();
            string sheetName = sheet.SheetName;

            // Row 0 is the header, so data runs from row 1 through LastRowNum inclusive.
            int rowStartIndex = 1;
            int rowCount = sheet.LastRowNum;
            int maxColumn = 0;
            IRow head = sheet.GetRow(0);

            // LastCellNum is one past a row's last cell index, so maxColumn is the width of the
            // widest data row. For example, cells at indices 0–4 give 5.
            for (int i = rowStartIndex; i <= rowCount; i++)
            {
                IRow row1 = sheet.GetRow(i);

                if (null != row1 && maxColumn < row1.LastCellNum)
                {
                    maxColumn = row1.LastCellNum;
                }
            }
            try
            {
                // Header cells become column names in order, and a missing cell gives an empty
                // name that DataTable replaces with a default name. A missing header row, a
                // duplicate name or a formula heading without a string result throws here. That
                // case is reported as an empty sheet with a null result.
                for (int j = 0; j < head.LastCellNum; j++)
                {
                    ICell cell = head.GetCell(j);

                    dt.Columns.Add(cell == null ? "" : cell.CellType == CellType.Formula ? cell.StringCellValue : cell.ToString());

                }
                // Data rows wider than the header get extra default-named columns so dr[j] stays
                // in range. For example, a 3-cell header and a 5-cell data row add two columns.
                for (int j = dt.Columns.Count; j < maxColumn; j++)
                {
                    dt.Columns.Add();
                }
            }
            catch
            {
                strMsg = "工作表" + sheetName + "中无数据";
                return null;
            }
            for (int i = rowStartIndex; i <= rowCount; i++)
            {
                IRow row = sheet.GetRow(i);

                // A DataRow is added even for a missing sheet row, so blank lines keep their
                // position.
                DataRow dr = dt.NewRow();

                if (null != row)
                {
                    for (int j = row.FirstCellNum; j < row.LastCellNum; j++)
                    {
                        if (null != row.GetCell(j))
                        {
                            ICell cell = row.GetCell(j);

                            switch (cell.CellType)
                            {
                                case CellType.Blank: //BLANK:

                                    dr[j] = "";

                                    break;

                                // Numeric cells with style format 14, 31, 57 or 58 are stored as
                                // DateTime; all others are stored as double.
                                case CellType.Numeric: //NUMERIC:
                                    //判断是否日期类型

                                    if (cell.CellStyle.DataFormat == 14 || cell.CellStyle.DataFormat == 31 || cell.CellStyle.DataFormat == 57 || cell.CellStyle.DataFormat == 58)
                                        //日期类型

                                        dr[j] = cell.DateCellValue;

                                    else
                                        //其它数字类型

                                        dr[j] = cell.NumericCellValue;

                                    // Formats 177, 178 and 188 replace the stored value with a
                                    // two-decimal string, e.g. 3.14159 becomes "3.14".
                                    if (cell.CellStyle.DataFormat == 177 || cell.CellStyle.DataFormat == 178 || cell.CellStyle.DataFormat == 188)

                                        dr[j] = cell.NumericCellValue.ToString("#0.00");

                                    break;

                                case CellType.String://STRING:

                                    dr[j] = cell.StringCellValue;

                                    break;

                                case CellType.Formula://FORMULA:

                                    // Formula cells are read as numbers first. If that throws, the
                                    // string value is tried, and if that fails too the cell stays
                                    // DBNull.
                                    try
                                    {

                                        dr[j] = cell.NumericCellValue;

                                        if (cell.CellStyle.DataFormat == 177 || cell.CellStyle.DataFormat == 178 || cell.CellStyle.DataFormat == 188)

                                            dr[j] = cell.NumericCellValue.ToString("#0.00");

                                    }

                                    catch
                                    {

                                        try
                                        {

                                            dr[j] = cell.StringCellValue;

                                        }

                                        catch
                                        {

                                        }

                                    }

                                    break;

                                // Remaining types are read as strings. An exception here ends the
                                // whole import in ExcelToTable's catch.
                                default:

                                    dr[j] = cell.StringCellValue;

                                    break;

                            }

                        }
                    }
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }
        /// <summary>
        /// 将Datatable导出为Excel
        /// 返回成功或失败
        /// </summary>
        /// <param name="fileName">导出路径(包括文件名与扩展名)</param>
        /// <returns></returns>
        public bool RenderToExcel(DataTable table,string fileName)
        {
            bool flag = true;
            MemoryStream ms = new MemoryStream();
            try
            {
                // The using block disposes the caller's table once the workbook is built.
                using (table)
                { 
                    // Output is always the binary .xls format, whatever extension fileName has.
                    var workbook = new HSSFWorkbook();
                    var sheet = workbook.CreateSheet();
                    // Headings use each column's Caption at its Ordinal; the Caption is the column
                    // name unless a caption was set.
                    var headerRow = sheet.CreateRow(0);
                    //设置表头      

                    foreach (DataColumn column in table.Columns)

                        headerRow.CreateCell(column.Ordinal).SetCellValue(column.Caption);

                    var rowIndex = 1;

                    foreach (DataRow row in table.Rows)
                    {
                        var dataRow = sheet.CreateRow(rowIndex);

                        foreach (DataColumn column in table.Columns)
                        {
                            // Every value is written as text through ToString, so numbers and
                            // dates lose their cell type and DBNull becomes an empty string.
                            dataRow.CreateCell(column.Ordinal).SetCellValue(row[column].ToString());
                        }
                        rowIndex++;
                    }
                    // The workbook is serialized to memory first, then copied to the file, which
                    // FileMode.Create creates or overwrites.
                    workbook.Write(ms);
                    ms.Flush();
                    ms.Position = 0;
                }
                using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    byte[] data = ms.ToArray();
                    fs.Write(data, 0, data.Length);
                    fs.Flush();
                    data = null;
                }
            }
            catch
            {
                // Any exception while building or saving gives false, with no message.
                flag = false;
            }
            return flag;
        }
    }
}
