/*
 * Lets the user pick a SQL Server user data source from the registry, enter a login, and confirm
 * the choice by connecting and listing the source's tables. Load fills the combo box and
 * preselects the source held in LabelDatabaseODBC. OK writes the choices back into that object,
 * tests the connection and fills datatables. The dialog result is Yes only when the connection
 * opened and at least one table was found; Cancel gives No. The caller sets LabelDatabaseODBC
 * before showing the form and reads it and datatables afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LannoVel
{
    public partial class ODBCForm : Form
    {
        private CommonClass.Database_ODBC LabelDatabase_ODBC;

        public CommonClass.Database_ODBC LabelDatabaseODBC
        {
            get { return LabelDatabase_ODBC; }
            set { LabelDatabase_ODBC = value; }
        }

        /// <summary>
        /// User table names from the last OK attempt that connected; the list is emptied and
        /// refilled each time.
        /// </summary>
        public List<string> datatables = new List<string>();

        public ODBCForm()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }
        void ODBCFormLoad(object sender, EventArgs e)
        {
            // Walks HKCU\SOFTWARE\ODBC\ODBC.INI\ODBC Data Sources one level at a time; a missing
            // key at any level leaves the list empty.
            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE");
            Microsoft.Win32.RegistryKey odbcKey = regKey != null ? regKey.OpenSubKey("ODBC") : null;
            Microsoft.Win32.RegistryKey odbcinstKey = odbcKey != null ? odbcKey.OpenSubKey("ODBC.INI") : null;
            Microsoft.Win32.RegistryKey odbcdsnKey = odbcinstKey != null ? odbcinstKey.OpenSubKey("ODBC Data Sources") : null;
            if (odbcdsnKey != null)
            {
                // Each value name is a user DSN and its data is the driver name; only DSNs whose
                // driver is exactly "SQL Server" are listed.
                string[] aa = odbcdsnKey.GetValueNames();
                for (int i = 0; i < aa.Length; i++)
                {
                    object bb = odbcdsnKey.GetValue(aa[i]);
                    if (bb != null && string.Compare(bb.ToString(), @"SQL Server") == 0)
                    {
                        this.LabelDatabase.Items.Add(aa[i]);
                    }
                }
                if (this.LabelDatabase.Items.Count > 0)
                {
                    // The saved name is restored only if it is still listed, since the
                    // DropDownList style accepts only listed items; the stored password goes
                    // through LSGetDeString before it is shown.
                    if (string.IsNullOrEmpty(LabelDatabase_ODBC.datasourcename) == false && this.LabelDatabase.Items.Contains(LabelDatabase_ODBC.datasourcename))
                    {
                        this.LabelDatabase.Text = LabelDatabase_ODBC.datasourcename;
                        this.LabelLoginName.Text = LabelDatabase_ODBC.loginname;
                        this.LabelLoginPassword.Text = CommonClass.my_LSGetEn.LSGetDeString(LabelDatabase_ODBC.loginpass);
                    }
                    else
                    {
                        // Otherwise the first source is selected and the login fields stay blank.
                        this.LabelDatabase.SelectedIndex = 0;
                    }
                }
                odbcdsnKey.Close();
            }
        }
        void LabelDatabaseCancelButtonClick(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.No;
            this.Close();
        }
        void LabelDatabaseOKButtonClick(object sender, EventArgs e)
        {
            // This is empty when the list has no items, because nothing can be selected.
            LabelDatabase_ODBC.datasourcename = this.LabelDatabase.Text;
            if (string.IsNullOrEmpty(LabelDatabase_ODBC.datasourcename))
            {
                MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("简体") ? "无数据库,不可用" : "No database,Can't use", CommonClass.my_infomation.informationname, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.LabelDatabase.Focus();
                return;
            }
            LabelDatabase_ODBC.loginname = this.LabelLoginName.Text;
            // The settings are stored before the connection test, so they stay in
            // LabelDatabaseODBC even when the test fails.
            LabelDatabase_ODBC.loginpass = CommonClass.my_LSGetEn.LSGetEnString(this.LabelLoginPassword.Text);
            try
            {
                // Builds, for example, DSN=Sales;Uid=reader;Pwd= followed by the password passed
                // back through LSGetDeString.
                using (System.Data.Odbc.OdbcConnection odbcCon = new System.Data.Odbc.OdbcConnection("DSN=" + LabelDatabase_ODBC.datasourcename + ";" + "Uid=" + LabelDatabase_ODBC.loginname + ";Pwd=" + CommonClass.my_LSGetEn.LSGetDeString(LabelDatabase_ODBC.loginpass)))
                {
                    odbcCon.Open();
                    // sp_tables returns tables, views and system tables; only rows whose
                    // TABLE_TYPE is TABLE are kept.
                    System.Data.Odbc.OdbcCommand odbcComm = new System.Data.Odbc.OdbcCommand("sp_tables", odbcCon) { CommandType = System.Data.CommandType.StoredProcedure };
                    System.Data.Odbc.OdbcDataReader odbcReader = odbcComm.ExecuteReader();
                    datatables.Clear();
                    while (odbcReader.Read())
                    {
                        if (string.Compare(odbcReader["TABLE_TYPE"].ToString(), "TABLE") == 0)
                        {
                            datatables.Add(odbcReader["TABLE_NAME"].ToString());
                        }
                    }
                    // Returns without setting DialogResult, so the dialog stays open.
                    if (datatables.Count == 0)
                    {
                        MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("简体") ? "无数表,不可用" : "No Table,Can't use", CommonClass.my_infomation.informationname, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening or querying shows its message and keeps the dialog
                // open.
                MessageBox.Show(ex.Message);
                return;
            }
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.Close();
        }
        void LabelDatabaseButtonClick(object sender, EventArgs e)
        {
            // odbcad32.exe in the system folder is the ODBC administrator; WaitForExit blocks this
            // form until that program closes.
            string ODBCfilename = Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\odbcad32.exe";
            if (System.IO.File.Exists(ODBCfilename))
            {
                System.Diagnostics.Process myptocess = System.Diagnostics.Process.Start(ODBCfilename);
                myptocess.WaitForExit();
            }
            else
            {
                MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("简体") ? "文件不存在:" + ODBCfilename : "File does not exist:" + ODBCfilename, CommonClass.my_infomation.informationname, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
