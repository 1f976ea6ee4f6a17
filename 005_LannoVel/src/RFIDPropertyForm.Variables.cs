/*
 * Keeps the selected variable's settings in step with two selectors: the type selector YrT6L0qcc9
 * and the field selector Yb66O4l3lw. When the type index changes, the first handler relabels the
 * selected row of the list GpT6XCmNMS. It then finds the matching CommonClass.Variable in
 * DW065PQdIj by the id in the row's Tag and stores the new type. Depending on the type, it shows a
 * date-format list, a column list built from the table FfM64Q0hWM, or neither. Indexes 4 and 5 are
 * checked against RFIDEncodertype and can be reset to 0 with an error message. When the field
 * index changes, the second handler stores it and shows that column's value from the current row
 * in Wji6umEDae.
 */
using System;
using System.Windows.Forms;

namespace LannoVel
{
    public partial class RFIDPropertyForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles a change of the type index. It relabels the selected row, updates the matching
        /// variable's type, shows or hides the extra selectors, checks indexes 4 and 5 against
        /// RFIDEncodertype, stores the text box content as the variable's data, and relabels rows
        /// that share the same id.
        /// </summary>
        private void typeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // With no row selected nothing happens, so a type change while the list has no
            // selection is not recorded anywhere.
            if (GpT6XCmNMS.SelectedItems.Count > 0)
            {
                int nID;
                // K9P6IkRso5 is enabled only for index 1; every other index, including -1 when the
                // selector is cleared, disables it.
                if (YrT6L0qcc9.SelectedIndex == 1)
                {
                    K9P6IkRso5.Enabled = true;
                }
                else
                    K9P6IkRso5.Enabled = false;
                // The first column of the selected row shows a localized label for the type: one
                // of two strings, picked by the language prefix test. For indexes 4 and 5 both
                // branches pick the same string. An index outside 0 to 5 leaves the label
                // unchanged.
                if (YrT6L0qcc9.SelectedIndex == 0)
                {
                    GpT6XCmNMS.SelectedItems[0].SubItems[0].Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23420) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23406);
                }
                else if (YrT6L0qcc9.SelectedIndex == 1)
                {
                    GpT6XCmNMS.SelectedItems[0].SubItems[0].Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23436) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23428);
                }
                else if (YrT6L0qcc9.SelectedIndex == 2)
                {
                    GpT6XCmNMS.SelectedItems[0].SubItems[0].Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23458) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23446);
                }
                else if (YrT6L0qcc9.SelectedIndex == 3)
                {
                    GpT6XCmNMS.SelectedItems[0].SubItems[0].Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23474) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23466);
                }
                else if (YrT6L0qcc9.SelectedIndex == 4)
                {
                    GpT6XCmNMS.SelectedItems[0].SubItems[0].Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23484) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23484);
                }
                else if (YrT6L0qcc9.SelectedIndex == 5)
                {
                    GpT6XCmNMS.SelectedItems[0].SubItems[0].Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23494) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23494);
                }
                // The Tag holds the id that links the list item to its Variable through
                // its id.
                nID = Convert.ToInt32(GpT6XCmNMS.SelectedItems[0].Tag);
                int nIndex;
                // FindIndex returns the position of the first variable whose id equals nID, or -1
                // when none matches.
                nIndex = DW065PQdIj.FindIndex(delegate(CommonClass.Variable variable)
                {
                    return variable.id == nID;
                });
                // With no matching variable a message is shown and the method returns before the
                // list is touched. The row label set above has already changed.
                if (nIndex == -1)
                {
                    System.Windows.Forms.MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114292));
                    return;
                }

                // The variable is read into v, changed, and written back at the same index further
                // down. If Variable is a value type, changes made to v alone would not reach the
                // list.
                CommonClass.Variable v = DW065PQdIj[nIndex];
                // The raw selector index is stored as the type, so the order of the selector's
                // entries defines what the values 0 to 5 mean.
                v.type = YrT6L0qcc9.SelectedIndex;
                if (YrT6L0qcc9.SelectedIndex == 2)
                {

                    // Index 2 shows the caption and the date-format list and hides the column
                    // list.
                    Yuh6Yo8nvq.Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23558) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23540);
                    Yuh6Yo8nvq.Visible = true;
                    Yb66O4l3lw.Visible = false;
                    rBN69V7w39.Visible = true;
                    // The clock is read once so that every entry below describes the same instant.
                    System.DateTime dt = DateTime.Now;
                    rBN69V7w39.Items.Clear();
                    // Both language branches add 20 entries built from the same date parts in the
                    // same order. An index stored in datetimetype therefore means the same parts
                    // whichever language is active, and a new format must be added at the same
                    // position in both lists.
                    if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                    {
                        rBN69V7w39.Items.Add(dt.Year.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23572)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23584) + dt.Month.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23590) + dt.Day.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23596));
                        rBN69V7w39.Items.Add(dt.Year.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23572)) + dt.Month.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + dt.Day.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)));
                        // Substring(2, 2) takes the last two characters of a four-character
                        // formatted year. The formatted year needs at least four characters, or
                        // Substring throws.
                        rBN69V7w39.Items.Add(dt.Year.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23572)).Substring(2, 2) + dt.Month.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + dt.Day.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)));
                        rBN69V7w39.Items.Add(dt.Year.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23572)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3492) + dt.Month.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3492) + dt.Day.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)));
                        rBN69V7w39.Items.Add(dt.Year.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23572)));
                        rBN69V7w39.Items.Add(dt.Year.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23572)).Substring(2, 2) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23602));
                        // Substring(3, 1) takes the fourth character of the formatted year, again
                        // needing at least four characters.
                        rBN69V7w39.Items.Add(dt.Year.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23572)).Substring(3, 1) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23620));
                        rBN69V7w39.Items.Add(dt.Month.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23638));
                        rBN69V7w39.Items.Add(dt.Month.ToString("") + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23656));
                        rBN69V7w39.Items.Add(dt.Day.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23678));
                        rBN69V7w39.Items.Add(dt.Day.ToString("") + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23696));
                        rBN69V7w39.Items.Add(dt.Hour.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4652) + dt.Minute.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4652) + dt.Second.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)));
                        rBN69V7w39.Items.Add(dt.Hour.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23718));
                        rBN69V7w39.Items.Add(dt.Hour.ToString("") + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23736));
                        rBN69V7w39.Items.Add(dt.Minute.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23758));
                        rBN69V7w39.Items.Add(dt.Minute.ToString("") + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23776));
                        rBN69V7w39.Items.Add(dt.Second.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23798));
                        rBN69V7w39.Items.Add(dt.Second.ToString("") + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23816));
                        // The week number comes from CommonClass.GetWeekOfYear rather than from
                        // dt, and it is requested once per entry.
                        rBN69V7w39.Items.Add(CommonClass.GetWeekOfYear().ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23838));
                        rBN69V7w39.Items.Add(CommonClass.GetWeekOfYear().ToString("") + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23862));
                    }
                    else
                    {
                        rBN69V7w39.Items.Add(dt.Year.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23572)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3492) + dt.Month.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3492) + dt.Day.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23890));
                        rBN69V7w39.Items.Add(dt.Year.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23572)) + dt.Month.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + dt.Day.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)));
                        rBN69V7w39.Items.Add(dt.Year.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23572)).Substring(2, 2) + dt.Month.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + dt.Day.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)));
                        rBN69V7w39.Items.Add(dt.Year.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23572)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3492) + dt.Month.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3492) + dt.Day.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)));
                        rBN69V7w39.Items.Add(dt.Year.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23572)));
                        rBN69V7w39.Items.Add(dt.Year.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23572)).Substring(2, 2) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23926));
                        rBN69V7w39.Items.Add(dt.Year.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23572)).Substring(3, 1) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23960));
                        rBN69V7w39.Items.Add(dt.Month.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23994));
                        rBN69V7w39.Items.Add(dt.Month.ToString("") + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24030));
                        rBN69V7w39.Items.Add(dt.Day.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24070));
                        rBN69V7w39.Items.Add(dt.Day.ToString("") + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24102));
                        rBN69V7w39.Items.Add(dt.Hour.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4652) + dt.Minute.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4652) + dt.Second.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)));
                        rBN69V7w39.Items.Add(dt.Hour.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24138));
                        rBN69V7w39.Items.Add(dt.Hour.ToString("") + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24172));
                        rBN69V7w39.Items.Add(dt.Minute.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24210));
                        rBN69V7w39.Items.Add(dt.Minute.ToString("") + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24250));
                        rBN69V7w39.Items.Add(dt.Second.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24294));
                        rBN69V7w39.Items.Add(dt.Second.ToString("") + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24334));
                        rBN69V7w39.Items.Add(CommonClass.GetWeekOfYear().ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3622)) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24378));
                        rBN69V7w39.Items.Add(CommonClass.GetWeekOfYear().ToString("") + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24428));
                    }
                    // The first format is selected and its index, 0, is stored as the variable's
                    // date-time type. The list is never empty here, since 20 entries were just
                    // added.
                    rBN69V7w39.SelectedIndex = 0;
                    v.datetimetype = rBN69V7w39.SelectedIndex;
                }
                else if (YrT6L0qcc9.SelectedIndex == 3)
                {

                    // Index 3 shows the caption and the column list and hides the date-format
                    // list.
                    Yuh6Yo8nvq.Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24508) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24482);
                    Yuh6Yo8nvq.Visible = true;
                    Yb66O4l3lw.Visible = true;
                    rBN69V7w39.Visible = false;
                    // When FfM64Q0hWM is null, the column list keeps whatever items it had and
                    // databasefield is left unchanged.
                    if (FfM64Q0hWM != null)
                    {
                        Yb66O4l3lw.Items.Clear();
                        // One entry is added per column, in column order, so an entry's index is
                        // the column ordinal read by fieldComboBox_SelectedIndexChanged.
                        for (int i = 0; i < FfM64Q0hWM.Columns.Count; i++)
                        {
                            Yb66O4l3lw.Items.Add(FfM64Q0hWM.Columns[i].Caption);

                        }
                        // Selecting entry 0 needs the table to have at least one column. The first
                        // column's index, 0, is then stored as the variable's field.
                        Yb66O4l3lw.SelectedIndex = 0;
                        v.databasefield = Yb66O4l3lw.SelectedIndex;
                    }
                }
                else
                {
                    // Every other index hides the caption and both extra selectors.
                    Yuh6Yo8nvq.Visible = false;
                    Yb66O4l3lw.Visible = false;
                    rBN69V7w39.Visible = false;
                }
                // Index 4 is refused when RFIDEncodertype is -1 or 0 and accepted for any other
                // value. For example, -1 lands here, 0 lands in the next check, and 1 passes both.
                // In this -1 case Hqq63hDZhx is also moved to index 1.
                if (YrT6L0qcc9.SelectedIndex == 4 && RFIDEncodertype == -1)
                {
                    // The selector is reset to 0 before returning. On WinForms list controls this
                    // change raises SelectedIndexChanged again, so the nested call handles index 0
                    // and writes that type back.
                    YrT6L0qcc9.SelectedIndex = 0;
                    System.Windows.Forms.MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24602) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24524), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(80010), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    Hqq63hDZhx.SelectedIndex = 1;
                    return;
                }

                // RFIDEncodertype 0 refuses index 4 with a different message and no change to
                // Hqq63hDZhx.
                if (YrT6L0qcc9.SelectedIndex == 4 && RFIDEncodertype == 0)
                {
                    YrT6L0qcc9.SelectedIndex = 0;
                    System.Windows.Forms.MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24774) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24652), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(80010), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                // For index 4, a text box holding exactly the string from entry 92368 is replaced
                // by the string from entry 24848. Any other text is kept.
                if (YrT6L0qcc9.SelectedIndex == 4 && Wji6umEDae.Text == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(92368))
                {
                    Wji6umEDae.Text = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24848);
                }

                // Index 5 with RFIDEncodertype -1 is refused the same way as index 4, including
                // the move of Hqq63hDZhx to index 1.
                if (YrT6L0qcc9.SelectedIndex == 5 && RFIDEncodertype == -1)
                {
                    YrT6L0qcc9.SelectedIndex = 0;
                    System.Windows.Forms.MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24602) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24524), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(80010), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    Hqq63hDZhx.SelectedIndex = 1;
                    return;
                }
                // Index 5 is accepted only when RFIDEncodertype is 0, the reverse of index 4. For
                // example, a value of 2 allows index 4 but refuses index 5.
                if (YrT6L0qcc9.SelectedIndex == 5 && RFIDEncodertype != 0)
                {
                    YrT6L0qcc9.SelectedIndex = 0;
                    System.Windows.Forms.MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25032) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(24910), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(80010), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                // For index 5, the same text is replaced by the string from entry 25104 instead.
                if (YrT6L0qcc9.SelectedIndex == 5 && Wji6umEDae.Text == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(92368))
                {
                    Wji6umEDae.Text = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25104);
                }
                // The data is taken after any replacement above, so a replaced default is what
                // gets stored.
                v.data = Wji6umEDae.Text;
                // Writing v back at nIndex is the only place this handler stores its changes. The
                // returns above leave this call's changes unwritten.
                DW065PQdIj[nIndex] = v;

                // A non-empty sharename makes every row whose Tag id equals nID take the same
                // label. The mapping below must match the one used for the selected row.
                if (v.sharename.Length > 0)
                {
                    foreach (ListViewItem item in GpT6XCmNMS.Items)
                    {
                        // Convert.ToInt32 turns a null Tag into 0 and throws on text that is not a
                        // number.
                        int id = Convert.ToInt32(item.Tag);
                        if (nID == id)
                        {
                            if (YrT6L0qcc9.SelectedIndex == 0)
                            {
                                item.SubItems[0].Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23420) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23406);
                            }
                            else if (YrT6L0qcc9.SelectedIndex == 1)
                            {
                                item.SubItems[0].Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23436) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23428);
                            }
                            else if (YrT6L0qcc9.SelectedIndex == 2)
                            {
                                item.SubItems[0].Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23458) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23446);
                            }
                            else if (YrT6L0qcc9.SelectedIndex == 3)
                            {
                                item.SubItems[0].Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23474) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23466);
                            }
                            else if (YrT6L0qcc9.SelectedIndex == 4)
                            {
                                item.SubItems[0].Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23484) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23484);
                            }
                            else if (YrT6L0qcc9.SelectedIndex == 5)
                            {
                                item.SubItems[0].Text = CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23494) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23494);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Handles a change of the field index. It stores the index on the selected row's variable
        /// and shows that column's value from the current row of FfM64Q0hWM in Wji6umEDae.
        /// </summary>
        private void fieldComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nID;

            // This reads the first selected row without checking the count, so a row must be
            // selected when the field index changes.
            nID = Convert.ToInt32(GpT6XCmNMS.SelectedItems[0].Tag);
            int nIndex;
            nIndex = DW065PQdIj.FindIndex(delegate(CommonClass.Variable variable)
            {
                return variable.id == nID;
            });
            if (nIndex == -1)
            {
                // With no variable matching the id, a message is shown and nothing is stored or
                // displayed.
                System.Windows.Forms.MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114336));
                return;
            }
            CommonClass.Variable v = DW065PQdIj[nIndex];
            // The index is stored before the -1 check, so a cleared field selector stores -1.
            v.databasefield = Yb66O4l3lw.SelectedIndex;
            DW065PQdIj[nIndex] = v;
            if (Yb66O4l3lw.SelectedIndex > -1)
            {
                // VV16cAyojg is used as a 1-based row number: a value of 1 reads row 0. It must
                // lie between 1 and the row count, and FfM64Q0hWM must not be null here.
                object objValue = FfM64Q0hWM.Rows[VV16cAyojg - 1][Yb66O4l3lw.SelectedIndex];
                // A DBNull cell clears the text box. Any other value is shown through its ToString
                // text.
                if (objValue != DBNull.Value)
                {
                    // The value is shown in its text form, whatever the column type,
                    // and DBNull shows as empty text.
                    Wji6umEDae.Text = objValue.ToString();
                }
                else
                    Wji6umEDae.Text = "";
            }
        }
    }

}
