/*
 * Tests the label designer's barcode and RFID property dialogs by driving their controls and
 * handlers as a user would, then checking the LabelObject each dialog fills in. Most tests go
 * through LabelFormUi, where the design window places or double-clicks an object and the modal
 * dialog is filled when it appears. For linear codes, QR and DataMatrix, the painted canvas is
 * decoded again with ZXing. Other tests open the dialogs modeless through NewBarcode or Rfid and
 * call the handlers directly. Message boxes are counted through LannoVelUi.Messages, so each
 * refusal shows up as one more message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using LannoVel;
using Xunit;
using ZXing;

namespace cyriZa.Tests
{
    /// <summary>
    /// The label designer's barcode and RFID dialogs as LabelForm opens them: through the design
    /// window's tools and double-click (tests/LabelFormUi.cs fills the modal dialog when it opens)
    /// with the painted code read back, or, for what the window does not reach here, made with the
    /// properties LabelForm sets and shown modeless, their controls filled and their button
    /// handlers called as a user's clicks would.
    /// </summary>
    public class BarcodeRfidTests
    {
        /// <summary>
        /// Decodes the one symbol in bound on the canvas, or returns null when nothing is found,
        /// which makes a comparing Assert.Equal fail.
        /// </summary>
        static string Read(Bitmap canvas, Rectangle bound, BarcodeFormat format)
        {
            // The 20-pixel margin on every side leaves quiet space around the bars for the reader.
            // For example, (5,5,100,40) grows to (-15,-15,140,80).
            bound.Inflate(20, 20);
            // Bitmap.Clone throws for a rectangle outside the bitmap, so the grown box is cut back
            // to the canvas. The example above becomes (0,0,125,65).
            bound.Intersect(new Rectangle(0, 0, canvas.Width, canvas.Height));
            using (Bitmap part = canvas.Clone(bound, canvas.PixelFormat))
            {
                BarcodeReader reader = new BarcodeReader();
                // TryHarder together with the single permitted format makes the reader search
                // harder and never report a different symbology.
                reader.Options.TryHarder = true;
                reader.Options.PossibleFormats = new[] { format };
                Result result = reader.Decode(part);
                return result == null ? null : result.Text;
            }
        }

        // LabelForm.Designer.cs DesignPanel_MouseDown: a new linear barcode (tool 11).
        static BarcodePropertyForm NewBarcode(LabelObject barcode)
        {
            // The dialog is set up as DesignPanel_MouseDown sets it, but shown modeless. Show
            // returns at once, so the test can set controls and click handlers itself.
            BarcodePropertyForm form = new BarcodePropertyForm();
            form.PrinterDpi = 300;
            // BarcodeNewSet marks a new object, so the handlers fill barcode instead of loading
            // earlier values from it.
            form.BarcodeNewSet = true;
            form.LabelObjectList = new List<LabelObject>();
            form.BarcodeObject = barcode;
            form.LabelDatabase = null;
            form.CurrentDatabaseRecordIndex = 1;
            form.barcodekind = 1;
            form.RFIDEncodertype = -1;
            form.Show();
            return form;
        }

        /// <summary>Runs open, which shows a modal T; fill acts in it as the user once it is up.</summary>
        static void WhenOpen<T>(Action open, Action<T> fill) where T : Form
        {
            // A WinForms timer ticks on the UI thread, so its ticks are handled inside the modal
            // loop that open() enters. They keep polling until the dialog exists.
            using (Timer user = new Timer { Interval = 50 })
            {
                user.Tick += delegate
                {
                    // Only a visible modal T counts, so a modeless form of the same type that is
                    // already open is not filled by mistake.
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                    if (dialog != null)
                    {
                        // The timer stops before fill runs. Otherwise a later tick could fill the
                        // same dialog again while fill is still working or opening message boxes.
                        user.Stop();
                        fill(dialog);
                    }
                };
                user.Start();
                // This call does not return until the modal dialog closes, so fill must end by
                // closing it. If no dialog opens, fill never runs.
                open();
            }
        }

        // What the user sets on the layout tabs; Load's defaults for them come through the hidden
        // string table, which gives its ids' digits here.
        static void Layout(Form form, string kind, string scale)
        {
            // SelectedItem needs an entry with exactly this text in the kind list. The scale,
            // ratio and size boxes are set through Text, so they take typed values.
            LannoVelUi.Get<ComboBox>(form, "combobox_barcodekind").SelectedItem = kind;
            LannoVelUi.Get<ComboBox>(form, "combobox_scale").Text = scale;
            LannoVelUi.Get<ComboBox>(form, "combobox_ratio").Text = "2";
            LannoVelUi.Get<TextBox>(form, "textbox_height").Text = "12.5";
            LannoVelUi.Get<TextBox>(form, "textbox_offset").Text = "1";
            LannoVelUi.Get<ComboBox>(form, "combobox_fontsize").Text = "9";
            LannoVelUi.Get<TextBox>(form, "textbox_charspace").Text = "0";
            LannoVelUi.Get<TextBox>(form, "textbox_refX").Text = "5";
            LannoVelUi.Get<TextBox>(form, "textbox_refY").Text = "7.5";
        }

        static string[] PartIds(LabelObject o)
        {
            // The parts of an object are stored as ids joined by "4158". RemoveEmptyEntries drops
            // the empty pieces a leading or trailing separator would leave, so the result can be
            // compared with the list of variable ids.
            return o.datachild_IDs.Split(new[] { "4158" }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void A_barcode_of_constant_serial_and_date_parts_is_added_painted_and_edited_by_double_click()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                // The date part is expected in yyyyMMdd form. A test that runs across midnight
                // could see two different dates.
                string date = DateTime.Now.ToString("yyyyMMdd");
                ui.Place(11, ui.At(3, 10), f =>
                {
                    // textbox_leftspace holds the data of the part being added. Each
                    // button_additem_Click appends a part of the selected variable type.
                    TextBox data = LannoVelUi.Get<TextBox>(f, "textbox_leftspace");
                    ComboBox type = LannoVelUi.Get<ComboBox>(f, "combobox_variabletype");
                    data.Text = "LOT";
                    LannoVelUi.Click(f, "button_additem_Click");
                    type.SelectedIndex = (int)CommonClass.VariableType.Serial;
                    data.Text = "0007";
                    LannoVelUi.Click(f, "button_additem_Click");
                    // The DateTime part is the third one. It is not added with a click, yet the
                    // preview and the saved Variables both include it.
                    type.SelectedIndex = (int)CommonClass.VariableType.DateTime;
                    LannoVelUi.Get<ComboBox>(f, "combobox_datetimetype").SelectedIndex = 1;
                    // The preview joins the parts in order: "LOT", then "0007", then the date, for
                    // example "LOT000720240115".
                    Assert.Equal("LOT0007" + date, LannoVelUi.Get<TextBox>(f, "textbox_datacell").Text);
                    Layout(f, "CODE128", "2");
                    // The test clicks UpDown13_ValueChanged to apply the dialog's settings to the
                    // object and close it.
                    LannoVelUi.Click(f, "UpDown13_ValueChanged");
                });

                LabelObject barcode = Assert.Single(ui.Objects);
                Assert.Equal("CODE128", barcode.barcodekind);
                // Types 0, 1 and 2 are the constant, serial and date parts, in the order they were
                // added.
                Assert.Equal(new[] { 0, 1, 2 }, barcode.Variables.Select(v => v.type));
                Assert.Equal(new[] { "LOT", "0007", date }, barcode.Variables.Select(v => v.data));
                Assert.Equal(1, barcode.Variables[2].datetimetype);
                Assert.Equal(barcode.Variables.Select(v => v.id.ToString()), PartIds(barcode));
                Assert.Equal(2f, barcode.barcodescale);
                Assert.Equal(12.5f, barcode.barcodeheight);
                Assert.Equal(0, barcode.textposition);
                // The X position stays near the 3 passed to ui.At, within a tenth either way.
                Assert.InRange(barcode.Xposition, 2.9f, 3.1f);
                Assert.True(barcode.enable);
                // The full value is read back from the painted canvas. This shows the painted bars
                // hold all three parts.
                Assert.Equal("LOT0007" + date, Read(ui.Paint(), barcode.GetBound(), BarcodeFormat.CODE_128));

                // The parts come back in their order; the constant is changed and the serial part
                // moved in front of it.
                Rectangle bound = barcode.GetBound();
                // The double-click lands inside the barcode's bound, so the designer reopens this
                // object's dialog, not a new one.
                ui.DoubleClick(new Point(bound.Left + bound.Width / 2, bound.Top + bound.Height / 3), f =>
                {
                    ListView parts = LannoVelUi.Get<ListView>(f, "listview1");
                    Assert.Equal(3, parts.Items.Count);
                    Assert.Equal("LOT0007" + date, LannoVelUi.Get<TextBox>(f, "textbox_datacell").Text);
                    Assert.Equal("CODE128", LannoVelUi.Get<ComboBox>(f, "combobox_barcodekind").Text);
                    // Selecting a row loads that part's data into textbox_leftspace. Editing the
                    // box then changes that part.
                    parts.Items[0].Selected = true;
                    Assert.Equal("LOT", LannoVelUi.Get<TextBox>(f, "textbox_leftspace").Text);
                    LannoVelUi.Get<TextBox>(f, "textbox_leftspace").Text = "LT";
                    parts.Items[1].Selected = true;
                    // Moving row 1 up changes only the order in datachild_IDs. Variables keeps its
                    // order, as the next asserts show.
                    LannoVelUi.Click(f, "button_up_Click");
                    Layout(f, "CODE128", "3");
                    LannoVelUi.Click(f, "UpDown13_ValueChanged");
                });

                Assert.Empty(ui.Messages);
                // Editing keeps the same LabelObject instance. It does not replace it.
                Assert.Same(barcode, Assert.Single(ui.Objects));
                Assert.Equal(new[] { "LT", "0007", date }, barcode.Variables.Select(v => v.data));
                // The ids now run serial, constant, date, and the value is painted in this order.
                // So the code reads "0007LT" followed by the date, not "LT0007".
                Assert.Equal(new[] { barcode.Variables[1].id, barcode.Variables[0].id, barcode.Variables[2].id }.Select(i => i.ToString()), PartIds(barcode));
                Assert.Equal(3f, barcode.barcodescale);
                Assert.Equal("0007LT" + date, Read(ui.Paint(), barcode.GetBound(), BarcodeFormat.CODE_128));
            }
        }

        [Fact]
        public void An_EAN13_value_of_the_wrong_length_is_refused_and_a_12_digit_one_taken()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                // The value -1 shows that fill never ran, so the count stays apart from a real 0
                // or 1.
                int refusals = -1;
                ui.Place(11, ui.At(3, 10), f =>
                {
                    Layout(f, "EAN-13", "2");
                    LannoVelUi.Get<TextBox>(f, "textbox_leftspace").Text = "59012341";
                    // The refusal's message box opens while LabelFormUi's timer fills the dialog.
                    using (LannoVelUi boxes = new LannoVelUi())
                    {
                        LannoVelUi.Click(f, "UpDown13_ValueChanged");
                        refusals = boxes.Messages.Count;
                    }
                    // After a refusal the dialog stays open, so the value can be corrected and
                    // applied again.
                    Assert.True(f.Visible);
                    LannoVelUi.Get<TextBox>(f, "textbox_leftspace").Text = "590123412345";
                    LannoVelUi.Click(f, "UpDown13_ValueChanged");
                });

                Assert.Equal(1, refusals);
                Assert.Empty(ui.Messages);
                LabelObject barcode = Assert.Single(ui.Objects);
                Assert.Equal("EAN-13", barcode.barcodekind);
                Assert.Equal("590123412345", barcode.Variables.Single().data);
                // Twelve digits are accepted and the encoder adds the EAN-13 check digit. For
                // 590123412345, the weights 1,3,1,3,… give a sum of 83, and (10 − 83 % 10) % 10 =
                // 7.
                Assert.Equal("5901234123457", Read(ui.Paint(), barcode.GetBound(), BarcodeFormat.EAN_13));
            }
        }

        [Fact]
        public void Empty_data_UPCA_data_that_is_short_or_not_digits_and_an_emptied_number_box_are_refused()
        {
            using (LannoVelUi ui = new LannoVelUi())
            {
                LabelObject barcode = new LabelObject { id = 1 };
                BarcodePropertyForm form = NewBarcode(barcode);
                Layout(form, "UPC-A", "2");
                TextBox data = LannoVelUi.Get<TextBox>(form, "textbox_leftspace");
                // Each value is refused on its own, in turn: empty data, eleven digits, and twelve
                // characters with a letter.
                foreach (string value in new[] { "", "03600029145", "03600029145X" })
                {
                    data.Text = value;
                    LannoVelUi.Click(form, "UpDown13_ValueChanged");
                }
                // The messages are compared exactly as the dialog shows them, in the order the
                // values were tried.
                Assert.Equal(new[] { "Barcode data connot be null! Please input again!", "UPCA barcode data can't less 12 Byte! Please input again!", "UPCA can't support alpha data! Please input again!" }, ui.Messages);
                // barcodekind stays null, which shows that no refused attempt wrote to the object.
                Assert.Null(barcode.barcodekind);

                // an emptied height leaves the object as it was and shows the height's page
                data.Text = "036000291452";
                LannoVelUi.Get<TextBox>(form, "textbox_height").Text = "";
                // An empty height gives no message, since the count below is still 3. Instead the
                // dialog stays open and selects the tab that holds the height box.
                LannoVelUi.Click(form, "UpDown13_ValueChanged");
                Assert.Null(barcode.barcodekind);
                Assert.NotEqual(DialogResult.Yes, form.DialogResult);
                Assert.Same(LannoVelUi.Get<TextBox>(form, "textbox_height").Parent, LannoVelUi.Get<TabControl>(form, "tabControl1").SelectedTab);

                LannoVelUi.Get<TextBox>(form, "textbox_height").Text = "12.5";
                LannoVelUi.Click(form, "UpDown13_ValueChanged");

                Assert.Equal(3, ui.Messages.Count);
                // Once the height is filled again the same click succeeds. DialogResult becomes
                // Yes and the kind is written.
                Assert.Equal(DialogResult.Yes, form.DialogResult);
                Assert.Equal("UPC-A", barcode.barcodekind);
            }
        }

        [Fact]
        public void A_QR_code_is_added_painted_and_keeps_its_error_level_when_edited_by_double_click()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                ui.Place(21, ui.At(30, 3), f =>
                {
                    // A new QR code starts with text position index 2, and that value is saved
                    // unchanged as textposition.
                    Assert.Equal(2, LannoVelUi.Get<ComboBox>(f, "combobox_textposition").SelectedIndex);
                    LannoVelUi.Get<TextBox>(f, "textbox_leftspace").Text = "https://example.invalid/lot/42";
                    Layout(f, "QRCode", "6");
                    // Error level index 2 is kept as errorcorrection 2. Version index 0 is kept as
                    // qrversion 0.
                    LannoVelUi.Get<ComboBox>(f, "combobox_level").SelectedIndex = 2;
                    LannoVelUi.Get<ComboBox>(f, "combobox_qrversion").SelectedIndex = 0;
                    LannoVelUi.Click(f, "UpDown13_ValueChanged");
                });

                LabelObject qr = Assert.Single(ui.Objects);
                Assert.Equal("QRCode", qr.barcodekind);
                Assert.Equal(2, qr.errorcorrection);
                Assert.Equal(0, qr.qrversion);
                Assert.Equal(0, qr.charencoding);
                Assert.Equal(2, qr.textposition);
                Assert.Equal("https://example.invalid/lot/42", Read(ui.Paint(), qr.GetBound(), BarcodeFormat.QR_CODE));

                Rectangle bound = qr.GetBound();
                ui.DoubleClick(new Point(bound.Left + bound.Width / 2, bound.Top + bound.Height / 2), f =>
                {
                    // On reopening, the dialog loads the saved level. Layout does not touch
                    // combobox_level, so the level survives the edit unchanged.
                    Assert.Equal(2, LannoVelUi.Get<ComboBox>(f, "combobox_level").SelectedIndex);
                    LannoVelUi.Get<TextBox>(f, "textbox_leftspace").Text = "https://example.invalid/lot/43";
                    Layout(f, "QRCode", "6");
                    LannoVelUi.Click(f, "UpDown13_ValueChanged");
                });

                Assert.Equal(2, qr.errorcorrection);
                Assert.Equal(0, qr.qrversion);
                Assert.Equal("https://example.invalid/lot/43", Read(ui.Paint(), qr.GetBound(), BarcodeFormat.QR_CODE));
            }
        }

        [Fact]
        public void A_QR_code_too_long_for_the_version_asked_is_refused()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                int refusals = -1;
                ui.Place(21, ui.At(30, 3), f =>
                {
                    // Two hundred digits at version index 1 are more than the dialog accepts, so
                    // the click gives one refusal.
                    LannoVelUi.Get<TextBox>(f, "textbox_leftspace").Text = new string('7', 200);
                    Layout(f, "QRCode", "4");
                    LannoVelUi.Get<ComboBox>(f, "combobox_qrversion").SelectedIndex = 1;
                    using (LannoVelUi boxes = new LannoVelUi())
                    {
                        LannoVelUi.Click(f, "UpDown13_ValueChanged");
                        refusals = boxes.Messages.Count;
                    }
                    Assert.True(f.Visible);
                    // Cancel closes the dialog and adds no object, so ui.Objects stays empty.
                    LannoVelUi.Click(f, "cmdCancel_Click");
                });

                Assert.Equal(1, refusals);
                Assert.Empty(ui.Objects);
            }
        }

        [Fact]
        public void A_DataMatrix_code_is_added_and_painted_readable()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                ui.Place(21, ui.At(30, 3), f =>
                {
                    LannoVelUi.Get<TextBox>(f, "textbox_leftspace").Text = "SN:00042/LOT:A7";
                    Layout(f, "DataMatrix", "3");
                    // The zoom list's index is saved as datamatrixShape, 6 in this case.
                    LannoVelUi.Get<ComboBox>(f, "combobox_dataMatrixzoom").SelectedIndex = 6;
                    LannoVelUi.Click(f, "UpDown13_ValueChanged");
                });

                LabelObject matrix = Assert.Single(ui.Objects);
                Assert.Equal("DataMatrix", matrix.barcodekind);
                Assert.Equal("SN:00042/LOT:A7", matrix.Variables.Single().data);
                Assert.Equal(6, matrix.datamatrixShape);
                Assert.Equal("SN:00042/LOT:A7", Read(ui.Paint(), matrix.GetBound(), BarcodeFormat.DATA_MATRIX));
            }
        }

        [Fact]
        public void The_bar_space_adjust_dialog_sets_the_adjustment_from_scale_2_on()
        {
            using (LannoVelUi ui = new LannoVelUi())
            {
                LabelObject barcode = new LabelObject { id = 6 };
                BarcodePropertyForm form = NewBarcode(barcode);
                LannoVelUi.Get<TextBox>(form, "textbox_leftspace").Text = "ADJ-1";
                Layout(form, "CODE39", "1");
                // At scale 1 the adjust button only shows a message and opens no dialog.
                LannoVelUi.Click(form, "cmdBarspaceScale_Click");
                Assert.Single(ui.Messages);
                // an emptied scale, as while a new one is typed, is refused the same way
                LannoVelUi.Get<ComboBox>(form, "combobox_scale").Text = "";
                // An empty scale is refused by the same message path, so no dialog opens.
                LannoVelUi.Click(form, "cmdBarspaceScale_Click");
                Assert.Equal(2, ui.Messages.Count);

                LannoVelUi.Get<ComboBox>(form, "combobox_scale").Text = "3";
                // The adjust dialog opens modal; the user picks "plus 2" in it and clicks OK.
                int maximum = 0;
                WhenOpen<BarSpaceAdjustForm>(() => LannoVelUi.Click(form, "cmdBarspaceScale_Click"), dialog =>
                {
                    NumericUpDown plus = LannoVelUi.Get<NumericUpDown>(dialog, "numAdjustPlus");
                    // The largest allowed plus value is read while the dialog is open. At scale 3
                    // it is 2.
                    maximum = (int)plus.Maximum;
                    LannoVelUi.Get<RadioButton>(dialog, "rdAdjustPlus").Checked = true;
                    plus.Value = 2;
                    LannoVelUi.Click(dialog, "btnOK_Click");
                });
                // The chosen plus value of 2 equals this maximum.
                Assert.Equal(2, maximum);
                LannoVelUi.Click(form, "UpDown13_ValueChanged");

                // Applying the dialog adds no message. The plus 2 is saved as baradjustvalue next
                // to scale 3.
                Assert.Equal(2, ui.Messages.Count);
                Assert.Equal(2, barcode.baradjustvalue);
                Assert.Equal(3f, barcode.barcodescale);
            }
        }

        // LabelForm.Canvas.cs SetNewRFID and LabelForm.DesignPanelAndTextDrawing.cs DesignPanel_MouseDoubleClick.
        static RFIDPropertyForm Rfid(LabelObject tag, List<LabelObject> objects, bool isNew)
        {
            // The RFID dialog is set up as SetNewRFID and the double-click handler set it up, then
            // shown modeless. The printer name is the one the send command uses.
            RFIDPropertyForm form = new RFIDPropertyForm();
            form.RfidNewSet = isNew;
            form.LabelObjectList = objects;
            form.RFIDObject = tag;
            form.LabelDatabase = null;
            form.CurrentDatabaseRecordIndex = 1;
            form.PrinterName = "USB_Label_Printer";
            form.RFIDEncodertype = -1;
            form.ReadIDOnly_type = 0;
            form.RFIDerrortimes = 2;
            form.HFmodulepower = 0;
            form.ReadIDTimeout = 1000;
            form.ReadIDSave2File = false;
            form.ReadIDSave2File_path = "";
            form.Show();
            return form;
        }

        // The OK button runs both handlers it is hooked to.
        static void Ok(RFIDPropertyForm form)
        {
            // Ok runs both handlers in this order, the order the OK button runs them.
            LannoVelUi.Click(form, "buttonOK_Click");
            LannoVelUi.Click(form, "OkButton_Click");
        }

        [Fact]
        public void An_RFID_tag_is_added_with_EPC_data_and_passwords_and_edited()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                int refusals = -1;
                // mainForm's RFID button: LabelForm.SetNewRFID opens the dialog for a new tag.
                WhenOpen<RFIDPropertyForm>(ui.Form.SetNewRFID, f =>
                {
                    // TextBox5 is the tag's data, 24 hexadecimal digits.
                    LannoVelUi.Get<TextBox>(f, "TextBox5").Text = "3034257BF7194E4000001A85";
                    // Data type 0; type 1's check is a pattern of the hidden string table.
                    LannoVelUi.Get<ComboBox>(f, "ComboBox17").SelectedIndex = 0;
                    LannoVelUi.Get<ComboBox>(f, "ComboBox3").SelectedIndex = 1;
                    TextBox access = LannoVelUi.Get<TextBox>(f, "TextBox4");
                    // Choosing ComboBox3 index 1 turns on the access password box. Checking
                    // CheckBox47 turns on the kill password box.
                    Assert.True(access.Enabled);
                    LannoVelUi.Get<CheckBox>(f, "CheckBox47").Checked = true;
                    TextBox kill = LannoVelUi.Get<TextBox>(f, "TextBox24");
                    Assert.True(kill.Enabled);
                    kill.Text = "0000BEEF";
                    access.Text = "1234";
                    // A four-character access password is refused. The dialog stays open and a
                    // single message is counted.
                    Ok((RFIDPropertyForm)f);
                    Assert.True(f.Visible);
                    refusals = ui.Messages.Count;
                    access.Text = "1234ABCD";
                    // An eight-digit hexadecimal password is then accepted.
                    Ok((RFIDPropertyForm)f);
                });

                // Only the first attempt was refused, so the whole session shows one message.
                Assert.Equal(1, refusals);
                Assert.Single(ui.Messages);
                LabelObject tag = Assert.Single(ui.Objects);
                Assert.Equal("3034257BF7194E4000001A85", tag.Variables.Single().data);
                Assert.Equal(new[] { tag.Variables[0].id.ToString() }, PartIds(tag));
                Assert.Equal(0, tag.RFIDDatablock);
                Assert.Equal(0, tag.RFIDDatatype);
                // ComboBox3 index 1 is saved as RFIDepccontrol 1, and the access password becomes
                // RFIDaccessnewpwd.
                Assert.Equal(1, tag.RFIDepccontrol);
                Assert.Equal("1234ABCD", tag.RFIDaccessnewpwd);
                Assert.True(tag.usekillpwd);
                Assert.Equal("0000BEEF", tag.RFIDkillpwd);
                Assert.True(tag.enable);

                // Drawn as a marker beside the label (named by the marker its readers test), and
                // reopened by a double-click on it.
                Bitmap canvas = ui.Paint();
                Rectangle marker = tag.GetBound();
                // The tag is drawn as a blue marker. A pixel 5 pixels below its top-left corner
                // must be exactly blue.
                Assert.Equal(Color.Blue.ToArgb(), canvas.GetPixel(marker.Left, marker.Top + 5).ToArgb());
                RFIDPropertyForm form = null;
                ui.DoubleClick(new Point(marker.Left + 5, marker.Top + 5), f =>
                {
                    form = (RFIDPropertyForm)f;
                    // On reopening, the saved data appears in TextBox13, and the access choice and
                    // password are loaded back.
                    Assert.Equal("3034257BF7194E4000001A85", LannoVelUi.Get<TextBox>(form, "TextBox13").Text);
                    Assert.Equal(1, LannoVelUi.Get<ComboBox>(form, "ComboBox3").SelectedIndex);
                    Assert.Equal("1234ABCD", LannoVelUi.Get<TextBox>(form, "TextBox4").Text);
                    // Selecting the only data row lets TextBox5 edit that part, so the edit
                    // replaces the data and adds no second part.
                    LannoVelUi.Get<ListView>(form, "ListView1").Items[0].Selected = true;
                    LannoVelUi.Get<TextBox>(form, "TextBox5").Text = "3034257BF7194E4000001A86";
                    LannoVelUi.Get<ComboBox>(form, "ComboBox5").SelectedIndex = 2;
                    LannoVelUi.Get<TextBox>(form, "TextBox1").Text = "CAFEF00D";
                    Ok(form);
                });

                Assert.Single(ui.Messages);
                Assert.Equal(DialogResult.Yes, form.DialogResult);
                Assert.Equal("3034257BF7194E4000001A86", tag.Variables.Single().data);
                Assert.Equal(2, tag.RFIDusercontrol);
                // TextBox1 fills the old access password. The new access password keeps its
                // earlier value.
                Assert.Equal("CAFEF00D", tag.RFIDaccessoldpwd);
                Assert.Equal("1234ABCD", tag.RFIDaccessnewpwd);

                // The print's instructions for it on a UHF encoder: one whole CONFIGURATION entry,
                // with the kill password and without it.
                tag.RFIDEncodertype = 0;
                foreach (bool kill in new[] { true, false })
                {
                    tag.usekillpwd = kill;
                    // The second argument is the method's output parameter. Reflection writes the
                    // result back into args[1].
                    object[] args = { Graphics.FromImage(new Bitmap(600, 400)), null };
                    typeof(LabelForm).GetMethod("validateAndDrawing", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(ui.Form, args);
                    System.Xml.Linq.XElement entry = System.Xml.Linq.XElement.Parse((string)args[1]);
                    Assert.Equal("CONFIGURATION", entry.Name.LocalName);
                    // Casting a missing element to string gives null. So KEY_KILL must be present
                    // exactly when usekillpwd is true.
                    Assert.Equal(kill ? "0000BEEF" : null, (string)entry.Element("KEY_KILL"));
                }
            }
        }

        [Fact]
        public void The_tag_type_command_goes_to_the_printer()
        {
            // The directory has a unique name for each run, so a job file from another test cannot
            // be counted here.
            string dir = Path.Combine(Path.GetTempPath(), "barcoderfid-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The earlier value is kept so finally can restore it, even when it was unset.
            string before = Environment.GetEnvironmentVariable("PRINTER_STANDIN_DIR");
            Environment.SetEnvironmentVariable("PRINTER_STANDIN_DIR", dir);
            try
            {
                using (LannoVelUi ui = new LannoVelUi())
                {
                    RFIDPropertyForm form = Rfid(new LabelObject { id = 8 }, new List<LabelObject>(), true);
                    // These two selections choose the tag type that buttonRFIDSend_Click sends.
                    LannoVelUi.Get<ComboBox>(form, "ComboBox9").SelectedIndex = 2;
                    LannoVelUi.Get<ComboBox>(form, "ComboBox20").SelectedIndex = 1;

                    LannoVelUi.Click(form, "buttonRFIDSend_Click");

                    // The send reports with a single message box.
                    Assert.Single(ui.Messages);
                    form.Close();
                }
                // Exactly one job file may appear. A second send or a leftover file would fail
                // Single.
                string job = Directory.GetFiles(dir, "job-*.prn").Single();
                // The job's text is compared byte for byte with the expected command.
                Assert.Equal("~!RFC2,1,@@@@,@@@@,@@@**\"r\"", File.ReadAllText(job));
            }
            finally
            {
                // Restoring the variable and deleting the directory run even when an assert above
                // fails, so later tests start clean.
                Environment.SetEnvironmentVariable("PRINTER_STANDIN_DIR", before);
                Directory.Delete(dir, true);
            }
        }
    }
}
