/*
 * Validates the dialog's inputs when OK is pressed, prunes and shares the edited variables, then
 * copies the controls' values into RFIDObject and closes with DialogResult.Yes; Cancel closes with
 * DialogResult.No and writes nothing back. The validation chain stops at the first failing check,
 * shows a message that depends on the language, moves focus or selection to a control and returns,
 * so nothing is written unless all checks pass. The other handlers keep controls consistent while
 * the user edits: the data type combo shows or hides the text encoding controls, three key filters
 * limit typing to a fixed character set, and the lock-setting combos and kill-password checkboxes
 * enable or disable the password inputs that OK later validates. Two helpers make deep copies by a
 * BinaryFormatter round trip.
 */
namespace LannoVel
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public partial class RFIDPropertyForm : Form
    {
        /// <summary>
        /// Runs its checks in a fixed order and returns at the first failure, so a user who fixes
        /// one error may see the next one on the following click. Only after every check passes
        /// does it filter DW065PQdIj against the connected items in GpT6XCmNMS, push shared
        /// variables into other label objects, copy the control values into RFIDObject and close
        /// the form. A disabled box skips its check, because each guarded test requires Enabled
        /// first, and UpdatePasswordControls and KillPassword_CheckedChanged decide which password
        /// boxes are enabled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OkButton_Click(object b, EventArgs c)
        {
            // Wji6umEDae and sHx61YaK0t are tested whether or not they are enabled, and both use
            // the same pair of messages for an empty field.
            if (this.Wji6umEDae.TextLength == 0)
            {
                // The message and caption pair depends on whether LannoVelLanguage starts with
                // the given prefix; every check below uses the same switch.
                if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                {
                    MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114520), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21122), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114542), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25754), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                this.Wji6umEDae.Focus();
                return;
            }

            // uHkkhNO6iN is required only while it is enabled.
            if (this.uHkkhNO6iN.Enabled && this.uHkkhNO6iN.TextLength == 0)
            {
                if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                {
                    MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114600), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21122), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114618), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25754), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                this.uHkkhNO6iN.Focus();
                return;
            }

            // The three password boxes kp4kwbbfNJ, fspkU9b45d and M3IkBBpMtl each need at least 8
            // characters while enabled and share one pair of messages. For example, a 7-character
            // entry fails and an 8-character one passes.
            if (this.kp4kwbbfNJ.Enabled && this.kp4kwbbfNJ.TextLength < 8)
            {
                if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                {
                    MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114666), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21122), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114686), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25754), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                this.kp4kwbbfNJ.Focus();
                return;
            }

            if (this.fspkU9b45d.Enabled && this.fspkU9b45d.TextLength < 8)
            {
                if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                {
                    MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114666), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21122), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114686), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25754), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                this.fspkU9b45d.Focus();
                return;
            }

            if (this.M3IkBBpMtl.Enabled && this.M3IkBBpMtl.TextLength < 8)
            {
                if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                {
                    MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114666), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21122), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114686), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25754), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                this.M3IkBBpMtl.Focus();
                return;
            }

            if (this.sHx61YaK0t.TextLength == 0)
            {
                if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                {
                    MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114520), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21122), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114542), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25754), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                this.Wji6umEDae.Focus();
                return;
            }

            // Which content rule applies to sHx61YaK0t depends on EA06gLQVn8. Index 1 requires
            // Regex.IsMatch against a fixed pattern and index 2 requires one of two fixed
            // prefixes. Any other index accepts any text that passed the non-empty check above.
            if (this.EA06gLQVn8.SelectedIndex == 1)
            {
                string pattern = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114744);

                if (!Regex.IsMatch(this.sHx61YaK0t.Text, pattern))
                {
                    if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                    {
                        MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114774), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21122), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114848), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25754), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    // Resets Hqq63hDZhx to index 0 before moving focus to Wji6umEDae, so the error
                    // returns the user to that selection.
                    this.Hqq63hDZhx.SelectedIndex = 0;
                    this.Wji6umEDae.Focus();
                    return;
                }
            }
            else if (this.EA06gLQVn8.SelectedIndex == 2)
            {
                if (!this.sHx61YaK0t.Text.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(87576))
                    && !this.sHx61YaK0t.Text.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(87594)))
                {
                    if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                    {
                        MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114984), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21122), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(115114), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25754), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    this.Hqq63hDZhx.SelectedIndex = 0;
                    this.Wji6umEDae.Focus();
                    return;
                }
            }

            // When H0tkcuP3gp is at index 3, the integer in uHkkhNO6iN must be at least 4; for
            // example, 3 fails and 4 passes. On failure the box is reset to a fixed text,
            // Hqq63hDZhx moves to index 1 and the box gets focus.
            if (this.H0tkcuP3gp.SelectedIndex == 3 && int.Parse(this.uHkkhNO6iN.Text) < 4)
            {
                if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                {
                    MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(115292), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21122), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(115336), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25754), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                this.Hqq63hDZhx.SelectedIndex = 1;
                this.uHkkhNO6iN.Text = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3794);
                this.uHkkhNO6iN.Focus();
                return;
            }

            // A path in RRUkamTQTv is needed only when both VBwkk4Sa13 and J8Zkv4ERxE are checked.
            // With either one unchecked, an empty path is accepted and stored as is.
            if (this.VBwkk4Sa13.Checked && this.J8Zkv4ERxE.Checked && this.RRUkamTQTv.TextLength == 0)
            {
                if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                {
                    MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(115492), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21122), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(null, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(115518), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25754), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                this.Hqq63hDZhx.SelectedIndex = 1;
                this.RRUkamTQTv.Focus();
                return;
            }

            // This flag can only turn enable on; when it is false, the existing value of
            // RFIDObject.enable is left unchanged.
            if (this.MoB6B87Fod)
            {
                this.RFIDObject.enable = true;
            }

            string str = "";

            // Builds a list of item tags, each followed by the separator. For example, tags 3 and
            // 7 give "3", separator, "7", separator. The split below then yields ["3","7"],
            // because RemoveEmptyEntries drops the empty piece after the last separator and any
            // piece from an empty tag. The full string, including the trailing separator, is later
            // stored in datachild_IDs.
            foreach (ListViewItem item1 in this.GpT6XCmNMS.Items)
            {
                str += item1.Tag + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4158);
            }

            string[] sStrConnectID = str.Split(new string[] { agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4158) }, System.StringSplitOptions.RemoveEmptyEntries);

            // Walks DW065PQdIj backwards so that removing an entry does not shift the indexes
            // still to be visited. A variable is kept only if its id, as a string, compares equal
            // to one of the connected IDs. For example, ids 3, 5 and 7 against ["3","7"] leave 3
            // and 7.
            for (int i = this.DW065PQdIj.Count - 1; i >= 0; i--)
            {
                CommonClass.Variable deleteVariableitem = this.DW065PQdIj[i];
                bool isfind = false;

                for (int j = 0; j < sStrConnectID.Length; j++)
                {
                    string connectID = sStrConnectID[j];

                    if (string.Compare(connectID, this.DW065PQdIj[i].id.ToString()) == 0)
                    {
                        isfind = true;
                        break;
                    }
                }

                if (!isfind)
                {
                    this.DW065PQdIj.Remove(deleteVariableitem);
                }
            }

            // Each kept variable with a non-empty sharename replaces every variable with the same
            // sharename in the other label objects of LabelObjectList. RFIDObject itself is
            // skipped by comparing ids. An empty sharename never matches, since both sides must be
            // non-empty.
            foreach (CommonClass.Variable variableitem in this.DW065PQdIj)
            {
                if (variableitem.sharename.Length > 0)
                {
                    foreach (LabelObject labelobjectitem in this.LabelObjectList)
                    {
                        if (labelobjectitem.id != this.RFIDObject.id)
                        {
                            for (int i = 0; i < labelobjectitem.Variables.Count; i++)
                            {
                                CommonClass.Variable labelvariableitem = labelobjectitem.Variables[i];

                                if (labelvariableitem.sharename.Length > 0)
                                {
                                    if (string.Compare(variableitem.sharename, labelvariableitem.sharename) == 0)
                                    {
                                        // The target's own id is saved and put back, so the
                                        // replaced entry keeps its original id while taking every
                                        // other value from the edited variable.
                                        int id = labelvariableitem.id;

                                        labelvariableitem = variableitem;
                                        labelvariableitem.id = id;

                                        labelobjectitem.Variables[i] = labelvariableitem;
                                    }
                                }
                            }
                        }
                    }
                }
            }


            // Assigned after the pruning and sharing steps above, so only variables whose ids were
            // found among the connected items are stored.
            this.RFIDObject.Variables = this.DW065PQdIj;

            this.RFIDObject.datachild_IDs = str;

            // Combo and checkbox states are stored as raw SelectedIndex values and Checked flags,
            // so their meaning depends on the order of items in each control.
            this.RFIDObject.RFIDEncodertype = this.H0tkcuP3gp.SelectedIndex;

            this.RFIDObject.RFIDDatablock = this.JNP6Klw7K9.SelectedIndex;

            this.RFIDObject.RFIDDatatype = this.EA06gLQVn8.SelectedIndex;

            this.RFIDObject.DataAlignment = this.dCskHXanou.SelectedIndex;

            this.RFIDObject.RFIDTextencoding = this.Xs46tHj1Cc.SelectedIndex;

            // The up-down values are decimals, and the cast to int drops any fractional part; for
            // example, 2.7 becomes 2.
            this.RFIDObject.RFIDerrortimes = (int)this.DJj6DYMFKr.Value;
            // Parsed from the same box that was checked above for emptiness while enabled and for
            // its minimum under encoder type 3.
            this.RFIDObject.HFstartblock = int.Parse(this.uHkkhNO6iN.Text);
            this.RFIDObject.HFmodulepower = this.C4YkXhFtUl.SelectedIndex;
            this.RFIDObject.HFlocklabel = this.lWLkFnaOYq.Checked;
            this.RFIDObject.HFlabeltype = this.kXGkOGvVkE.SelectedIndex;
            this.RFIDObject.HFreadverifylabel = this.fJmku1aEjI.Checked;

            this.RFIDObject.ReadIDOnly = this.VBwkk4Sa13.Checked;

            this.RFIDObject.ReadIDOnly_type = this.JqBkRZjxVd.SelectedIndex;

            this.RFIDObject.ReadIDProcess = this.tnkkLk4Sn8.SelectedIndex;

            this.RFIDObject.ReadIDSave2File = this.J8Zkv4ERxE.Checked;
            this.RFIDObject.ReadIDSave2File_path = this.RRUkamTQTv.Text;

            this.RFIDObject.ReadIDTimeout = (int)this.P3okr8W1Pe.Value;

            this.RFIDObject.RFIDepccontrol = this.CO16WBCyTd.SelectedIndex;
            this.RFIDObject.RFIDusercontrol = this.VBm6zQjAt8.SelectedIndex;
            this.RFIDObject.RFIDtidcontrol = this.zyL6d7VGnK.SelectedIndex;
            this.RFIDObject.RFIDaccesspwdcontrol = this.eoQkfCI0WK.SelectedIndex;
            this.RFIDObject.RFIDaccesspwdcontrol = this.eoQkfCI0WK.SelectedIndex;
            this.RFIDObject.RFIDkillpwdcontrol = this.WM3kyKAn5d.SelectedIndex;

            // The password texts are stored as typed, even when their boxes are disabled or the
            // database option is checked. The from-database flags and field indexes are saved next
            // to them.
            this.RFIDObject.RFIDaccessnewpwd = this.kp4kwbbfNJ.Text;
            this.RFIDObject.RFIDaccessoldpwd = this.fspkU9b45d.Text;
            this.RFIDObject.usekillpwd = this.aQpkjeS1Tl.Checked;
            this.RFIDObject.RFIDkillpwd = this.M3IkBBpMtl.Text;

            this.RFIDObject.accesspwdfromdatabase = this.VGgkP0TZGq.Checked;
            this.RFIDObject.accesspwdfield = this.O3EkGoCFRF.SelectedIndex;
            this.RFIDObject.oldpwdfromdatabase = this.jJWkeCeFoN.Checked;
            this.RFIDObject.oldpwdfield = this.KSikQ5QlbK.SelectedIndex;
            this.RFIDObject.killpwdfromdatabase = this.Xcvkoi85qY.Checked;
            this.RFIDObject.killpwdfield = this.lHNkIqLBDN.SelectedIndex;
            this.RFIDObject.Datalengthdoublewords = this.bbskAtBRoY.Checked;

            // The form's own fields are set only while VBwkk4Sa13 is enabled. With ReadIDOnly
            // checked, they get the same values just stored in RFIDObject; with it unchecked, only
            // RFIDEncodertype changes, to -1. When VBwkk4Sa13 is disabled, the form's fields keep
            // their previous values.
            if (this.VBwkk4Sa13.Enabled)   // readidonly
                {
                if (this.RFIDObject.ReadIDOnly)
                {
                    this.RFIDEncodertype = this.H0tkcuP3gp.SelectedIndex;
                    this.ReadIDOnly_type = this.JqBkRZjxVd.SelectedIndex;
                    this.RFIDerrortimes = (int)this.DJj6DYMFKr.Value;
                    this.HFmodulepower = this.C4YkXhFtUl.SelectedIndex;
                    this.ReadIDTimeout = (int)this.P3okr8W1Pe.Value;
                    this.ReadIDSave2File = this.J8Zkv4ERxE.Checked;
                    this.ReadIDSave2File_path = this.RRUkamTQTv.Text;
                }
                else
                {
                    this.RFIDEncodertype = -1;
                }
            }

            // Setting DialogResult before Close lets the code that showed the dialog read Yes as
            // the outcome.
            this.DialogResult = DialogResult.Yes;

            this.Close();
        }

        /// <summary>
        /// Leaves RFIDObject and the form's fields untouched and reports No, so edits made in the
        /// dialog are not written back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CancelButton_Click(object b, EventArgs c)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// Copies source by serializing it into a memory stream with BinaryFormatter, rewinding and
        /// deserializing, so the result shares no references with source. Every type in the object
        /// graph must be serializable, or Serialize throws. The Seek is needed because Serialize
        /// leaves the position at the end, where Deserialize would find no data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private T DeepClone<T>(T source)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(stream, source);
                stream.Seek(0, SeekOrigin.Begin);
                Object newobject = bf.Deserialize(stream);
                stream.Close();

                return (T)newobject;
            }
        }

        /// <summary>
        /// Same serialize, rewind and deserialize round trip as DeepClone, but without the generic
        /// cast, so the caller gets an object and must cast it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private object DeepCloneObject(object b)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(stream, b);
                stream.Seek(0, SeekOrigin.Begin);
                Object newobject = bf.Deserialize(stream);
                stream.Close();
                return newobject;
            }
        }

        /// <summary>
        /// Indexes 0 and 3 of EA06gLQVn8 show f5Z68AcRjA and Xs46tHj1Cc, and any other index hides
        /// both. Xs46tHj1Cc's SelectedIndex is still saved as RFIDTextencoding on OK while it is
        /// hidden.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DataTypeComboBox_SelectedIndexChanged(object b, EventArgs c)
        {
            if (this.EA06gLQVn8.SelectedIndex == 0 || this.EA06gLQVn8.SelectedIndex == 3)
            {
                this.f5Z68AcRjA.Visible = true;
                this.Xs46tHj1Cc.Visible = true;
            }
            else
            {
                this.f5Z68AcRjA.Visible = false;
                this.Xs46tHj1Cc.Visible = false;
            }
        }

        /// <summary>
        /// Sets Handled to reject a key when its uppercase form is absent from a fixed character
        /// set. Character 8 (backspace) passes regardless, so deleting still works. An accepted key
        /// is replaced by its uppercase form; for example, a lowercase letter from the set is
        /// entered as uppercase. FilterKeyPress2 and FilterKeyPress3 carry the identical logic.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FilterKeyPress1(object b, KeyPressEventArgs c)
        {
            if (agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(66430).IndexOf(char.ToUpper(c.KeyChar)) < 0 && c.KeyChar != 8)
            {
                c.Handled = true;
            }
            else
            {
                c.KeyChar = System.Convert.ToChar(c.KeyChar.ToString().ToUpper());
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FilterKeyPress2(object b, KeyPressEventArgs c)
        {
            if (agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(66430).IndexOf(char.ToUpper(c.KeyChar)) < 0 && c.KeyChar != 8)
            {
                c.Handled = true;
            }
            else
            {
                c.KeyChar = System.Convert.ToChar(c.KeyChar.ToString().ToUpper());
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FilterKeyPress3(object b, KeyPressEventArgs c)
        {
            if (agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(66430).IndexOf(char.ToUpper(c.KeyChar)) < 0 && c.KeyChar != 8)
            {
                c.Handled = true;
            }
            else
            {
                c.KeyChar = System.Convert.ToChar(c.KeyChar.ToString().ToUpper());
            }
        }

        /// <summary>
        /// M3IkBBpMtl can be typed in only when aQpkjeS1Tl is checked and Xcvkoi85qY is not;
        /// checking Xcvkoi85qY disables it and enables lHNkIqLBDN instead. With aQpkjeS1Tl
        /// unchecked, all three are disabled, which also skips the 8-character check on M3IkBBpMtl
        /// in OkButton_Click.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void KillPassword_CheckedChanged(object b, EventArgs c)
        {
            this.M3IkBBpMtl.Enabled = this.aQpkjeS1Tl.Checked && !this.Xcvkoi85qY.Checked;
            this.Xcvkoi85qY.Enabled = this.aQpkjeS1Tl.Checked;
            this.lHNkIqLBDN.Enabled = this.aQpkjeS1Tl.Checked && this.Xcvkoi85qY.Checked;
        }

        /// <summary>
        /// LockSettingChanged1 to LockSettingChanged5 each rebuild the whole password state through
        /// UpdatePasswordControls, so a change in any lock combo refreshes both password groups.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LockSettingChanged1(object b, EventArgs c)
        {
            this.UpdatePasswordControls();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LockSettingChanged2(object b, EventArgs c)
        {
            this.UpdatePasswordControls();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LockSettingChanged3(object b, EventArgs c)
        {
            this.UpdatePasswordControls();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LockSettingChanged4(object b, EventArgs c)
        {
            this.UpdatePasswordControls();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LockSettingChanged5(object b, EventArgs c)
        {
            this.UpdatePasswordControls();
        }

        /// <summary>
        /// Derives which password inputs are enabled from the five lock combos CO16WBCyTd,
        /// VBm6zQjAt8, zyL6d7VGnK, eoQkfCI0WK and WM3kyKAn5d. Any combo at index 1, 3, 5 or 6
        /// enables the group saved as the new access password, and any combo at 2, 4, 5 or 6
        /// enables the group saved as the old one. So 5 or 6 enables both groups, and 0 in all five
        /// disables both.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdatePasswordControls()
        {
            if (this.CO16WBCyTd.SelectedIndex == 1
                || this.CO16WBCyTd.SelectedIndex == 3
                || this.CO16WBCyTd.SelectedIndex == 5
                || this.CO16WBCyTd.SelectedIndex == 6
                || this.VBm6zQjAt8.SelectedIndex == 1
                || this.VBm6zQjAt8.SelectedIndex == 3
                || this.VBm6zQjAt8.SelectedIndex == 5
                || this.VBm6zQjAt8.SelectedIndex == 6
                || this.zyL6d7VGnK.SelectedIndex == 1
                || this.zyL6d7VGnK.SelectedIndex == 3
                || this.zyL6d7VGnK.SelectedIndex == 5
                || this.zyL6d7VGnK.SelectedIndex == 6
                || this.eoQkfCI0WK.SelectedIndex == 1
                || this.eoQkfCI0WK.SelectedIndex == 3
                || this.eoQkfCI0WK.SelectedIndex == 5
                || this.eoQkfCI0WK.SelectedIndex == 6
                || this.WM3kyKAn5d.SelectedIndex == 1
                || this.WM3kyKAn5d.SelectedIndex == 3
                || this.WM3kyKAn5d.SelectedIndex == 5
                || this.WM3kyKAn5d.SelectedIndex == 6)
            {
                // Within an enabled group, the database checkbox decides between the typed box and
                // the field combo; for example, checking VGgkP0TZGq disables kp4kwbbfNJ and
                // enables O3EkGoCFRF.
                this.kp4kwbbfNJ.Enabled = !this.VGgkP0TZGq.Checked;
                this.VGgkP0TZGq.Enabled = true;
                this.O3EkGoCFRF.Enabled = this.VGgkP0TZGq.Checked;
            }
            else
            {
                // Disabling kp4kwbbfNJ here also skips its 8-character check in OkButton_Click.
                this.kp4kwbbfNJ.Enabled = false;
                this.VGgkP0TZGq.Enabled = false;
                this.O3EkGoCFRF.Enabled = false;
            }

            if (this.CO16WBCyTd.SelectedIndex == 2
                || this.CO16WBCyTd.SelectedIndex == 4
                || this.CO16WBCyTd.SelectedIndex == 5
                || this.CO16WBCyTd.SelectedIndex == 6
                || this.VBm6zQjAt8.SelectedIndex == 2
                || this.VBm6zQjAt8.SelectedIndex == 4
                || this.VBm6zQjAt8.SelectedIndex == 5
                || this.VBm6zQjAt8.SelectedIndex == 6
                || this.zyL6d7VGnK.SelectedIndex == 2
                || this.zyL6d7VGnK.SelectedIndex == 4
                || this.zyL6d7VGnK.SelectedIndex == 5
                || this.zyL6d7VGnK.SelectedIndex == 6
                || this.eoQkfCI0WK.SelectedIndex == 2
                || this.eoQkfCI0WK.SelectedIndex == 4
                || this.eoQkfCI0WK.SelectedIndex == 5
                || this.eoQkfCI0WK.SelectedIndex == 6
                || this.WM3kyKAn5d.SelectedIndex == 2
                || this.WM3kyKAn5d.SelectedIndex == 4
                || this.WM3kyKAn5d.SelectedIndex == 5
                || this.WM3kyKAn5d.SelectedIndex == 6)
            {
                this.fspkU9b45d.Enabled = !this.jJWkeCeFoN.Checked;
                this.jJWkeCeFoN.Enabled = true;
                this.KSikQ5QlbK.Enabled = this.jJWkeCeFoN.Checked;
            }
            else
            {
                // Same rule for the old-password group: fspkU9b45d is disabled and its length
                // check in OkButton_Click is skipped when no combo is at 2, 4, 5 or 6.
                this.fspkU9b45d.Enabled = false;
                this.jJWkeCeFoN.Enabled = false;
                this.KSikQ5QlbK.Enabled = false;
            }
        }
    }
}
