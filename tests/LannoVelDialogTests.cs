/*
 * Drives TextPropertyForm, LinePropertyForm and BarSpaceAdjustForm directly, without a label
 * window. Each test creates the dialog, hands it the object it edits, shows it modeless and pumps
 * messages. It then fills its private controls and invokes its OK or Cancel handler by reflection.
 * Each test then checks the DialogResult and the edited LabelObject: Yes with the new values
 * written back, No with the object unchanged, or a refusal that records one message and writes
 * nothing. OpenNewText and OpenLine do the filling, so the accept, cancel and refusal tests of one
 * dialog all start from the same input.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LannoVel;
using Xunit;

namespace cyriZa.Tests
{
    /// <summary>005's dialogs as LabelForm and mainForm open them: edits go back only on OK (Yes).</summary>
    public class LannoVelDialogTests
    {
        /// <summary>
        /// Opens a new-text dialog the way the label's text tool does and fills in the values the
        /// OK test checks: text LOT-42, font DejaVu Sans, printing disallowed, X 12.5 and Y 3. It
        /// leaves the choice of button to the caller.
        /// </summary>
        static TextPropertyForm OpenNewText(LabelObject text)
        {
            // LabelForm's load fills the font list the dialog offers.
            if (!CommonClass.fontnamelist.Contains("DejaVu Sans"))
            {
                // fontnamelist is static and outlives a single test, so the Contains check keeps
                // repeated runs from adding the font twice.
                CommonClass.fontnamelist.Add("DejaVu Sans");
            }
            // As LabelForm's text tool does: a fresh object, TextNewSet, the label's object list.
            TextPropertyForm form = new TextPropertyForm();
            form.TextNewSet = true;
            form.LabelObjectList = new List<LabelObject>();
            form.TextObject = text;
            // Show rather than ShowDialog, so the call returns at once and the test can set the
            // controls and press the buttons itself.
            form.Show();
            // Pending window messages are handled before any control is written.
            LannoVelUi.Pump();
            LannoVelUi.Get<TextBox>(form, "variableTextBox").Text = "LOT-42";
            LannoVelUi.Get<ComboBox>(form, "fontNameComboBox").Text = "DejaVu Sans";
            LannoVelUi.Get<CheckBox>(form, "disallowPrintCheckBox").Checked = true;
            LannoVelUi.Get<TextBox>(form, "xPositionTextBox").Text = "12.5";
            LannoVelUi.Get<TextBox>(form, "yPositionTextBox").Text = "3";
            return form;
        }

        [Fact]
        public void TextPropertyForm_writes_the_edited_text_back_on_OK()
        {
            using (new LannoVelUi())
            {
                LabelObject text = new LabelObject();
                TextPropertyForm form = OpenNewText(text);
                LannoVelUi.Click(form, "OK_Click");

                // Yes is the accepting result: the new object becomes enabled and gets exactly one
                // variable, holding the typed text.
                Assert.Equal(DialogResult.Yes, form.DialogResult);
                Assert.True(text.enable);
                Assert.Equal("LOT-42", Assert.Single(text.Variables).data);
                Assert.Equal("DejaVu Sans", text.textfont);
                Assert.True(text.disallowprint);
                Assert.Equal(12.5f, text.Xposition);
                Assert.Equal(3f, text.Yposition);
            }
        }

        [Fact]
        public void TextPropertyForm_leaves_the_object_untouched_on_Cancel()
        {
            using (new LannoVelUi())
            {
                LabelObject text = new LabelObject();
                TextPropertyForm form = OpenNewText(text);
                LannoVelUi.Click(form, "Cancel_Click");

                // On Cancel the result is No, and every checked field keeps the default of a fresh
                // LabelObject: not enabled, no variables, no font, printing allowed, X at 0.
                Assert.Equal(DialogResult.No, form.DialogResult);
                Assert.False(text.enable);
                Assert.Empty(text.Variables);
                Assert.Null(text.textfont);
                Assert.False(text.disallowprint);
                Assert.Equal(0f, text.Xposition);
            }
        }

        [Fact]
        public void TextPropertyForm_refuses_an_empty_text_part_or_a_font_size_that_is_no_number()
        {
            using (LannoVelUi ui = new LannoVelUi())
            {
                LabelObject text = new LabelObject();
                TextPropertyForm form = OpenNewText(text);
                // The first refusal is an empty text part. OK must not give Yes, must record
                // exactly one message and must add no variable.
                LannoVelUi.Get<TextBox>(form, "variableTextBox").Text = "";
                LannoVelUi.Click(form, "OK_Click");

                // Only Yes accepts, so the check is just that Yes was not given.
                Assert.NotEqual(DialogResult.Yes, form.DialogResult);
                Assert.Single(ui.Messages);
                Assert.Empty(text.Variables);

                // The text is put back, so the second OK can fail only on the font size, abc.
                LannoVelUi.Get<TextBox>(form, "variableTextBox").Text = "LOT-42";
                LannoVelUi.Get<ComboBox>(form, "fontSizeComboBox").Text = "abc";
                LannoVelUi.Click(form, "OK_Click");
                Assert.NotEqual(DialogResult.Yes, form.DialogResult);
                // Neither refusal writes anything into the object.
                Assert.Empty(text.Variables);
                // After two refusals the dialog is still open, so it is closed here.
                form.Close();
            }
        }

        /// <summary>
        /// Opens the line dialog on the given object and fills in a start of (5, 6), length 20,
        /// width 0.5 and the no-print box.
        /// </summary>
        static LinePropertyForm OpenLine(LabelObject line)
        {
            LinePropertyForm form = new LinePropertyForm();
            form.LineRectObject = line;
            form.Show();
            LannoVelUi.Pump();
            LannoVelUi.Get<TextBox>(form, "textBoxStartX").Text = "5";
            LannoVelUi.Get<TextBox>(form, "textBoxStartY").Text = "6";
            LannoVelUi.Get<TextBox>(form, "textBoxLineLength").Text = "20";
            LannoVelUi.Get<TextBox>(form, "textBoxLineWidth").Text = "0.5";
            LannoVelUi.Get<CheckBox>(form, "checkBoxDisallowPrint").Checked = true;
            return form;
        }

        static LabelObject HorizontalLine()
        {
            // A horizontal line (objectclass 1, lineclass 1) from (10,10) to (40,10), 0.3 mm wide.
            LabelObject line = new LabelObject();
            line.objectclass = 1;
            line.lineclass = 1;
            line.startXposition = 10;
            line.startYposition = 10;
            line.endXposition = 40;
            line.endYposition = 10;
            line.lineWidth = 0.3f;
            return line;
        }

        [Fact]
        public void LinePropertyForm_moves_a_horizontal_line_on_OK()
        {
            using (new LannoVelUi())
            {
                LabelObject line = HorizontalLine();
                LinePropertyForm form = OpenLine(line);
                // Worked through, accepting moves the start to (5, 6) and the end to (5 + 20, 6) =
                // (25, 6).
                LannoVelUi.Click(form, "buttonOK_Click");

                Assert.Equal(DialogResult.Yes, form.DialogResult);
                // The end keeps the start's Y and lies the new length to the right, as before.
                Assert.Equal(new[] { 5f, 6f, 25f, 6f }, new[] { line.startXposition, line.startYposition, line.endXposition, line.endYposition });
                Assert.Equal(0.5f, line.lineWidth);
                Assert.True(line.disallowprint);
            }
        }

        [Fact]
        public void LinePropertyForm_leaves_the_line_untouched_on_Cancel()
        {
            using (new LannoVelUi())
            {
                LabelObject line = HorizontalLine();
                LinePropertyForm form = OpenLine(line);
                LannoVelUi.Click(form, "buttonCancel_Click");

                // Cancel gives No and keeps the line as HorizontalLine built it: (10, 10) to (40,
                // 10), width 0.3, printing allowed.
                Assert.Equal(DialogResult.No, form.DialogResult);
                Assert.Equal(new[] { 10f, 10f, 40f, 10f }, new[] { line.startXposition, line.startYposition, line.endXposition, line.endYposition });
                Assert.Equal(0.3f, line.lineWidth);
                Assert.False(line.disallowprint);
            }
        }

        [Fact]
        public void LinePropertyForm_refuses_a_zero_line_width()
        {
            using (LannoVelUi ui = new LannoVelUi())
            {
                LabelObject line = HorizontalLine();
                LinePropertyForm form = OpenLine(line);
                // Only the width is made invalid; a width of 0 is refused with one message.
                LannoVelUi.Get<TextBox>(form, "textBoxLineWidth").Text = "0";
                LannoVelUi.Click(form, "buttonOK_Click");

                Assert.NotEqual(DialogResult.Yes, form.DialogResult);
                Assert.Single(ui.Messages);
                // Start X is still 10, not the filled 5, so a refusal writes none of the other
                // values either.
                Assert.Equal(10f, line.startXposition);
                // The refused dialog stays open and is closed by hand.
                form.Close();
            }
        }

        /// <summary>
        /// With scale 4 the kept range is -3 to 3. Worked through: 7 becomes 3, -9 becomes -3, and
        /// 2, already inside the range, stays 2.
        /// </summary>
        [Theory]
        [InlineData(7, 3)]
        [InlineData(-9, -3)]
        [InlineData(2, 2)]
        public void BarSpaceAdjustForm_keeps_the_adjustment_within_scale_minus_one(int given, int kept)
        {
            // As the barcode dialog opens it for an integer scale of 4.
            BarSpaceAdjustForm form = new BarSpaceAdjustForm();
            form.currentbarcodescale = 4;
            form.baradjustvalue = given;
            form.Show();
            LannoVelUi.Pump();
            // Out-of-range input is not refused: OK still gives Yes, and the value is clamped
            // instead.
            LannoVelUi.Click(form, "btnOK_Click");

            Assert.Equal(DialogResult.Yes, form.DialogResult);
            Assert.Equal(kept, form.baradjustvalue);
        }
    }
}
