/*
 * Keeps the form's variable list, its type combo box and its extra editing controls in step with
 * the variable entries stored in Pt7NqeVXfD. Choosing a type relabels the selected list row, finds
 * the matching entry by the id held in the row's Tag, sets its type and shows the controls that
 * type needs: a list of current date and time formats for index 2, or the column captions of
 * u1cNU6mJli for index 3. The RFID types 4 and 5 are first checked against RFIDEncodertype and are
 * refused with a message when it does not fit. The text of sGNNckgZgq is then saved as the entry's
 * data, and every list row with the same id is relabeled when the entry has a non-empty sharename.
 * Picking a database field stores the column index and shows that column's value from the current
 * row.
 */
using System;
using System.Windows.Forms;

namespace LannoVel
{
    public partial class BarcodePropertyForm : Form
    {
        /// <summary>
        /// Clicking on empty space in the list clears the selection. When nothing is selected, the
        /// pointer is over no item and an item still has focus, that focused item is selected
        /// again, so the type handler, which does nothing while no item is selected, still has a
        /// row to act on.
        /// </summary>
        private void variableListView_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.C1fV2PAmyg.SelectedItems.Count == 0 && this.C1fV2PAmyg.FocusedItem != null && this.C1fV2PAmyg.GetItemAt(e.X, e.Y) == null)
            {
                this.C1fV2PAmyg.FocusedItem.Selected = true;
            }
        }

        /// <summary>
        /// Type index 0 is Date, 1 Time, 2 title format, 3 database field, and 4 and 5 are the two
        /// RFID types. The label is written before any checks, so it is already changed even when
        /// an RFID type is refused further down.
        /// </summary>
        private void variableTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.C1fV2PAmyg.SelectedItems.Count > 0)
            {
                if (this.H36N7SNkQo.SelectedIndex == 0)
                {
                    this.C1fV2PAmyg.SelectedItems[0].SubItems[0].Text = (CommonClass.LannoVelLanguage.StartsWith("English") ? "Date" : "日期");
                }
                else if (this.H36N7SNkQo.SelectedIndex == 1)
                {
                    this.C1fV2PAmyg.SelectedItems[0].SubItems[0].Text = (CommonClass.LannoVelLanguage.StartsWith("English") ? "Time" : "时间");
                }
                else if (this.H36N7SNkQo.SelectedIndex == 2)
                {
                    this.C1fV2PAmyg.SelectedItems[0].SubItems[0].Text = (CommonClass.LannoVelLanguage.StartsWith("English") ? "Head Title" : "标题员");
                }
                else if (this.H36N7SNkQo.SelectedIndex == 3)
                {
                    this.C1fV2PAmyg.SelectedItems[0].SubItems[0].Text = (CommonClass.LannoVelLanguage.StartsWith("English") ? "Database Field" : "字段日期");
                }
                else if (this.H36N7SNkQo.SelectedIndex == 4)
                {
                    this.C1fV2PAmyg.SelectedItems[0].SubItems[0].Text = "读RFID";
                }
                else if (this.H36N7SNkQo.SelectedIndex == 5)
                {
                    this.C1fV2PAmyg.SelectedItems[0].SubItems[0].Text = "读RFID";
                }
                // The list row's Tag holds the entry's id, and the entry is then found by that id
                // rather than by its position in the list.
                int variableId = Convert.ToInt32(this.C1fV2PAmyg.SelectedItems[0].Tag);
                int index = this.Pt7NqeVXfD.FindIndex((CommonClass.Variable var) => var.id == variableId);
                // FindIndex returns -1 when no entry has this id; a message is shown and nothing
                // is stored.
                if (index == -1)
                {
                    MessageBox.Show("无此自动变量！");
                }
                else
                {
                    CommonClass.Variable variable = this.Pt7NqeVXfD[index];
                    // The type is set on the local variable only. Nothing reaches the list until
                    // the write-back further down, so an early return leaves the stored entry as
                    // it was.
                    variable.type = this.H36N7SNkQo.SelectedIndex;
                    if (this.H36N7SNkQo.SelectedIndex == 2)
                    {
                        this.Gj7NFHvsKD.Text = (CommonClass.LannoVelLanguage.StartsWith("English") ? "Enter title format:" : "输入标题格式:");
                        this.Gj7NFHvsKD.Visible = true;
                        this.UjCNOKVVDV.Visible = false;
                        this.TJIVBla6F6.Visible = true;
                        DateTime now = DateTime.Now;
                        // The list is cleared first, so choosing this type again rebuilds it
                        // rather than adding a second set of entries.
                        this.TJIVBla6F6.Items.Clear();
                        if (CommonClass.LannoVelLanguage.StartsWith("English"))
                        {
                            this.TJIVBla6F6.Items.Add(now.Year.ToString("D4") + "/" + now.Month.ToString("D2") + "/" + now.Day.ToString("D2") + " [YYYY/MM/DD]");
                            this.TJIVBla6F6.Items.Add(now.Year.ToString("D4") + now.Month.ToString("D2") + now.Day.ToString("D2"));
                            // Keeps the last two digits of the four-digit year, so a year string
                            // "abcd" gives "ab" dropped and "cd" kept, followed by month and day.
                            this.TJIVBla6F6.Items.Add(now.Year.ToString("D4").Substring(2, 2) + now.Month.ToString("D2") + now.Day.ToString("D2"));
                            this.TJIVBla6F6.Items.Add(now.Year.ToString("D4") + "-" + now.Month.ToString("D2") + "-" + now.Day.ToString("D2"));
                            this.TJIVBla6F6.Items.Add(now.Year.ToString("D4"));
                            this.TJIVBla6F6.Items.Add(now.Year.ToString("D4").Substring(2, 2) + "YY");
                            // Keeps only the last digit of the year; Substring(3, 1) reads the
                            // fourth character of the padded year.
                            this.TJIVBla6F6.Items.Add(now.Year.ToString("D4").Substring(3, 1) + "Y");
                            // "D2" pads to two digits, so month 3 gives "03MM", while the next
                            // item, with no format, gives "3M".
                            this.TJIVBla6F6.Items.Add(now.Month.ToString("D2") + "MM");
                            this.TJIVBla6F6.Items.Add(now.Month.ToString() + "M");
                            this.TJIVBla6F6.Items.Add(now.Day.ToString("D2") + "DD");
                            this.TJIVBla6F6.Items.Add(now.Day.ToString() + "D");
                            this.TJIVBla6F6.Items.Add(now.Hour.ToString("D2") + ":" + now.Minute.ToString("D2") + ":" + now.Second.ToString("D2"));
                            this.TJIVBla6F6.Items.Add(now.Hour.ToString("D2") + "h");
                            this.TJIVBla6F6.Items.Add(now.Hour.ToString() + "h");
                            this.TJIVBla6F6.Items.Add(now.Minute.ToString("D2") + "m");
                            this.TJIVBla6F6.Items.Add(now.Minute.ToString() + "m");
                            this.TJIVBla6F6.Items.Add(now.Second.ToString("D2") + "s");
                            this.TJIVBla6F6.Items.Add(now.Second.ToString() + "s");
                            // The week number comes from CommonClass.GetWeekOfYear, not from now,
                            // and is padded the same way as the month.
                            this.TJIVBla6F6.Items.Add(CommonClass.GetWeekOfYear().ToString("D2") + "WW");
                            this.TJIVBla6F6.Items.Add(CommonClass.GetWeekOfYear().ToString() + "W");
                        }
                        else
                        {
                            // Same order of formats as the English list, so a stored datetimetype
                            // index points to the same format in either language.
                            this.TJIVBla6F6.Items.Add(now.Year.ToString("D4") + "-" + now.Month.ToString("D2") + "-" + now.Day.ToString("D2") + "[YYYY年MM月DD日]");
                            this.TJIVBla6F6.Items.Add(now.Year.ToString("D4") + now.Month.ToString("D2") + now.Day.ToString("D2"));
                            this.TJIVBla6F6.Items.Add(now.Year.ToString("D4").Substring(2, 2) + now.Month.ToString("D2") + now.Day.ToString("D2"));
                            this.TJIVBla6F6.Items.Add(now.Year.ToString("D4") + "-" + now.Month.ToString("D2") + "-" + now.Day.ToString("D2"));
                            this.TJIVBla6F6.Items.Add(now.Year.ToString("D4"));
                            this.TJIVBla6F6.Items.Add(now.Year.ToString("D4").Substring(2, 2) + "年");
                            this.TJIVBla6F6.Items.Add(now.Year.ToString("D4").Substring(3, 1) + "年");
                            this.TJIVBla6F6.Items.Add(now.Month.ToString("D2") + "月");
                            this.TJIVBla6F6.Items.Add(now.Month.ToString() + "月");
                            this.TJIVBla6F6.Items.Add(now.Day.ToString("D2") + "日");
                            this.TJIVBla6F6.Items.Add(now.Day.ToString() + "日");
                            this.TJIVBla6F6.Items.Add(now.Hour.ToString("D2") + ":" + now.Minute.ToString("D2") + ":" + now.Second.ToString("D2"));
                            this.TJIVBla6F6.Items.Add(now.Hour.ToString("D2") + "时");
                            this.TJIVBla6F6.Items.Add(now.Hour.ToString() + "时");
                            this.TJIVBla6F6.Items.Add(now.Minute.ToString("D2") + "分");
                            this.TJIVBla6F6.Items.Add(now.Minute.ToString() + "分");
                            this.TJIVBla6F6.Items.Add(now.Second.ToString("D2") + "秒");
                            this.TJIVBla6F6.Items.Add(now.Second.ToString() + "秒");
                            this.TJIVBla6F6.Items.Add(CommonClass.GetWeekOfYear().ToString("D2") + "周");
                            this.TJIVBla6F6.Items.Add(CommonClass.GetWeekOfYear().ToString() + "周");
                        }
                        // The first format is selected and its index, 0, is stored as the default.
                        this.TJIVBla6F6.SelectedIndex = 0;
                        variable.datetimetype = this.TJIVBla6F6.SelectedIndex;
                    }
                    else if (this.H36N7SNkQo.SelectedIndex == 3)
                    {
                        this.Gj7NFHvsKD.Text = (CommonClass.LannoVelLanguage.StartsWith("English") ? "Database Field:" : "数据库字段：");
                        this.Gj7NFHvsKD.Visible = true;
                        this.UjCNOKVVDV.Visible = true;
                        this.TJIVBla6F6.Visible = false;
                        // With no table or no columns, the field list keeps its old items and
                        // databasefield is left unchanged.
                        if (this.u1cNU6mJli != null && this.u1cNU6mJli.Columns.Count > 0)
                        {
                            this.UjCNOKVVDV.Items.Clear();
                            for (int i = 0; i < this.u1cNU6mJli.Columns.Count; i++)
                            {
                                this.UjCNOKVVDV.Items.Add(this.u1cNU6mJli.Columns[i].Caption);
                            }
                            // Column 0 becomes the default field, and its index is stored in the
                            // entry.
                            this.UjCNOKVVDV.SelectedIndex = 0;
                            variable.databasefield = this.UjCNOKVVDV.SelectedIndex;
                        }
                    }
                    else
                    {
                        this.Gj7NFHvsKD.Visible = false;
                        this.UjCNOKVVDV.Visible = false;
                        this.TJIVBla6F6.Visible = false;
                    }
                    if (this.H36N7SNkQo.SelectedIndex == 4)
                    {
                        // A value of -1 means no usable RFID hardware. The type is set back to 0
                        // and the method returns before the write-back, so the entry keeps its
                        // earlier type.
                        if (this.RFIDEncodertype == -1)
                        {
                            this.H36N7SNkQo.SelectedIndex = 0;
                            MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("English") ? "Please check the settings to use this feature:\r\n1. No RFID Hardware installed.\r\n2. No RFID Hardware in use.\r\n3. RFID Hardware error." : "使用此功能请先检查设置：\r\n1.安装中未安装RFID读写器；\r\n2.使用中未安装RFID读写器；\r\n3.安装了错误的RFID读写器；", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        // For type 4 a value of 0 is refused as well, so only values other than -1
                        // and 0 get through.
                        if (this.RFIDEncodertype == 0)
                        {
                            this.H36N7SNkQo.SelectedIndex = 0;
                            MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("English") ? "Please install MID or OBID or ALR-H450 series(supporting MID or OBID protocol) RFID hardware firstly." : "使用前请先安装MID协议或OBID协议的RFID读写器，也可安装ALR-H450系列（支持MID协议或OBID协议）的RFID读写器.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        // A default data string is put in only when the box is empty, so text the
                        // user has already typed is kept.
                        if (this.sGNNckgZgq.Text == "")
                        {
                            this.sGNNckgZgq.Text = "\\r\\p0{RFIDRECEIVE1}";
                        }
                    }
                    else if (this.H36N7SNkQo.SelectedIndex == 5)
                    {
                        if (this.RFIDEncodertype == -1)
                        {
                            this.H36N7SNkQo.SelectedIndex = 0;
                            MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("English") ? "Please check the settings to use this feature:\r\n1. No RFID Hardware installed.\r\n2. No RFID Hardware in use.\r\n3. RFID Hardware error." : "使用此功能请先检查设置：\r\n1.安装中未安装RFID读写器；\r\n2.使用中未安装RFID读写器；\r\n3.安装了错误的RFID读写器；", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        // For type 5 any value other than 0 is refused, so after the -1 check only
                        // 0 gets through.
                        if (this.RFIDEncodertype != 0)
                        {
                            this.H36N7SNkQo.SelectedIndex = 0;
                            MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("English") ? "Please update RF_optionInstall and RF_componentInstall firstly,\r\nThen use Gen2 RFID Hardware to use the current feature." : "使用前请先更新RF_layerinstall和RF_X1piclayerinstall，\r\n然后安装Gen2 RFID读写器来使用此功能.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        if (this.sGNNckgZgq.Text == "")
                        {
                            this.sGNNckgZgq.Text = "\\r";
                        }
                    }
                    // The text box's contents are saved as data for every type, not only for the
                    // RFID types.
                    variable.data = this.sGNNckgZgq.Text;
                    // Writes the changed entry back to its place in the list, which makes the new
                    // type and data take effect.
                    this.Pt7NqeVXfD[index] = variable;
                    // When the entry has a sharename, all list rows with the same id are
                    // relabeled, the selected row among them, using the same table of labels as
                    // above.
                    if (variable.sharename.Length > 0)
                    {
                        foreach (ListViewItem listViewItem in this.C1fV2PAmyg.Items)
                        {
                            int itemId = Convert.ToInt32(listViewItem.Tag);
                            if (variableId == itemId)
                            {
                                if (this.H36N7SNkQo.SelectedIndex == 0)
                                {
                                    listViewItem.SubItems[0].Text = (CommonClass.LannoVelLanguage.StartsWith("English") ? "Date" : "日期");
                                }
                                else if (this.H36N7SNkQo.SelectedIndex == 1)
                                {
                                    listViewItem.SubItems[0].Text = (CommonClass.LannoVelLanguage.StartsWith("English") ? "Time" : "时间");
                                }
                                else if (this.H36N7SNkQo.SelectedIndex == 2)
                                {
                                    listViewItem.SubItems[0].Text = (CommonClass.LannoVelLanguage.StartsWith("English") ? "Head Title" : "标题员");
                                }
                                else if (this.H36N7SNkQo.SelectedIndex == 3)
                                {
                                    listViewItem.SubItems[0].Text = (CommonClass.LannoVelLanguage.StartsWith("English") ? "Database Field" : "字段日期");
                                }
                                else if (this.H36N7SNkQo.SelectedIndex == 4)
                                {
                                    listViewItem.SubItems[0].Text = "读RFID";
                                }
                                else if (this.H36N7SNkQo.SelectedIndex == 5)
                                {
                                    listViewItem.SubItems[0].Text = "读RFID";
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the chosen column index in the selected entry and then shows that column's value
        /// from the current data row in sGNNckgZgq.
        /// </summary>
        private void databaseFieldComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int variableId = Convert.ToInt32(this.C1fV2PAmyg.SelectedItems[0].Tag);
            int index = this.Pt7NqeVXfD.FindIndex((CommonClass.Variable var) => var.id == variableId);
            // As in the type handler, -1 means no entry has the row's id, so only a message is
            // shown.
            if (index == -1)
            {
                MessageBox.Show("无此自动变量！");
            }
            else
            {
                CommonClass.Variable variable = this.Pt7NqeVXfD[index];
                variable.databasefield = this.UjCNOKVVDV.SelectedIndex;
                this.Pt7NqeVXfD[index] = variable;
                // SelectedIndex is -1 when no field is chosen, and an empty table has no row to
                // read, so the preview is skipped in both cases.
                if (this.UjCNOKVVDV.SelectedIndex > -1 && this.u1cNU6mJli.Rows.Count > 0)
                {
                    // oJ6NnY56IM is used as a one-based row number, so a value of 1 reads row 0
                    // and the column is picked by the field index.
                    object obj = this.u1cNU6mJli.Rows[this.oJ6NnY56IM - 1][this.UjCNOKVVDV.SelectedIndex];
                    // A database null is shown as empty text; any other value is shown as its
                    // ToString(), and the return skips the clearing line.
                    if (obj != DBNull.Value)
                    {
                        this.sGNNckgZgq.Text = obj.ToString();
                        return;
                    }
                    this.sGNNckgZgq.Text = "";
                }
            }
        }
    }
}
