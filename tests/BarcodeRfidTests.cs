using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LannoVel;
using Xunit;

namespace cyriZa.Tests
{
    /// <summary>
    /// The label designer's barcode and RFID dialogs, opened as LabelForm opens them (constructor and
    /// the properties it sets), shown modeless instead of ShowDialog so that the test fills their
    /// controls and calls the handlers their buttons are hooked to, as a user's clicks would.
    /// </summary>
    public class BarcodeRfidTests
    {
        // LabelForm.Designer.cs DesignPanel_MouseDown: a new barcode (tool 11 linear, 21 2D).
        static BarcodePropertyForm NewBarcode(LabelObject barcode, List<LabelObject> objects, int kind)
        {
            BarcodePropertyForm form = new BarcodePropertyForm();
            form.PrinterDpi = 300;
            form.BarcodeNewSet = true;
            form.LabelObjectList = objects;
            form.BarcodeObject = barcode;
            form.LabelDatabase = null;
            form.CurrentDatabaseRecordIndex = 1;
            form.barcodekind = kind;
            form.RFIDEncodertype = -1;
            form.Show();
            return form;
        }

        // LabelForm.4.cs DesignPanel_MouseDoubleClick: an existing barcode.
        static BarcodePropertyForm EditBarcode(LabelObject barcode, List<LabelObject> objects)
        {
            BarcodePropertyForm form = new BarcodePropertyForm();
            form.PrinterDpi = 300;
            form.BarcodeNewSet = false;
            form.LabelObjectList = objects;
            form.BarcodeObject = barcode;
            form.LabelDatabase = null;
            form.CurrentDatabaseRecordIndex = 1;
            form.RFIDEncodertype = -1;
            form.Show();
            return form;
        }

        // What the user sets on the layout tabs; Load's defaults for them come through the hidden
        // string table, which gives its ids' digits here.
        static void Layout(BarcodePropertyForm form, string kind, string scale)
        {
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
            return o.datachild_IDs.Split(new[] { "4158" }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void A_Code128_barcode_is_added_with_the_data_typed_in_and_the_layout_chosen()
        {
            using (LannoVelUi ui = new LannoVelUi())
            {
                LabelObject barcode = new LabelObject { id = 1 };
                BarcodePropertyForm form = NewBarcode(barcode, new List<LabelObject>(), 1);
                LannoVelUi.Get<TextBox>(form, "textbox_leftspace").Text = "LV-2024-0042";
                Layout(form, "CODE128", "2");
                Assert.Equal("LV-2024-0042", LannoVelUi.Get<TextBox>(form, "textbox_datacell").Text);

                LannoVelUi.Click(form, "UpDown13_ValueChanged");

                Assert.Empty(ui.Messages);
                Assert.Equal(DialogResult.Yes, form.DialogResult);
                Assert.Equal("CODE128", barcode.barcodekind);
                Assert.Equal("LV-2024-0042", barcode.Variables.Single().data);
                Assert.Equal(new[] { barcode.Variables[0].id.ToString() }, PartIds(barcode));
                Assert.Equal(2f, barcode.barcodescale);
                Assert.Equal(12.5f, barcode.barcodeheight);
                Assert.Equal(0, barcode.textposition);
                Assert.Equal(5f, barcode.Xposition);
                Assert.Equal(7.5f, barcode.Yposition);
                Assert.True(barcode.enable);
            }
        }

        [Fact]
        public void An_EAN13_value_of_the_wrong_length_is_refused_and_a_12_digit_one_taken()
        {
            using (LannoVelUi ui = new LannoVelUi())
            {
                LabelObject barcode = new LabelObject { id = 1 };
                BarcodePropertyForm form = NewBarcode(barcode, new List<LabelObject>(), 1);
                Layout(form, "EAN-13", "2");
                LannoVelUi.Get<TextBox>(form, "textbox_leftspace").Text = "59012341";
                LannoVelUi.Click(form, "UpDown13_ValueChanged");

                Assert.Single(ui.Messages);
                Assert.NotEqual(DialogResult.Yes, form.DialogResult);
                Assert.Null(barcode.barcodekind);
                Assert.Empty(barcode.Variables);

                LannoVelUi.Get<TextBox>(form, "textbox_leftspace").Text = "590123412345";
                LannoVelUi.Click(form, "UpDown13_ValueChanged");

                Assert.Single(ui.Messages);
                Assert.Equal(DialogResult.Yes, form.DialogResult);
                Assert.Equal("EAN-13", barcode.barcodekind);
                Assert.Equal("590123412345", barcode.Variables.Single().data);
            }
        }

        [Fact]
        public void Empty_data_and_UPCA_data_that_is_short_or_not_digits_are_refused()
        {
            using (LannoVelUi ui = new LannoVelUi())
            {
                LabelObject barcode = new LabelObject { id = 1 };
                BarcodePropertyForm form = NewBarcode(barcode, new List<LabelObject>(), 1);
                Layout(form, "UPC-A", "2");
                TextBox data = LannoVelUi.Get<TextBox>(form, "textbox_leftspace");
                foreach (string value in new[] { "", "03600029145", "03600029145X" })
                {
                    data.Text = value;
                    LannoVelUi.Click(form, "UpDown13_ValueChanged");
                }
                Assert.Equal(new[] { "Barcode data connot be null! Please input again!", "UPCA barcode data can't less 12 Byte! Please input again!", "UPCA can't support alpha data! Please input again!" }, ui.Messages);
                Assert.Null(barcode.barcodekind);

                data.Text = "036000291452";
                LannoVelUi.Click(form, "UpDown13_ValueChanged");

                Assert.Equal(3, ui.Messages.Count);
                Assert.Equal("UPC-A", barcode.barcodekind);
            }
        }

        [Fact]
        public void A_QR_code_is_added_with_its_error_level_version_and_encoding()
        {
            using (LannoVelUi ui = new LannoVelUi())
            {
                LabelObject barcode = new LabelObject { id = 3 };
                BarcodePropertyForm form = NewBarcode(barcode, new List<LabelObject>(), 2);
                Assert.Equal(2, LannoVelUi.Get<ComboBox>(form, "combobox_textposition").SelectedIndex);
                LannoVelUi.Get<TextBox>(form, "textbox_leftspace").Text = "https://example.invalid/lot/42 批次";
                Layout(form, "QRCode", "4");
                LannoVelUi.Get<ComboBox>(form, "combobox_level").SelectedIndex = 2;
                LannoVelUi.Get<ComboBox>(form, "combobox_qrversion").SelectedIndex = 5;

                LannoVelUi.Click(form, "UpDown13_ValueChanged");

                Assert.Empty(ui.Messages);
                Assert.Equal(DialogResult.Yes, form.DialogResult);
                Assert.Equal("QRCode", barcode.barcodekind);
                Assert.Equal("https://example.invalid/lot/42 批次", barcode.Variables.Single().data);
                Assert.Equal(2, barcode.errorcorrection);
                Assert.Equal(5, barcode.qrversion);
                Assert.Equal(0, barcode.charencoding);
                Assert.Equal(2, barcode.textposition);
                Assert.Equal(4f, barcode.barcodescale);
            }
        }

        [Fact]
        public void A_QR_code_too_long_for_the_version_asked_is_refused()
        {
            using (LannoVelUi ui = new LannoVelUi())
            {
                LabelObject barcode = new LabelObject { id = 3 };
                BarcodePropertyForm form = NewBarcode(barcode, new List<LabelObject>(), 2);
                LannoVelUi.Get<TextBox>(form, "textbox_leftspace").Text = new string('7', 200);
                Layout(form, "QRCode", "4");
                LannoVelUi.Get<ComboBox>(form, "combobox_qrversion").SelectedIndex = 1;

                LannoVelUi.Click(form, "UpDown13_ValueChanged");

                Assert.Single(ui.Messages);
                Assert.NotEqual(DialogResult.Yes, form.DialogResult);
                Assert.Null(barcode.barcodekind);
            }
        }

        [Fact]
        public void A_DataMatrix_code_is_added_with_its_symbol_size()
        {
            using (LannoVelUi ui = new LannoVelUi())
            {
                LabelObject barcode = new LabelObject { id = 4 };
                BarcodePropertyForm form = NewBarcode(barcode, new List<LabelObject>(), 2);
                LannoVelUi.Get<TextBox>(form, "textbox_leftspace").Text = "SN:00042/LOT:A7";
                Layout(form, "DataMatrix", "3");
                LannoVelUi.Get<ComboBox>(form, "combobox_dataMatrixzoom").SelectedIndex = 6;

                LannoVelUi.Click(form, "UpDown13_ValueChanged");

                Assert.Empty(ui.Messages);
                Assert.Equal(DialogResult.Yes, form.DialogResult);
                Assert.Equal("DataMatrix", barcode.barcodekind);
                Assert.Equal("SN:00042/LOT:A7", barcode.Variables.Single().data);
                Assert.Equal(6, barcode.datamatrixShape);
            }
        }

        [Fact]
        public void A_barcode_of_constant_serial_and_date_parts_is_edited_by_double_click()
        {
            using (LannoVelUi ui = new LannoVelUi())
            {
                LabelObject barcode = new LabelObject { id = 5 };
                List<LabelObject> objects = new List<LabelObject>();
                BarcodePropertyForm form = NewBarcode(barcode, objects, 1);
                TextBox data = LannoVelUi.Get<TextBox>(form, "textbox_leftspace");
                ComboBox type = LannoVelUi.Get<ComboBox>(form, "combobox_variabletype");
                data.Text = "LOT";
                LannoVelUi.Click(form, "button_additem_Click");
                type.SelectedIndex = (int)CommonClass.VariableType.Serial;
                data.Text = "0007";
                LannoVelUi.Click(form, "button_additem_Click");
                type.SelectedIndex = (int)CommonClass.VariableType.DateTime;
                LannoVelUi.Get<ComboBox>(form, "combobox_datetimetype").SelectedIndex = 1;
                string date = DateTime.Now.ToString("yyyyMMdd");
                Assert.Equal(date, data.Text);
                Layout(form, "CODE128", "2");
                Assert.Equal("LOT0007" + date, LannoVelUi.Get<TextBox>(form, "textbox_datacell").Text);
                LannoVelUi.Click(form, "UpDown13_ValueChanged");
                objects.Add(barcode);

                Assert.Equal(new[] { 0, 1, 2 }, barcode.Variables.Select(v => v.type));
                Assert.Equal(new[] { "LOT", "0007", date }, barcode.Variables.Select(v => v.data));
                Assert.Equal(1, barcode.Variables[2].datetimetype);
                Assert.Equal(barcode.Variables.Select(v => v.id.ToString()), PartIds(barcode));

                // Double-click: the parts come back in their order; the constant is changed and
                // the serial part moved in front of it.
                form = EditBarcode(barcode, objects);
                ListView parts = LannoVelUi.Get<ListView>(form, "listview1");
                Assert.Equal(3, parts.Items.Count);
                Assert.Equal("LOT0007" + date, LannoVelUi.Get<TextBox>(form, "textbox_datacell").Text);
                Assert.Equal("CODE128", LannoVelUi.Get<ComboBox>(form, "combobox_barcodekind").Text);
                parts.Items[0].Selected = true;
                Assert.Equal("LOT", LannoVelUi.Get<TextBox>(form, "textbox_leftspace").Text);
                LannoVelUi.Get<TextBox>(form, "textbox_leftspace").Text = "LT";
                parts.Items[1].Selected = true;
                LannoVelUi.Click(form, "button_up_Click");
                Layout(form, "CODE128", "3");
                LannoVelUi.Click(form, "UpDown13_ValueChanged");

                Assert.Empty(ui.Messages);
                Assert.Equal(DialogResult.Yes, form.DialogResult);
                Assert.Equal(new[] { "LT", "0007", date }, barcode.Variables.Select(v => v.data));
                Assert.Equal(new[] { barcode.Variables[1].id, barcode.Variables[0].id, barcode.Variables[2].id }.Select(i => i.ToString()), PartIds(barcode));
                Assert.Equal(3f, barcode.barcodescale);
            }
        }

        [Fact]
        public void The_bar_space_adjust_dialog_sets_the_adjustment_from_scale_2_on()
        {
            using (LannoVelUi ui = new LannoVelUi())
            {
                LabelObject barcode = new LabelObject { id = 6 };
                BarcodePropertyForm form = NewBarcode(barcode, new List<LabelObject>(), 1);
                LannoVelUi.Get<TextBox>(form, "textbox_leftspace").Text = "ADJ-1";
                Layout(form, "CODE39", "1");
                LannoVelUi.Click(form, "cmdBarspaceScale_Click");
                Assert.Single(ui.Messages);

                LannoVelUi.Get<ComboBox>(form, "combobox_scale").Text = "3";
                // The adjust dialog opens modal; the user picks "plus 2" in it and clicks OK.
                int maximum = 0;
                using (Timer user = new Timer { Interval = 50 })
                {
                    user.Tick += delegate
                    {
                        foreach (Form open in Application.OpenForms)
                        {
                            BarSpaceAdjustForm dialog = open as BarSpaceAdjustForm;
                            if (dialog != null && dialog.Visible)
                            {
                                user.Stop();
                                NumericUpDown plus = LannoVelUi.Get<NumericUpDown>(dialog, "numAdjustPlus");
                                maximum = (int)plus.Maximum;
                                LannoVelUi.Get<RadioButton>(dialog, "rdAdjustPlus").Checked = true;
                                plus.Value = 2;
                                LannoVelUi.Click(dialog, "btnOK_Click");
                                break;
                            }
                        }
                    };
                    user.Start();
                    LannoVelUi.Click(form, "cmdBarspaceScale_Click");
                }
                Assert.Equal(2, maximum);
                LannoVelUi.Click(form, "UpDown13_ValueChanged");

                Assert.Single(ui.Messages);
                Assert.Equal(2, barcode.baradjustvalue);
                Assert.Equal(3f, barcode.barcodescale);
            }
        }

        // LabelForm.8.cs SetNewRFID and LabelForm.4.cs DesignPanel_MouseDoubleClick.
        static RFIDPropertyForm Rfid(LabelObject tag, List<LabelObject> objects, bool isNew)
        {
            RFIDPropertyForm form = new RFIDPropertyForm();
            form.RfidNewSet = isNew;
            form.LabelObjectList = objects;
            form.RFIDObject = tag;
            form.LabelDatabase = null;
            form.CurrentDatabaseRecordIndex = 1;
            form.PrinterName = "USB Label Printer";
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
            LannoVelUi.Click(form, "buttonOK_Click");
            LannoVelUi.Click(form, "OkButton_Click");
        }

        [Fact]
        public void An_RFID_tag_is_added_with_EPC_data_and_passwords_and_edited()
        {
            using (LannoVelUi ui = new LannoVelUi())
            {
                LabelObject tag = new LabelObject { id = 7 };
                List<LabelObject> objects = new List<LabelObject>();
                RFIDPropertyForm form = Rfid(tag, objects, true);
                LannoVelUi.Get<TextBox>(form, "TextBox5").Text = "3034257BF7194E4000001A85";
                // Data type 0; type 1's check is a pattern of the hidden string table.
                LannoVelUi.Get<ComboBox>(form, "ComboBox17").SelectedIndex = 0;
                LannoVelUi.Get<ComboBox>(form, "ComboBox3").SelectedIndex = 1;
                TextBox access = LannoVelUi.Get<TextBox>(form, "TextBox4");
                Assert.True(access.Enabled);
                LannoVelUi.Get<CheckBox>(form, "CheckBox47").Checked = true;
                TextBox kill = LannoVelUi.Get<TextBox>(form, "TextBox24");
                Assert.True(kill.Enabled);
                kill.Text = "0000BEEF";
                access.Text = "1234";
                Ok(form);

                Assert.Single(ui.Messages);
                Assert.NotEqual(DialogResult.Yes, form.DialogResult);
                Assert.Empty(tag.Variables);

                access.Text = "1234ABCD";
                Ok(form);

                Assert.Single(ui.Messages);
                Assert.Equal(DialogResult.Yes, form.DialogResult);
                Assert.Equal("3034257BF7194E4000001A85", tag.Variables.Single().data);
                Assert.Equal(0, tag.RFIDDatablock);
                Assert.Equal(0, tag.RFIDDatatype);
                Assert.Equal(1, tag.RFIDepccontrol);
                Assert.Equal("1234ABCD", tag.RFIDaccessnewpwd);
                Assert.True(tag.usekillpwd);
                Assert.Equal("0000BEEF", tag.RFIDkillpwd);
                Assert.Equal(-1, form.RFIDEncodertype);
                Assert.True(tag.enable);
                objects.Add(tag);

                form = Rfid(tag, objects, false);
                Assert.Equal("3034257BF7194E4000001A85", LannoVelUi.Get<TextBox>(form, "TextBox13").Text);
                Assert.Equal(1, LannoVelUi.Get<ComboBox>(form, "ComboBox3").SelectedIndex);
                Assert.Equal("1234ABCD", LannoVelUi.Get<TextBox>(form, "TextBox4").Text);
                LannoVelUi.Get<ListView>(form, "ListView1").Items[0].Selected = true;
                LannoVelUi.Get<TextBox>(form, "TextBox5").Text = "3034257BF7194E4000001A86";
                LannoVelUi.Get<ComboBox>(form, "ComboBox5").SelectedIndex = 2;
                LannoVelUi.Get<TextBox>(form, "TextBox1").Text = "CAFEF00D";
                Ok(form);

                Assert.Single(ui.Messages);
                Assert.Equal(DialogResult.Yes, form.DialogResult);
                Assert.Equal("3034257BF7194E4000001A86", tag.Variables.Single().data);
                Assert.Equal(new[] { tag.Variables[0].id.ToString() }, PartIds(tag));
                Assert.Equal(2, tag.RFIDusercontrol);
                Assert.Equal("CAFEF00D", tag.RFIDaccessoldpwd);
                Assert.Equal("1234ABCD", tag.RFIDaccessnewpwd);
            }
        }

        [Fact]
        public void The_tag_type_command_goes_to_the_printer()
        {
            string dir = Path.Combine(Path.GetTempPath(), "barcoderfid-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string before = Environment.GetEnvironmentVariable("PRINTER_STANDIN_DIR");
            Environment.SetEnvironmentVariable("PRINTER_STANDIN_DIR", dir);
            try
            {
                using (LannoVelUi ui = new LannoVelUi())
                {
                    RFIDPropertyForm form = Rfid(new LabelObject { id = 8 }, new List<LabelObject>(), true);
                    LannoVelUi.Get<ComboBox>(form, "ComboBox9").SelectedIndex = 2;
                    LannoVelUi.Get<ComboBox>(form, "ComboBox20").SelectedIndex = 1;

                    LannoVelUi.Click(form, "buttonRFIDSend_Click");

                    Assert.Single(ui.Messages);
                }
                string job = Directory.GetFiles(dir, "job-*.prn").Single();
                Assert.Equal("~!RFC2,1,@@@@,@@@@,@@@**\"r\"", File.ReadAllText(job));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PRINTER_STANDIN_DIR", before);
                Directory.Delete(dir, true);
            }
        }
    }
}
