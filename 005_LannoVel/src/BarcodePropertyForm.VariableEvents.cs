/*
 * These are the event handlers that keep the variable list Pt7NqeVXfD in step with the controls
 * that edit the selected row of C1fV2PAmyg. Each handler turns that row's Tag into an int id and
 * puts it in a small matcher object. The matcher's predicate is passed to FindIndex to find the
 * variable. The handler then reads the entry, changes it and stores it back in the list. Variables
 * that have a sharename can be referenced by several rows, and sharetimes counts how many. When a
 * row moves to another variable, its Tag is changed to that variable's id. A variable whose count
 * falls below 1 is removed from the list, and its name is removed from the share combo QNgN89fE2u.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LannoVel
{
    public partial class BarcodePropertyForm : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFormatComboPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Enter is claimed as an input key only while gXwN33M6Yg's text contains the marker
            // string. The control then receives Enter itself instead of having it handled as a
            // dialog key, such as the form's accept button. In all other cases Enter keeps its
            // normal handling.
            if (this.gXwN33M6Yg.Text.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25156)) != -1)
            {
                if (e.KeyCode == Keys.Return)
                {
                    e.IsInputKey = true;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress reports Ctrl+A as character 1, so this gives text boxes select-all.
            if (e.KeyChar == (char)1)
            {
                ((TextBox)sender).SelectAll();
                // Marking the key handled stops the control character from being processed any
                // further.
                e.Handled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDataTextChanged(object sender, EventArgs e)
        {
            // This does nothing unless a row is selected. The row's second column mirrors the data
            // box.
            if (this.C1fV2PAmyg.SelectedItems.Count > 0)
            {
                iNkyc6YYrUdaMSQawYE matcher = new iNkyc6YYrUdaMSQawYE();
                this.C1fV2PAmyg.SelectedItems[0].SubItems[1].Text = this.sGNNckgZgq.Text;
                // The row's Tag holds the variable id that the matcher's predicate searches for.
                matcher.SxJLraeUoe = Convert.ToInt32(this.C1fV2PAmyg.SelectedItems[0].Tag);
                int index = this.Pt7NqeVXfD.FindIndex(new Predicate<CommonClass.Variable>(matcher.E6WLpmgMeP));
                if (index == -1)
                {
                    // If no variable has that id, a message is shown and the list is left as it
                    // was.
                    MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25168));
                    return;
                }
                // The entry is read, changed and stored back, so the list holds the new data
                // whether Variable is a value type or a reference type.
                CommonClass.Variable variable = this.Pt7NqeVXfD[index];
                variable.data = this.sGNNckgZgq.Text;
                this.Pt7NqeVXfD[index] = variable;

                // A shared variable is used by every row whose Tag carries its id, so each of
                // those rows shows the new text. For example, with rows tagged 7, 3 and 7 and row
                // 7 being edited, the first and third rows are updated.
                if (variable.sharename.Length > 0)
                {
                    foreach (ListViewItem item in this.C1fV2PAmyg.Items)
                    {
                        int itemId = Convert.ToInt32(item.Tag);
                        if (matcher.SxJLraeUoe == itemId)
                        {
                            item.SubItems[1].Text = this.sGNNckgZgq.Text;
                        }
                    }
                }

                // UpdateVariable is called only after the list and the rows have both been
                // updated.
                UpdateVariable();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDateTimeTypeChanged(object sender, EventArgs e)
        {
            zSW9fIYM9eYWhHfbwF4 matcher = new zSW9fIYM9eYWhHfbwF4();
            matcher.JHmLkunD9K = Convert.ToInt32(this.C1fV2PAmyg.SelectedItems[0].Tag);
            int index = this.Pt7NqeVXfD.FindIndex(new Predicate<CommonClass.Variable>(matcher.uuNL6d3J48));
            if (index == -1)
            {
                MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23504));
                return;
            }
            CommonClass.Variable variable = this.Pt7NqeVXfD[index];
            // The combo's index is stored, not its text.
            variable.datetimetype = this.TJIVBla6F6.SelectedIndex;
            this.Pt7NqeVXfD[index] = variable;
            string text = this.TJIVBla6F6.Text;
            // The data box gets the combo text up to the first occurrence of the marker string. If
            // the marker is absent, it gets the whole text.
            if (text.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3616)) != -1)
            {
                text = text.Substring(0, text.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3616)));
            }
            this.sGNNckgZgq.Text = text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnShareNameChanged(object sender, EventArgs e)
        {
            // A non-empty share name means the row is to be shared under that name.
            if (this.QNgN89fE2u.Text.Length > 0) //共享开启时
            {
                // This is a name the combo does not list yet, so it is added to the combo first.
                if (!this.QNgN89fE2u.Items.Contains(this.QNgN89fE2u.Text))
                {
                    G6nCy4Ykpp09d5kOr8X matcher = new G6nCy4Ykpp09d5kOr8X();
                    this.QNgN89fE2u.Items.Add(this.QNgN89fE2u.Text);
                    matcher.fBAL9XnCAD = Convert.ToInt32(this.C1fV2PAmyg.SelectedItems[0].Tag);
                    int index = this.Pt7NqeVXfD.FindIndex(new Predicate<CommonClass.Variable>(matcher.AHBLRjhX5n));
                    if (index == -1)
                    {
                        MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25182));
                        return;
                    }
                    else
                    {
                        CommonClass.Variable current = this.Pt7NqeVXfD[index];
                        // An unshared variable simply takes the new name and counts itself as one
                        // user.
                        if (current.sharename.Length == 0)
                        {
                            current.sharename = this.QNgN89fE2u.Text;
                            current.sharetimes++;
                            this.Pt7NqeVXfD[index] = current;
                        }
                        else
                        {
                            // The variable already belongs to another share, so the row leaves
                            // that share. The old variable loses one user and is removed, along
                            // with its name, once no users remain.
                            current.sharetimes--;
                            if (current.sharetimes < 1)
                            {
                                this.QNgN89fE2u.Items.Remove(current.sharename);
                                this.Pt7NqeVXfD.RemoveAt(index); //如果已经没有共享了，就删除该索引
                            }
                            else
                            {
                                this.Pt7NqeVXfD[index] = current;
                            }

                            // A fresh variable holding the new name is built from the current
                            // control values, with a count of 1. For example, a row shared as "A"
                            // with sharetimes 2 that is renamed "B" leaves A at 1 and creates B at
                            // 1.
                            CommonClass.Variable shared = new CommonClass.Variable();
                            shared.type = this.H36N7SNkQo.SelectedIndex;
                            shared.id = NewVariableId();
                            shared.status = 0;
                            shared.sharename = this.QNgN89fE2u.Text;
                            shared.sharetimes = 1;
                            shared.data = this.sGNNckgZgq.Text;
                            shared.serialtype = 0;
                            shared.serialstep = 1;
                            shared.fixedlength = 0;
                            shared.serialchars = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(0);
                            shared.databasefield = this.UjCNOKVVDV.SelectedIndex;
                            shared.keyboardprompt = "";
                            shared.datetimetype = this.TJIVBla6F6.SelectedIndex;
                            shared.datetimeoffset = 0;
                            this.Pt7NqeVXfD.Add(shared);

                            // Retagging makes the row point at the new variable from now on.
                            this.C1fV2PAmyg.SelectedItems[0].Tag = shared.id;
                        }
                    }
                }
                else
                {
                    // The typed name already exists, so the row joins that share instead of
                    // creating one.
                    Wj7UVcYAqLNl5Qeqrqs matcher = new Wj7UVcYAqLNl5Qeqrqs();
                    matcher.JcJL7VWgZO = Convert.ToInt32(this.C1fV2PAmyg.SelectedItems[0].Tag);
                    int index = this.Pt7NqeVXfD.FindIndex(new Predicate<CommonClass.Variable>(matcher.OidLaYUDHk));
                    CommonClass.Variable current = this.Pt7NqeVXfD[index];

                    // Nothing happens when the row is already on this name.
                    if (string.Compare(Pt7NqeVXfD[index].sharename, this.QNgN89fE2u.Text) != 0)
                    {
                        // If the row was shared, its old variable loses one user. The decremented
                        // copy is written back before the next search.
                        if (Pt7NqeVXfD[index].sharename.Length > 0)
                        {
                            current.sharetimes--;
                            this.Pt7NqeVXfD[index] = current;
                        }

                        // When EqualByName finds a variable, that variable gains a user and the
                        // row is retagged to it. Its type, date format, database field and data
                        // are then loaded into the controls.
                        index = this.Pt7NqeVXfD.FindIndex(new Predicate<CommonClass.Variable>(EqualByName));
                        if (index > -1)
                        {
                            current = this.Pt7NqeVXfD[index];
                            current.sharetimes++;
                            this.Pt7NqeVXfD[index] = current;
                            this.C1fV2PAmyg.SelectedItems[0].Tag = current.id;
                            this.H36N7SNkQo.SelectedIndex = current.type;
                            // Type index 2 restores the date/time format. Type index 3 restores
                            // the database field, but only when that index exists in the field
                            // combo.
                            if (this.H36N7SNkQo.SelectedIndex == 2)
                            {
                                this.TJIVBla6F6.SelectedIndex = current.datetimetype;
                            }
                            else if (this.H36N7SNkQo.SelectedIndex == 3 && this.UjCNOKVVDV.Items.Count > current.databasefield)
                            {
                                this.UjCNOKVVDV.SelectedIndex = current.databasefield;
                            }
                            this.sGNNckgZgq.Text = current.data;
                        }

                        // The row's previous variable is looked up again. It is dropped if it was
                        // unshared or if no users remain, and a named one also loses its combo
                        // entry.
                        index = this.Pt7NqeVXfD.FindIndex(new Predicate<CommonClass.Variable>(matcher.dfALva42Kg));
                        if (index > -1)
                        {
                            if (this.Pt7NqeVXfD[index].sharename.Length == 0 || this.Pt7NqeVXfD[index].sharetimes < 1)
                            {
                                if (this.Pt7NqeVXfD[index].sharetimes < 1 && this.Pt7NqeVXfD[index].sharename.Length > 0)
                                {
                                    this.QNgN89fE2u.Items.Remove(this.Pt7NqeVXfD[index].sharename);
                                }
                                this.Pt7NqeVXfD.RemoveAt(index); //如果已经没有共享了，就删除该索引

                                return;
                            }
                        }
                    }
                }
            }
            else  //共享关闭时
            {
                // With an empty share name, the row leaves any share it was part of.
                VGF4fJYrGd3xMamoqVT matcher = new VGF4fJYrGd3xMamoqVT();
                matcher.yLQLYwiTFb = Convert.ToInt32(this.C1fV2PAmyg.SelectedItems[0].Tag);
                int index = this.Pt7NqeVXfD.FindIndex(new Predicate<CommonClass.Variable>(matcher.kitLL32adC));
                if (index == -1)
                {
                    MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25220));
                    return;
                }
                CommonClass.Variable current = this.Pt7NqeVXfD[index];

                // An unshared variable is left as it is. Only a shared one is detached.
                if (current.sharename.Length > 0)
                {
                    // The share loses one user. It is deleted, along with its combo entry, when
                    // the count drops below 1.
                    current.sharetimes--;
                    if (current.sharetimes < 1)
                    {
                        if (current.sharename.Length > 0)
                        {
                            this.QNgN89fE2u.Items.Remove(current.sharename);
                        }
                        this.Pt7NqeVXfD.RemoveAt(index);
                    }
                    else
                    {
                        this.Pt7NqeVXfD[index] = current;
                    }
                    // The row gets its own unshared variable with sharetimes 0, built from the
                    // current control values, and is retagged to it.
                    CommonClass.Variable unshared = new CommonClass.Variable();
                    unshared.type = this.H36N7SNkQo.SelectedIndex;
                    unshared.id = NewVariableId();
                    unshared.status = 0;
                    unshared.sharename = "";
                    unshared.sharetimes = 0;
                    unshared.data = this.sGNNckgZgq.Text;
                    unshared.serialtype = 0;
                    unshared.serialstep = 1;
                    unshared.fixedlength = 0;
                    unshared.serialchars = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(0);
                    unshared.databasefield = this.UjCNOKVVDV.SelectedIndex;
                    unshared.keyboardprompt = "";
                    unshared.datetimetype = this.TJIVBla6F6.SelectedIndex;
                    unshared.datetimeoffset = 0;
                    this.Pt7NqeVXfD.Add(unshared);
                    this.C1fV2PAmyg.SelectedItems[0].Tag = unshared.id;
                }
            }
        }

        /// <summary>
        /// This is the same rejoin logic as the existing-name path of OnShareNameChanged. It runs
        /// when a name is picked from the combo, and the new target is found through EqualByNameU.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnShareNameSelectionChanged(object sender, EventArgs e)
        {
            d5iaFFY8ZQqi2ubP8cg matcher = new d5iaFFY8ZQqi2ubP8cg();
            matcher.EWwLuJa5dC = Convert.ToInt32(this.C1fV2PAmyg.SelectedItems[0].Tag);
            int index = this.Pt7NqeVXfD.FindIndex(new Predicate<CommonClass.Variable>(matcher.wdXLOfEr40));
            CommonClass.Variable current = this.Pt7NqeVXfD[index];

            if (string.Compare(Pt7NqeVXfD[index].sharename, this.QNgN89fE2u.Text) != 0)
            {
                if (Pt7NqeVXfD[index].sharename.Length > 0)
                {
                    // The old share loses one user before the row moves. The stored count is what
                    // the cleanup below checks.
                    current.sharetimes--;
                    this.Pt7NqeVXfD[index] = current;
                }

                index = this.Pt7NqeVXfD.FindIndex(new Predicate<CommonClass.Variable>(EqualByNameU));
                // The chosen share gains a user, and its settings replace what the controls show.
                if (index > -1)
                {
                    current = this.Pt7NqeVXfD[index];
                    current.sharetimes++;
                    this.Pt7NqeVXfD[index] = current;
                    this.C1fV2PAmyg.SelectedItems[0].Tag = current.id;
                    this.H36N7SNkQo.SelectedIndex = current.type;
                    if (this.H36N7SNkQo.SelectedIndex == 2)
                    {
                        this.TJIVBla6F6.SelectedIndex = current.datetimetype;
                    }
                    else if (this.H36N7SNkQo.SelectedIndex == 3 && this.UjCNOKVVDV.Items.Count > current.databasefield)
                    {
                        this.UjCNOKVVDV.SelectedIndex = current.databasefield;
                    }
                    this.sGNNckgZgq.Text = current.data;
                }

                // The row's previous variable is found again and removed if it was unshared or has
                // no users left.
                index = this.Pt7NqeVXfD.FindIndex(new Predicate<CommonClass.Variable>(matcher.cKsLFyRpLd));

                if (index > -1)
                {
                    if (this.Pt7NqeVXfD[index].sharename.Length == 0 || this.Pt7NqeVXfD[index].sharetimes < 1)
                    {
                        if (this.Pt7NqeVXfD[index].sharetimes < 1 && this.Pt7NqeVXfD[index].sharename.Length > 0)
                        {
                            this.QNgN89fE2u.Items.Remove(this.Pt7NqeVXfD[index].sharename);
                        }
                        this.Pt7NqeVXfD.RemoveAt(index);
                        return;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDataOptionsClick(object sender, EventArgs e)
        {
            VG0jVYY4YeDos5Av7wr matcher = new VG0jVYY4YeDos5Av7wr();
            matcher.Cm6LxQOYOV = Convert.ToInt32(this.C1fV2PAmyg.SelectedItems[0].Tag);
            int index = this.Pt7NqeVXfD.FindIndex(new Predicate<CommonClass.Variable>(matcher.u31LIGFViP));
            if (index == -1)
            {
                MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25260));
                return;
            }
            // The options dialog edits the selected row's variable modally.
            datachildoptionsForm optionsForm = new datachildoptionsForm();
            optionsForm.Variable = this.Pt7NqeVXfD[index];

            optionsForm.ShowDialog();
            // Only a Yes result writes the edited variable back. Any other result leaves the list
            // unchanged.
            if (optionsForm.DialogResult == DialogResult.Yes)
            {
                this.Pt7NqeVXfD[index] = optionsForm.Variable;
            }
        }
    }
}
