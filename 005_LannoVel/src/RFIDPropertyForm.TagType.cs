/*
 * Event handlers for an RFID settings form keep its controls consistent with two inputs: the
 * tag-type list H0tkcuP3gp and the check box VBwkk4Sa13. comboBoxTagType_SelectedIndexChanged and
 * checkBoxLock_CheckedChanged give J8E6TG71y5, IBI6GDIkvI and zhqkSgN0XJ the same enabled states
 * for each tag index, so the final state does not depend on which event fired last. Other handlers
 * send a tag command to the printer built from the selected indexes, reject OK when JqBkRZjxVd and
 * the tag type both hold a non-zero choice, and copy password values from row VV16cAyojg of the
 * table FfM64Q0hWM into text boxes. Paired check boxes switch input between a typed text box and a
 * column-picking list.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.ComponentModel;

namespace LannoVel
{
    public partial class RFIDPropertyForm : System.Windows.Forms.Form
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void comboBoxTagType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // lWLkFnaOYq and kXGkOGvVkE start each change unchecked and hidden. Only tag index 3,
            // handled further down, makes them visible again.
            lWLkFnaOYq.Checked = false;
            lWLkFnaOYq.Visible = false;
            kXGkOGvVkE.Visible = false;
            // Index 0 and every other index take separate paths here. A second index test at the
            // end of the method then sets the label text and the extra controls for indexes 2 and
            // 3.
            if (H0tkcuP3gp.SelectedIndex == 0)
            {
                // With tag index 0, tnkkLk4Sn8 falls back to its first entry.
                if (tnkkLk4Sn8.SelectedIndex > 0)
                {
                    tnkkLk4Sn8.SelectedIndex = 0;
                }

                // When VBwkk4Sa13 is checked, the three controls stay disabled whatever the tag
                // type. checkBoxLock_CheckedChanged applies the same rule, so changing the order
                // of events gives the same result.
                if (VBwkk4Sa13.Checked)
                {
                    J8E6TG71y5.Enabled = false;
                    IBI6GDIkvI.Enabled = false;
                    zhqkSgN0XJ.Enabled = false;
                }
                else
                {
                    J8E6TG71y5.Enabled = true;
                    IBI6GDIkvI.Enabled = true;
                    zhqkSgN0XJ.Enabled = false;
                    MxK6sBj8J1.Enabled = true;
                    JQjkCnLZmy.Enabled = false;
                    // This forces the second entry of EA06gLQVn8. The two extra attribute-area
                    // entries are then removed in whichever UI language is active, because tag
                    // index 3 may have added them earlier.
                    EA06gLQVn8.SelectedIndex = 1;
                    // The entry texts differ by language. The removal therefore checks the same
                    // language prefix that was used when the entries were added, and leaves the
                    // other language's strings untouched.
                    if (CommonClass.LannoVelLanguage.StartsWith("中文"))
                    {
                        if (EA06gLQVn8.Items.Contains("[Attribute_Area]添加[UII]数据_DOCS"))
                        {
                            EA06gLQVn8.Items.Remove("[Attribute_Area]添加[UII]数据_DOCS");
                        }
                        if (EA06gLQVn8.Items.Contains("[Attribute_Area]修改[UII]数据_DOCS"))
                        {
                            EA06gLQVn8.Items.Remove("[Attribute_Area]修改[UII]数据_DOCS");
                        }
                    }
                    else
                    {
                        if (EA06gLQVn8.Items.Contains("Attribute Area Add UII DOCS"))
                        {
                            EA06gLQVn8.Items.Remove("Attribute Area Add UII DOCS");
                        }
                        if (EA06gLQVn8.Items.Contains("Attribute Area Edit UII DOCS"))
                        {
                            EA06gLQVn8.Items.Remove("Attribute Area Edit UII DOCS");
                        }
                    }

                }

                // bbskAtBRoY is shown only for index 0 and fJmku1aEjI only for other indexes.
                // fJmku1aEjI is also unchecked so that no hidden selection remains.
                bbskAtBRoY.Visible = true;
                fJmku1aEjI.Checked = false;
                fJmku1aEjI.Visible = false;
            }
            else
            {
                fJmku1aEjI.Visible = true;
                bbskAtBRoY.Visible = false;

                // Resetting JqBkRZjxVd to 0 keeps the rule enforced by buttonOK_Click, which
                // rejects a non-zero JqBkRZjxVd together with a non-zero tag type.
                if (JqBkRZjxVd.SelectedIndex > 0)
                {
                    JqBkRZjxVd.SelectedIndex = 0;
                }
                if (VBwkk4Sa13.Checked)
                {
                    J8E6TG71y5.Enabled = false;
                    IBI6GDIkvI.Enabled = false;
                    zhqkSgN0XJ.Enabled = false;

                }
                else
                {
                    J8E6TG71y5.Enabled = false;
                    IBI6GDIkvI.Enabled = true;
                    zhqkSgN0XJ.Enabled = true;
                    MxK6sBj8J1.Enabled = false;
                    JQjkCnLZmy.Enabled = true;
                    // Non-zero tag types select the first entry of EA06gLQVn8, while index 0
                    // selects the second.
                    EA06gLQVn8.SelectedIndex = 0;
                    
                    // Only tag index 3 offers the two extra attribute-area entries. The Contains
                    // checks stop duplicates when index 3 is chosen again, for example 3, then 3
                    // after another change, still gives one copy of each.
                    if (H0tkcuP3gp.SelectedIndex == 3)
                    {
                        if (CommonClass.LannoVelLanguage.StartsWith("中文"))
                        {
                            if (!EA06gLQVn8.Items.Contains("[Attribute_Area]添加[UII]数据_DOCS"))
                            {
                                EA06gLQVn8.Items.Add("[Attribute_Area]添加[UII]数据_DOCS");
                            }
                            if (!EA06gLQVn8.Items.Contains("[Attribute_Area]修改[UII]数据_DOCS"))
                            {
                                EA06gLQVn8.Items.Add("[Attribute_Area]修改[UII]数据_DOCS");
                            }
                        }
                        else
                        {
                            if (!EA06gLQVn8.Items.Contains("Attribute Area Add UII DOCS"))
                            {
                                EA06gLQVn8.Items.Add("Attribute Area Add UII DOCS");
                            }
                            if (!EA06gLQVn8.Items.Contains("Attribute Area Edit UII DOCS"))
                            {
                                EA06gLQVn8.Items.Add("Attribute Area Edit UII DOCS");
                            }
                        }
                    }
                    else
                    {
                        // Tag indexes 1 and 2 remove the extra entries, which undoes an earlier
                        // choice of index 3.
                        if (CommonClass.LannoVelLanguage.StartsWith("中文"))
                        {
                            if (EA06gLQVn8.Items.Contains("[Attribute_Area]添加[UII]数据_DOCS"))
                            {
                                EA06gLQVn8.Items.Remove("[Attribute_Area]添加[UII]数据_DOCS");
                            }
                            if (EA06gLQVn8.Items.Contains("[Attribute_Area]修改[UII]数据_DOCS"))
                            {
                                EA06gLQVn8.Items.Remove("[Attribute_Area]修改[UII]数据_DOCS");
                            }
                        }
                        else
                        {
                            if (EA06gLQVn8.Items.Contains("Attribute Area Add UII DOCS"))
                            {
                                EA06gLQVn8.Items.Remove("Attribute Area Add UII DOCS");
                            }
                            if (EA06gLQVn8.Items.Contains("Attribute Area Edit UII DOCS"))
                            {
                                EA06gLQVn8.Items.Remove("Attribute Area Edit UII DOCS");
                            }
                        }
                    }
                }

            }
            // The label text follows the tag index: 3 gives "CrossRow", 2 gives "Profile No", and
            // 0, 1 or any other index gives "Lock Password".
            if (H0tkcuP3gp.SelectedIndex == 3)
            {
                uHkkhNO6iN.Text = "CrossRow";
                // Index 3 and the fallback branch reset tnkkLk4Sn8 to its first entry. Index 2
                // leaves it as it is.
                if (tnkkLk4Sn8.SelectedIndex > 0)
                {
                    tnkkLk4Sn8.SelectedIndex = 0;
                }
                lWLkFnaOYq.Visible = true;
                kXGkOGvVkE.Visible = true;
                // kXGkOGvVkE is enabled only if lWLkFnaOYq is checked at this point, the same rule
                // that checkBoxOnlyRFID_CheckedChanged applies.
                if (lWLkFnaOYq.Checked)
                {

                    kXGkOGvVkE.Enabled = true;
                }
            }
            else if (H0tkcuP3gp.SelectedIndex == 2)
            {
                uHkkhNO6iN.Text = "Profile No";
            }
            else
            {
                uHkkhNO6iN.Text = "Lock Password";
                if (tnkkLk4Sn8.SelectedIndex > 0)
                {
                    tnkkLk4Sn8.SelectedIndex = 0;
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void buttonRFIDSend_Click(object sender, System.EventArgs e)
        {
            // Tag index 0, and any index above 3, send nothing and show no message.
            if (H0tkcuP3gp.SelectedIndex != 0)
            {
                if (H0tkcuP3gp.SelectedIndex == 1)
                {
                    // The command is built by concatenation, starting with the two indexes. For
                    // example, tag index 1 with C4YkXhFtUl index 2 begins "~!RFC1,2," and then the
                    // fixed tail for that tag type follows.
                    string Cmd = "~!RFC" + H0tkcuP3gp.SelectedIndex.ToString() + "," + C4YkXhFtUl.SelectedIndex.ToString() + ",@@@@,@@@@,@@@@,@@@@,@@@******\x22r\x22";

                    // The third argument labels the job by tag type. The message box is shown once
                    // this call returns.
                    PrinterClass.SendStringToPrinter(a7R62T0vhP, Cmd, "Gen2V2 Tag");
                    System.Windows.Forms.MessageBox.Show(
                        CommonClass.LannoVelLanguage.StartsWith("中文") ? "发送m256 G2V2 Tag到打印机命令成功" : "Send tag command to printer success ",
                        "LannoVel",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information
                        );

                }
                else if (H0tkcuP3gp.SelectedIndex == 2)
                {
                    // Index 2 uses the same prefix as index 1 but a shorter fixed tail.
                    string Cmd = "~!RFC" + H0tkcuP3gp.SelectedIndex.ToString() + "," + C4YkXhFtUl.SelectedIndex.ToString() + ",@@@@,@@@@,@@@**\x22r\x22";

                    PrinterClass.SendStringToPrinter(a7R62T0vhP, Cmd, "Gen2V3 Tag");
                    System.Windows.Forms.MessageBox.Show(
                        CommonClass.LannoVelLanguage.StartsWith("中文") ? "发送m256 G2V3 Tag到打印机命令成功" : "Send tag command to printer success ",
                        "LannoVel",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information
                        );

                }
                else if (H0tkcuP3gp.SelectedIndex == 3)
                {
                    // Index 3 uses the longest fixed tail of the three tag types.
                    string Cmd = "~!RFC" + H0tkcuP3gp.SelectedIndex.ToString() + "," + C4YkXhFtUl.SelectedIndex.ToString() + ",@@@@,@@@@,@@@@,@@@@,@@@@,@******\x22r\x22";

                    PrinterClass.SendStringToPrinter(a7R62T0vhP, Cmd, "Gen2V4 Tag");
                    System.Windows.Forms.MessageBox.Show(
                        CommonClass.LannoVelLanguage.StartsWith("中文") ? "发送m256 G2V4 Tag到打印机命令成功" : "Send tag command to printer success ",
                        "LannoVel",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information
                        );

                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void checkBoxLock_CheckedChanged(object sender, System.EventArgs e)
        {
            // When checked, the tag-type-dependent controls are disabled and six related controls
            // are enabled. This includes RRUkamTQTv and rruk9RfXGF, whatever state J8Zkv4ERxE is
            // in.
            if (VBwkk4Sa13.Checked)
            {

                J8E6TG71y5.Enabled = false;
                IBI6GDIkvI.Enabled = false;
                zhqkSgN0XJ.Enabled = false;
                JqBkRZjxVd.Enabled = true;
                tnkkLk4Sn8.Enabled = true;
                P3okr8W1Pe.Enabled = true;
                J8Zkv4ERxE.Enabled = true;
                RRUkamTQTv.Enabled = true;
                rruk9RfXGF.Enabled = true;
            }
            else
            {
                // When unchecked, IBI6GDIkvI is always enabled. J8E6TG71y5 and zhqkSgN0XJ take the
                // same states that comboBoxTagType_SelectedIndexChanged gives for the current tag
                // index.
                IBI6GDIkvI.Enabled = true;
                if (H0tkcuP3gp.SelectedIndex == 0)
                {
                    J8E6TG71y5.Enabled = true;
                    zhqkSgN0XJ.Enabled = false;
                }
                else
                {
                    J8E6TG71y5.Enabled = false;
                    zhqkSgN0XJ.Enabled = true;
                }
                // When unchecked, all six controls are disabled, which overrides any enabling done
                // by checkBoxCmdFileExist_CheckedChanged.
                JqBkRZjxVd.Enabled = false;
                tnkkLk4Sn8.Enabled = false;
                P3okr8W1Pe.Enabled = false;
                J8Zkv4ERxE.Enabled = false;
                RRUkamTQTv.Enabled = false;
                rruk9RfXGF.Enabled = false;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void tabControlRFID_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // While VBwkk4Sa13 is checked, Hqq63hDZhx is held on its second tab. The inner test
            // skips the assignment when that tab is already selected.
            if (VBwkk4Sa13.Checked)
            {
                if (Hqq63hDZhx.SelectedIndex != 1)
                {
                    Hqq63hDZhx.SelectedIndex = 1;
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void buttonOK_Click(object sender, System.EventArgs e)
        {
            // Both indexes must be above 0 for the check to trigger. The default first entry of
            // either list passes.
            if (JqBkRZjxVd.SelectedIndex > 0 && H0tkcuP3gp.SelectedIndex > 0)
            {
                if (CommonClass.LannoVelLanguage.StartsWith("中文"))
                {

                    MessageBox.Show(
                     "RFID首块起始内存和Tag 类型选项不能同时选择有效内容！"
                     , "LannoVel",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(
                   "Cannot select RFID First Block User Mem and Tag Type at the same time!"
                   , "LannoVel",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
                }

                // Only JqBkRZjxVd is reset, and the tag type stays as chosen. This handler does
                // nothing when the two choices do not conflict.
                JqBkRZjxVd.SelectedIndex = 0;

            }

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void checkBoxCmdFileExist_CheckedChanged(object sender, System.EventArgs e)
        {
            // The two controls follow the check box directly. checkBoxLock_CheckedChanged can also
            // switch them.
            if (J8Zkv4ERxE.Checked)
            {
                rruk9RfXGF.Enabled = true;
                RRUkamTQTv.Enabled = true;
            }
            else
            {
                rruk9RfXGF.Enabled = false;
                RRUkamTQTv.Enabled = false;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void buttonSelectRFIDCmdFile_Click(object sender, System.EventArgs e)
        {
            // Clearing FileName stops the last chosen path from being preselected. Setting
            // CheckFileExists to false lets the user name a .cfg file that does not exist yet.
            fb8k7uSurZ.FileName = "";
            fb8k7uSurZ.Filter = "CFG File|*.cfg";
            fb8k7uSurZ.CheckFileExists = false;
            // RRUkamTQTv changes only when the user confirms the dialog. Cancelling keeps the
            // previous text.
            if (fb8k7uSurZ.ShowDialog() == DialogResult.OK)
            {
                RRUkamTQTv.Text = fb8k7uSurZ.FileName;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void RFIDPropertyForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void checkBoxOnlyRFID_CheckedChanged(object sender, System.EventArgs e)
        {
            if (lWLkFnaOYq.Checked)
            {
                kXGkOGvVkE.Enabled = true;
            }
            else
            {
                kXGkOGvVkE.Enabled = false;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void checkBoxKillPasswordValue_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checking the box moves input from the text box M3IkBBpMtl to the list lHNkIqLBDN,
            // whose selection fills M3IkBBpMtl through
            // comboBoxKillPasswordValue_SelectedIndexChanged.
            if (Xcvkoi85qY.Checked)
            {
                M3IkBBpMtl.Enabled = false;
                lHNkIqLBDN.Enabled = true;
            }
            else
            {
                M3IkBBpMtl.Enabled = true;
                lHNkIqLBDN.Enabled = false;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void checkBoxAccessPasswordValue_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checking the box moves input from the text box kp4kwbbfNJ to the list O3EkGoCFRF,
            // whose selection fills kp4kwbbfNJ through
            // comboBoxAccessPasswordValue_SelectedIndexChanged.
            if (VGgkP0TZGq.Checked)
            {
                kp4kwbbfNJ.Enabled = false;
                O3EkGoCFRF.Enabled = true;
            }
            else
            {
                kp4kwbbfNJ.Enabled = true;
                O3EkGoCFRF.Enabled = false;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void checkBoxKillAccessPasswordValue_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same switch as the two handlers above, here between fspkU9b45d and KSikQ5QlbK.
            if (jJWkeCeFoN.Checked)
            {
                fspkU9b45d.Enabled = false;
                KSikQ5QlbK.Enabled = true;
            }
            else
            {
                fspkU9b45d.Enabled = true;
                KSikQ5QlbK.Enabled = false;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void comboBoxAccessPasswordValue_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Without a table, the selection leaves the text box unchanged.
            if (FfM64Q0hWM != null)
            {
                // VV16cAyojg is used as a 1-based row number, so 1 reads Rows[0]. It must lie
                // between 1 and the row count. The column is picked by O3EkGoCFRF.SelectedIndex,
                // so that list must hold the columns in table order, and with nothing selected
                // (-1) the lookup throws. A cell of any type is shown in its text form, and DBNull
                // leaves the box empty.
                object o1 = FfM64Q0hWM.Rows[VV16cAyojg - 1][O3EkGoCFRF.SelectedIndex];
                if (o1 != System.DBNull.Value)
                {
                    kp4kwbbfNJ.Text = o1.ToString();
                }
                else
                {
                    kp4kwbbfNJ.Text = "";
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void comboBoxKillPasswordValue_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (FfM64Q0hWM != null)
            {
                // The lookup is the same as in the access-password handler, but the column comes
                // from lHNkIqLBDN and the result goes to M3IkBBpMtl. For example, VV16cAyojg 3
                // with selection 2 reads Rows[2][2].
                object o1 = FfM64Q0hWM.Rows[VV16cAyojg - 1][lHNkIqLBDN.SelectedIndex];
                if (o1 != System.DBNull.Value)
                {
                    M3IkBBpMtl.Text = o1.ToString();
                }
                else
                {
                    M3IkBBpMtl.Text = "";
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void comboBoxAccessPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only digits, letters (char.IsLetter accepts any Unicode letter) and backspace get
            // through. Every other key is marked handled, so the control ignores it.
            if (!(char.IsDigit(e.KeyChar) || char.IsLetter(e.KeyChar) || (e.KeyChar == '\b')))
            {
                e.Handled = true;
            }
            // Digits face a further rule: they are blocked while UCv6vawwVZ holds only whitespace
            // or nothing, even though the first check let them through.
            if (char.IsDigit(e.KeyChar))
            {
                if (UCv6vawwVZ.Text.Trim() == "")
                {
                    e.Handled = true;
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // nGw6SnsaDj is disposed only on an explicit Dispose call (disposing true), not from
            // finalization. The base class always disposes as well.
            if (disposing && (nGw6SnsaDj != null))
            {
                nGw6SnsaDj.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
