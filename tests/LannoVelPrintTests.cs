using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using LannoVel;
using Xunit;
using ZXing;

namespace cyriZa.Tests
{
    /// <summary>
    /// The label designer's preview, printing and printer setup (LabelForm.PreviewLabel,
    /// PrintLabel, InitializePrinter) run against the printer stand-in, whose jobs land in
    /// PRINTER_STANDIN_DIR, and its CUPS queue (stubs/printer/cups.sh, started by tests/run.sh),
    /// whose device writes job-cups.prn there. Modal dialogs get the actions queued for their
    /// type; message boxes are recorded and answered by LabelFormUi / LannoVelMainUi.
    /// </summary>
    public class LannoVelPrintTests
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        const string DevicePath = @"\\?\usb#vid_0000&pid_0000#standin0001#{28d78fad-5a12-11d1-ae5b-0000f803a8c2}";

        static string StandinFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "lannovel-print-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("PRINTER_STANDIN_DIR", dir);
            Run("lpadmin", "-p USB_Label_Printer -v file://" + dir + "/job-cups.prn");
            return dir;
        }

        static string Run(string program, string arguments)
        {
            using (Process p = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        /// <summary>The jobs in the folder, once the CUPS queue has none left to do.</summary>
        static string[] Jobs(string dir)
        {
            for (int i = 0; i < 100 && Run("lpstat", "-o USB_Label_Printer") != ""; i++) System.Threading.Thread.Sleep(100);
            return Directory.GetFiles(dir, "job-*.prn").OrderBy(f => f).Select(f => Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(f))).ToArray();
        }

        static int Count(string text, string part)
        {
            int n = 0;
            for (int i = text.IndexOf(part); i >= 0; i = text.IndexOf(part, i + part.Length)) n++;
            return n;
        }

        static void Set(LabelForm form, string field, object value)
        {
            typeof(LabelForm).GetField(field, Private).SetValue(form, value);
        }

        static T Get<T>(LabelForm form, string field)
        {
            return (T)typeof(LabelForm).GetField(field, Private).GetValue(form);
        }

        /// <summary>Answers the next modal dialogs of the given types with the given actions, in order.</summary>
        sealed class Dialogs : IDisposable
        {
            readonly Queue<Action<Form>> actions = new Queue<Action<Form>>();
            readonly Timer timer = new Timer { Interval = 60 };
            public readonly List<string> Seen = new List<string>();

            public Dialogs()
            {
                timer.Tick += delegate
                {
                    // The dialog opened last is the one in front.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToArray())
                    {
                        if (f.Modal && f.Visible && f.GetType().Name != "MessageBoxForm" && actions.Count > 0)
                        {
                            // Run from the message loop, so a dialog the action opens does not hold this tick.
                            Seen.Add(f.GetType().Name);
                            Action<Form> action = actions.Dequeue();
                            f.BeginInvoke(action, f);
                            return;
                        }
                    }
                };
                timer.Start();
            }

            public Dialogs Then(Action<Form> action)
            {
                actions.Enqueue(action);
                return this;
            }

            public void Dispose()
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>A 60 x 40 mm label two across (2 mm apart) with a text and a CODE128 barcode.</summary>
        static LabelFormUi TwoAcross()
        {
            LabelFormUi ui = new LabelFormUi();
            ui.Form.LabelColumnNum = 2;
            ui.Place(31, ui.At(4, 3), LabelFormUi.Text("LOT-42"));
            ui.Place(11, ui.At(4, 14), LabelFormUi.Barcode("CODE128", "LV-0042", "2"));
            return ui;
        }

        /// <summary>The print document's page as a printer page at the label's printer dpi, of the label's sheet size (as PreviewLabel sizes it).</summary>
        static Bitmap Page(LabelFormUi ui, out bool more)
        {
            LabelForm f = ui.Form;
            float w = f.LabelWidth * f.LabelColumnNum + f.LabelColumnGap * (f.LabelColumnNum - 1);
            float h = f.LabelHeight * f.LabelRowNum + f.LabelRowGap * (f.LabelRowNum - 1);
            Bitmap page = new Bitmap((int)(w * f.PrinterDpi / 25.4f + 0.5f), (int)(h * f.PrinterDpi / 25.4f + 0.5f));
            page.SetResolution(f.PrinterDpi, f.PrinterDpi);
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(Point.Empty, page.Size), new Rectangle(Point.Empty, page.Size), null);
                typeof(LabelForm).GetMethod("PrintDocument1_PrintPage", Private).Invoke(f, new object[] { Get<PrintDocument>(f, "printDocument1"), e });
                more = e.HasMorePages;
            }
            return page;
        }

        /// <summary>The barcode read in label cell column of the page, null if none.</summary>
        static string Barcode(Bitmap page, LabelForm f, int column)
        {
            int left = (int)((f.LabelWidth + f.LabelColumnGap) * column * f.PrinterDpi / 25.4f);
            int width = (int)(f.LabelWidth * f.PrinterDpi / 25.4f);
            using (Bitmap cell = page.Clone(new Rectangle(left, 0, Math.Min(width, page.Width - left), page.Height), page.PixelFormat))
            {
                BarcodeReader reader = new BarcodeReader();
                reader.Options.TryHarder = true;
                reader.Options.PossibleFormats = new[] { BarcodeFormat.CODE_128 };
                Result result = reader.Decode(cell);
                return result == null ? null : result.Text;
            }
        }

        /// <summary>The printer stand-in's USB printer as the driverless list holds it (GetUSBPrinters' own list stays empty: blank literals).</summary>
        static CommonClass.PrinterDriverINFO UsbPrinter()
        {
            CommonClass.PrinterDriverINFO printer = new CommonClass.PrinterDriverINFO();
            printer.printername = "USB_Label_Printer";
            printer.printerport = "USB001";
            printer.printerstatus = "";
            printer.printerdpi = 203;
            printer.printSpeed = 4;
            printer.printDarkness = 10;
            printer.labelhavegap = true;
            printer.pageDirection = 1;
            printer.printerdevpath = DevicePath;
            return printer;
        }

        /// <summary>The bounds of a page's dark pixels.</summary>
        static Rectangle Ink(Bitmap page)
        {
            int left = page.Width, top = page.Height, right = 0, bottom = 0;
            for (int y = 0; y < page.Height; y++)
            {
                for (int x = 0; x < page.Width; x++)
                {
                    if (LabelFormUi.Dark(page.GetPixel(x, y)))
                    {
                        left = Math.Min(left, x); top = Math.Min(top, y); right = Math.Max(right, x + 1); bottom = Math.Max(bottom, y + 1);
                    }
                }
            }
            return Rectangle.FromLTRB(left, top, right, bottom);
        }

        /// <summary>The (first) page the preview window shows (its control keeps the pages it has drawn); the window is closed.</summary>
        static Bitmap Shown(Form preview)
        {
            PrintPreviewControl control = ((PrintPreviewDialog)preview).PrintPreviewControl;
            FieldInfo pages = typeof(PrintPreviewControl).GetField("page_infos", Private);
            for (int i = 0; i < 300 && pages.GetValue(control) == null; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            PreviewPageInfo[] shown = (PreviewPageInfo[])pages.GetValue(control);
            Bitmap page = shown == null ? null : new Bitmap(shown[0].Image);
            preview.Close();
            return page;
        }

        [Fact]
        public void Print_dialog_preview_shows_both_labels_of_the_start_record_count_and_copies_at_their_size()
        {
            string dir = StandinFolder();
            using (LabelFormUi ui = TwoAcross())
            using (Dialogs dialogs = new Dialogs())
            {
                LabelObject barcode = ui.Objects[1];
                CommonClass.Variable v = barcode.Variables[0];
                v.type = 3;
                v.databasefield = 0;
                barcode.Variables[0] = v;
                DataTable table = new DataTable();
                table.Columns.Add("Code");
                table.Rows.Add("R-001");
                table.Rows.Add("R-002");
                table.Rows.Add("R-003");
                // As SetDataBase links it with every record chosen.
                Set(ui.Form, "_dataTable", table);
                Set(ui.Form, "_printDataTable", table);
                ui.Form.PrinterName = "USB_Label_Printer";
                Bitmap shown = null;
                dialogs.Then(f =>
                {
                    LannoVelUi.Get<NumericUpDown>(f, "numPrintNum").Value = 2;
                    LannoVelUi.Get<NumericUpDown>(f, "numCopyNum").Value = 1;
                    LannoVelUi.Get<NumericUpDown>(f, "numRecordIndex").Value = 2;
                    LabelFormUi.Click(f, "btnPreview_Click");
                });
                dialogs.Then(f => shown = Shown(f));

                ui.Form.PrintLabel(true, true);
                LabelFormUi.Pump();

                Assert.Equal(new[] { "PrintPropertyForm", "PrintPreviewDialog" }, dialogs.Seen);
                // The page as the print document draws it for the dialog's printer (203 dpi): records
                // 2 and 3, one copy each; the preview's page (hundredths of an inch) holds the same at its size.
                bool more;
                Bitmap page = Page(ui, out more);
                Assert.Equal("R-002", Barcode(page, ui.Form, 0));
                Assert.Equal("R-003", Barcode(page, ui.Form, 1));
                Assert.False(more);
                Rectangle printed = Ink(page), previewed = Ink(shown);
                Assert.Equal(new Size(480, 157), shown.Size);
                Assert.InRange(previewed.Left - printed.Left * 100 / 203, -2, 2);
                Assert.InRange(previewed.Top - printed.Top * 100 / 203, -2, 2);
                Assert.InRange(previewed.Right - printed.Right * 100 / 203, -2, 2);
                Assert.InRange(previewed.Bottom - printed.Bottom * 100 / 203, -2, 2);
                Assert.Empty(Jobs(dir));
            }
        }

        [Fact]
        public void Printing_3_copies_without_a_driver_puts_3_labels_into_the_printer()
        {
            string dir = StandinFolder();
            using (LabelFormUi ui = TwoAcross())
            {
                ui.Form.LabelColumnNum = 1;
                try
                {
                    CommonClass.UsePrinterNoDriver = true;
                    CommonClass.printerdriverlist.Clear();
                    CommonClass.printerdriverlist.Add(UsbPrinter());
                    CommonClass.printerdriverlistindex = 0;
                    ui.Form.PrinterName = "USB_Label_Printer";
                    ui.Form.PrinterPort = "USB001";
                    // One record, 3 copies, printed as the command-line print does once the trial gate lets it pass.
                    Set(ui.Form, "fXf4C8ly91", 1);
                    Set(ui.Form, "Tij4HaBhoZ", 3);
                    ui.Form.PrintLabel(true, false);
                    LabelFormUi.Pump();

                    // One format per label: a 60 x 40 mm bitmap downloaded (~DG) and printed.
                    string job = Assert.Single(Jobs(dir));
                    Assert.Equal(3, Count(job, "~DG"));
                    Assert.Equal(3, Count(job, "^PW709\r\n^LL472^MNY"));
                    Assert.Empty(ui.Messages);
                    Assert.Equal(2, ui.Objects.Count);
                }
                finally
                {
                    CommonClass.UsePrinterNoDriver = false;
                    CommonClass.printerdriverlist.Clear();
                }
            }
        }

        [Fact]
        public void Print_dialog_in_the_unlicensed_default_refuses_three_times_then_shows_jhForm()
        {
            string dir = StandinFolder();
            int warnings = CommonClass.defaultytes;
            using (LabelFormUi ui = TwoAcross())
            using (Dialogs dialogs = new Dialogs())
            {
                try
                {
                    // As the program's start: online (the check pings this machine), no licence, no warning yet.
                    Type settings = typeof(mainForm).Assembly.GetType("LannoVel.Properties.Settings");
                    object defaults = settings.GetProperty("Default").GetValue(null);
                    defaults.GetType().GetProperty("Item", new Type[] { typeof(string) }).SetValue(defaults, "127.0.0.1", new object[] { "onlinecheckaddress" });
                    Assert.True(CommonClass.CheckOnLine());
                    Assert.Equal(0, CommonClass.defaultysms);
                    CommonClass.defaultytes = 0;
                    string shown = null;
                    for (int i = 0; i < 4; i++)
                    {
                        dialogs.Then(f =>
                        {
                            LannoVelUi.Get<NumericUpDown>(f, "numCopyNum").Value = 3;
                            LabelFormUi.Click(f, "btnOK_Click");
                        });
                    }
                    dialogs.Then(f =>
                    {
                        shown = LannoVelUi.Get<Label>(f, "messageLabel").Text;
                        f.GetType().GetMethod("closeButton_Click", Private).Invoke(f, new object[] { f, EventArgs.Empty });
                    });
                    dialogs.Then(f => LabelFormUi.Click(f, "btnCancel_Click"));

                    ui.Form.PrintLabel(true, true);
                    LabelFormUi.Pump();

                    // Warnings 1-3 name the attempt and the failed checks: the server check fails (no
                    // server behind its hidden connection string); the local one passes only on a
                    // machine's first print (the stamp's hidden date format does not read back).
                    Assert.Equal(new[] { "PrintPropertyForm", "PrintPropertyForm", "PrintPropertyForm", "PrintPropertyForm", "jhForm", "PrintPropertyForm" }, dialogs.Seen);
                    Assert.Equal(3, ui.Messages.Count);
                    for (int i = 0; i < 3; i++)
                    {
                        Assert.StartsWith("112682" + (i + 1) + "112748", ui.Messages[i]);
                        Assert.EndsWith("3492112654", ui.Messages[i]);
                    }
                    // jhForm: the local check (failed since the first attempt wrote the stamp), the server check.
                Assert.Equal("112638" + "3492" + "112654", shown);
                    Assert.Empty(Jobs(dir));
                }
                finally
                {
                    CommonClass.defaultytes = warnings;
                }
            }
        }

        [Fact]
        public void A_label_previewed_then_printed_through_the_driver_lands_in_the_printers_queue()
        {
            string dir = StandinFolder();
            using (LabelFormUi ui = TwoAcross())
            using (Dialogs dialogs = new Dialogs())
            {
                ui.Form.PrinterName = "USB_Label_Printer";
                ui.Form.PrinterPort = "USB001";
                ui.Form.PrinterDpi = 203;
                // One record in two copies, previewed, then printed as the command-line print does
                // once the trial gate lets it pass.
                Set(ui.Form, "fXf4C8ly91", 1);
                Set(ui.Form, "Tij4HaBhoZ", 2);
                dialogs.Then(f => Shown(f));
                ui.Form.PreviewLabel();
                ui.Form.PrintLabel(true, false);
                LabelFormUi.Pump();

                // The queue's device got Mono's PostScript: one page of the sheet (122 x 40 mm), both
                // labels drawn on it as their 60 x 40 mm bitmaps at the printer's 203 dpi.
                string job = Assert.Single(Jobs(dir));
                Assert.StartsWith("%!PS-Adobe-3.0", job);
                Assert.Contains("%%Pages: 1\n", job);
                Assert.Contains("%%DocumentMedia: 122x40mm", job);
                Assert.Equal(2, Count(job, "/Width 480\n  /Height 320\n"));
                Assert.Equal(new[] { "PrintPreviewDialog" }, dialogs.Seen);
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void Command_line_print_in_the_unlicensed_default_prints_nothing()
        {
            string dir = StandinFolder();
            string label;
            using (LabelFormUi ui = TwoAcross())
            {
                ui.Form.savefilepathname = Path.Combine(dir, "Box");
                ui.Form.SaveLabel();
                label = ui.Form.savefilepathname;
            }
            // As a user starts it (LannoVel.exe.config points the online check at this machine):
            // online, the trial gate's server check fails, so the program ends without printing. The
            // copy count after the printer name is read from behind its '='.
            using (Process p = Process.Start(new ProcessStartInfo("mono", "LannoVel.exe \"" + label + "\" -printername=USB_Label_Printer -copynum=2") { UseShellExecute = false }))
            {
                bool ended = p.WaitForExit(60000);
                if (!ended) p.Kill();
                Assert.True(ended);
                Assert.Equal(0, p.ExitCode);
            }
            Assert.True(File.Exists(label));
            Assert.Empty(Jobs(dir));
        }

        [Fact]
        public void Printer_setup_clears_the_printer_data_and_sends_the_label_detection()
        {
            string dir = StandinFolder();
            using (LannoVelMainUi ui = new LannoVelMainUi())
            {
                ui.Start();
                Assert.Equal("USB_Label_Printer", ui.Active.PrinterName);
                ui.Answer = "Yes";
                ui.Menu("File", "Printer Setup...");

                // Both commands are hidden strings: the printer gets their ids' digits.
                Assert.Equal(new[] { "74596", "75070" }, Jobs(dir));
                Assert.Equal("Clear printer data USB_Label_Printer？", ui.Messages[0]);
                Assert.Equal(4, ui.Messages.Count);
            }
        }

        [Fact]
        public void Print_dialog_printer_setting_sends_a_mode_to_the_driverless_printer_and_keeps_its_settings()
        {
            string dir = StandinFolder();
            using (LabelFormUi ui = TwoAcross())
            using (Dialogs dialogs = new Dialogs())
            {
                try
                {
                    CommonClass.UsePrinterNoDriver = true;
                    CommonClass.printerdriverlist.Clear();
                    CommonClass.printerdriverlist.Add(UsbPrinter());
                    ui.Form.PrinterName = "USB_Label_Printer";
                    dialogs.Then(f => LabelFormUi.Click(f, "btnPrinterSetting_Click"));
                    dialogs.Then(f =>
                    {
                        // Flip print asks first (answered Yes), then sends its mode command.
                        LabelFormUi.Click(f, "FlipPrintClick");
                        LannoVelUi.Get<ComboBox>(f, "printSpeed_comboBox").Text = "6";
                        LabelFormUi.Click(f, "printSave_button_Click");
                    });
                    dialogs.Then(f => LabelFormUi.Click(f, "btnCancel_Click"));

                    ui.Form.PrintLabel(true, true);
                    LabelFormUi.Pump();

                    Assert.Equal(new[] { "PrintPropertyForm", "PrinterSettingForm", "PrintPropertyForm" }, dialogs.Seen);
                    Assert.Equal(new[] { "MD\r\n" }, Jobs(dir));
                    Assert.Equal(6, CommonClass.printerdriverlist[0].printSpeed);
                }
                finally
                {
                    CommonClass.UsePrinterNoDriver = false;
                    CommonClass.printerdriverlist.Clear();
                }
            }
        }
    }
}
