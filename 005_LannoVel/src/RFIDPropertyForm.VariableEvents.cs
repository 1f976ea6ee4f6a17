/*
 * Keeps the selected row of GpT6XCmNMS and the variable list DW065PQdIj in step as the user edits
 * a variable's data, date-time index, share name or options. Each row carries a variable id in its
 * Tag. Every handler finds the matching entry with FindIndex, changes fields and stores the entry
 * back at the same index. A share name lets several rows point at one entry: their Tags hold the
 * same id, sharetimes counts those rows, and UCv6vawwVZ lists the names in use. When a row leaves
 * or joins a share, the old entry's count drops and the entry is removed once no row uses it, and
 * the row's Tag moves to the joined or newly built entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static LannoVel.CommonClass;

namespace LannoVel
{
    public partial class RFIDPropertyForm : Form
    {
        /// <summary>
        /// Copies the text box into the selected row's second column and into the variable's data
        /// field.
        /// </summary>
        private void textBoxData_TextChanged(object sender, EventArgs e)
        {
            // Nothing happens when no row is selected.
            if (this.GpT6XCmNMS.SelectedItems.Count > 0)
            {
                int selectedId = Convert.ToInt32(this.GpT6XCmNMS.SelectedItems[0].Tag);
                this.GpT6XCmNMS.SelectedItems[0].SubItems[1].Text = this.Wji6umEDae.Text;

                int index = DW065PQdIj.FindIndex(
                    delegate(CommonClass.Variable v)
                    {
                        return selectedId == v.id;
                    }
                );

                // A Tag id with no matching entry stops here with an error message, and the list
                // is left unchanged.
                if (index == -1)
                {
                    MessageBox.Show("没找到变量，请报告制作商修正！");
                    return;
                }

                CommonClass.Variable variable = DW065PQdIj[index];
                variable.data = this.Wji6umEDae.Text;
                // Storing the entry back at the same index keeps DW065PQdIj in step with the edit.
                DW065PQdIj[index] = variable;

                if (variable.sharename.Length > 0)
                {
                    // Rows of one share hold the same id, so each of them gets the new text. For
                    // example, with rows tagged 5, 7 and 5 and selectedId 5, the first and third
                    // rows change.
                    foreach (ListViewItem item in this.GpT6XCmNMS.Items)
                    {
                        int itemId = Convert.ToInt32(item.Tag);
                        if (selectedId == itemId)
                        {
                            item.SubItems[1].Text = this.Wji6umEDae.Text;
                        }
                    }
                }

                // Called only after the entry has been stored back in DW065PQdIj.
                FillCurrentDatas();
            }
        }

        /// <summary>
        /// Stores the chosen date-time index on the selected variable and shows the combo's text,
        /// cut at its first hyphen, in the data text box.
        /// </summary>
        private void comboBoxDateTimeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedId = Convert.ToInt32(this.GpT6XCmNMS.SelectedItems[0].Tag);
            int index = DW065PQdIj.FindIndex(
               delegate(CommonClass.Variable v)
               {
                   return selectedId == v.id;
               }
             );

            if (index == -1)
            {
                MessageBox.Show("没找到变量，请报告制作商修正！");
                return;
            }

            CommonClass.Variable variable = DW065PQdIj[index];
            variable.datetimetype = this.rBN69V7w39.SelectedIndex;
            DW065PQdIj[index] = variable;

            string text = this.rBN69V7w39.Text;
            // Text "ab-cd" becomes "ab", and text without a hyphen is used whole.
            if (text.IndexOf("-") != -1)
            {
                text = text.Substring(0, text.IndexOf("-"));
            }
            this.Wji6umEDae.Text = text;
        }

        /// <summary>
        /// Applies the share name in UCv6vawwVZ when focus leaves it. There are three cases: an
        /// unlisted name starts a new share, a listed name joins that share, and an empty box
        /// detaches the row into a standalone variable.
        /// </summary>
        private void comboBoxShareName_Leave(object sender, EventArgs e)
        {
            if (this.UCv6vawwVZ.Text.Length > 0)
            {
                if (!this.UCv6vawwVZ.Items.Contains(this.UCv6vawwVZ.Text))
                {
                    // The name is added to the list before the lookup, so it stays listed even if
                    // the lookup then fails.
                    this.UCv6vawwVZ.Items.Add(this.UCv6vawwVZ.Text);
                    int selectedId = Convert.ToInt32(this.GpT6XCmNMS.SelectedItems[0].Tag);
                    int index = DW065PQdIj.FindIndex(
                     delegate(CommonClass.Variable v)
                     {
                         return selectedId == v.id;
                     }
                    );
                    if (index == -1)
                    {
                        MessageBox.Show("没找到变量，请报告制作商修正！");
                        return;
                    }
                    CommonClass.Variable current = DW065PQdIj[index];
                    // An unshared variable takes the new name, and its sharetimes rises by one
                    // from its current value.
                    if (current.sharename.Length == 0)
                    {
                        current.sharename = this.UCv6vawwVZ.Text;
                        current.sharetimes++;
                        DW065PQdIj[index] = current;
                        return;
                    }
                    else
                    {
                        // The variable was shared under another name, so this row leaves that
                        // share. If sharetimes was 2, it drops to 1 and the entry stays for the
                        // other row. If it was 1, it drops to 0, and both the old name and the
                        // entry are removed.
                        current.sharetimes--;
                        if (current.sharetimes < 1)
                        {
                            this.UCv6vawwVZ.Items.Remove(current.sharename);
                            DW065PQdIj.RemoveAt(index);
                        }
                        else
                        {
                            DW065PQdIj[index] = current;
                        }
                        // Builds a fresh entry for the new name with a count of 1. Type, data,
                        // database field and date-time index come from the form's current
                        // controls, and the other fields get fixed defaults.
                        CommonClass.Variable shared = default(CommonClass.Variable);
                        shared.type = this.YrT6L0qcc9.SelectedIndex;
                        shared.id = NextVariableId();
                        shared.status = 0;
                        shared.sharename = this.UCv6vawwVZ.Text;
                        shared.sharetimes = 1;
                        shared.data = this.Wji6umEDae.Text;
                        shared.serialtype = 0;
                        shared.serialstep = 1;
                        shared.fixedlength = 0;
                        shared.serialchars = "0123456789";
                        shared.databasefield = this.Yb66O4l3lw.SelectedIndex;
                        shared.keyboardprompt = "";
                        shared.datetimetype = this.rBN69V7w39.SelectedIndex;
                        shared.datetimeoffset = 0;
                        DW065PQdIj.Add(shared);
                        // Retagging points the row at the new entry, so later lookups by Tag find
                        // it.
                        this.GpT6XCmNMS.SelectedItems[0].Tag = shared.id;
                    }
                }
                else
                {
                    int selectedId = Convert.ToInt32(this.GpT6XCmNMS.SelectedItems[0].Tag);
                    int index = DW065PQdIj.FindIndex(
                     delegate(CommonClass.Variable v)
                     {
                         return selectedId == v.id;
                     }

                    );
                    CommonClass.Variable variable = DW065PQdIj[index];
                    // Nothing changes when the row already uses this name.
                    if (string.Compare(variable.sharename, this.UCv6vawwVZ.Text) != 0)
                    {
                        //消减先前变量的共享和相应数值占用
                        if (variable.sharename.Length > 0)
                        {
                            variable.sharetimes--;
                            DW065PQdIj[index] = variable;
                        }

                        // Finds the entry carrying the chosen name; FindIndex returns the lowest
                        // index when several match.
                        index = DW065PQdIj.FindIndex(
                                    delegate(CommonClass.Variable v)
                                    {
                                        return string.Compare(v.sharename, UCv6vawwVZ.Text) == 0;
                                    }
                        );

                        if (index > -1)
                        {
                            variable = DW065PQdIj[index];
                            variable.sharetimes++;
                            DW065PQdIj[index] = variable;

                            // The row adopts the shared entry: its Tag, type, data and, for type 2
                            // the date-time combo or for type 3 the database field combo, are
                            // loaded from that entry.
                            this.GpT6XCmNMS.SelectedItems[0].Tag = variable.id;
                            this.YrT6L0qcc9.SelectedIndex = variable.type;
                            if (this.YrT6L0qcc9.SelectedIndex == 2)
                            {
                                this.rBN69V7w39.SelectedIndex = variable.datetimetype;
                            }
                            else if (this.YrT6L0qcc9.SelectedIndex == 3)
                            {
                                this.Yb66O4l3lw.SelectedIndex = variable.databasefield;
                            }
                            this.Wji6umEDae.Text = variable.data;
                        }

                        // Looks up the row's previous entry again by the saved id, because index
                        // now refers to the shared entry.
                        index = DW065PQdIj.FindIndex(
                                      delegate(CommonClass.Variable v)
                                      {
                                          return selectedId == v.id;
                                      }
                        );
                        // The previous entry is dropped if it was never shared, since only this
                        // row used it, or if its count has fallen below 1. In the second case its
                        // name is also removed from UCv6vawwVZ.
                        if (index > -1 && (DW065PQdIj[index].sharename.Length == 0 || DW065PQdIj[index].sharetimes < 1))
                        {
                            if (DW065PQdIj[index].sharetimes < 1 && DW065PQdIj[index].sharename.Length > 0)
                            {
                                this.UCv6vawwVZ.Items.Remove(DW065PQdIj[index].sharename);
                            }
                            DW065PQdIj.RemoveAt(index);
                        }
                    }
                }
            }
            else
            {
                // With an empty box, the row leaves its current share, if it has one.
                int selectedId = Convert.ToInt32(this.GpT6XCmNMS.SelectedItems[0].Tag);
                int index = DW065PQdIj.FindIndex(
                                   delegate(CommonClass.Variable v)
                                   {
                                       return selectedId == v.id;
                                   }
                       );


                if (index == -1)
                {
                    MessageBox.Show("没找到变量，请报告制作商修正！");
                    return;
                }

                CommonClass.Variable current = DW065PQdIj[index];
                // An unshared variable needs no change.
                if (current.sharename.Length == 0) return;

                //消减先前源的占用
                current.sharetimes--;
                // The old share loses this row. At a count of 0, both its name and its entry are
                // removed.
                if (current.sharetimes < 1)
                {
                    this.UCv6vawwVZ.Items.Remove(current.sharename);
                    DW065PQdIj.RemoveAt(index);
                }
                else
                {
                    DW065PQdIj[index] = current;
                }

                // The row gets its own entry with no share name and a count of 0, so later edits
                // reach only this row.
                CommonClass.Variable standalone = default(CommonClass.Variable);
                standalone.type = this.YrT6L0qcc9.SelectedIndex;
                standalone.id = NextVariableId();
                standalone.status = 0;
                standalone.sharename = "";
                standalone.sharetimes = 0;
                standalone.data = this.Wji6umEDae.Text;
                standalone.serialtype = 0;
                standalone.serialstep = 1;
                standalone.fixedlength = 0;
                standalone.serialchars = "0123456789";
                standalone.databasefield = this.Yb66O4l3lw.SelectedIndex;
                standalone.keyboardprompt = "";
                standalone.datetimetype = this.rBN69V7w39.SelectedIndex;
                standalone.datetimeoffset = 0;
                DW065PQdIj.Add(standalone);
                this.GpT6XCmNMS.SelectedItems[0].Tag = standalone.id;
            }

        }

        /// <summary>
        /// Does the same as the listed-name case of comboBoxShareName_Leave, but when a name is
        /// picked from the list: the row leaves its old share and joins the first entry that
        /// carries the picked name.
        /// </summary>
        private void comboBoxShareName_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedId = Convert.ToInt32(this.GpT6XCmNMS.SelectedItems[0].Tag);
            int index = DW065PQdIj.FindIndex(
              delegate(CommonClass.Variable v)
              {
                  return selectedId == v.id;
              }
           );



            CommonClass.Variable variable = DW065PQdIj[index];

            if (string.Compare(variable.sharename, this.UCv6vawwVZ.Text) != 0)
            {
                //消减先前变量的共享和相应数值占用
                if (variable.sharename.Length > 0)
                {
                    variable.sharetimes--;
                    DW065PQdIj[index] = variable;
                }

                // The name match uses string.Compare, so an entry counts only when its sharename
                // equals the combo text exactly.
                index = DW065PQdIj.FindIndex(
                            delegate(CommonClass.Variable v)
                            {
                                return string.Compare(v.sharename, UCv6vawwVZ.Text) == 0;
                            }
                );

                if (index > -1)
                {
                    variable = DW065PQdIj[index];
                    variable.sharetimes++;
                    DW065PQdIj[index] = variable;

                    this.GpT6XCmNMS.SelectedItems[0].Tag = variable.id;
                    this.YrT6L0qcc9.SelectedIndex = variable.type;
                    if (this.YrT6L0qcc9.SelectedIndex == 2)
                    {
                        this.rBN69V7w39.SelectedIndex = variable.datetimetype;
                    }
                    else if (this.YrT6L0qcc9.SelectedIndex == 3)
                    {
                        this.Yb66O4l3lw.SelectedIndex = variable.databasefield;
                    }
                    this.Wji6umEDae.Text = variable.data;
                }

                index = DW065PQdIj.FindIndex(
                              delegate(CommonClass.Variable v)
                              {
                                  return selectedId == v.id;
                              }
                );
                if (index > -1)
                {
                    // The old entry is removed when it was unshared or no row uses it any more; a
                    // share name whose count reached 0 also leaves the combo.
                    if (DW065PQdIj[index].sharename.Length == 0 || DW065PQdIj[index].sharetimes < 1)
                    {
                        if (DW065PQdIj[index].sharetimes < 1 && DW065PQdIj[index].sharename.Length > 0)
                        {
                            this.UCv6vawwVZ.Items.Remove(DW065PQdIj[index].sharename);
                        }
                        DW065PQdIj.RemoveAt(index);
                    }
                }
            }
        }

        /// <summary>
        /// Acts only for type index 1. It opens datachildoptionsForm modally with the selected
        /// variable.
        /// </summary>
        private void ShowDataOptions(object sender, EventArgs e)
        {
            if (this.YrT6L0qcc9.SelectedIndex == 1)
            {
                int selectedId = Convert.ToInt32(this.GpT6XCmNMS.SelectedItems[0].Tag);
                int index = DW065PQdIj.FindIndex(
                 delegate(CommonClass.Variable v)
                 {
                     return selectedId == v.id;
                 }

                 );

                if (index == -1)
                {
                    MessageBox.Show("没找到变量，请报告制作商修正！");
                    return;
                }

                datachildoptionsForm optionsForm = new datachildoptionsForm();
                optionsForm.Variable = DW065PQdIj[index];
                optionsForm.ShowDialog();
                // The edited Variable is kept only when the dialog returns DialogResult.Yes; any
                // other result leaves the list entry as it was.
                if (optionsForm.DialogResult == DialogResult.Yes)
                {
                    DW065PQdIj[index] = optionsForm.Variable;
                }
            }
        }


    }
}
