/*
 * Lets the user pick a data source (an Excel workbook, a delimited text file or an ODBC table),
 * previews its rows in a grid with the column captions listed beside it, and hands the chosen
 * settings and table back through properties. The caller fills LabelDatabaseINFO,
 * LabelDatabaseODBC, LabelDatabase and LSFFilepath before showing the form. On Load the saved
 * settings restore the source type and either reopen the file through OpenBook or relist the ODBC
 * tables. Picking a sheet or table, or changing the separator, custom separator text or first-row
 * checkbox, rebuilds MyDataTable_XLS and rebinds the grid. OK copies the control state into the
 * settings and the preview into LabelDatabase, Clear resets both, and Cancel sets DialogResult.No.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;


namespace LannoVel
{
    /// <summary>
    /// Throughout the class, databasecomboBox index 0 means an Excel workbook, 1 a delimited text
    /// file and 2 an ODBC table, and every handler branches on that index.
    /// </summary>
    public class DatabaseSetupForm : Form
    {
        /// <summary>
        /// OpenBook opens this workbook, and it outlives the file stream it was read from. Later
        /// sheet and checkbox changes rebuild tables from it without reopening the file.
        /// </summary>
        IWorkbook m_Xls;
        /// <summary>
        /// Holds the last sheet fetched by GetSheetAt. Both OpenBook and GetDataTableFromSheet
        /// overwrite it.
        /// </summary>
        ISheet m_sheet = null;
        /// <summary>
        /// This is the current preview table for any source type, not only Excel. It is bound to
        /// the grid, and okButton copies it out. Null means nothing is loaded, and the checkbox
        /// handler skips rebuilding while it is null.
        /// </summary>
        DataTable MyDataTable_XLS = null;

        /// <summary>
        /// This is the table returned to the caller. It is set by okButton or by the automatic
        /// close in Load, and nulled by Clear or by an oversized sheet. Load treats null as "caller
        /// has no table yet" and then closes by itself once a preview loads.
        /// </summary>
        DataTable m_dbDataTable = null;
        /// <summary>
        /// This holds the full path of the open file, as given. It is empty until a file is chosen
        /// or restored, and the separator handlers skip reloading while it is empty.
        /// </summary>
        string m_openFileName = string.Empty;

        /// <summary>
        /// Holds the path of the label file given through LSFFilepath. Load looks in that file's
        /// folder for a database file with the saved name.
        /// </summary>
        string filepath = string.Empty;

        /// <summary>
        /// Holds the saved source settings: type, file path, sheet index, header flag and
        /// separator. Load and OpenBook read them, and okButton overwrites their fields from the
        /// controls.
        /// </summary>
        CommonClass.Database_INFO m_setdatabase = new CommonClass.Database_INFO();

        /// <summary>
        /// Holds the ODBC data source name, login, stored password and selected table. The stored
        /// password goes through CommonClass.my_LSGetEn.LSGetDeString each time a connection string
        /// is built.
        /// </summary>
        CommonClass.Database_ODBC m_setdatabaseodbc = new CommonClass.Database_ODBC();

        /// <summary>
        /// Must be set before the form loads, or Load skips the same-folder lookup for the database
        /// file.
        /// </summary>
        public string LSFFilepath
        {
            set { filepath = value; }
            get { return filepath; }
        }
        /// <summary>
        /// The caller sets this before showing the form so Load can restore the previous source.
        /// The caller reads it back after DialogResult.Yes.
        /// </summary>
        public CommonClass.Database_INFO LabelDatabaseINFO
        {
            set
            {
                m_setdatabase = value;
            }
            get
            {
                return m_setdatabase;
            }
        }
        /// <summary>
        /// openFileButton_Click replaces this with the ODBCForm dialog's copy whenever that dialog
        /// returns Yes.
        /// </summary>
        public CommonClass.Database_ODBC LabelDatabaseODBC
        {
            set
            {
                m_setdatabaseodbc = value;
            }
            get
            {
                return m_setdatabaseodbc;
            }
        }
        /// <summary>
        /// Null after Clear or an oversized sheet. Otherwise it holds the table accepted by OK or
        /// loaded automatically on Load.
        /// </summary>
        public DataTable LabelDatabase
        {
            set
            {
                m_dbDataTable = value;
            }
            get
            {
                return m_dbDataTable;
            }
        }

        public DatabaseSetupForm()
        {
            InitializeComponent();

            // Both paths start empty. The IsNullOrEmpty and Length checks in Load and the
            // separator handlers rely on that to mean "no file chosen".
            m_openFileName = "";
            filepath = "";
        }
        /// <summary>
        /// What the button does depends on the source type. Indexes 0 and 1 show a file dialog and
        /// load the file through OpenBook. Index 2 opens ODBCForm and refills sheetcomboBox with
        /// table names. Any other index does nothing.
        /// </summary>
        private void openFileButton_Click(object sender, EventArgs e)
        {
            if (databasecomboBox.SelectedIndex == 0)
            {
                // Dialog title and filter switch on whether CommonClass.LannoVelLanguage starts
                // with "ko".
                openFileDialog1.Title = CommonClass.LannoVelLanguage.StartsWith("ko") ? "통합 문서 열기" : "Open Excels";
                openFileDialog1.FileName = "default.xls";
                openFileDialog1.Filter = CommonClass.LannoVelLanguage.StartsWith("ko") ? "Excel (*.xls,*.xlsx)|*.xls;*.xlsx|Tab문자분리파일(*.txt)|*.txt|All Files (*.*)|*.*" : "Excel (*.xls,*.xlsx)|*.xls;*.xlsx|Tab file (*.txt)|*.txt|All Files (*.*)|*.*";

                if (!string.IsNullOrEmpty(m_openFileName))
                {
                    // Opens the dialog in the previous file's folder, keeping the trailing
                    // backslash. "C:\data\book.xlsx" gives "C:\data\". A path with no backslash
                    // gives LastIndexOf -1 and so an empty folder.
                    openFileDialog1.InitialDirectory = m_openFileName.Substring(0, m_openFileName.LastIndexOf(@"\") + 1);
                }

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string filename = openFileDialog1.FileName;
                    if (filename.Length > 0)
                    {
                        // Paths longer than 200 characters are refused with a message, and
                        // m_openFileName keeps its previous value.
                        if (filename.Length > 200)
                        {
                            if (CommonClass.LannoVelLanguage.StartsWith("ko"))
                                MessageBox.Show((CommonClass.my_LSGetMLang.GetText("databasepathlengtwarning")) + filename, CommonClass.my_LSGetMLang.GetText("caution"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                                MessageBox.Show((CommonClass.my_LSGetMLang.GetText("databasepathlengtwarning")) + filename, CommonClass.my_LSGetMLang.GetText("information"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // The full path is kept. It is what OpenBook tests extensions against, and
                        // what okButton stores.
                        m_openFileName = filename;
                        // Shows only the part after the last backslash. "C:\data\book.xlsx" has
                        // its last backslash at 7, so Substring(8, 17 - 7 - 1) gives "book.xlsx".
                        filenameLabel.Text = m_openFileName.Substring(m_openFileName.LastIndexOf(@"\") + 1, m_openFileName.Length - m_openFileName.LastIndexOf(@"\") - 1);

                        // OpenBook's result is not checked. The label has already been changed to
                        // the new name before the load is tried.
                        OpenBook(m_openFileName);
                    }
                }

            }
            else if (databasecomboBox.SelectedIndex == 1)
            {
                // This branch differs from the Excel one only in dialog text and default name.
                // OpenBook picks the reader by extension, not by this index, so an .xls or .xlsx
                // chosen here still loads as a workbook.
                openFileDialog1.Title = CommonClass.LannoVelLanguage.StartsWith("ko") ? "csv 파일 열기" : "Open csv";
                openFileDialog1.FileName = "default.csv";
                openFileDialog1.Filter = CommonClass.LannoVelLanguage.StartsWith("ko") ? "CSV (*.csv)|*.csv|Tab (*.txt)|*.txt|All Files (*.*)|*.*" : "CSV (*.xls,*.xlsx)|*.csv|Tab file (*.txt)|*.txt|All Files (*.*)|*.*";

                if (!string.IsNullOrEmpty(m_openFileName))
                {
                    openFileDialog1.InitialDirectory = m_openFileName.Substring(0, m_openFileName.LastIndexOf(@"\") + 1);
                }

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string filename = openFileDialog1.FileName;
                    if (filename.Length > 0)
                    {
                        if (filename.Length > 200)
                        {
                            if (CommonClass.LannoVelLanguage.StartsWith("ko"))
                                MessageBox.Show((CommonClass.my_LSGetMLang.GetText("databasepathlengtwarning")) + filename, CommonClass.my_LSGetMLang.GetText("caution"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                                MessageBox.Show((CommonClass.my_LSGetMLang.GetText("databasepathlengtwarning")) + filename, CommonClass.my_LSGetMLang.GetText("information"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        m_openFileName = filename;
                        filenameLabel.Text = m_openFileName.Substring(m_openFileName.LastIndexOf(@"\") + 1, m_openFileName.Length - m_openFileName.LastIndexOf(@"\") - 1);

                        OpenBook(m_openFileName);
                    }
                }
            }
            else if (databasecomboBox.SelectedIndex == 2)
            {
                // The dialog starts from the current ODBC settings. They are replaced only when it
                // closes with Yes.
                ODBCForm dlg = new ODBCForm();
                dlg.LabelDatabaseODBC = m_setdatabaseodbc;
                dlg.ShowDialog();

                if (dlg.DialogResult == DialogResult.Yes)
                {
                    m_setdatabaseodbc = dlg.LabelDatabaseODBC;
                    try
                    {
                        // The connection is opened only to list tables, and the using block closes
                        // it afterwards.
                        using (OdbcConnection conn = new OdbcConnection("DSN=" + m_setdatabaseodbc.datasourcename + ";UID=" + m_setdatabaseodbc.loginname + ";PWD=" + CommonClass.my_LSGetEn.LSGetDeString(m_setdatabaseodbc.loginpass)))
                        {
                            conn.Open();

                            // The rows read here are filtered on TABLE_TYPE, so only entries whose
                            // type is exactly "TABLE" are listed.
                            OdbcCommand gettablescmd = new OdbcCommand("TABLES", conn);
                            gettablescmd.CommandType = CommandType.StoredProcedure;
                            OdbcDataReader reader = gettablescmd.ExecuteReader();

                            //table목록 읽기
                            sheetcomboBox.Items.Clear();
                            while (reader.Read())
                            {
                                // string.Compare here is case-sensitive, so a type reported as
                                // "table" would not be listed.
                                if (string.Compare(reader["TABLE_TYPE"].ToString(), "TABLE") == 0)
                                {
                                    sheetcomboBox.Items.Add(reader["TABLE_NAME"].ToString());
                                }
                            }

                            // Setting Text or SelectedIndex selects an item, which raises
                            // sheetcomboBox_SelectedIndexChanged. For index 2 that loads the table
                            // through GetDataTableFromRDB. Items.Contains matches the saved name
                            // exactly, case included.
                            if (sheetcomboBox.Items.Count > 0)
                            {
                                if (!string.IsNullOrEmpty(m_setdatabaseodbc.selectedtablename))
                                {
                                    //테이블 이름이 oracle은 대문자 mysql은 소문자로 넘어옴
                                    if (sheetcomboBox.Items.Contains(m_setdatabaseodbc.selectedtablename))
                                        sheetcomboBox.Text = m_setdatabaseodbc.selectedtablename;
                                    else
                                        sheetcomboBox.SelectedIndex = 0;    //없으면 첫번째를 잡아줌
                                }
                                else
                                    sheetcomboBox.SelectedIndex = 0;
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // Any failure in connecting or listing shows the raw message. The list
                        // keeps whatever names were added before the failure.
                        MessageBox.Show(exception.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Loads a file into MyDataTable_XLS, refreshes the grid and column list, and returns true
        /// on success. For workbooks it also fills sheetcomboBox with sheet names and selects the
        /// saved sheet. Every failure path shows a message, except a null table, and returns false.
        /// </summary>
        private bool OpenBook(string openfilename)
        {
            // The extension tests are on the lowercased name, so its case does not matter.
            string lowername = openfilename.ToLower();
            // Only .xls and .xlsx go to NPOI. Every other extension, including .csv, .txt and any
            // other file, goes through the delimited text reader.
            if ((lowername.EndsWith(".xls")) || (lowername.EndsWith(".xlsx")))
            {
                // This outer try catches failures after the workbook is open, such as reading
                // sheets, and reports them as opendatabaseerror.
                try
                {
                    {
                        try
                        {
                            // The stream is opened read-only and is gone once this block ends, so
                            // m_Xls must already hold the whole workbook when later handlers use
                            // it.
                            using (FileStream fs = (new FileStream(openfilename, FileMode.Open, FileAccess.Read)))
                            {
                                // ".xlsx" must be tested before ".xls", because ".xls" is also
                                // found inside every ".xlsx" name.
                                if (lowername.IndexOf(".xlsx") > 0) // 2007 버전
                                    m_Xls = new XSSFWorkbook(fs);
                                else if (lowername.IndexOf(".xls") > 0) // 2003 버전
                                    m_Xls = new HSSFWorkbook(fs);

                                fs.Close();
                                fs.Dispose();
                            }
                        }
                        catch (Exception exception)
                        {
                            // The failing constructor never assigned m_Xls, so this closes
                            // whatever workbook an earlier call left there.
                            if (m_Xls != null)
                                m_Xls.Close();
                            GC.Collect();
                            if (CommonClass.LannoVelLanguage.StartsWith("ko"))
                                MessageBox.Show((CommonClass.my_LSGetMLang.GetText("initializeexcelerror")) + exception.Message, CommonClass.my_LSGetMLang.GetText("caution"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                                MessageBox.Show((CommonClass.my_LSGetMLang.GetText("initializeexcelerror")) + exception.Message, CommonClass.my_LSGetMLang.GetText("information"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }

                    //sheet명 설정
                    sheetcomboBox.Items.Clear();
                    // Names are added in workbook order, so a combo index equals the sheet index
                    // that GetSheetAt and GetDataTableFromSheet expect.
                    int sheetcount = m_Xls.NumberOfSheets;
                    if (sheetcount > 0)
                    {
                        for (int i = 0; i < sheetcount; i++)
                        {
                            sheetcomboBox.Items.Add(m_Xls.GetSheetName(i));
                        }
                    }

                    //선택된 Sheet번호 설정
                    int sheetindex = m_setdatabase.sheetselectedindex;
                    // A negative saved index, such as the -1 okButton stores when no sheet is
                    // selected, falls back to the first sheet.
                    if (sheetindex < 0)
                        sheetindex = 0;

                    m_sheet = m_Xls.GetSheetAt(sheetindex);
                    // A sheet whose last row index is 655350 or more is refused. The workbook is
                    // closed, the settings and returned table are reset as Clear does, and the
                    // form closes with Yes.
                    if ((m_sheet != null) && (m_sheet.LastRowNum >= 655350))
                    {
                        if (CommonClass.LannoVelLanguage.StartsWith("ko"))
                            MessageBox.Show((CommonClass.my_LSGetMLang.GetText("excelncheckvalue")), CommonClass.my_LSGetMLang.GetText("caution"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show((CommonClass.my_LSGetMLang.GetText("excelncheckvalue")), CommonClass.my_LSGetMLang.GetText("information"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        m_Xls.Close();
                        GC.Collect();
                        m_setdatabase = new CommonClass.Database_INFO();
                        m_dbDataTable = null;
                        DialogResult = DialogResult.Yes;
                        Close();
                        return false;
                    }

                    // The header choice comes from the checkbox as it stands now. In Load it still
                    // holds the value restored just before.
                    MyDataTable_XLS = GetDataTableFromSheet(m_Xls, sheetindex, isfirstrowcolumncheckBox.Checked);
                    if (MyDataTable_XLS != null)
                    {
                        labeldatalistBox.Items.Clear();
                        dataGridView1.DataSource = MyDataTable_XLS;
                        // The grid is bound straight to the table, so grid column i is table
                        // column i. Sorting is switched off per column so a header click cannot
                        // reorder the preview.
                        for (int i = 0; i < MyDataTable_XLS.Columns.Count; i++)
                        {
                            labeldatalistBox.Items.Add(MyDataTable_XLS.Columns[i].Caption);
                            dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }
                    else
                        return false;

                    // Selecting the sheet raises sheetcomboBox_SelectedIndexChanged. When
                    // databasecomboBox is at 0, that builds the same sheet's table a second time.
                    sheetcomboBox.SelectedIndex = sheetindex;
                    
                    return true;
                }
                catch (Exception exception)
                {
                    if (CommonClass.LannoVelLanguage.StartsWith("ko"))
                        MessageBox.Show((CommonClass.my_LSGetMLang.GetText("opendatabaseerror")) + exception.Message, CommonClass.my_LSGetMLang.GetText("caution"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show((CommonClass.my_LSGetMLang.GetText("opendatabaseerror")) + exception.Message, CommonClass.my_LSGetMLang.GetText("information"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                try
                {
                    // The "ks_c_5601-1987" tag makes GetDataTableFromCsv read with
                    // Encoding.Default.
                    MyDataTable_XLS = GetDataTableFromCsv(openfilename, "ks_c_5601-1987", isfirstrowcolumncheckBox.Checked);
                    if (MyDataTable_XLS != null)
                    {
                        labeldatalistBox.Items.Clear();
                        dataGridView1.DataSource = MyDataTable_XLS;
                        for (int i = 0; i < MyDataTable_XLS.Columns.Count; i++)
                        {
                            labeldatalistBox.Items.Add(MyDataTable_XLS.Columns[i].Caption);
                            dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                        return true;
                    }
                    else
                        return false;
                }
                catch (Exception exception)
                {
                    if (CommonClass.LannoVelLanguage.StartsWith("ko"))
                        MessageBox.Show((CommonClass.my_LSGetMLang.GetText("opendatabaseerror")) + exception.Message, CommonClass.my_LSGetMLang.GetText("caution"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show((CommonClass.my_LSGetMLang.GetText("opendatabaseerror")) + exception.Message, CommonClass.my_LSGetMLang.GetText("information"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
        }
        /// <summary>
        /// Restores the previous source from m_setdatabase and m_setdatabaseodbc. When the caller
        /// supplied settings but no table, it reloads the data and closes with Yes without user
        /// action. With no saved file name it starts on Excel with the header option on.
        /// </summary>
        private void DatabaseSetupForm_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(m_setdatabase.databasefilename))
            {
                databasecomboBox.SelectedIndex = m_setdatabase.databasetype;
                isfirstrowcolumncheckBox.Checked = m_setdatabase.isFirstRowColumn;
                if (m_setdatabase.databasetype == 1)
                {
                    // This must follow the databasecomboBox assignment. That change raises
                    // databasecomboBox_SelectedIndexChanged, which resets the separator to comma
                    // for index 1 and would otherwise overwrite the saved choice. m_openFileName
                    // is still empty here, so the separator handler does not load anything yet.
                    splitSymbolcomboBox.SelectedIndex = m_setdatabase.splitsymboltype;
                    splitstringTextBox.Text = m_setdatabase.splitsymbolstring;
                }
            }
            else
            {
                databasecomboBox.SelectedIndex = 0;
                isfirstrowcolumncheckBox.Checked = true;
            }

            // The ODBC branch lists tables exactly as openFileButton_Click does. Selecting a table
            // in the combo loads it through sheetcomboBox_SelectedIndexChanged.
            if (m_setdatabase.databasetype == 2)
            {
                try
                {
                    using (OdbcConnection conn = new OdbcConnection("DSN=" + m_setdatabaseodbc.datasourcename + ";UID=" + m_setdatabaseodbc.loginname + ";PWD=" + CommonClass.my_LSGetEn.LSGetDeString(m_setdatabaseodbc.loginpass)))
                    {
                        conn.Open();

                        OdbcCommand gettablescmd = new OdbcCommand("TABLES", conn);
                        gettablescmd.CommandType = CommandType.StoredProcedure;
                        OdbcDataReader reader = gettablescmd.ExecuteReader();

                        //table목록 읽기
                        sheetcomboBox.Items.Clear();
                        while (reader.Read())
                        {
                            if (string.Compare(reader["TABLE_TYPE"].ToString(), "TABLE") == 0)
                            {
                                sheetcomboBox.Items.Add(reader["TABLE_NAME"].ToString());
                            }
                        }

                        if (sheetcomboBox.Items.Count > 0)
                        {
                            if (!string.IsNullOrEmpty(m_setdatabaseodbc.selectedtablename))
                            {
                                //테이블 이름이 oracle은 대문자 mysql은 소문자로 넘어옴
                                if (sheetcomboBox.Items.Contains(m_setdatabaseodbc.selectedtablename))
                                    sheetcomboBox.Text = m_setdatabaseodbc.selectedtablename;
                                else
                                    sheetcomboBox.SelectedIndex = 0;    //없으면 첫번째를 잡아줌
                            }
                            else
                                sheetcomboBox.SelectedIndex = 0;
                        }
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message);
                }

                //불러왔던 DB인 경우
                if ((m_dbDataTable == null) && (MyDataTable_XLS != null))
                {
                    m_dbDataTable = MyDataTable_XLS;
                    DialogResult = DialogResult.Yes;
                    Close();
                    return;
                }

            }
            else
            {
                if (!string.IsNullOrEmpty(m_setdatabase.databasefilename))
                {
                    m_openFileName = m_setdatabase.databasefilename;
                    //Look for a file of the same name in the folder of the label file

                    string databasefilename = m_openFileName.Substring(m_openFileName.LastIndexOf(@"\") + 1);
                    string execoncatdatabasepath = "";
                    if (!string.IsNullOrEmpty(filepath))
                    {
                        // With filepath "D:\work\label" and saved "C:\data\book.xlsx", this gives
                        // "D:\work\book.xlsx". That path is used only if a file exists there;
                        // otherwise the saved path stays.
                        execoncatdatabasepath = filepath.Substring(0, filepath.LastIndexOf(@"\") + 1) + databasefilename;
                    }

                    //exepath + database파일이름이 emptry가 아니고 파일이 있으면 filepath로 바꾸어준다.
                    if (!string.IsNullOrEmpty(execoncatdatabasepath) && File.Exists(execoncatdatabasepath))
                    {
                        m_openFileName = execoncatdatabasepath;
                    }

                    if (!string.IsNullOrEmpty(m_openFileName))
                    {
                        filenameLabel.Text = m_openFileName.Substring(m_openFileName.LastIndexOf(@"\") + 1, m_openFileName.Length - m_openFileName.LastIndexOf(@"\") - 1);
                        // The label shows only the file name, so the tooltip carries the full path
                        // actually opened.
                        toolTip1.SetToolTip(this.filenameLabel, m_openFileName);

                        // If the load fails the form stays open, so the user can choose another
                        // file.
                        if (!OpenBook(m_openFileName))
                            return;

                        //불러왔던 DB인 경우
                        if ((m_dbDataTable == null) && (MyDataTable_XLS != null))
                        {
                            m_dbDataTable = MyDataTable_XLS;
                            DialogResult = DialogResult.Yes;
                            Close();
                            return;
                        }

                        // This is reached only when the caller passed a table. An index that no
                        // longer fits the list throws and is ignored, and setting the checkbox
                        // triggers another rebuild through its CheckedChanged handler.
                        try
                        {
                            sheetcomboBox.SelectedIndex = m_setdatabase.sheetselectedindex;
                            isfirstrowcolumncheckBox.Checked = m_setdatabase.isFirstRowColumn;
                        }
                        catch { }
                    }
                }
            }
        }
        /// <summary>
        /// Reads the whole file, splits it into lines and then into fields using the chosen
        /// separator, and returns a table of string columns. The first line fixes the column count.
        /// An empty file returns null, and any exception shows its message and returns null.
        /// </summary>
        private DataTable GetDataTableFromCsv(string _filepath, string encodingstr, bool isfirstrowcolumn)
        {
            try
            {
                StreamReader streamReader;
                // Only this exact tag maps to Encoding.Default. Any other name goes through
                // Encoding.GetEncoding, which throws for unknown names and lands in the catch.
                // Every caller in this form passes this tag.
                if (encodingstr.Equals("ks_c_5601-1987"))
                {
                    streamReader = new StreamReader(_filepath, Encoding.Default);
                }
                else
                    streamReader = new StreamReader(_filepath, Encoding.GetEncoding(encodingstr));

                string fileContent = streamReader.ReadToEnd();
                streamReader.Close();

                string[] stringSeparators = new string[] { "\r\n" };
                // Only "\r\n" ends a line, so a file using bare "\n" becomes one line. Empty
                // entries are dropped, so "a,b\r\n\r\n1,2" yields two lines.
                string[] lines = fileContent.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);

                if (lines.Length > 0)
                {
                    //column명 구하기
                    string splitstring = "";
                    // Index 0 means comma, 1 tab and 2 semicolon. Index 3, or no selection (-1),
                    // uses the custom text, and empty custom text falls back to comma.
                    if (splitSymbolcomboBox.SelectedIndex == 0)
                        splitstring = ",";
                    else if (splitSymbolcomboBox.SelectedIndex == 1)
                        splitstring = "\t";
                    else if (splitSymbolcomboBox.SelectedIndex == 2)
                        splitstring = ";";
                    else
                        splitstring = splitstringTextBox.Text;
                    if (splitstring.Length == 0)
                        splitstring = ",";

                    //한 줄을 comma로 나눈 다음 column을 만들어준다.
                    string[] columnarray = lines[0].Split(new string[] { splitstring }, StringSplitOptions.None);
                    // Every column is a string. No quoting is handled, so a separator inside
                    // quotes still splits the field.
                    DataTable dataTable = new DataTable();

                    //column을 넣는다.
                    if (isfirstrowcolumn)
                    {
                        // The first line's fields become the column names. A repeated name makes
                        // Columns.Add throw, and the catch then returns null.
                        for (int i = 0; i < columnarray.Length; i++)
                        {
                            dataTable.Columns.Add(columnarray[i], typeof(string));
                        }
                    }
                    else
                    {
                        // Without a header, columns are named Column1, Column2 and so on, one for
                        // each field of the first line.
                        for (int i = 0; i < columnarray.Length; i++)
                            dataTable.Columns.Add("Column" + (i + 1).ToString(), typeof(string));
                    }

                    //data를 넣는다.
                    for (int i = 0; i < lines.Length; i++)
                    {
                        if ((!isfirstrowcolumn) || (i != 0))
                        {
                            string[] columndatarray = lines[i].Split(new string[] { splitstring }, StringSplitOptions.None);
                            DataRow workRow = dataTable.NewRow();
                            // Each row is fitted to the first line's column count. With header
                            // "a,b,c", the line "1,2" gives "1","2","" and the line "1,2,3,4"
                            // drops the 4.
                            for (int j = 0; j < columnarray.Length; j++)
                            {
                                if (j < columndatarray.Length)
                                {
                                    workRow[j] = columndatarray[j];
                                }
                                else
                                {
                                    //Column갯수보다 data의 split갯수가 부족할 경우 ""(emplty)로 채운다.
                                    workRow[j] = "";
                                }
                            }

                            dataTable.Rows.Add(workRow);
                        }
                    }
                    return dataTable;
                }
                else
                    return null;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, CommonClass.my_LSGetMLang.GetText("caution"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        /// <summary>
        /// Builds a string table from one sheet. Column count comes from row 0's LastCellNum, and
        /// with the header option on, row 0's cells name the columns. Rows with no non-empty cell
        /// are dropped. A missing row 0 gives an empty table, while any exception shows a message
        /// and returns null.
        /// </summary>
        private DataTable GetDataTableFromSheet(IWorkbook workBook, int sheetnum, bool isfirstrowcolumn)
        {
            DataTable MyDataTable = new DataTable();
            int startrow = 0;
            try
            {
                m_sheet = workBook.GetSheetAt(sheetnum);
                if (m_sheet != null)
                {
                    IRow headerRow = m_sheet.GetRow(0);
                    if (headerRow != null)
                    {
                        // LastCellNum is one past the last cell index, so a header with cells A to
                        // D gives 4 columns.
                        int cellCount = headerRow.LastCellNum;

                        if (isfirstrowcolumn)
                        {
                            for (int j = 0; j < cellCount; j++)
                            {
                                ICell cell = headerRow.GetCell(j);
                                if (cell != null)
                                {
                                    string cellstring = "";
                                    switch (cell.CellType)
                                    {
                                        case CellType.Blank:
                                            // A blank header cell gets a generated name from its
                                            // 1-based position, such as "NoColumnName_3" for the
                                            // third column in non-Korean mode.
                                            cellstring = (CommonClass.LannoVelLanguage.StartsWith("ko") ? "칼럼이름없음" : "NoColumnName") + "_" + (j + 1).ToString(); ;
                                            break;
                                        case CellType.Numeric:
                                            // Date-formatted numbers become DateTime.ToString in
                                            // the current culture. Only the first meridiem marker
                                            // found is removed, so 3 PM and 3 AM both end up as
                                            // "3:00:00".
                                            if (NPOI.SS.UserModel.DateUtil.IsCellDateFormatted(cell))        //날짜
                                            {
                                                cellstring = cell.DateCellValue.ToString();
                                                if (cellstring.IndexOf(" 오전") != -1)
                                                    cellstring = cellstring.Replace(" 오전", "");
                                                else if (cellstring.IndexOf(" AM") != -1)
                                                    cellstring = cellstring.Replace(" AM", "");
                                                else if (cellstring.IndexOf(" 오후") != -1)
                                                    cellstring = cellstring.Replace(" 오후", "");
                                                else if (cellstring.IndexOf(" PM") != -1)
                                                    cellstring = cellstring.Replace(" PM", "");
                                                else if (cellstring.IndexOf(" 午前") != -1)
                                                    cellstring = cellstring.Replace(" 午前", "");
                                            }
                                            else
                                                cellstring = cell.NumericCellValue.ToString();
                                            break;
                                        case CellType.String:
                                            cellstring = cell.StringCellValue;
                                            break;
                                        default:
                                            cellstring = cell.ToString();
                                            break;                                        
                                    }

                                    // Two header cells with the same text make Columns.Add throw,
                                    // and the whole call returns null through the catch.
                                    DataColumn column = new DataColumn(cellstring);
                                    MyDataTable.Columns.Add(column);
                                }
                                else
                                {
                                    DataColumn column = new DataColumn((CommonClass.LannoVelLanguage.StartsWith("ko") ? "칼럼이름없음" : "NoColumnName") + "_" + (j + 1).ToString());
                                    MyDataTable.Columns.Add(column);
                                }
                            }
                            // Data starts on the row after the first physical row, which serves as
                            // the header.
                            startrow = m_sheet.FirstRowNum + 1;
                        }
                        else
                        {
                            for (int j = 0; j < cellCount; j++)
                            {
                                DataColumn column = new DataColumn((CommonClass.LannoVelLanguage.StartsWith("ko") ? "칼럼이름없음" : "NoColumnName") + "_" + (j + 1).ToString());
                                MyDataTable.Columns.Add(column);
                            }
                            // Without a header, every cell position of row 0 gets a generated name
                            // and data starts at the first physical row.
                            startrow = m_sheet.FirstRowNum;
                        }

                        // LastRowNum is an index, so the loop includes it.
                        int rowCount = m_sheet.LastRowNum;
                        for (int i = startrow; i <= rowCount; ++i)
                        {
                            // Rows that are missing from the sheet are skipped, not added as blank
                            // rows.
                            IRow row = m_sheet.GetRow(i);
                            if (row != null)
                            {
                                bool datainsert = false;
                                DataRow dataRow = MyDataTable.NewRow();
                                for (int j = 0; j < cellCount; j++)
                                {
                                    if (j < dataRow.Table.Columns.Count)
                                    {
                                        ICell cell = row.GetCell(j);
                                        if (cell != null)
                                        {
                                            string cellstring = "";
                                            switch (cell.CellType)
                                            {
                                                case CellType.Blank:
                                                    cellstring = "";
                                                    break;
                                                case CellType.Numeric:
                                                    if (NPOI.SS.UserModel.DateUtil.IsCellDateFormatted(cell))        //날짜
                                                    {
                                                        cellstring = cell.DateCellValue.ToString();
                                                        if (cellstring.IndexOf(" 오전") != -1)
                                                            cellstring = cellstring.Replace(" 오전", "");
                                                        else if (cellstring.IndexOf(" AM") != -1)
                                                            cellstring = cellstring.Replace(" AM", "");
                                                        else if (cellstring.IndexOf(" 오후") != -1)
                                                            cellstring = cellstring.Replace(" 오후", "");
                                                        else if (cellstring.IndexOf(" PM") != -1)
                                                            cellstring = cellstring.Replace(" PM", "");
                                                        else if (cellstring.IndexOf(" 午前") != -1)
                                                            cellstring = cellstring.Replace(" 午前", "");
                                                    }
                                                    else
                                                        cellstring = cell.NumericCellValue.ToString();
                                                    break;
                                                case CellType.String:
                                                    cellstring = cell.StringCellValue;
                                                    break;
                                                case CellType.Formula:
                                                    // Formulas are not recalculated; the value cached in
                                                    // the file is used. Booleans become "True" or
                                                    // "False", and an error becomes its numeric error
                                                    // code.
                                                    switch (cell.CachedFormulaResultType)
                                                    {
                                                        case CellType.String:
                                                            cellstring = cell.StringCellValue;
                                                            break;
                                                        case CellType.Numeric:
                                                            cellstring = Convert.ToString(cell.NumericCellValue);
                                                            break;
                                                        case CellType.Boolean:
                                                            cellstring = Convert.ToString(cell.BooleanCellValue);
                                                            break;
                                                        case CellType.Error:
                                                            cellstring = Convert.ToString(cell.ErrorCellValue);
                                                            break;
                                                        default:
                                                            cellstring = cell.ToString();
                                                            break;
                                                    }
                                                    break;
                                                default:
                                                    cellstring = cell.ToString();
                                                    break;
                                            }
                                            // Only non-empty values are written, so unset cells
                                            // stay DBNull. datainsert records whether any value
                                            // was written.
                                            if (!string.IsNullOrEmpty(cellstring))
                                            {
                                                dataRow[j] = cellstring;
                                                datainsert = true;
                                            }
                                        }
                                    }
                                }
                                // A row with no non-empty cell is left out, so grid row numbers
                                // can differ from sheet row numbers.
                                if (datainsert)
                                    MyDataTable.Rows.Add(dataRow);
                            }
                        }
                    }
                }
                return MyDataTable;
            }
            catch (Exception exception)
            {
                // Callers skip refreshing the grid and list when they get null.
                MessageBox.Show(exception.Message, CommonClass.my_LSGetMLang.GetText("caution"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        /// <summary>
        /// Loads the table named in sheetcomboBox over ODBC. It counts the rows, reads the
        /// non-binary column names from syscolumns, systypes and sysobjects for a user table of
        /// that name, then selects those columns. More than 50 rows are fetched in pages of 50,
        /// with a progress window. No rows or an error gives an empty or partly filled table, never
        /// null.
        /// </summary>
        private DataTable GetDataTableFromRDB()
        {
            DataTable MyDataTable = new DataTable();

            ProgressForm progform = new ProgressForm();

            try
            {
                using (OdbcConnection conn = new OdbcConnection("DSN=" + m_setdatabaseodbc.datasourcename + ";UID=" + m_setdatabaseodbc.loginname + ";PWD=" + CommonClass.my_LSGetEn.LSGetDeString(m_setdatabaseodbc.loginpass)))
                {
                    conn.Open();

                    // Wraps the name in brackets and doubles any "]", so "my]tab" becomes
                    // "[my]]tab]".
                    string tablename = "[" + sheetcomboBox.Text.Replace("]", "]]") + "]";

                    OdbcCommand countcmd = new OdbcCommand("select count(0) from " + tablename, conn);
                    int datarowcount = Convert.ToInt32(countcmd.ExecuteScalar());

                    if (datarowcount > 0)
                    {
                        string columnnames = "";

                        // ODBC parameters bind by position to the "?" markers, so the "@name"
                        // label on AddWithValue does not matter.
                        using (OdbcDataAdapter schemaadapter = new OdbcDataAdapter("select syscolumns.name, systypes.name from syscolumns left join systypes on syscolumns.xtype  = systypes.xtype where syscolumns.id in(select id from sysobjects where type = 'U' and name = ?) and systypes.name != 'sysname'", conn))
                        {
                            schemaadapter.SelectCommand.Parameters.AddWithValue("@name", sheetcomboBox.Text);

                            DataSet schemads = new DataSet();
                            schemaadapter.Fill(schemads);

                            for (int i = 0; i < schemads.Tables[0].Rows.Count; i++)
                            {
                                string name = schemads.Tables[0].Rows[i][0].ToString();
                                string typename = schemads.Tables[0].Rows[i][1].ToString();
                                // Column types whose name contains "image" or "binary", such as
                                // varbinary, are left out of the select list.
                                if (typename.IndexOf("image") == -1 && typename.IndexOf("binary") == -1)
                                {
                                    columnnames += name + ",";
                                }
                            }
                            // Drops the trailing comma, so "id,name," becomes "id,name". If every
                            // column was excluded the list is empty, and the select that follows
                            // throws into the catch.
                            if (columnnames.EndsWith(","))
                                columnnames = columnnames.Substring(0, columnnames.Length - 1);
                        }

                        //data입력
                        int maxrow = 50;
                        // Up to 50 rows are read with one plain select. Larger tables are read
                        // page by page with progress shown.
                        if (datarowcount > maxrow)
                        {
                            //상한점 주기
                            int totalvalue = datarowcount / maxrow;
                            if (datarowcount % maxrow != 0)
                                totalvalue++;

                            progform.totalvalue = totalvalue;
                            progform.TopMost = true;
                            progform.Show();
                            // The form is disabled while Application.DoEvents lets the progress
                            // window repaint, so this form cannot take input meanwhile.
                            this.Enabled = false;

                            for (int itotal = 0; itotal < totalvalue; itotal++)
                            {
                                if (itotal == 0)
                                {
                                    // Paging orders rows by a column named id. Page n takes the
                                    // top 50 rows whose id is not among the first n*50. For itotal
                                    // 2 that excludes the top 100 and returns rows 101 to 150.
                                    using (OdbcDataAdapter adapter = new OdbcDataAdapter("select top " + maxrow.ToString() + " " + columnnames + " from " + tablename + " order by " + "id", conn))
                                    {
                                        adapter.Fill(MyDataTable);
                                    }
                                }
                                else
                                {
                                    using (OdbcDataAdapter adapter = new OdbcDataAdapter("select top " + maxrow.ToString() + " " + columnnames + " from " + tablename + " where " + "id" + " not in(select top " + (itotal * maxrow).ToString() + " " + "id" + " from " + tablename + " order by " + "id" + ") order by " + "id", conn))
                                    {
                                        // Each Fill appends to the same MyDataTable, so pages
                                        // accumulate in order.
                                        adapter.Fill(MyDataTable);
                                    }
                                }

                                // Closing the progress window stops the loop, and the rows loaded
                                // so far are kept.
                                if (progform.IsDisposed)
                                    break;

                                // currentvalue counts completed pages out of totalvalue.
                                progform.currentvalue = itotal + 1;

                                Application.DoEvents();
                            }
                            if (!progform.IsDisposed)
                                progform.Close();
                            this.Enabled = true;
                        }
                        else
                        {
                            using (OdbcDataAdapter adapter = new OdbcDataAdapter("select " + columnnames + " from " + tablename, conn))
                            {
                                adapter.Fill(MyDataTable);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);

                //전체 프로세스 Close
                if (!progform.IsDisposed)
                    progform.Close();
                this.Enabled = true;
            }

            // Disposes the progress window if it was never shown or closed, for example when the
            // table had 50 rows or fewer.
            if (!progform.IsDisposed)
                progform.Dispose();

            return MyDataTable;
        }

        /// <summary>
        /// InitializeComponent wires this handler to isfirstrowcolumncheckBox.CheckedChanged. It
        /// rebuilds only once a preview exists. Index 0 rebuilds the selected sheet from m_Xls, and
        /// any other index rereads m_openFileName as delimited text.
        /// </summary>
        private void splitstringTextBox_TextChanged(object sender, EventArgs e)
        {
            if (MyDataTable_XLS != null)
            {
                if (databasecomboBox.SelectedIndex == 0)
                    MyDataTable_XLS = GetDataTableFromSheet(m_Xls, sheetcomboBox.SelectedIndex, isfirstrowcolumncheckBox.Checked);
                else
                    MyDataTable_XLS = GetDataTableFromCsv(m_openFileName, "ks_c_5601-1987", isfirstrowcolumncheckBox.Checked);

                // A failed rebuild leaves the grid and list as they were.
                if (MyDataTable_XLS == null)
                    return;

                labeldatalistBox.Items.Clear();
                dataGridView1.DataSource = MyDataTable_XLS;
                for (int i = 0; i < MyDataTable_XLS.Columns.Count; i++)
                {
                    labeldatalistBox.Items.Add(MyDataTable_XLS.Columns[i].Caption);
                    dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
        }

        /// <summary>
        /// Index 0 rebuilds the chosen sheet and index 2 loads the chosen ODBC table. For index 1
        /// the table is unchanged and only the grid and list are refreshed from it.
        /// </summary>
        private void sheetcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (databasecomboBox.SelectedIndex == 0)
            {
                MyDataTable_XLS = GetDataTableFromSheet(m_Xls, sheetcomboBox.SelectedIndex, isfirstrowcolumncheckBox.Checked);
            }
            else if(databasecomboBox.SelectedIndex == 2)
            {
                MyDataTable_XLS = GetDataTableFromRDB();
            }
            if (MyDataTable_XLS != null)
            {
                labeldatalistBox.Items.Clear();
                dataGridView1.DataSource = MyDataTable_XLS;
                for (int i = 0; i < MyDataTable_XLS.Columns.Count; i++)
                {
                    labeldatalistBox.Items.Add(MyDataTable_XLS.Columns[i].Caption);
                    dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
        }

        /// <summary>
        /// Shows the controls that fit the source type and renames the open button. For ODBC the
        /// file name, sheet label and header checkbox are hidden.
        /// </summary>
        private void databasecomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (databasecomboBox.SelectedIndex == 0)    //excel
            {
                filenameLabel.Visible = true;
                sheettextLabel.Visible = true;
                isfirstrowcolumncheckBox.Visible = true;
                openFileButton.Text = CommonClass.LannoVelLanguage.StartsWith("ko") ? "파일 열기" : "Open File";
                splittypetextLabel.Visible = false;
                splitSymbolcomboBox.Visible = false;
                splitstringTextBox.Visible = false;
            }
            else if (databasecomboBox.SelectedIndex == 1)   //csv
            {
                filenameLabel.Visible = true;
                sheettextLabel.Visible = true;
                isfirstrowcolumncheckBox.Visible = true;
                openFileButton.Text = CommonClass.LannoVelLanguage.StartsWith("ko") ? "파일 열기" : "Open File";
                splittypetextLabel.Visible = true;
                // Resetting to comma raises splitSymbolcomboBox_SelectedIndexChanged, which
                // rereads any open file as delimited text.
                splitSymbolcomboBox.SelectedIndex = 0;
                splitSymbolcomboBox.Visible = true;
                splitstringTextBox.Visible = false;
            }
            else if (databasecomboBox.SelectedIndex == 2)       //RDB
            {
                filenameLabel.Visible = false;
                sheettextLabel.Visible = false;
                isfirstrowcolumncheckBox.Visible = false;
                openFileButton.Text = CommonClass.LannoVelLanguage.StartsWith("ko") ? "ODBC 설정" : "ODBC Set";
                splittypetextLabel.Visible = false;
                splitSymbolcomboBox.Visible = false;
                splitstringTextBox.Visible = false;
            }
        }

        private void splitSymbolcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only index 3 (custom) shows the text box for the separator.
            if (splitSymbolcomboBox.SelectedIndex == 3)     //custom인 경우
                splitstringTextBox.Visible = true;
            else
                splitstringTextBox.Visible = false;

            // Any set path is reread as delimited text with the new separator.
            if (m_openFileName.Length > 0)
            {
                MyDataTable_XLS = GetDataTableFromCsv(m_openFileName, "ks_c_5601-1987", isfirstrowcolumncheckBox.Checked);
                if (MyDataTable_XLS != null)
                {
                    labeldatalistBox.Items.Clear();
                    dataGridView1.DataSource = MyDataTable_XLS;
                    for (int i = 0; i < MyDataTable_XLS.Columns.Count; i++)
                    {
                        labeldatalistBox.Items.Add(MyDataTable_XLS.Columns[i].Caption);
                        dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
        }

        /// <summary>
        /// Leaves m_setdatabase, m_setdatabaseodbc and m_dbDataTable untouched.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

        /// <summary>
        /// Settings are saved only when a table is loaded and has rows. With no table loaded, the
        /// form still closes with Yes and the previous settings stay as they were.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (MyDataTable_XLS != null)
            {
                // An empty table is refused and the form stays open.
                if (MyDataTable_XLS.Rows.Count == 0)
                {
                    if (CommonClass.LannoVelLanguage.StartsWith("ko"))
                        MessageBox.Show(CommonClass.my_LSGetMLang.GetText("noddtadatabaseregi"), CommonClass.my_LSGetMLang.GetText("caution"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(CommonClass.my_LSGetMLang.GetText("noddtadatabaseregi"), CommonClass.my_LSGetMLang.GetText("information"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    m_setdatabase.databasetype = databasecomboBox.SelectedIndex;
                    // For ODBC this stores whatever file path was last open, which may be empty.
                    m_setdatabase.databasefilename = m_openFileName;
                    // Stores -1 when no sheet is selected. OpenBook later maps any negative index
                    // to the first sheet.
                    m_setdatabase.sheetselectedindex = sheetcomboBox.SelectedIndex;
                    m_setdatabase.isFirstRowColumn = isfirstrowcolumncheckBox.Checked;
                    m_setdatabase.splitsymboltype = splitSymbolcomboBox.SelectedIndex;
                    m_setdatabase.splitsymbolstring = splitstringTextBox.Text;

                    //ODBC인 경우 table 이름을 넣어준다.
                    if (m_setdatabase.databasetype == 2)
                    {
                        // Saves the table name so Load and openFileButton_Click can select it
                        // again next time.
                        m_setdatabaseodbc.selectedtablename = sheetcomboBox.Text;
                    }

                    m_dbDataTable = MyDataTable_XLS;
                }
            }

            DialogResult = DialogResult.Yes;
            Close();
        }

        /// <summary>
        /// Resets the file settings and the returned table but keeps the ODBC settings, then closes
        /// with Yes.
        /// </summary>
        private void cleardatabaseButton_Click(object sender, EventArgs e)
        {
            m_setdatabase = new CommonClass.Database_INFO();
            m_dbDataTable = null;
            DialogResult = DialogResult.Yes;
            Close();
        }

        /// <summary>
        /// InitializeComponent wires this to splitstringTextBox.TextChanged, so each keystroke in
        /// the custom separator rereads the file. Empty text falls back to comma inside
        /// GetDataTableFromCsv.
        /// </summary>
        private void splitstringTextBox_TextChanged_1(object sender, EventArgs e)
        {
            if (m_openFileName.Length > 0)
            {
                MyDataTable_XLS = GetDataTableFromCsv(m_openFileName, "ks_c_5601-1987", isfirstrowcolumncheckBox.Checked);
                if (MyDataTable_XLS != null)
                {
                    labeldatalistBox.Items.Clear();
                    dataGridView1.DataSource = MyDataTable_XLS;
                    for (int i = 0; i < MyDataTable_XLS.Columns.Count; i++)
                    {
                        labeldatalistBox.Items.Add(MyDataTable_XLS.Columns[i].Caption);
                        dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
        }

        /// <summary>
        /// Each time a row changes state, for example when it is displayed or selected, its header
        /// shows its 1-based position, so row 0 shows "1".
        /// </summary>
        private void dataGridView1_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. It owns toolTip1.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls with texts and layout from the form's resources and attaches the
        /// handlers. Note that the checkbox's CheckedChanged goes to
        /// splitstringTextBox_TextChanged, while the text box's TextChanged goes to
        /// splitstringTextBox_TextChanged_1. The checkbox starts checked, and the grid is read-only
        /// with full-row selection.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseSetupForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.databasecomboBox = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.filenameLabel = new System.Windows.Forms.Label();
            this.splitstringTextBox = new System.Windows.Forms.TextBox();
            this.isfirstrowcolumncheckBox = new System.Windows.Forms.CheckBox();
            this.splitSymbolcomboBox = new System.Windows.Forms.ComboBox();
            this.splittypetextLabel = new System.Windows.Forms.Label();
            this.sheettextLabel = new System.Windows.Forms.Label();
            this.openFileButton = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.sheetcomboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labeldatalistBox = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.cleardatabaseButton = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.databasecomboBox);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // databasecomboBox
            // 
            this.databasecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.databasecomboBox.FormattingEnabled = true;
            this.databasecomboBox.Items.AddRange(new object[] {
            resources.GetString("databasecomboBox.Items"),
            resources.GetString("databasecomboBox.Items1"),
            resources.GetString("databasecomboBox.Items2")});
            resources.ApplyResources(this.databasecomboBox, "databasecomboBox");
            this.databasecomboBox.Name = "databasecomboBox";
            this.databasecomboBox.SelectedIndexChanged += new System.EventHandler(this.databasecomboBox_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.filenameLabel);
            this.groupBox2.Controls.Add(this.splitstringTextBox);
            this.groupBox2.Controls.Add(this.isfirstrowcolumncheckBox);
            this.groupBox2.Controls.Add(this.splitSymbolcomboBox);
            this.groupBox2.Controls.Add(this.splittypetextLabel);
            this.groupBox2.Controls.Add(this.sheettextLabel);
            this.groupBox2.Controls.Add(this.openFileButton);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // filenameLabel
            // 
            resources.ApplyResources(this.filenameLabel, "filenameLabel");
            this.filenameLabel.Name = "filenameLabel";
            // 
            // splitstringTextBox
            // 
            resources.ApplyResources(this.splitstringTextBox, "splitstringTextBox");
            this.splitstringTextBox.Name = "splitstringTextBox";
            this.splitstringTextBox.TextChanged += new System.EventHandler(this.splitstringTextBox_TextChanged_1);
            // 
            // isfirstrowcolumncheckBox
            // 
            resources.ApplyResources(this.isfirstrowcolumncheckBox, "isfirstrowcolumncheckBox");
            this.isfirstrowcolumncheckBox.Checked = true;
            this.isfirstrowcolumncheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isfirstrowcolumncheckBox.Name = "isfirstrowcolumncheckBox";
            this.isfirstrowcolumncheckBox.UseVisualStyleBackColor = true;
            this.isfirstrowcolumncheckBox.CheckedChanged += new System.EventHandler(this.splitstringTextBox_TextChanged);
            // 
            // splitSymbolcomboBox
            // 
            this.splitSymbolcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.splitSymbolcomboBox.FormattingEnabled = true;
            this.splitSymbolcomboBox.Items.AddRange(new object[] {
            resources.GetString("splitSymbolcomboBox.Items"),
            resources.GetString("splitSymbolcomboBox.Items1"),
            resources.GetString("splitSymbolcomboBox.Items2"),
            resources.GetString("splitSymbolcomboBox.Items3")});
            resources.ApplyResources(this.splitSymbolcomboBox, "splitSymbolcomboBox");
            this.splitSymbolcomboBox.Name = "splitSymbolcomboBox";
            this.splitSymbolcomboBox.SelectedIndexChanged += new System.EventHandler(this.splitSymbolcomboBox_SelectedIndexChanged);
            // 
            // splittypetextLabel
            // 
            resources.ApplyResources(this.splittypetextLabel, "splittypetextLabel");
            this.splittypetextLabel.Name = "splittypetextLabel";
            // 
            // sheettextLabel
            // 
            resources.ApplyResources(this.sheettextLabel, "sheettextLabel");
            this.sheettextLabel.Name = "sheettextLabel";
            // 
            // openFileButton
            // 
            resources.ApplyResources(this.openFileButton, "openFileButton");
            this.openFileButton.Name = "openFileButton";
            this.openFileButton.UseVisualStyleBackColor = true;
            this.openFileButton.Click += new System.EventHandler(this.openFileButton_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dataGridView1_RowStateChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // sheetcomboBox
            // 
            this.sheetcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sheetcomboBox.FormattingEnabled = true;
            resources.ApplyResources(this.sheetcomboBox, "sheetcomboBox");
            this.sheetcomboBox.Name = "sheetcomboBox";
            this.sheetcomboBox.SelectedIndexChanged += new System.EventHandler(this.sheetcomboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labeldatalistBox
            // 
            this.labeldatalistBox.FormattingEnabled = true;
            resources.ApplyResources(this.labeldatalistBox, "labeldatalistBox");
            this.labeldatalistBox.Name = "labeldatalistBox";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // cleardatabaseButton
            // 
            resources.ApplyResources(this.cleardatabaseButton, "cleardatabaseButton");
            this.cleardatabaseButton.Name = "cleardatabaseButton";
            this.cleardatabaseButton.UseVisualStyleBackColor = true;
            this.cleardatabaseButton.Click += new System.EventHandler(this.cleardatabaseButton_Click);
            // 
            // DatabaseSetupForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cleardatabaseButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labeldatalistBox);
            this.Controls.Add(this.sheetcomboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DatabaseSetupForm";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.DatabaseSetupForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Its three resource items must stay in the order Excel, delimited text, ODBC, because
        /// every handler tests indexes 0, 1 and 2.
        /// </summary>
        private System.Windows.Forms.ComboBox databasecomboBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label sheettextLabel;
        private System.Windows.Forms.Button openFileButton;
        /// <summary>
        /// Its four items must stay in the order comma, tab, semicolon, custom, matching the index
        /// tests in GetDataTableFromCsv and splitSymbolcomboBox_SelectedIndexChanged.
        /// </summary>
        private System.Windows.Forms.ComboBox splitSymbolcomboBox;
        private System.Windows.Forms.Label splittypetextLabel;
        private System.Windows.Forms.CheckBox isfirstrowcolumncheckBox;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox splitstringTextBox;
        /// <summary>
        /// Holds sheet names for workbooks or table names for ODBC. Its selection drives
        /// sheetcomboBox_SelectedIndexChanged.
        /// </summary>
        private System.Windows.Forms.ComboBox sheetcomboBox;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Lists the caption of each column of the current preview table.
        /// </summary>
        private System.Windows.Forms.ListBox labeldatalistBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label filenameLabel;
        private System.Windows.Forms.Button cleardatabaseButton;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
