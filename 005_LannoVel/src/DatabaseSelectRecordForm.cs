/*
 * A dialog that shows a caller-supplied DataTable in a grid and lets the user choose which rows to
 * keep. The choice is held in SelectedIndex, a list of 0/1 flags that lines up with the grid rows.
 * Three views are kept in step: that list, the check marks in grid column 0, and a comma-separated
 * text of 1-based runs such as "1-3,5". Clicks, the space key, the column 0 header and typing in
 * the ranges box each change one view and then refresh the others. OK needs at least one selected
 * row and returns Yes with a current record number; Cancel returns No.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace LannoVel
{
    public class DatabaseSelectRecordForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Table bound to the grid on Load; the caller sets it before showing the form, and a null
        /// or empty table makes Load return without binding anything.
        /// </summary>
        DataTable m_LabelDatabase = null;
        public System.Data.DataTable LabelDatabase
        {
            get { return m_LabelDatabase; }
            set { m_LabelDatabase = value; }
        }

        /// <summary>
        /// 1-based record number. Load selects row (value - 1), so it must lie between 1 and the
        /// row count. OK writes back the row number shown in the current-row box.
        /// </summary>
        int m_CurrentDatabaseRecordIndex = 1;
        public int CurrentDatabaseRecordIndex
        {
            get { return m_CurrentDatabaseRecordIndex; }
            set { m_CurrentDatabaseRecordIndex = value; }
        }

        /// <summary>
        /// 0-based index of the current row as last seen by SelectionChanged, so the row box is
        /// rewritten only when the row actually changes.
        /// </summary>
        int m_CurrentRowIndex = 0;

        /// <summary>
        /// One entry per grid row: 1 means selected, 0 means not. The form writes into this same
        /// list object, so the caller reads the result from the list it passed in. Load reads it
        /// without a null check, and the loops index grid rows by its positions, so it must be set
        /// and must not be longer than the table.
        /// </summary>
        List<int> m_SelectedIndex = null;
        public List<int> SelectedIndex
        {
            get { return m_SelectedIndex; }
            set { m_SelectedIndex = value; }
        }

        /// <summary>
        /// 0-based row where the next search pass starts.
        /// </summary>
        private int findIndex;

        /// <summary>
        /// Decides what a click on the column 0 header does: true clears every row, false checks
        /// every row. Any unchecked row sets it to false, and only the header's check-all sets it
        /// back to true.
        /// </summary>
        private Boolean flag = true;

        public DatabaseSelectRecordForm()
        {
            CommonClass.mInstance.initFormFaceFromXml(this);
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            m_CurrentDatabaseRecordIndex = 1;
            flag = true;
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseSelectRecordForm));
            this.dgvDatabaseData = new System.Windows.Forms.DataGridView();
            this.Selected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_cmdCancel = new System.Windows.Forms.Button();
            this.m_cmdOk = new System.Windows.Forms.Button();
            this.m_lblSelectedRow = new System.Windows.Forms.Label();
            this.m_txtSelectedRow = new System.Windows.Forms.TextBox();
            this.m_lblTotalNumberOfRows = new System.Windows.Forms.Label();
            this.m_txtTotalNumberOfRows = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtSearchwords = new System.Windows.Forms.TextBox();
            this.m_cmdSearch = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtSelectedRows = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDatabaseData)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvDatabaseData
            // 
            this.dgvDatabaseData.AllowUserToAddRows = false;
            this.dgvDatabaseData.AllowUserToDeleteRows = false;
            this.dgvDatabaseData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Selected});
            resources.ApplyResources(this.dgvDatabaseData, "dgvDatabaseData");
            this.dgvDatabaseData.Name = "dgvDatabaseData";
            this.dgvDatabaseData.ReadOnly = true;
            this.dgvDatabaseData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dgvDatabaseData.RowTemplate.Height = 23;
            this.dgvDatabaseData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDatabaseData.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvDatabaseData_RowStateChanged);
            this.dgvDatabaseData.SelectionChanged += new System.EventHandler(this.dgvDatabaseData_SelectionChanged);
            this.dgvDatabaseData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvDatabaseData_KeyPress);
            this.dgvDatabaseData.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgvDatabaseData_MouseUp);
            // 
            // Selected
            // 
            resources.ApplyResources(this.Selected, "Selected");
            this.Selected.Name = "Selected";
            this.Selected.ReadOnly = true;
            // 
            // m_cmdCancel
            // 
            resources.ApplyResources(this.m_cmdCancel, "m_cmdCancel");
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.UseVisualStyleBackColor = true;
            this.m_cmdCancel.Click += new System.EventHandler(this.CancelClick);
            // 
            // m_cmdOk
            // 
            resources.ApplyResources(this.m_cmdOk, "m_cmdOk");
            this.m_cmdOk.Name = "m_cmdOk";
            this.m_cmdOk.UseVisualStyleBackColor = true;
            this.m_cmdOk.Click += new System.EventHandler(this.OkClick);
            // 
            // m_lblSelectedRow
            // 
            resources.ApplyResources(this.m_lblSelectedRow, "m_lblSelectedRow");
            this.m_lblSelectedRow.Name = "m_lblSelectedRow";
            // 
            // m_txtSelectedRow
            // 
            resources.ApplyResources(this.m_txtSelectedRow, "m_txtSelectedRow");
            this.m_txtSelectedRow.Name = "m_txtSelectedRow";
            this.m_txtSelectedRow.ReadOnly = true;
            // 
            // m_lblTotalNumberOfRows
            // 
            resources.ApplyResources(this.m_lblTotalNumberOfRows, "m_lblTotalNumberOfRows");
            this.m_lblTotalNumberOfRows.Name = "m_lblTotalNumberOfRows";
            // 
            // m_txtTotalNumberOfRows
            // 
            resources.ApplyResources(this.m_txtTotalNumberOfRows, "m_txtTotalNumberOfRows");
            this.m_txtTotalNumberOfRows.Name = "m_txtTotalNumberOfRows";
            this.m_txtTotalNumberOfRows.ReadOnly = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.m_txtSearchwords);
            this.groupBox3.Controls.Add(this.m_cmdSearch);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // m_txtSearchwords
            // 
            resources.ApplyResources(this.m_txtSearchwords, "m_txtSearchwords");
            this.m_txtSearchwords.Name = "m_txtSearchwords";
            this.m_txtSearchwords.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtSearchwords_KeyDown);
            // 
            // m_cmdSearch
            // 
            resources.ApplyResources(this.m_cmdSearch, "m_cmdSearch");
            this.m_cmdSearch.Name = "m_cmdSearch";
            this.m_cmdSearch.UseVisualStyleBackColor = true;
            this.m_cmdSearch.Click += new System.EventHandler(this.m_cmdSearch_Click);
            this.m_cmdSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_cmdSearch_KeyPress);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.m_txtSelectedRows);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.m_lblSelectedRow);
            this.groupBox4.Controls.Add(this.m_txtSelectedRow);
            this.groupBox4.Controls.Add(this.m_txtTotalNumberOfRows);
            this.groupBox4.Controls.Add(this.m_lblTotalNumberOfRows);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // m_txtSelectedRows
            // 
            resources.ApplyResources(this.m_txtSelectedRows, "m_txtSelectedRows");
            this.m_txtSelectedRows.Name = "m_txtSelectedRows";
            this.m_txtSelectedRows.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_txtSelectedRows_KeyUp);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // DatabaseSelectRecordForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.m_cmdOk);
            this.Controls.Add(this.m_cmdCancel);
            this.Controls.Add(this.dgvDatabaseData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DatabaseSelectRecordForm";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.m_frmDatabaseSelectRecord_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDatabaseData)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvDatabaseData;
        private System.Windows.Forms.Button m_cmdCancel;
        private System.Windows.Forms.Button m_cmdOk;
        private System.Windows.Forms.Label m_lblSelectedRow;
        private System.Windows.Forms.TextBox m_txtSelectedRow;
        private System.Windows.Forms.Label m_lblTotalNumberOfRows;
        private System.Windows.Forms.TextBox m_txtTotalNumberOfRows;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox m_txtSearchwords;
        private System.Windows.Forms.Button m_cmdSearch;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox m_txtSelectedRows;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Selected;

        #endregion


        #region Methods

        private void m_frmDatabaseSelectRecord_Load(object sender, System.EventArgs e)
        {
            if (m_LabelDatabase == null || m_LabelDatabase.Rows.Count == 0)
            {
                return;
            }
            // The designer's check column was added before binding, so it keeps index 0 and the
            // data columns follow it.
            dgvDatabaseData.DataSource = m_LabelDatabase;

            foreach (DataGridViewColumn column in dgvDatabaseData.Columns)
            {
                // Turning off sorting keeps grid row order equal to list order, and the flags and
                // row numbers depend on that.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // The progress window is shown only when there are more than 8000 entries. The
            // IsDisposed checks stop the updates once that window has been closed. When it is not
            // shown, the loop still sets its values and calls DoEvents.
            ProgressForm pro = new ProgressForm();
            if (m_SelectedIndex.Count>8e3)
            {
                pro.totalvalue = m_SelectedIndex.Count;
                pro.TopMost = true;
                pro.Show();
            }
            for (int k = 0; k < m_SelectedIndex.Count; k++)
            {
                if (m_SelectedIndex[k] == 1)
                {
                    dgvDatabaseData.Rows[k].Cells[0].Value = "√";
                }
                else
                {
                    dgvDatabaseData.Rows[k].Cells[0].Value = "";
                    flag = false;
                }
                if (!pro.IsDisposed)
                {
                    pro.currentvalue = k + 1;
                    // Lets the progress window repaint while this long loop runs on the UI thread.
                    Application.DoEvents();
                }
            }
            if (!pro.IsDisposed)
            {
                pro.Close();
            }
           
            this.dgvDatabaseData.CurrentCell = this.dgvDatabaseData.Rows[m_CurrentDatabaseRecordIndex - 1].Cells[0];
            this.dgvDatabaseData.Rows[m_CurrentDatabaseRecordIndex - 1].Selected = true;
            this.m_txtTotalNumberOfRows.Text = dgvDatabaseData.RowCount.ToString();
            this.m_txtSelectedRow.Text = m_CurrentDatabaseRecordIndex.ToString();

            // Fills the ranges box from the flags just drawn.
            setSelectedRows();
        }

        /// <summary>
        /// Compresses the flags into 1-based runs joined by commas. For example,
        /// [1,1,1,0,1,0,0,1,1] gives "1-3" at i=3 and "5" at i=5. i=6 adds nothing because
        /// lastIndex is -1, and the loop end adds "8-9", giving "1-3,5,8-9". An empty list or one
        /// with no 1s gives empty text.
        /// </summary>
        private void setSelectedRows()
        {
            List<string> strLst = new List<string>();
            int startIndex = -1;
            int lastIndex = -1;
         
            for (int i = 0; i < m_SelectedIndex.Count; i++)
            {
                if (m_SelectedIndex[i] == 1)
                {
                    if (startIndex == -1)
                    {
                        startIndex = i + 1;
                    }
                    lastIndex = i + 1;
                }
                else
                {
                    if(lastIndex>startIndex)
                    {
                        strLst.Add(startIndex.ToString() + "-" + lastIndex.ToString());
                    }
                    else if(lastIndex>-1 && lastIndex==startIndex)
                    {
                        strLst.Add(startIndex.ToString());
                    }                    
                    startIndex = -1;
                    lastIndex = -1;
                }
               
            }
            // Adds a run that reaches the end of the list, because no 0 follows it to close it.
            if (lastIndex > startIndex)
            {
                strLst.Add(startIndex.ToString() + "-" + lastIndex.ToString());
            }
            else if (lastIndex > -1 && lastIndex == startIndex)
            {
                strLst.Add(startIndex.ToString());
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < strLst.Count; i++)
            {
                if (i < strLst.Count - 1)
                {
                    sb.Append(strLst[i] + ",");
                }
                else
                {
                    sb.Append(strLst[i]);
                }
            }
            m_txtSelectedRows.Text = sb.ToString();
        }

        /// <summary>
        /// Rebuilds the flags from the ranges text, clearing them all first so the text is the only
        /// source. For example, "2-4,7" with 10 rows sets positions 1, 2, 3 and 6. A single number
        /// is clamped to 1..Count, so "-3" becomes 1 and "99" becomes the last row. Range bounds
        /// are used as written. A non-number, a half range such as "3-" or a bound past the list
        /// throws. The empty catch then ends parsing and keeps the flags set so far. A reversed
        /// range such as "5-3" sets nothing.
        /// </summary>
        private void parseSelectedRows()
        {
            string text = m_txtSelectedRows.Text;
            for (int i = 0; i < m_SelectedIndex.Count; i++)
            {
                m_SelectedIndex[i] = 0;
            }
            if (!string.IsNullOrEmpty(text))
            {
                try
                {
                    string[] arr = text.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                    for (int i = 0; i < arr.Length; i++)
                    {
                        // The test is > 0, not >= 0, so text with a leading minus such as "-3"
                        // goes to the single-number branch.
                        if (arr[i].IndexOf("-") > 0)
                        {
                            string[] rang = arr[i].Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                            int min = int.Parse(rang[0]);
                            int max = int.Parse(rang[1]);
                            for (int j = min - 1; j < max; j++)
                            {
                                m_SelectedIndex[j] = 1;
                            }                           
                        }
                        else
                        {
                            int rowIndex = int.Parse(arr[i]);
                            if (rowIndex < 1) {
                                rowIndex = 1;
                            }
                            if (rowIndex > m_SelectedIndex.Count)
                            {
                                rowIndex = m_SelectedIndex.Count;
                            }
                            m_SelectedIndex[rowIndex - 1] = 1;   
                        }
                    }
                }
                catch
                {
                   
                }
            }

            // Redraws the check column from the new flags. The ranges text is left as the user
            // typed it and is not reformatted.
            for (int k = 0; k < m_SelectedIndex.Count; k++)
            {
                if (m_SelectedIndex[k] == 1)
                {
                    dgvDatabaseData.Rows[k].Cells[0].Value = "√";
                }
                else
                {
                    dgvDatabaseData.Rows[k].Cells[0].Value = "";
                    flag = false;
                }               
            }

        }

        /// <summary>
        /// Reparses on every key release, so half-typed text takes effect at once, up to the first
        /// entry that fails.
        /// </summary>
        private void m_txtSelectedRows_KeyUp(object sender, KeyEventArgs e)
        {
            parseSelectedRows();
        }

        /// <summary>
        /// Counts the selected flags. If none are set it shows a message and keeps the dialog open.
        /// </summary>
        private void OkClick(object sender, System.EventArgs e)
        {
            int j=0;
            for (int i = 0; i < m_SelectedIndex.Count; i++)
            {
                if (m_SelectedIndex[i] == 1)
                {
                    j++;
                }
            }
            
            if (j == 0)
            {
                if (CommonClass.LannoVelLanguage.StartsWith("zh-CN"))
                {
                    MessageBox.Show("至少要保留一条数据!", "提示", MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("Please select at least one record!", "Tip", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }

            // The current-row box is filled only by code, so it holds a number. That number is
            // capped at the selected count: for example, row 7 with 4 selected rows becomes 4.
            this.m_CurrentDatabaseRecordIndex = int.Parse(this.m_txtSelectedRow.Text);
            if (m_CurrentDatabaseRecordIndex > j)
            {
                m_CurrentDatabaseRecordIndex = j;
            }
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void CancelClick(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// Shows the 1-based row number in each row header whenever the row's state changes.
        /// </summary>
        private void dgvDatabaseData_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            e.Row.HeaderCell.Value = String.Format("{0}", e.Row.Index + 1);
        }

        /// <summary>
        /// Keeps the current-row box at the 1-based number of the current row; find and OK both
        /// read that box.
        /// </summary>
        private void dgvDatabaseData_SelectionChanged(object sender, EventArgs e)
        {
            if (m_CurrentRowIndex != this.dgvDatabaseData.CurrentRow.Index)
            {
                m_CurrentRowIndex = this.dgvDatabaseData.CurrentRow.Index;
                this.m_txtSelectedRow.Text = (m_CurrentRowIndex + 1).ToString();

            }
        }

        /// <summary>
        /// Looks for the search text as a case-sensitive substring in any cell, including the check
        /// column. The 1-based number in the row box equals the 0-based index of the next row, so
        /// the search starts just after the current row. A first pass with no hit wraps to row 0
        /// for one more pass. A miss that started at row 0 shows "nothing found". The search button
        /// is disabled while the scan runs.
        /// </summary>
        private void find()
        {
            if (this.m_txtSearchwords.TextLength > 0)
            {
                this.m_cmdSearch.Enabled = false;
                findIndex = int.Parse(this.m_txtSelectedRow.Text);
                // Runs at most two passes: one from the start row and, after a miss, one from row
                // 0.
                while (true)
                {
                    int index = -1;
                    for (int m = findIndex; m < this.dgvDatabaseData.Rows.Count; m++)
                    {
                        for (int n = 0; n < this.dgvDatabaseData.Columns.Count; n++)
                        {
                            object obj = this.dgvDatabaseData.Rows[m].Cells[n].Value;
                            if ((obj != null) && obj.ToString().Contains(this.m_txtSearchwords.Text))
                            {
                                index = m;
                                findIndex = m + 1;
                                if (findIndex != this.dgvDatabaseData.Rows.Count)
                                {
                                    break;
                                }
                                findIndex = 0;
                                break;
                            }
                        }
                        // A cell in row m matched, so the outer row scan stops here.
                        if (index == m)
                        {
                            break;
                        }
                    }

                    if (index > -1)
                    {
                        // Makes the found row current and selected, then shows its 1-based number,
                        // so the next search continues from below it.
                        this.m_CurrentDatabaseRecordIndex = index + 1;
                        this.dgvDatabaseData.CurrentCell = dgvDatabaseData.Rows[m_CurrentDatabaseRecordIndex - 1].Cells[0];
                        this.dgvDatabaseData.Rows[m_CurrentDatabaseRecordIndex-1].Selected = true;
                        this.m_txtSelectedRow.Text = this.m_CurrentDatabaseRecordIndex.ToString();
                        break;
                    }
                    else
                    {
                        // findIndex changes only on a hit, so 0 here means this pass already began
                        // at the top and nothing matched anywhere.
                        if (findIndex == 0)
                        {
                            if (CommonClass.LannoVelLanguage.StartsWith("zh-CN"))
                            {
                                MessageBox.Show("没有记录可匹配您的关键字!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("Find nothing.", "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                        else
                        {
                            findIndex = 0;
                        }
                    }
                }
                this.m_cmdSearch.Enabled = true;

            }
        }

        private void m_cmdSearch_Click(object sender, EventArgs e)
        {
            find();
        }

        /// <summary>
        /// Enter runs the search. Space toggles the selected rows only while the search box is
        /// empty, so spaces can still be typed inside search terms.
        /// </summary>
        private void m_txtSearchwords_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                find();
            }
            else if (e.KeyCode == Keys.Space && this.m_txtSearchwords.TextLength == 0)
            {
                SelectCurrentItem();
            }
        }

        /// <summary>
        /// Uses a hit test on the grid. RowIndex -1 with column 0 is the header of the check
        /// column, and clicking it checks or clears all rows depending on flag. The loop runs to
        /// RowCount and writes the flag list at each position, so the list must be at least as long
        /// as the grid.
        /// </summary>
        private void dgvDatabaseData_MouseUp(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hitTestInfo = this.dgvDatabaseData.HitTest(e.X, e.Y);
            int nrowindex = hitTestInfo.RowIndex;
            int ncolindex = hitTestInfo.ColumnIndex;
            //全选,重点在此
            if (nrowindex == -1 && ncolindex == 0)
            {
                if (flag)
                {
                    for (int lop = 0; lop < dgvDatabaseData.RowCount; lop++)
                    {
                        dgvDatabaseData.Rows[lop].Cells[0].Value = "";
                        m_SelectedIndex[lop] = 0;
                    }
                    flag = false;
                }
                else
                {
                    for (int lop = 0; lop < dgvDatabaseData.RowCount; lop++)
                    {
                        dgvDatabaseData.Rows[lop].Cells[0].Value = "√";
                        m_SelectedIndex[lop] = 1;
                    }
                    flag = true;
                }
                setSelectedRows();

                return;
            }
            // A click on a data cell in column 0 toggles every selected row. With full-row
            // selection that is the clicked row plus any rows selected with it.
            if ((nrowindex > -1) && (ncolindex == 0) && (dgvDatabaseData.SelectedRows.Count > 0))
            {
                SelectCurrentItem();
               
            }            
        }

        /// <summary>
        /// Space on the focused search button toggles the selected rows, just as it does in the
        /// grid.
        /// </summary>
        private void m_cmdSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                SelectCurrentItem();
            }
        }

        /// <summary>
        /// Space in the grid toggles the check mark of each selected row.
        /// </summary>
        private void dgvDatabaseData_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                SelectCurrentItem();
            }            
        }

        /// <summary>
        /// Flips each selected row: a null or empty cell becomes "√" with flag 1, and any other
        /// value becomes empty with flag 0. The flag is found by row.Index, which matches list
        /// order because sorting is off. The ranges text is then rebuilt in its normal form.
        /// </summary>
        private void SelectCurrentItem()
        {
            foreach (DataGridViewRow row in this.dgvDatabaseData.SelectedRows)
            {
                object str = row.Cells[0].Value;
                if (str == null)
                {
                    row.Cells[0].Value = "√";
                    m_SelectedIndex[row.Index] = 1;
                }
                else
                {
                    if (string.Compare(str.ToString(), "") == 0)
                    {
                        row.Cells[0].Value = "√";
                        m_SelectedIndex[row.Index] = 1;
                    }
                    else
                    {
                        row.Cells[0].Value = "";
                        m_SelectedIndex[row.Index] = 0;
                        flag = false;
                    }
                }
            }

            setSelectedRows();
        }



        #endregion


    }
}
