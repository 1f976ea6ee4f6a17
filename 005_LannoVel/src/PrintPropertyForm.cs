/*
 * Runs a modal print-settings dialog for labels. On load it fills a printer list, copies the
 * caller-set counts, record index, flags and database field into the controls, and starts a
 * one-second timer that refreshes each printer's online status. The caller reads the outcome from
 * DialogResult: Yes after OK passes validation and a trial gate, Retry for preview, No for cancel.
 * The chosen values are written back to the public properties before closing. The trial gate needs
 * two checks to pass: a stored first-use date, kept in the registry or in files under the common
 * application data folder, and a day count returned by a server stored procedure. printerDrivers
 * and the cboPrinter items stay index-aligned, so a combo index always picks the matching driver
 * entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using Microsoft.Win32;

namespace LannoVel
{
    /// <summary>
    /// Callers set the public properties before ShowDialog and read them back afterwards. Load
    /// copies them into the controls, and OK or Preview copies the control values back into the
    /// backing fields.
    /// </summary>
    public class PrintPropertyForm : Form
    {
        #region variable
        /// <summary>
        /// This property and the ones below pass straight through to their backing fields with no
        /// checks. Out-of-range values only surface later: Load clamps a negative databaseField to
        /// 0, and NumericUpDown rejects counts outside its range.
        /// </summary>
        public int PrinterDpi
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.printerDpi;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.printerDpi = value;
            }
        }
        public string PrinterName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.printerName;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.printerName = value;
            }
        }
        public string PrinterPort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.printerPort;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.printerPort = value;
            }
        }
        public string PrinterStatus
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.printerStatus;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.printerStatus = value;
            }
        }
        public int PrintNum
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.printNum;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.printNum = value;
            }
        }
        public int CopyNum
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.copyNum;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.copyNum = value;
            }
        }
        public int RecordNum
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.recordNum;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.recordNum = value;
            }
        }
        public int RecordIndex
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.recordIndex;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.recordIndex = value;
            }
        }
        public bool RenewVar
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.renewVar;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.renewVar = value;
            }
        }
        public bool Reverse
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.reverse;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.reverse = value;
            }
        }
        public bool CopyNumFromDatabase
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.copyNumFromDatabase;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.copyNumFromDatabase = value;
            }
        }
        /// <summary>
        /// Column index into LabelDatabase. Load turns a negative value into 0 before selecting it
        /// in cboDatabaseField. OK and Preview store cboDatabaseField.SelectedIndex back, which is
        /// -1 when nothing is selected.
        /// </summary>
        public int DatabaseField
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.databaseField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.databaseField = value;
            }
        }
        public bool PrintPreview
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.printPreview;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.printPreview = value;
            }
        }
        public bool PrintToFile
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.printToFile;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.printToFile = value;
            }
        }
        public bool PrintToPrinter
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.printToPrinter;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.printToPrinter = value;
            }
        }
        /// <summary>
        /// Held for the caller only; nothing in this form reads or writes pageDirection apart from
        /// this property.
        /// </summary>
        public short PageDirection
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.pageDirection;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.pageDirection = value;
            }
        }
        /// <summary>
        /// Load reads the captions of this table's columns whenever recordNum is above 0, so the
        /// table must be set, with at least one column, in that case.
        /// </summary>
        public DataTable LabelDatabase
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.labelDatabase;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.labelDatabase = value;
            }
        }


        /// <summary>
        /// Either a fresh list from GetPrinterDrivers or the shared CommonClass.printerdriverlist
        /// object itself. Entry i belongs to cboPrinter item i, and the status timer writes updated
        /// entries back by that index, so in driverless mode those updates land in the shared list.
        /// </summary>
        private List<CommonClass.PrinterDriverINFO> printerDrivers;
        private int printerDpi;
        private string printerName;
        private string printerPort;
        private string printerStatus;
        private int printNum;
        private int copyNum;
        private int recordNum;
        private int recordIndex;
        
        private bool renewVar;
        private bool reverse;
        private bool copyNumFromDatabase;
        private int databaseField;
        private bool printPreview;
        private bool printToFile;
        private bool printToPrinter;
        private short pageDirection;
        /// <summary>
        /// Outcome text set by CheckLocalTrial and CheckServerTrial on each return path, describing
        /// the result of the last check run.
        /// </summary>
        private string verifyMessage;
        private DataTable labelDatabase;

        private IContainer components;
        private Button btnCancel;
        private Button btnOK;
        private GroupBox groupBoxPrint;
        private Label lblPrintNum;
        private Label lblCopyNum;
        private CheckBox chkRenewVar;
        private Label lblPrinter;
        private Label lblPrinterStatus;
        private Label lblRecordCount;
        private Label lblRecordIndex;
        private Button btnPrinterSetting;
        private Button btnPreview;
        private ComboBox cboPrinter;
        /// <summary>
        /// Started by Load with a one-second interval. It is created on the components container,
        /// and FormClosing disposes it and clears the field.
        /// </summary>
        private System.Windows.Forms.Timer statusTimer;
        private CheckBox chkPrintToFile;
        private CheckBox chkPrintToPrinter;
        private CheckBox chkCopyNumFromDatabase;
        private ComboBox cboDatabaseField;
        private Label lblDatabaseField;
        private Button btnPrinterProperties;
        private PictureBox picPrintOrder;
        private CheckBox chkReverse;
        /// <summary>
        /// The three up-downs are limited to 1 through 999999 in InitializeComponent, which bounds
        /// what Load may assign to them.
        /// </summary>
        private NumericUpDown numRecordIndex;
        private NumericUpDown numCopyNum;
        private NumericUpDown numPrintNum;
        #endregion
        #region form
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PrintPropertyForm()
        {
            // Starts with an empty verifyMessage so the trial checks always have a non-null string
            // to overwrite.
            verifyMessage = "";
            this.InitializeComponent();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PrintPropertyForm_Load(object sender, EventArgs e)
        {
            // Stays empty when the chosen printer is online, which leaves the red status label
            // blank.
            string statusText = "";
            var cboPrinter = this.cboPrinter;
            // Clearing the items and the selection first means the loop below builds a list that
            // lines up one-for-one with printerDrivers.
            cboPrinter.Items.Clear();
            cboPrinter.SelectedIndex = -1;
            int selectedIndex = 0;
            bool printerOnline = false;
            // In driverless mode the shared list object is used directly, so any entry the timer
            // rewrites also changes CommonClass.printerdriverlist.
            if (CommonClass.UsePrinterNoDriver == false)
            {
                printerDrivers = CommonClass.GetPrinterDrivers();
            }
            else
            {
                printerDrivers = CommonClass.printerdriverlist;
            }
            if (printerDrivers.Count > 0)
            {
                int loopTo = printerDrivers.Count - 1;
                for (int i = 0; i <= loopTo; i++)
                {
                    // Each item joins name, port and status with two string-table separators.
                    // statusTimer_Tick rebuilds the text in the same shape.
                    string item = printerDrivers[i].printername + StringTable.Get(3984) + printerDrivers[i].printerport + StringTable.Get(92388) + printerDrivers[i].printerstatus;
                    cboPrinter.Items.Add(item);
                    // A preset printerName selects the last entry whose name matches it exactly.
                    // Without one, the last entry whose status holds either online marker is
                    // selected. Example: three printers with entries 0 and 2 online and no preset
                    // name give selectedIndex 2. With no match, selectedIndex stays 0.
                    if (this.printerName.Length > 0)
                    {
                        if (string.Compare(printerDrivers[i].printername, this.printerName) == 0)
                        {
                            selectedIndex = i;
                        }
                    }
                    else if (printerDrivers[i].printerstatus.IndexOf(StringTable.Get(61516)) > -1 || printerDrivers[i].printerstatus.IndexOf(StringTable.Get(61500)) > -1)
                    {
                        selectedIndex = i;
                    }
                }
                // The online flag is judged only on the entry that ends up selected, not on any
                // printer in the list.
                if (printerDrivers[selectedIndex].printerstatus.IndexOf(StringTable.Get(61516)) > -1 || printerDrivers[selectedIndex].printerstatus.IndexOf(StringTable.Get(61500)) > -1)
                {
                    printerOnline = true;
                }
                else
                {
                    printerOnline = false;
                }
            }
            else if (CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)))
            {
                string text = StringTable.Get(78060);
                string text2 = StringTable.Get(78100);
                MessageBoxButtons OK = MessageBoxButtons.OK;
                MessageBox.Show(text, text2, OK, MessageBoxIcon.Hand);
            }
            else
            {
                string text3 = StringTable.Get(78116);
                string text4 = StringTable.Get(78200);
                MessageBoxButtons OK2 = MessageBoxButtons.OK;
                MessageBox.Show(text3, text4, OK2, MessageBoxIcon.Hand);
            }
            // Assigning a valid index raises cboPrinter_SelectedIndexChanged, which sets
            // printerName and shows or hides the output checkboxes for that printer.
            cboPrinter.SelectedIndex = printerDrivers.Count > 0 ? selectedIndex : -1;
            if (printerOnline == true)
            {
                statusText = "";
            }
            else
            {
                // Offline text is chosen by the language prefix. The label's red fore colour comes
                // from InitializeComponent.
                statusText = (CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)) ? StringTable.Get(93386) : StringTable.Get(93352));
            }
            lblPrinterStatus.Text = statusText;
            // NumericUpDown throws ArgumentOutOfRangeException for values outside 1 to 999999, so
            // printNum, copyNum and, when records exist, recordIndex must be set in that range
            // before the form loads.
            numPrintNum.Value = printNum;
            numCopyNum.Value = copyNum;
            chkRenewVar.Checked = renewVar;
            chkReverse.Checked = reverse;
            chkPrintToFile.Checked = printToFile;
            chkPrintToPrinter.Checked = printToPrinter;
            // Preview is available only when the caller allowed it through PrintPreview.
            btnPreview.Enabled = printPreview;
            // The record controls and the copy-count-from-field option appear only when the caller
            // supplies records. Otherwise they stay hidden, but OK still reads their values.
            if (recordNum > 0)
            {
                lblRecordCount.Visible = true;
                lblRecordIndex.Visible = true;
                numRecordIndex.Visible = true;
                // The count is placed between two language-specific fragments, for example the
                // fragment, then 25, then the closing fragment when recordNum is 25.
                lblRecordCount.Text = (CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)) ? (StringTable.Get(112148) + recordNum + StringTable.Get(112158)) : (StringTable.Get(112112) + recordNum + StringTable.Get(112128)));
                numRecordIndex.Value = recordIndex;
                chkCopyNumFromDatabase.Checked = copyNumFromDatabase;
                var cboDatabaseField = this.cboDatabaseField;
                cboDatabaseField.Items.Clear();
                int loopTo1 = labelDatabase.Columns.Count - 1;
                for (int i = 0; i <= loopTo1; i++)
                {
                    // Column captions fill the field list in column order, so a field index equals
                    // a LabelDatabase column index.
                    cboDatabaseField.Items.Add(labelDatabase.Columns[i].Caption);
                }
                // Clamping to 0 lets a caller pass -1 for none. SelectedIndex 0 still needs at
                // least one column, or the assignment throws.
                if (databaseField < 0)
                {
                    databaseField = 0;
                }
                cboDatabaseField.SelectedIndex = databaseField;
                chkCopyNumFromDatabase.Visible = true;
                lblDatabaseField.Visible = true;
                cboDatabaseField.Visible = true;
            }
            else
            {
                lblRecordCount.Visible = false;
                lblRecordIndex.Visible = false;
                numRecordIndex.Visible = false;
                chkCopyNumFromDatabase.Visible = false;
                lblDatabaseField.Visible = false;
                cboDatabaseField.Visible = false;
            }
            // A 1000 ms interval means statusTimer_Tick polls every printer about once per second
            // while the dialog is open.
            statusTimer.Interval = 1000;
            statusTimer.Start();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PrintPropertyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disposing stops further ticks while the form closes. Setting the field to null makes
            // a repeated closing event skip this block.
            if ((((object)statusTimer) != null))
            {
                statusTimer.Dispose();
                statusTimer = null;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnOK_Click(object sender, EventArgs e)
        {
            int num;
            // All selections are copied into the fields before any check, so a rejected click
            // still leaves the fields updated with the current control values.
            try
            {
                // In driverless mode the selected USB printer must be online before anything else
                // is read. With no selection the index is -1, the list indexer throws, and the
                // catch below shows the exception text.
                if (CommonClass.UsePrinterNoDriver == true && CommonClass.CheckUSBPrinterOnline(printerDrivers[cboPrinter.SelectedIndex].printername) == false)
                {
                    string text = CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)) ? StringTable.Get(112212) : StringTable.Get(112170);
                    string text2 = StringTable.Get(80010);
                    MessageBoxButtons OK = MessageBoxButtons.OK;
                    MessageBox.Show(text, text2, OK, MessageBoxIcon.Hand);
                    return;
                }
                printerName = printerDrivers[cboPrinter.SelectedIndex].printername;
                printerPort = printerDrivers[cboPrinter.SelectedIndex].printerport;
                printerDpi = printerDrivers[cboPrinter.SelectedIndex].printerdpi;
                printerStatus = printerDrivers[cboPrinter.SelectedIndex].printerstatus;
                num = (int)numPrintNum.Value;
                printNum = num;
                num = (int)numCopyNum.Value;
                copyNum = num;
                renewVar = chkRenewVar.Checked;
                reverse = chkReverse.Checked;
                num = (int)numRecordIndex.Value;
                recordIndex = num;
                printToFile = chkPrintToFile.Checked;
                printToPrinter = chkPrintToPrinter.Checked;
                copyNumFromDatabase = chkCopyNumFromDatabase.Checked;
                num = cboDatabaseField.SelectedIndex;
                databaseField = num;
                // A record index below 1 is refused. The up-down minimum of 1 normally prevents
                // this, but the check still guards the stored value.
                if (recordIndex < 1)
                {
                    string text3 = CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)) ? StringTable.Get(112328) : StringTable.Get(112242);
                    string text4 = StringTable.Get(74952);
                    MessageBoxButtons OK2 = MessageBoxButtons.OK;
                    MessageBox.Show(text3, text4, OK2, MessageBoxIcon.Asterisk);
                    return;
                }
                // The copy count is only checked when it is not taken from a database field. With
                // that option ticked, a copy count of 0 is allowed through.
                if (printNum < 1 || (copyNum < 1 && chkCopyNumFromDatabase.Checked == false))
                {
                    string text5 = CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)) ? StringTable.Get(112410) : StringTable.Get(112350);
                    string text6 = StringTable.Get(74952);
                    MessageBoxButtons OK3 = MessageBoxButtons.OK;
                    MessageBox.Show(text5, text6, OK3, MessageBoxIcon.Asterisk);
                    return;
                }
                // The cap of 200000 is lower than the controls' 999999. For example, 250000 copies
                // is accepted by the up-down but rejected here.
                if (printNum > 200000 || copyNum > 200000)
                {
                    string text7 = CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)) ? StringTable.Get(112550) : StringTable.Get(112430);
                    string text8 = StringTable.Get(74952);
                    MessageBoxButtons OK4 = MessageBoxButtons.OK;
                    MessageBox.Show(text7, text8, OK4, MessageBoxIcon.Asterisk);
                    return;
                }
                // The shared printer index is updated only after every check has passed.
                // Validation failures above return before this line.
                num = cboPrinter.SelectedIndex;
                CommonClass.printerdriverlistindex = num;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringTable.Get(112582), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The trial gate runs only when defaultysms is not 1, defaultysmscheck is still true,
            // and Checkifneedverify says this printer needs verification. Otherwise the click goes
            // straight to closing with Yes.
            if (CommonClass.defaultysms != 1 && CommonClass.defaultysmscheck && CommonClass.Checkifneedverify(printerName))
            {
                // The local check always runs. The server is contacted only when computerOnline is
                // true, so an offline machine counts as passing the server side.
                bool flag = CheckLocalTrial();
                bool flag2 = true;
                if (CommonClass.computerOnline)
                {
                    flag2 = CheckServerTrial();
                }
                if (flag && flag2)
                {
                    // Passing both checks turns defaultysmscheck off, so later OK clicks skip the
                    // gate while that flag stays false.
                    CommonClass.defaultysmscheck = false;
                }
                else
                {
                    // The first three failures each raise defaultytes and show a message with the
                    // attempt number, then return without closing. Example: starting at 0,
                    // failures show 1, 2 and 3; the fourth failure, with the counter at 3, goes to
                    // jhForm instead.
                    if (CommonClass.defaultytes < 3)
                    {
                        CommonClass.defaultytes++;
                        if (CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)))
                        {
                            // The message carries the attempt number and one of two texts per
                            // check, showing separately whether the local and the server check
                            // passed.
                            string text9 = StringTable.Get(112602) + CommonClass.defaultytes.ToString() + StringTable.Get(112630) + (flag ? StringTable.Get(112646) : StringTable.Get(112638)) + StringTable.Get(3492) + (flag2 ? StringTable.Get(112662) : StringTable.Get(112654));
                            string text10 = StringTable.Get(112670);
                            MessageBoxButtons OK5 = MessageBoxButtons.OK;
                            MessageBox.Show(text9, text10, OK5, MessageBoxIcon.Hand);
                            return;
                        }
                        string text11 = StringTable.Get(112682) + CommonClass.defaultytes.ToString() + StringTable.Get(112748) + (flag ? StringTable.Get(112646) : StringTable.Get(112638)) + StringTable.Get(3492) + (flag2 ? StringTable.Get(112662) : StringTable.Get(112654));
                        string text12 = StringTable.Get(112756);
                        MessageBoxButtons OK6 = MessageBoxButtons.OK;
                        MessageBox.Show(text11, text12, OK6, MessageBoxIcon.Hand);
                        return;
                    }
                    else
                    {
                        // jhForm receives only the pass/fail summary of both checks. A Yes result
                        // sets defaultysms to 1, which disables the gate for later clicks and lets
                        // this click close with Yes. Any other result returns and keeps the dialog
                        // open.
                        string text13 = (flag ? StringTable.Get(112646) : StringTable.Get(112638)) + StringTable.Get(3492) + (flag2 ? StringTable.Get(112662) : StringTable.Get(112654));
                        jhForm verifyForm = new jhForm();
                        verifyForm.verifymessage = text13;
                        verifyForm.ShowDialog();
                        if (verifyForm.DialogResult == DialogResult.Yes)
                        {
                            CommonClass.defaultysms = 1;
                            if (CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)))
                            {
                                string text15 = StringTable.Get(21888);
                                string text16 = StringTable.Get(21906);
                                MessageBoxButtons OK7 = MessageBoxButtons.OK;
                                MessageBox.Show(text15, text16, OK7, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                string text17 = StringTable.Get(21918);
                                string text18 = StringTable.Get(22000);
                                MessageBoxButtons OK8 = MessageBoxButtons.OK;
                                MessageBox.Show(text17, text18, OK8, MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                }
            }
            // Yes tells the caller to print with the values now held in the properties.
            this.DialogResult = DialogResult.Yes;
            Close();
        }

        /// <summary>
        /// OK's trial gate for a print without the dialog (the command-line print): the same checks,
        /// without the messages and jhForm; true where the gate lets the print pass.
        /// </summary>
        internal bool TrialGatePasses(string printerName)
        {
            if (CommonClass.defaultysms != 1 && CommonClass.defaultysmscheck && CommonClass.Checkifneedverify(printerName))
            {
                bool flag = CheckLocalTrial();
                // The short-circuit skips the server call when offline and treats it as passed,
                // matching the OK path.
                bool flag2 = !CommonClass.computerOnline || CheckServerTrial();
                if (!(flag && flag2))
                {
                    // Unlike OK, a failure here does not touch defaultytes and never offers
                    // jhForm, so the attempt count is unchanged.
                    return false;
                }
                // Same effect as in OK: after one pass, further calls skip the checks until
                // defaultysmscheck is set again.
                CommonClass.defaultysmscheck = false;
            }
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // No tells the caller nothing should be printed. This is set after the button's own
            // Cancel result, so it wins.
            DialogResult = DialogResult.No;
            Close();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Preview copies the same values as OK, but renewVar is forced false and
                // printToFile and printToPrinter are not copied. No validation or trial gate runs.
                printerName = printerDrivers[cboPrinter.SelectedIndex].printername;
                printerPort = printerDrivers[cboPrinter.SelectedIndex].printerport;
                printerDpi = printerDrivers[cboPrinter.SelectedIndex].printerdpi;
                printerStatus = printerDrivers[cboPrinter.SelectedIndex].printerstatus;
                printNum = (int)numPrintNum.Value;
                copyNum = (int)numCopyNum.Value;
                renewVar = false;
                var chkReverse = this.chkReverse;
                reverse = chkReverse.Checked;
                var numRecordIndex = this.numRecordIndex;
                recordIndex = (int)numRecordIndex.Value;
                var chkCopyNumFromDatabase = this.chkCopyNumFromDatabase;
                copyNumFromDatabase = chkCopyNumFromDatabase.Checked;
                var cboDatabaseField = this.cboDatabaseField;
                databaseField = cboDatabaseField.SelectedIndex;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringTable.Get(112784), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Retry tells the caller to run a preview and, presumably, reopen the dialog.
            DialogResult = DialogResult.Retry;
            Close();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnPrinterSetting_Click(object sender, EventArgs e)
        {
            PrinterSettingForm printerSettingForm;
            PrinterClass.DEVMODE dEVMODE;
            IntPtr hPrinter = IntPtr.Zero;
            IntPtr ptrDevMode = IntPtr.Zero;
            // Without a selected printer there is nothing to configure.
            if (cboPrinter.SelectedIndex == -1)
            {
                return;
            }
            // Driverless printers are edited through PrinterSettingForm, seeded from the shared
            // list entry at the combo index.
            if (CommonClass.UsePrinterNoDriver)
            {
                printerSettingForm = new PrinterSettingForm
                {
                    PrinterName = CommonClass.printerdriverlist[cboPrinter.SelectedIndex].printername,
                    PrinterPort = CommonClass.printerdriverlist[cboPrinter.SelectedIndex].printerport,
                    PrintSpeed = CommonClass.printerdriverlist[cboPrinter.SelectedIndex].printSpeed,
                    PrintDarkness = CommonClass.printerdriverlist[cboPrinter.SelectedIndex].printDarkness,
                    LabelHaveGap = CommonClass.printerdriverlist[cboPrinter.SelectedIndex].labelhavegap,
                    PageDirection = CommonClass.printerdriverlist[cboPrinter.SelectedIndex].pageDirection,
                    PrinterDEVPath = CommonClass.printerdriverlist[cboPrinter.SelectedIndex].printerdevpath
                };
                printerSettingForm.ShowDialog();
                if (printerSettingForm.DialogResult == DialogResult.Yes)
                {
                    // The entry is read into a local, the four edited settings are changed, and
                    // the whole entry is stored back at the same index. Name, port and device path
                    // are left as they were.
                    CommonClass.PrinterDriverINFO printerDriverINFO = CommonClass.printerdriverlist[cboPrinter.SelectedIndex];
                    printerDriverINFO.printSpeed = printerSettingForm.PrintSpeed;
                    printerDriverINFO.printDarkness = printerSettingForm.PrintDarkness;
                    printerDriverINFO.labelhavegap = printerSettingForm.LabelHaveGap;
                    printerDriverINFO.pageDirection = (short)printerSettingForm.PageDirection;
                    CommonClass.printerdriverlist[cboPrinter.SelectedIndex] = printerDriverINFO;
                }
                return;
            }
            // In the Win32 DocumentProperties mode flags, 2 is DM_OUT_BUFFER, and 6 adds
            // DM_IN_PROMPT (4). The second constant therefore shows the driver's settings dialog
            // and writes the result into the output buffer.
            int dM_OUT_BUFFER = 2;
            int dM_IN_BUFFER = 6;
            int bytesNeeded;
            int bytesReturned;
            printerName = printerDrivers[cboPrinter.SelectedIndex].printername;
            PrinterClass.OpenPrinter(printerName, out hPrinter, IntPtr.Zero);
            // A call with mode 0 and no buffers returns the size the driver needs for its DEVMODE,
            // which sets the allocation size.
            ptrDevMode = Marshal.AllocHGlobal(PrinterClass.DocumentProperties(Handle, hPrinter, printerName, IntPtr.Zero, IntPtr.Zero, 0));
            // This call fills the buffer with the printer's current settings. Any return other
            // than 1 (IDOK) frees the buffer and quits.
            if (PrinterClass.DocumentProperties(Handle, hPrinter, printerName, ptrDevMode, IntPtr.Zero, dM_OUT_BUFFER) != 1)
            {
                Marshal.FreeHGlobal(ptrDevMode);
                PrinterClass.ClosePrinter(hPrinter);
                return;
            }
            dEVMODE = (PrinterClass.DEVMODE)Marshal.PtrToStructure(ptrDevMode, typeof(PrinterClass.DEVMODE));
            // The structure is read out, its field mask is replaced with a single value, and it is
            // written back before the prompting call uses it as input.
            dEVMODE.dmFields = 65536;
            Marshal.StructureToPtr(dEVMODE, ptrDevMode, true);
            // The prompting call shows the driver dialog. Cancel or an error returns something
            // other than 1, so nothing is applied.
            if (PrinterClass.DocumentProperties(Handle, hPrinter, printerName, ptrDevMode, ptrDevMode, dM_IN_BUFFER) != 1)
            {
                Marshal.FreeHGlobal(ptrDevMode);
                PrinterClass.ClosePrinter(hPrinter);
                return;
            }
            // Level 9 is PRINTER_INFO_9, the per-user default DEVMODE. A call with a null buffer
            // only reports the size needed, and 0 means the query failed.
            PrinterClass.GetPrinter(hPrinter, 9, IntPtr.Zero, 0, out bytesNeeded);
            if (bytesNeeded == 0)
            {
                Marshal.FreeHGlobal(ptrDevMode);
                PrinterClass.ClosePrinter(hPrinter);
                return;
            }
            // The buffer gets 100 bytes of slack beyond the reported size.
            IntPtr intPtr = Marshal.AllocCoTaskMem(bytesNeeded + 100);
            if (!PrinterClass.GetPrinter(hPrinter, 9, intPtr, bytesNeeded, out bytesReturned))
            {
                Marshal.FreeHGlobal(ptrDevMode);
                PrinterClass.ClosePrinter(hPrinter);
                return;
            }
            PrinterClass.PRINTER_INFO_9 structure = (PrinterClass.PRINTER_INFO_9)Marshal.PtrToStructure(intPtr, typeof(PrinterClass.PRINTER_INFO_9));
            // Pointing pDevMode at the edited DEVMODE and calling SetPrinter at level 9 stores the
            // dialog's choices as this user's default settings for the printer.
            structure.pDevMode = ptrDevMode;
            Marshal.StructureToPtr(structure, intPtr, true);
            if (!PrinterClass.SetPrinter(hPrinter, 9, intPtr, 0))
            {
                Marshal.FreeHGlobal(ptrDevMode);
                PrinterClass.ClosePrinter(hPrinter);
                return;
            }
            PrinterClass.ClosePrinter(hPrinter);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnPrinterProperties_Click(object sender, EventArgs e)
        {
            // Driverless printers have no driver property pages, so only a message is shown.
            if (CommonClass.UsePrinterNoDriver)
            {
                MessageBoxButtons ok = MessageBoxButtons.OK;
                MessageBox.Show((CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)) ? StringTable.Get(112956) : StringTable.Get(112804)), StringTable.Get(74952), ok, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Starts an external program named in the string table. The argument wraps
                // printerName, which cboPrinter_SelectedIndexChanged keeps current, with double
                // quotes removed and null treated as empty.
                Process.Start(new ProcessStartInfo(StringTable.Get(113000))
                {
                    Arguments = (StringTable.Get(113028) + (printerName ?? "").Replace("\"", "") + StringTable.Get(3708))
                });
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void statusTimer_Tick(object sender, EventArgs e)
        {
            // Every tick re-queries each listed printer, so the displayed status lags reality by
            // at most about a second plus query time.
            if (cboPrinter.Items.Count > 0)
            {
                int loopTo = cboPrinter.Items.Count - 1;
                for (int i = 0; i <= loopTo; i++)
                {
                    // The entry is copied into a local, its status is replaced, and it is stored
                    // back at index i. The item text is then rebuilt in the same format Load uses.
                    CommonClass.PrinterDriverINFO printerDriverINFO = printerDrivers[i];
                    // Driverless printers are probed as USB devices, other printers through their
                    // driver. Both paths write language-specific online or offline text.
                    if (CommonClass.UsePrinterNoDriver == true)
                    {
                        if (CommonClass.CheckUSBPrinterOnline(printerDriverINFO.printername) == true)
                        {
                            printerDriverINFO.printerstatus = (CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)) ? StringTable.Get(61516) : StringTable.Get(61500));
                        }
                        else
                        {
                            printerDriverINFO.printerstatus = (CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)) ? StringTable.Get(61542) : StringTable.Get(61524));
                        }
                    }
                    else if (CommonClass.CheckPrinterDriverOnline(printerDriverINFO.printername) == true)
                    {
                        printerDriverINFO.printerstatus = (CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)) ? StringTable.Get(61516) : StringTable.Get(61500));
                    }
                    else
                    {
                        printerDriverINFO.printerstatus = (CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)) ? StringTable.Get(61542) : StringTable.Get(61524));
                    }
                    printerDrivers[i] = printerDriverINFO;
                    string newValue = printerDriverINFO.printername + StringTable.Get(3984) + printerDriverINFO.printerport + StringTable.Get(92388) + printerDriverINFO.printerstatus;
                    cboPrinter.Items[i] = newValue;
                }
                // The red label shows the offline text only when the selected printer's status
                // holds neither online marker. Both language markers are tested, whichever
                // language wrote them.
                if (printerDrivers[cboPrinter.SelectedIndex].printerstatus.IndexOf(StringTable.Get(61516)) == -1 && printerDrivers[cboPrinter.SelectedIndex].printerstatus.IndexOf(StringTable.Get(61500)) == -1)
                {
                    var lblPrinterStatus = this.lblPrinterStatus;
                    lblPrinterStatus.Text = (CommonClass.LannoVelLanguage.StartsWith(StringTable.Get(21082)) ? StringTable.Get(93386) : StringTable.Get(93352));
                }
                else
                {
                    var lblPrinterStatus2 = this.lblPrinterStatus;
                    lblPrinterStatus2.Text = "";
                }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chkPrintToPrinter_CheckedChanged(object sender, EventArgs e)
        {
            // If both output checkboxes end up ticked, this box wins and the file option is
            // cleared. That change raises the other handler, which finds only one box ticked and
            // stops, so the two handlers do not loop.
            if (chkPrintToFile.Checked == true && chkPrintToPrinter.Checked == true)
            {
                chkPrintToFile.Checked = false;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chkPrintToFile_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the printer handler: ticking the file option clears the printer option.
            if (chkPrintToFile.Checked == true && chkPrintToPrinter.Checked == true)
            {
                chkPrintToPrinter.Checked = false;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cboPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Overwrites printerName on every selection change, including the one Load makes, so
            // Load's preselection must read printerName before this runs.
            printerName = printerDrivers[cboPrinter.SelectedIndex].printername;
            // Printers that need verification lose both output options, which are cleared as well
            // as hidden so OK reads false for them. Other printers show the boxes with their
            // previous ticks.
            if (CommonClass.Checkifneedverify(printerName) == true)
            {
                chkPrintToFile.Checked = false;
                chkPrintToPrinter.Checked = false;
                chkPrintToFile.Visible = false;
                chkPrintToPrinter.Visible = false;
            }
            else
            {
                chkPrintToFile.Visible = true;
                chkPrintToPrinter.Visible = true;
            }
        }
        #endregion
        #region security
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool CheckLocalTrial()
        {
            try
            {
                // The shared application data folder holds the fallback files when the registry
                // cannot be used.
                string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                // Nine pieces alternate with one separator: long time, computerSymbol, random
                // number, formatted current date, random number. Split on that separator, index 3
                // is the date, which later reads take as the first-use date.
                object[] obj = new object[9];
                obj[0] = DateTime.Now.ToLongTimeString();
                obj[1] = StringTable.Get(72672);
                obj[2] = CommonClass.computerSymbol;
                obj[3] = StringTable.Get(72672);
                // Each Random is seeded from a fresh Guid hash, so two instances created in the
                // same clock tick still get different seeds.
                obj[4] = new Random(Guid.NewGuid().GetHashCode()).Next(100000);
                obj[5] = StringTable.Get(72672);
                obj[6] = DateTime.Now.ToString(StringTable.Get(72804), DateTimeFormatInfo.InvariantInfo);
                obj[7] = StringTable.Get(72672);
                obj[8] = new Random(Guid.NewGuid().GetHashCode()).Next(1000000);
                string str = string.Concat(obj);
                // The record is encoded once for the first store and twice for the second. The
                // second store also wraps the result in Base64, so the two copies can be checked
                // against each other after decoding.
                string lSGetEnString = CommonClass.my_LSGetEn.LSGetEnString(str);
                string lSGetEnString2 = CommonClass.my_LSGetEn.LSGetEnString(lSGetEnString);
                string s = Convert.ToBase64String(Encoding.UTF8.GetBytes(lSGetEnString2));
                string text = "";
                RegistryKey registryKey2 = null;
                RegistryKey registryKey3 = null;
                try
                {
                    registryKey2 = Registry.ClassesRoot.OpenSubKey(StringTable.Get(113096));
                    registryKey3 = Registry.ClassesRoot.OpenSubKey(StringTable.Get(113112));
                    // Both registry keys missing means first use: both are written and the check
                    // passes. If only one exists, reading the missing one throws, and control
                    // falls to the file branch, as any registry failure does.
                    if (registryKey2 == null && registryKey3 == null)
                    {
                        registryKey2 = Registry.ClassesRoot.CreateSubKey(StringTable.Get(113096));
                        registryKey2.SetValue("", lSGetEnString);
                        registryKey2.Close();
                        registryKey3 = Registry.ClassesRoot.CreateSubKey(StringTable.Get(113112));
                        registryKey3.SetValue("", s);
                        registryKey3.Close();
                        verifyMessage = StringTable.Get(113158);
                        return true;
                    }
                    string text2 = registryKey2.GetValue("").ToString();
                    string text3 = registryKey3.GetValue("").ToString();
                    string @string = Encoding.UTF8.GetString(Convert.FromBase64String(text3));
                    // The first store is decoded once, the second is Base64-decoded and then
                    // decoded twice. Both should give the original record.
                    string lSGetDeString = CommonClass.my_LSGetEn.LSGetDeString(text2);
                    string strB = CommonClass.my_LSGetEn.LSGetDeString(CommonClass.my_LSGetEn.LSGetDeString(@string));
                    if (lSGetDeString.Equals(strB))
                    {
                        string[] array5 = lSGetDeString.Split(new string[1]
                        {
                            StringTable.Get(72672)
                        }, StringSplitOptions.None);
                        text = array5[3];
                    }
                    else
                    {
                        // Copies that disagree after decoding fail the check without looking at
                        // the date.
                        verifyMessage = StringTable.Get(113180);
                        return false;
                    }
                }
                catch
                {
                    // File fallback, used when the registry path throws. Missing both files means
                    // first use and creates them. A missing first file is rebuilt from the second.
                    // Otherwise the first file is read.
                    if (!File.Exists(folderPath + StringTable.Get(113202)))
                    {
                        if (!File.Exists(folderPath + StringTable.Get(113248)))
                        {
                            if (!Directory.Exists(folderPath + StringTable.Get(113290)))
                            {
                                Directory.CreateDirectory(folderPath + StringTable.Get(113290));
                            }
                            // The first file holds the twice-encoded text and the second holds its
                            // Base64 form, matching what the registry keys hold.
                            byte[] bytes = Encoding.UTF8.GetBytes(lSGetEnString2);
                            using (FileStream output = new FileStream(folderPath + StringTable.Get(113202), FileMode.Create))
                            {
                                output.Write(bytes, 0, bytes.Length);
                            }
                            if (!Directory.Exists(folderPath + StringTable.Get(72762)))
                            {
                                Directory.CreateDirectory(folderPath + StringTable.Get(72762));
                            }
                            byte[] bytes2 = Encoding.UTF8.GetBytes(s);
                            using (FileStream output2 = new FileStream(folderPath + StringTable.Get(113248), FileMode.Create))
                            {
                                output2.Write(bytes2, 0, bytes2.Length);
                            }
                            verifyMessage = StringTable.Get(113158);
                            return true;
                        }
                        // Recovery path: the second file is Base64-decoded and written back as the
                        // first file, so both files agree before the date is read from them.
                        string str2 = "";
                        using (FileStream fileStream = new FileStream(folderPath + StringTable.Get(113248), FileMode.Open))
                        {
                            // The checked cast throws OverflowException for files over
                            // int.MaxValue bytes, which the outer catch turns into a failed check.
                            // An empty file leaves str2 empty.
                            int num9 = checked((int)fileStream.Length);
                            if (num9 > 0)
                            {
                                byte[] array5 = new byte[num9];
                                fileStream.Read(array5, 0, array5.Length);
                                string @string = Encoding.UTF8.GetString(array5);
                                str2 = Encoding.UTF8.GetString(Convert.FromBase64String(@string));
                            }
                        }
                        if (!Directory.Exists(folderPath + StringTable.Get(113290)))
                        {
                            Directory.CreateDirectory(folderPath + StringTable.Get(113290));
                        }
                        byte[] bytes3 = Encoding.UTF8.GetBytes(str2);
                        using (FileStream output3 = new FileStream(folderPath + StringTable.Get(113202), FileMode.Create))
                        {
                            output3.Write(bytes3, 0, bytes3.Length);
                        }
                        // Decoding twice and splitting on the separator gives the same five pieces
                        // as the registry path, and index 3 is the stored date.
                        string[] array6 = CommonClass.my_LSGetEn.LSGetDeString(CommonClass.my_LSGetEn.LSGetDeString(str2))
                            .Split(new string[1]
                            {
                                StringTable.Get(72672)
                            }, StringSplitOptions.None);
                        text = array6[3];
                    }
                    else
                    {
                        string text6 = "";
                        using (FileStream fileStream2 = new FileStream(folderPath + StringTable.Get(113202), FileMode.Open))
                        {
                            int num11 = checked((int)fileStream2.Length);
                            if (num11 > 0)
                            {
                                byte[] array6 = new byte[num11];
                                fileStream2.Read(array6, 0, array6.Length);
                                text6 = Encoding.UTF8.GetString(array6);
                            }
                        }
                        string[] array7 = CommonClass.my_LSGetEn.LSGetDeString(CommonClass.my_LSGetEn.LSGetDeString(text6))
                            .Split(new string[1]
                            {
                                StringTable.Get(72672)
                            }, StringSplitOptions.None);
                        text = array7[3];
                    }
                }
                // An empty date text skips the age check and the method reports success.
                if (text.Length > 0)
                {
                    // Two substrings are replaced with one string and a third is turned into the
                    // separator. Then everything from the first separator on is cut off, leaving a
                    // string for DateTime.Parse.
                    text = text.Replace(StringTable.Get(23584), StringTable.Get(3492)).Replace(StringTable.Get(23590), StringTable.Get(3492)).Replace(StringTable.Get(23596), StringTable.Get(59770));
                    if (text.IndexOf(StringTable.Get(59770)) > -1)
                    {
                        text = text.Substring(0, text.IndexOf(StringTable.Get(59770)));
                    }
                    // DateTime.Parse uses the current culture. An unparseable text throws into the
                    // outer catch, and the check fails.
                    DateTime dateTime = DateTime.Parse(text);
                    // TimeSpan.Days truncates whole days. With freexpnum 10, a first use 10.9 days
                    // ago gives 10 and passes, while 11.2 days gives 11 and fails.
                    if ((DateTime.Now - dateTime).Days > CommonClass.freexpnum)
                    {
                        verifyMessage = StringTable.Get(113314);
                        return false;
                    }
                }
                verifyMessage = StringTable.Get(113330);
                return true;
            }
            catch
            {
                // Any unexpected failure, such as a split that yields fewer than four pieces,
                // counts as failing the local check.
                verifyMessage = StringTable.Get(113348);
                return false;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool CheckServerTrial()
        {
            try
            {
                string str = "";
                string str2 = "";
                // IP and location come from the first two pieces of computerIPandLocation split on
                // the separator. Without a separator both stay empty strings.
                if (!string.IsNullOrEmpty(CommonClass.computerIPandLocation) && CommonClass.computerIPandLocation.IndexOf(StringTable.Get(59770)) != -1)
                {
                    string[] strArray = CommonClass.computerIPandLocation.Split(new string[] { StringTable.Get(59770) }, StringSplitOptions.None);
                    str = strArray[0];
                    str2 = strArray[1];
                }
                string sysmsg = CommonClass.sysmsg;
                int lastDayNum = -1;
                // The connection string is stored encoded in the string table and decoded here
                // each call.
                string conn = CommonClass.my_LSGetEn.LSGetDeString(StringTable.Get(20760));
                int i = 0;
                // Up to three attempts, one second apart, because i counts failures. Example:
                // attempts 1 and 2 throw, so the code sleeps and retries; a third failure returns
                // false with the exception message. continue leaves the using block first, so each
                // attempt disposes its connection.
                while (true)
                {
                    using (var con = new System.Data.SqlClient.SqlConnection(conn))
                    {
                        try
                        {
                            con.Open();
                            if (con.State != System.Data.ConnectionState.Open)
                            {
                                i++;
                                if (i < 3)
                                {
                                    System.Threading.Thread.Sleep(1000);
                                    continue;
                                }
                                verifyMessage = "连接数据库失败";
                                return false;
                            }
                            else
                            {
                                using (var cmd = new System.Data.SqlClient.SqlCommand("LSSS_VerifyVersion", con))
                                {
                                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                                    // The machine key parameter is sized to its own length. The
                                    // other text parameters have fixed sizes of 20 and 50, and
                                    // NVarChar without a size is used for the info string.
                                    cmd.Parameters.Add(new SqlParameter("@machinekey", System.Data.SqlDbType.NVarChar, CommonClass.computerSymbol.Length)).Value = CommonClass.computerSymbol;
                                    cmd.Parameters.Add(new SqlParameter("@ipaddress", System.Data.SqlDbType.NVarChar, 20)).Value = str;
                                    cmd.Parameters.Add(new SqlParameter("@location", System.Data.SqlDbType.NVarChar, 50)).Value = str2;
                                    cmd.Parameters.Add(new SqlParameter("@comdata", System.Data.SqlDbType.NVarChar, 50)).Value = sysmsg;
                                    // The info string joins software version, defaultysms and
                                    // printerName with three underscores, for example version,
                                    // then 0, then the printer name.
                                    cmd.Parameters.Add(new SqlParameter("@infostream", System.Data.SqlDbType.NVarChar)).Value = CommonClass.softwareversion + "___" + CommonClass.defaultysms + "___" + this.printerName;
                                    using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                                    {
                                        // Only the first row is read. A null or missing first
                                        // column leaves lastDayNum at -1.
                                        if (reader.Read())
                                        {
                                            if (reader.IsDBNull(0) == false)
                                            {
                                                lastDayNum = reader.GetInt32(0);
                                            }
                                            if (reader.IsDBNull(1) == false)
                                            {
                                                reader.GetDateTime(1);
                                            }
                                        }
                                    }
                                    cmd.Dispose();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            i++;
                            if (i < 3)
                            {
                                System.Threading.Thread.Sleep(1000);
                                continue;
                            }
                            verifyMessage = ex.Message;
                            return false;
                        }
                    }
                    // Reached only after a successful query; leaves the retry loop.
                    break;
                }
                // -1 means the server returned no day count for this machine, which fails the
                // check.
                if (lastDayNum < 0)
                {
                    verifyMessage = "这是新机器,需要到服务器验证";
                    return false;
                }
                // The limit is inclusive: with freexpnum 30, a count of 30 passes and 31 fails.
                if (lastDayNum > CommonClass.freexpnum)
                {
                    verifyMessage = StringTable.Get(113484) + lastDayNum;
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Failures outside the retry loop, such as decoding the connection string, also
                // fail the server check with the exception text.
                verifyMessage = ex.Message;
                return false;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetMd5Hash(string input)
        {
            // ASCII encoding turns any non-ASCII character into '?', so such inputs hash as if
            // they contained question marks. Each of MD5's 16 bytes is appended using a
            // string-table format string.
            MD5 mD = MD5.Create();
            byte[] bytes = Encoding.ASCII.GetBytes(input);
            byte[] array = mD.ComputeHash(bytes);
            StringBuilder stringBuilder = new StringBuilder();
            int num = array.Length - 1;
            for (int i = 0; i <= num; i++)
            {
                stringBuilder.Append(array[i].ToString(StringTable.Get(87614)));
            }
            return stringBuilder.ToString();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetHtml(string url, string referer, string encodingName)
        {
            string str = "";
            try
            {
                // The request uses a five-second timeout, no keep-alive and no Expect:
                // 100-continue, plus fixed Accept, Accept-Language, Accept-Encoding and User-Agent
                // values from the string table.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Accept = StringTable.Get(60802);
                httpWebRequest.Referer = referer;
                httpWebRequest.Headers.Add(HttpRequestHeader.AcceptLanguage, StringTable.Get(113502));
                httpWebRequest.Headers.Add(HttpRequestHeader.AcceptEncoding, StringTable.Get(60826));
                httpWebRequest.UserAgent = StringTable.Get(60838);
                httpWebRequest.ServicePoint.Expect100Continue = false;
                httpWebRequest.Timeout = 5000;
                httpWebRequest.KeepAlive = false;
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                Stream responseStream = httpWebResponse.GetResponseStream();
                // The body is decoded with the named encoding. An unknown name throws, like
                // network errors and timeouts, and the catch below returns an empty string.
                StreamReader streamReader = new StreamReader(responseStream, Encoding.GetEncoding(encodingName));
                str = streamReader.ReadToEnd();
                streamReader.Close();
                responseStream.Close();
                httpWebResponse.Close();
            }
            catch
            {
                return "";
            }
            return str;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetMiddleText(string source, string startTag, string middleTag, string endTag, bool cleanHtml, bool trim, bool swapTags)
        {
            string result = null;
            try
            {
                string text = "";
                // swapTags exchanges startTag and endTag before any splitting, so the caller can
                // search with the tags reversed.
                if (swapTags)
                {
                    string str = startTag;
                    startTag = endTag;
                    endTag = str;
                }
                // With an end tag, the text between the first and second startTag is taken, then
                // the part after the first middleTag, then the part before the first endTag.
                // Example: "a[b|c]d" with "[", "|", "]" gives "c".
                if (endTag != null && endTag.Length > 0)
                {
                    string[] separator = new string[] { startTag };
                    text = source.Split(separator, StringSplitOptions.None)[1];
                    separator[0] = middleTag;
                    text = text.Split(separator, StringSplitOptions.None)[1];
                    separator[0] = endTag;
                    text = ((!trim) ? text.Split(separator, StringSplitOptions.None)[0] : text.Split(separator, StringSplitOptions.None)[0].Trim());
                }
                else
                {
                    // Without an end tag, middleTag ends the result: "a[b|c" with "[" and "|"
                    // gives "b". A missing startTag leaves Split with one piece, so [1] throws and
                    // the method returns null.
                    string[] separator2 = new string[] { startTag };
                    text = source.Split(separator2, StringSplitOptions.None)[1];
                    separator2[0] = middleTag;
                    text = ((!trim) ? text.Split(separator2, StringSplitOptions.None)[0] : text.Split(separator2, StringSplitOptions.None)[0].Trim());
                }
                // With cleanHtml, seven string-table substrings are replaced or removed in a fixed
                // order, so an earlier replacement can create text that a later one then matches.
                result = ((!cleanHtml) ? text : text.Replace(StringTable.Get(3662), StringTable.Get(60978))
                                                .Replace(StringTable.Get(3616), "")
                                                .Replace(StringTable.Get(60988), "")
                                                .Replace(StringTable.Get(4272), StringTable.Get(60996))
                                                .Replace(StringTable.Get(4118), StringTable.Get(61006))
                                                .Replace(StringTable.Get(4772), StringTable.Get(61016))
                                                .Replace(StringTable.Get(4232), StringTable.Get(61026)));
            }
            catch
            {
                return null;
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chkCopyNumFromDatabase_CheckedChanged(object sender, EventArgs e)
        {
            // The copy count comes either from the up-down or from the chosen column, never both,
            // so only the active source is enabled. Load raises this only when the value it
            // assigns differs from the current one.
            if (chkCopyNumFromDatabase.Checked)
            {
                numCopyNum.Enabled = false;
                cboDatabaseField.Enabled = true;
            }
            else
            {
                numCopyNum.Enabled = true;
                cboDatabaseField.Enabled = false;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chkReverse_CheckedChanged(object sender, EventArgs e)
        {
            // The picture shows the chosen print order. The designer's ForwardOrder image matches
            // the unchecked default.
            if (chkReverse.Checked)
            {
                picPrintOrder.Image = LannoVel.Properties.Resources.ReverseOrder;
            }
            else
            {
                picPrintOrder.Image = LannoVel.Properties.Resources.ForwardOrder;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PrintPropertyForm_Shown(object sender, EventArgs e)
        {
            // Focus starts in the print count, so typing right after opening edits that number.
            numPrintNum.Select();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void numPrintNum_Enter(object sender, EventArgs e)
        {
            NumericUpDown numericUpDown = (NumericUpDown)sender;
            // Selecting the whole text on entry makes typed digits replace the value instead of
            // adding to it. Only numPrintNum is wired to this handler.
            numericUpDown.Select(0, numericUpDown.Text.Length);
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components owns statusTimer, so this also disposes the timer if FormClosing has not
            // already done so.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. The up-downs get a 1 to 999999 range with a default of 1, chkRenewVar
        /// starts ticked, and the Enter key maps to OK. btnCancel carries DialogResult.Cancel,
        /// which its Click handler then overrides with No. The timer is created on components, and
        /// the Load, Shown and FormClosing handlers are attached at the end.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintPropertyForm));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBoxPrint = new System.Windows.Forms.GroupBox();
            this.numRecordIndex = new System.Windows.Forms.NumericUpDown();
            this.numCopyNum = new System.Windows.Forms.NumericUpDown();
            this.numPrintNum = new System.Windows.Forms.NumericUpDown();
            this.chkReverse = new System.Windows.Forms.CheckBox();
            this.picPrintOrder = new System.Windows.Forms.PictureBox();
            this.cboDatabaseField = new System.Windows.Forms.ComboBox();
            this.lblDatabaseField = new System.Windows.Forms.Label();
            this.chkCopyNumFromDatabase = new System.Windows.Forms.CheckBox();
            this.chkPrintToPrinter = new System.Windows.Forms.CheckBox();
            this.chkPrintToFile = new System.Windows.Forms.CheckBox();
            this.lblRecordCount = new System.Windows.Forms.Label();
            this.lblRecordIndex = new System.Windows.Forms.Label();
            this.chkRenewVar = new System.Windows.Forms.CheckBox();
            this.lblCopyNum = new System.Windows.Forms.Label();
            this.lblPrintNum = new System.Windows.Forms.Label();
            this.lblPrinter = new System.Windows.Forms.Label();
            this.lblPrinterStatus = new System.Windows.Forms.Label();
            this.btnPrinterSetting = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.cboPrinter = new System.Windows.Forms.ComboBox();
            this.statusTimer = new System.Windows.Forms.Timer(this.components);
            this.btnPrinterProperties = new System.Windows.Forms.Button();
            this.groupBoxPrint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRecordIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCopyNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrintOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, StringTable.Get(95236));
            this.btnCancel.Name = StringTable.Get(95236);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, StringTable.Get(113516));
            this.btnOK.Name = StringTable.Get(113516);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBoxPrint
            // 
            this.groupBoxPrint.Controls.Add(this.numRecordIndex);
            this.groupBoxPrint.Controls.Add(this.numCopyNum);
            this.groupBoxPrint.Controls.Add(this.numPrintNum);
            this.groupBoxPrint.Controls.Add(this.chkReverse);
            this.groupBoxPrint.Controls.Add(this.picPrintOrder);
            this.groupBoxPrint.Controls.Add(this.cboDatabaseField);
            this.groupBoxPrint.Controls.Add(this.lblDatabaseField);
            this.groupBoxPrint.Controls.Add(this.chkCopyNumFromDatabase);
            this.groupBoxPrint.Controls.Add(this.chkPrintToPrinter);
            this.groupBoxPrint.Controls.Add(this.chkPrintToFile);
            this.groupBoxPrint.Controls.Add(this.lblRecordCount);
            this.groupBoxPrint.Controls.Add(this.lblRecordIndex);
            this.groupBoxPrint.Controls.Add(this.chkRenewVar);
            this.groupBoxPrint.Controls.Add(this.lblCopyNum);
            this.groupBoxPrint.Controls.Add(this.lblPrintNum);
            resources.ApplyResources(this.groupBoxPrint, StringTable.Get(43842));
            this.groupBoxPrint.Name = StringTable.Get(43842);
            this.groupBoxPrint.TabStop = false;
            // 
            // numRecordIndex
            // 
            resources.ApplyResources(this.numRecordIndex, StringTable.Get(113544));
            this.numRecordIndex.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.numRecordIndex.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRecordIndex.Name = StringTable.Get(113544);
            this.numRecordIndex.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numCopyNum
            // 
            resources.ApplyResources(this.numCopyNum, StringTable.Get(113598));
            this.numCopyNum.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.numCopyNum.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numCopyNum.Name = StringTable.Get(113598);
            this.numCopyNum.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numPrintNum
            // 
            resources.ApplyResources(this.numPrintNum, StringTable.Get(113644));
            this.numPrintNum.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.numPrintNum.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPrintNum.Name = StringTable.Get(113644);
            this.numPrintNum.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPrintNum.Enter += new System.EventHandler(this.numPrintNum_Enter);
            // 
            // chkReverse
            // 
            resources.ApplyResources(this.chkReverse, StringTable.Get(113692));
            this.chkReverse.Name = StringTable.Get(113692);
            this.chkReverse.UseVisualStyleBackColor = true;
            this.chkReverse.CheckedChanged += new System.EventHandler(this.chkReverse_CheckedChanged);
            // 
            // picPrintOrder
            // 
            this.picPrintOrder.Image = LannoVel.Properties.Resources.ForwardOrder;
            resources.ApplyResources(this.picPrintOrder, StringTable.Get(71126));
            this.picPrintOrder.Name = StringTable.Get(71126);
            this.picPrintOrder.TabStop = false;
            // 
            // cboDatabaseField
            // 
            this.cboDatabaseField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboDatabaseField, StringTable.Get(43142));
            this.cboDatabaseField.FormattingEnabled = true;
            this.cboDatabaseField.Name = StringTable.Get(43142);
            // 
            // lblDatabaseField
            // 
            resources.ApplyResources(this.lblDatabaseField, StringTable.Get(43192));
            this.lblDatabaseField.Name = StringTable.Get(43192);
            // 
            // chkCopyNumFromDatabase
            // 
            resources.ApplyResources(this.chkCopyNumFromDatabase, StringTable.Get(113728));
            this.chkCopyNumFromDatabase.Name = StringTable.Get(113728);
            this.chkCopyNumFromDatabase.UseVisualStyleBackColor = true;
            this.chkCopyNumFromDatabase.CheckedChanged += new System.EventHandler(this.chkCopyNumFromDatabase_CheckedChanged);
            // 
            // chkPrintToPrinter
            // 
            resources.ApplyResources(this.chkPrintToPrinter, StringTable.Get(113788));
            this.chkPrintToPrinter.Name = StringTable.Get(113788);
            this.chkPrintToPrinter.UseVisualStyleBackColor = true;
            this.chkPrintToPrinter.CheckedChanged += new System.EventHandler(this.chkPrintToPrinter_CheckedChanged);
            // 
            // chkPrintToFile
            // 
            resources.ApplyResources(this.chkPrintToFile, StringTable.Get(113838));
            this.chkPrintToFile.Name = StringTable.Get(113838);
            this.chkPrintToFile.UseVisualStyleBackColor = true;
            this.chkPrintToFile.CheckedChanged += new System.EventHandler(this.chkPrintToFile_CheckedChanged);
            // 
            // lblRecordCount
            // 
            resources.ApplyResources(this.lblRecordCount, StringTable.Get(113882));
            this.lblRecordCount.Name = StringTable.Get(113882);
            // 
            // lblRecordIndex
            // 
            resources.ApplyResources(this.lblRecordIndex, StringTable.Get(113926));
            this.lblRecordIndex.Name = StringTable.Get(113926);
            // 
            // chkRenewVar
            // 
            resources.ApplyResources(this.chkRenewVar, StringTable.Get(113964));
            this.chkRenewVar.Checked = true;
            this.chkRenewVar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRenewVar.Name = StringTable.Get(113964);
            this.chkRenewVar.UseVisualStyleBackColor = true;
            // 
            // lblCopyNum
            // 
            resources.ApplyResources(this.lblCopyNum, StringTable.Get(22120));
            this.lblCopyNum.Name = StringTable.Get(22120);
            // 
            // lblPrintNum
            // 
            resources.ApplyResources(this.lblPrintNum, StringTable.Get(22136));
            this.lblPrintNum.Name = StringTable.Get(22136);
            // 
            // lblPrinter
            // 
            resources.ApplyResources(this.lblPrinter, StringTable.Get(31336));
            this.lblPrinter.Name = StringTable.Get(31336);
            // 
            // lblPrinterStatus
            // 
            resources.ApplyResources(this.lblPrinterStatus, StringTable.Get(114002));
            this.lblPrinterStatus.ForeColor = System.Drawing.Color.Red;
            this.lblPrinterStatus.Name = StringTable.Get(114002);
            // 
            // btnPrinterSetting
            // 
            resources.ApplyResources(this.btnPrinterSetting, StringTable.Get(93782));
            this.btnPrinterSetting.Name = StringTable.Get(93782);
            this.btnPrinterSetting.UseVisualStyleBackColor = true;
            this.btnPrinterSetting.Click += new System.EventHandler(this.btnPrinterSetting_Click);
            // 
            // btnPreview
            // 
            resources.ApplyResources(this.btnPreview, StringTable.Get(114054));
            this.btnPreview.Name = StringTable.Get(114054);
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // cboPrinter
            // 
            this.cboPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrinter.FormattingEnabled = true;
            resources.ApplyResources(this.cboPrinter, StringTable.Get(93846));
            this.cboPrinter.Name = StringTable.Get(93846);
            this.cboPrinter.SelectedIndexChanged += new System.EventHandler(this.cboPrinter_SelectedIndexChanged);
            // 
            // statusTimer
            // 
            this.statusTimer.Tick += new System.EventHandler(this.statusTimer_Tick);
            // 
            // btnPrinterProperties
            // 
            resources.ApplyResources(this.btnPrinterProperties, StringTable.Get(114086));
            this.btnPrinterProperties.Name = StringTable.Get(114086);
            this.btnPrinterProperties.UseVisualStyleBackColor = true;
            this.btnPrinterProperties.Click += new System.EventHandler(this.btnPrinterProperties_Click);
            // 
            // PrintPropertyForm
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, StringTable.Get(22334));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnPrinterProperties);
            this.Controls.Add(this.cboPrinter);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnPrinterSetting);
            this.Controls.Add(this.lblPrinterStatus);
            this.Controls.Add(this.lblPrinter);
            this.Controls.Add(this.groupBoxPrint);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.Get(114134);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrintPropertyForm_FormClosing);
            this.Load += new System.EventHandler(this.PrintPropertyForm_Load);
            this.Shown += new System.EventHandler(this.PrintPropertyForm_Shown);
            this.groupBoxPrint.ResumeLayout(false);
            this.groupBoxPrint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRecordIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCopyNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrintOrder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
