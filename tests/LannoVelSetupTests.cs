/*
 * Exercises LannoVel's label setup, database setup and printer setting dialogs by showing each
 * form, pumping its message loop, then setting private controls or invoking private handlers
 * through LannoVelUi's reflection helpers. Each test runs inside a LannoVelUi scope, whose
 * MessageBoxes answers and records every message box, so assertions can check the texts a dialog
 * showed. The database tests write a workbook or CSV into a fresh temporary folder and read the
 * table back through LoadThroughSetup. The printer test points PRINTER_STANDIN_DIR at a fresh
 * folder and reads the single job file written there.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using LannoVel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace cyriZa.Tests
{
    /// <summary>005's label setup and database dialogs as LabelForm and mainForm open them.</summary>
    public class LannoVelSetupTests
    {
        [Fact]
        public void LabelSetupForm_refuses_an_empty_label_size()
        {
            using (LannoVelUi ui = new LannoVelUi())
            {
                // Driver mode, as mainForm starts by default: the dialog lists the spooler's printers.
                CommonClass.UsePrinterNoDriver = false;
                // Every size field starts valid, so the dialog opens without complaint, as the
                // empty Messages check shows; only the text box cleared later makes the size
                // empty.
                LabelSetupForm form = new LabelSetupForm();
                form.PrinterName = "";
                form.LabelWidth = 60;
                form.LabelHeight = 40;
                form.LabelColumnNum = 1;
                form.LabelRowNum = 1;
                try
                {
                    form.Show();
                    LannoVelUi.Pump();
                    Assert.Empty(ui.Messages);

                    // The text box is cleared after Show, so the empty value reaches the handler
                    // through the control rather than through LabelWidth, which was set before the
                    // form loaded.
                    LannoVelUi.Get<TextBox>(form, "textLabelWidth").Text = "";
                    LannoVelUi.Click(form, "okbutton_Click");

                    // Refusal is checked two ways: the form must not close with Yes, and the
                    // size-empty text must be among the recorded box texts.
                    Assert.NotEqual(DialogResult.Yes, form.DialogResult);
                    Assert.Contains(CommonClass.LABELSIZEEMPTY_EN, ui.Messages);
                    // Index 2 is the tab the test expects the dialog to select after the refusal.
                    Assert.Equal(2, LannoVelUi.Get<TabControl>(form, "tabControl1").SelectedIndex);
                    form.Close();
                }
                finally
                {
                    // Resets the static printer mode and clears the driver list, so later tests in
                    // the same process start in driver mode with an empty list.
                    CommonClass.UsePrinterNoDriver = false;
                    CommonClass.printerdriverlist.Clear();
                }
            }
        }

        /// <summary>
        /// Returns the DataTable the dialog built for the file. The tests below pass type 0 with an
        /// .xlsx file and 1 with a .csv file, and isFirstRowColumn makes the first row the column
        /// names, so a three-line file yields two data rows.
        /// </summary>
        static DataTable LoadThroughSetup(string file, int databasetype)
        {
            // As LabelForm.SetDataBase reopens a label's stored source: the dialog loads it and
            // closes with Yes at once.
            DatabaseSetupForm form = new DatabaseSetupForm();
            CommonClass.Database_INFO info = new CommonClass.Database_INFO();
            info.databasetype = databasetype;
            info.databasefilename = file;
            info.isFirstRowColumn = true;
            form.LabelDatabaseINFO = info;
            form.Show();
            LannoVelUi.Pump();
            // Checking for Yes after one pump requires the dialog to finish loading and close
            // during Show, with no user step.
            Assert.Equal(DialogResult.Yes, form.DialogResult);
            return form.LabelDatabase;
        }

        static string NewFolder()
        {
            // A GUID in N format gives 32 hex digits with no dashes, so each call gets a folder no
            // other test or run shares.
            string dir = Path.Combine(Path.GetTempPath(), "lannovel-db-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void DatabaseSetupForm_loads_an_excel_sheet_into_its_table()
        {
            using (new LannoVelUi())
            {
                string file = Path.Combine(NewFolder(), "parts.xlsx");
                XSSFWorkbook book = new XSSFWorkbook();
                var sheet = book.CreateSheet("Parts");
                // Row 0 holds the header and rows 1 and 2 the data, so the table should have
                // columns Code and Name and two rows, the second being A2 and Nut.
                string[][] rows = { new[] { "Code", "Name" }, new[] { "A1", "Bolt" }, new[] { "A2", "Nut" } };
                for (int r = 0; r < rows.Length; r++)
                {
                    var row = sheet.CreateRow(r);
                    for (int c = 0; c < 2; c++)
                    {
                        row.CreateCell(c).SetCellValue(rows[r][c]);
                    }
                }
                // The workbook must be written and the stream closed before the dialog opens the
                // file.
                using (FileStream fs = File.Create(file))
                {
                    book.Write(fs);
                }

                DataTable table = LoadThroughSetup(file, 0);

                Assert.Equal(new[] { "Code", "Name" }, new[] { table.Columns[0].ColumnName, table.Columns[1].ColumnName });
                Assert.Equal(2, table.Rows.Count);
                Assert.Equal("Nut", table.Rows[1]["Name"].ToString());
            }
        }

        [Fact]
        public void DatabaseSetupForm_loads_a_csv_file_into_its_table()
        {
            using (new LannoVelUi())
            {
                string file = Path.Combine(NewFolder(), "parts.csv");
                // These are the same three lines as the Excel test, CRLF-separated with a trailing
                // line break, and the row count of 2 requires that break not to add an empty third
                // row.
                File.WriteAllText(file, "Code,Name\r\nA1,Bolt\r\nA2,Nut\r\n");

                DataTable table = LoadThroughSetup(file, 1);

                Assert.Equal(new[] { "Code", "Name" }, new[] { table.Columns[0].ColumnName, table.Columns[1].ColumnName });
                Assert.Equal(2, table.Rows.Count);
                Assert.Equal("A2", table.Rows[1]["Code"].ToString());
            }
        }
        [Fact]
        public void PrinterSettingForm_test_sends_its_command_to_the_printer_by_device_path()
        {
            using (LannoVelUi ui = new LannoVelUi())
            {
                // The printer stand-in writes each job into PRINTER_STANDIN_DIR.
                string dir = Path.Combine(Path.GetTempPath(), "lannovel-prn-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                // Set before the test button runs, so the job lands in this test's folder.
                Environment.SetEnvironmentVariable("PRINTER_STANDIN_DIR", dir);
                // As LabelSetupForm opens it for a driverless USB printer.
                PrinterSettingForm form = new PrinterSettingForm();
                form.PrinterName = "USB_Label_Printer";
                form.PrinterPort = "USB001";
                // The command is expected to go to this device path rather than to PrinterName or
                // PrinterPort.
                form.PrinterDEVPath = @"\\?\usb#vid_0000&pid_0000#standin0001#{28d78fad-5a12-11d1-ae5b-0000f803a8c2}";
                form.PrintSpeed = 4;
                form.PrintDarkness = 10;
                form.PageDirection = 1;
                form.Show();
                LannoVelUi.Pump();
                LannoVelUi.Click(form, "test_button_Click");

                // First items of connect mode, speed, gap mode and sensor type.
                byte[] sent = File.ReadAllBytes(Assert.Single(Directory.GetFiles(dir, "job-*.prn")));
                // Assert.Single on the listing requires the button to write exactly one job file,
                // and its twelve bytes are compared exactly.
                Assert.Equal(new byte[] { 0x90, 0xe8, 0x06, 0xfc, 161, 131, 0x84, 137, 0x8b, 163, 0xfe, 0xfd }, sent);
                // A single recorded box means the feed prompt appeared and no error box did.
                Assert.Equal("Please press the \"FEED\" key of the printer.", Assert.Single(ui.Messages));
                form.Close();
            }
        }
    }
}
