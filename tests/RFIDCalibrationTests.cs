/*
 * Runs RFIDCalibration's Form1 through RFIDCalibrationUi, which gives each test a fresh folder
 * named by PRINTER_STANDIN_DIR, answers message boxes with Yes and records their text. Jobs()
 * reads each job file back from that folder as a string, oldest first. Most tests first call
 * ListTheUsbPrinter, so the jobs that send to usbprinterslist[0] have a device, then invoke a
 * private click handler and compare the jobs with the exact text expected. Constructor arguments
 * are written as key=value lines of printer.state before Form1 is created, changing the readings
 * and outcomes the tests expect.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using RFIDCalibration;
using Xunit;

namespace cyriZa.Tests
{
    /// <summary>004's Form1 against the printer stand-in: each job as its button runs it.</summary>
    public class RFIDCalibrationTests
    {
        [Fact]
        public void Start_without_the_printer_on_USB_reports_it_and_leaves_the_jobs_disabled()
        {
            // With online=0, initialization fails while Form1 starts, so the message is already
            // recorded when the constructor returns.
            using (RFIDCalibrationUi ui = new RFIDCalibrationUi("online=0"))
            {
                Assert.Equal(new[] { "Device initialization failed!" }, ui.Messages);
                Assert.False(ui.Get<Button>("btSSQL").Enabled);
                Assert.False(ui.Get<Button>("btcalibtest").Enabled);
                Assert.False(ui.Get<Button>("btimage").Enabled);
                Assert.False(ui.Get<GroupBox>("groupBox2").Enabled);

                // the jobs that send to the printer say the same and send nothing
                ui.Get<TextBox>("txtlbl").Text = "A";
                // Each job is checked against the newest message, so each of the three must raise
                // the same failure box on its own.
                foreach (string job in new[] { "btsendlbl_Click", "btrestartdevice_Click", "btsendcmd_Click" })
                {
                    ui.Click(job);
                    Assert.Equal("Device initialization failed!", ui.Messages.Last());
                }
                // No job file may exist after all three clicks, so none of them sent anything.
                Assert.Empty(ui.Jobs());
            }
        }

        [Fact]
        public void Print_test_sends_the_sample_label_to_the_device()
        {
            using (RFIDCalibrationUi ui = new RFIDCalibrationUi())
            {
                // Without this step the USB printer list is empty and the job has no device to
                // send to.
                RFIDCalibrationUi.ListTheUsbPrinter();
                ui.Click("btprinttest_Click");

                string job = Assert.Single(ui.Jobs());
                // Only the start and end of the sample label are compared, so its body is not
                // checked.
                Assert.StartsWith("\u001bMMG\u001bD2\r\nTKT5\r\n", job);
                Assert.EndsWith("Q0001\r\n^Z", job);
                Assert.DoesNotContain("Printing failed", ui.Messages);
            }
        }

        [Fact]
        public void Clear_records_sends_output_current_and_channel_with_the_channel_2_command()
        {
            using (RFIDCalibrationUi ui = new RFIDCalibrationUi())
            {
                RFIDCalibrationUi.ListTheUsbPrinter();
                ui.Get<NumericUpDown>("numOut").Value = 5;
                ui.Get<NumericUpDown>("numCurrent").Value = 12;
                // The first click uses the channel box's starting value, which the first job shows
                // as 0.
                ui.Click("btSSQL_Click");
                ui.Get<NumericUpDown>("numChannel").Value = 2;
                ui.Click("btSSQL_Click");

                // After channel 2 is set, the command changes from F253 to F31 and F32 carries 2,
                // so the channel chooses the command as well as the F32 value.
                Assert.Equal(new[] { "<F253:5,12><F32:0>", "<F31:5,12><F32:2>" }, ui.Jobs());
            }
        }

        [Fact]
        public void Restart_sends_the_restart_then_the_factory_reset_bytes()
        {
            using (RFIDCalibrationUi ui = new RFIDCalibrationUi())
            {
                RFIDCalibrationUi.ListTheUsbPrinter();
                ui.Click("btrestartdevice_Click");

                // Two job files, in this order, so the restart and the reset are sent as separate
                // writes.
                Assert.Equal(new[] { "#UM>IF\r\n", "^@\r\n" }, ui.Jobs());
            }
        }

        [Fact]
        public void Send_label_text_ends_every_line_with_CRLF_and_refuses_empty_text()
        {
            using (RFIDCalibrationUi ui = new RFIDCalibrationUi())
            {
                RFIDCalibrationUi.ListTheUsbPrinter();
                // With the text box empty, the handler must refuse with a message and send
                // nothing.
                ui.Click("btsendlbl_Click");
                Assert.Contains("Please input data", ui.Messages);
                Assert.Empty(ui.Jobs());

                // Mixed line ends: the CRLF after A stays, the lone CR after B becomes CRLF, and a
                // CRLF is added after C, giving A\r\nB\r\nC\r\n.
                ui.Get<TextBox>("txtlbl").Text = "A\r\nB\rC";
                ui.Click("btsendlbl_Click");

                Assert.Equal(new[] { "A\r\nB\r\nC\r\n" }, ui.Jobs());
                Assert.Contains("Printing succeeded", ui.Messages);
            }
        }

        [Fact]
        public void Red_line_sends_the_centre_code_value_in_hex_and_refuses_other_text()
        {
            using (RFIDCalibrationUi ui = new RFIDCalibrationUi())
            {
                RFIDCalibrationUi.ListTheUsbPrinter();
                // Text that is not a number must send nothing; no message is checked here.
                ui.Get<TextBox>("txtredcenter").Text = "x";
                ui.Click("cbgraph_CheckedChanged");
                Assert.Empty(ui.Jobs());

                ui.Get<TextBox>("txtredcenter").Text = "20";
                ui.Click("cbgraph_CheckedChanged");

                // 20 in decimal is 14 in hex, so the job carries 14.
                Assert.Equal(new[] { "<B5:14>" }, ui.Jobs());
            }
        }

        [Fact]
        public void Table_command_needs_a_table_type_and_is_built_from_the_hidden_strings()
        {
            using (RFIDCalibrationUi ui = new RFIDCalibrationUi())
            {
                RFIDCalibrationUi.ListTheUsbPrinter();
                ComboBox types = ui.Get<ComboBox>("cbTableUHFTypes");
                types.SelectedIndex = 0;
                // With table type index 0 selected, the handler must refuse and send nothing.
                ui.Click("btsendcmd_Click");
                // The refusal's text is a hidden string: the table stand-in gives its id.
                Assert.Contains("4632", ui.Messages);
                Assert.Empty(ui.Jobs());

                // With type index 2 and layer index 1 selected, the command is expected to be
                // built and sent as one job.
                types.SelectedIndex = 2;
                ui.Get<ComboBox>("cbTableUHFLayers").SelectedIndex = 1;
                ui.Click("btsendcmd_Click");

                // The pieces between the values are hidden strings 4740, 4752 and 4762.
                Assert.Equal(new[] { "4740" + "2" + "4752" + "1" + "4762" + "2" + ">" }, ui.Jobs());
            }
        }

        [Fact]
        public void Calibration_draws_the_detector_curve_and_the_light_sensitive_area_from_the_readings()
        {
            // redline=20 is read back into txtredcenter, azimuth=130 ends the saved levels, and
            // records=3 appears in labNumsts0.
            using (RFIDCalibrationUi ui = new RFIDCalibrationUi("redline=20", "azimuth=130", "records=3"))
            {
                ui.Click("btcalibrationdemo_Click");

                // 240 detector samples from 100 to 160: one column each, one row per level; the
                // red reference line at level 130.
                Bitmap curve = ui.Get<Bitmap>("bmp");
                Assert.Same(curve, ui.Get<PictureBox>("pb").Image);
                // One column per sample gives width 240, and levels 100 to 160 inclusive give 61
                // rows.
                Assert.Equal(new Size(240, 61), curve.Size);
                // Level 130 is 30 above the bottom level 100 and rows count down from the top, so
                // the red pixel is at row 61 - 30 = 31, in column 150 of the 240.
                Assert.Equal(Color.Red.ToArgb(), curve.GetPixel(150, 61 - 30).ToArgb());
                // 40 readings and the centre: the lit run is one area 4 points wide, the red band
                // marks centre 20.
                PictureBox area = ui.Get<PictureBox>("ppimage");
                // The 41 points, 40 readings plus the centre, share the picture's height, and
                // centre 20 lies 41 - 20 = 21 points down, scaled to pixels, plus one row.
                int row = (int)((41 - 20) * (float)area.Height / 41f) + 1;
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)area.Image).GetPixel(area.Width / 2, row).ToArgb());
                Assert.Contains("41", ui.Get<Label>("labPhotoPointsNum").Text);
                Assert.EndsWith("4 pt.", ui.Get<Label>("labPhotosizeW").Text);
                Assert.Equal("20", ui.Get<TextBox>("txtredcenter").Text);
                Assert.StartsWith("ZMSDK 5 graph=", ui.Get<TextBox>("txtlogs").Text);
                Assert.Equal("3", ui.Get<Label>("labNumsts0").Text);

                // A click on the curve shows it bigger.
                ui.Click("bigimage_Click");
                // Exactly one Form2 may be open, and RFIDCalibrationUi closes it on dispose. Its
                // picture must be the same Bitmap object as bmp.
                Form2 big = Application.OpenForms.OfType<Form2>().Single();
                Assert.Same(curve, ((PictureBox)typeof(Form2).GetField("pictureBox1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(big)).Image);
            }
        }

        [Fact]
        public void Saving_writes_the_image_the_csv_and_the_txt_files()
        {
            using (RFIDCalibrationUi ui = new RFIDCalibrationUi())
            {
                // The demo run fills bmp and txtlogs, which the three saves below write out.
                ui.Click("btcalibrationdemo_Click");

                string image = Path.Combine(ui.Folder, "curve.png");
                // RFIDCalibrationUi's timer types SaveAs into the open save dialog and clicks its
                // save button, then clears SaveAs, so each path is used once.
                ui.SaveAs = image;
                ui.Click("saveBitmap_Click");
                using (Image saved = Image.FromFile(image))
                {
                    Assert.Equal(new Size(240, 61), saved.Size);
                }

                string csv = Path.Combine(ui.Folder, "readings.csv");
                ui.SaveAs = csv;
                ui.Click("btCSVsave_Click");
                // The CSV must hold the log text byte for byte in Encoding.Default, with nothing
                // added.
                Assert.Equal(Encoding.Default.GetBytes(ui.Get<TextBox>("txtlogs").Text), File.ReadAllBytes(csv));

                string txt = Path.Combine(ui.Folder, "levels.txt");
                ui.SaveAs = txt;
                ui.Click("btprintredcenter_max_Click");
                string levels = File.ReadAllText(txt);
                Assert.StartsWith("5 graph=100array", levels);
                // Only the ends of the level file are compared: it starts with the levels and ends
                // with the azimuth line and a CRLF.
                Assert.EndsWith("Azimuth=130rn\r\n", levels);
            }
        }
    }
}
