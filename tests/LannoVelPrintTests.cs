using System;
using System.Collections.Generic;
using System.Data;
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
    /// PRINTER_STANDIN_DIR. Modal dialogs get the actions queued for their type; message boxes
    /// are recorded and answered by LabelFormUi / LannoVelMainUi.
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
            return dir;
        }

        static string[] Jobs(string dir)
        {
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
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (f.Modal && f.Visible && f.GetType().Name != "MessageBoxForm" && actions.Count > 0)
                        {
                            Seen.Add(f.GetType().Name);
                            actions.Dequeue()(f);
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

        /// <summary>The print document's page as a 300-dpi printer page of the label's sheet size (as PreviewLabel sizes it).</summary>
        static Bitmap Page(LabelFormUi ui, out bool more)
        {
            LabelForm f = ui.Form;
            float w = f.LabelWidth * f.LabelColumnNum + f.LabelColumnGap * (f.LabelColumnNum - 1);
            float h = f.LabelHeight * f.LabelRowNum + f.LabelRowGap * (f.LabelRowNum - 1);
            Bitmap page = new Bitmap((int)(w * 300 / 25.4f + 0.5f), (int)(h * 300 / 25.4f + 0.5f));
            page.SetResolution(300, 300);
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
            int left = (int)((f.LabelWidth + f.LabelColumnGap) * column * 300 / 25.4f);
            int width = (int)(f.LabelWidth * 300 / 25.4f);
            using (Bitmap cell = page.Clone(new Rectangle(left, 0, Math.Min(width, page.Width - left), page.Height), page.PixelFormat))
            {
                BarcodeReader reader = new BarcodeReader();
                reader.Options.TryHarder = true;
                reader.Options.PossibleFormats = new[] { BarcodeFormat.CODE_128 };
                Result result = reader.Decode(cell);
                return result == null ? null : result.Text;
            }
        }

        [Fact]
        public void Preview_page_of_a_two_column_label_shows_both_labels_with_their_text_and_barcode()
        {
            using (LabelFormUi ui = TwoAcross())
            {
                // One record in two copies fills the two labels across.
                Set(ui.Form, "fXf4C8ly91", 1);
                Set(ui.Form, "Tij4HaBhoZ", 2);
                bool more;
                Bitmap page = Page(ui, out more);
                page.Save(Path.Combine(Path.GetTempPath(), "lannovel-preview-page.png"));

                Assert.False(more);
                Assert.Equal("LV-0042", Barcode(page, ui.Form, 0));
                Assert.Equal("LV-0042", Barcode(page, ui.Form, 1));
                // The text at 4 mm, 3 mm in each label.
                for (int column = 0; column < 2; column++)
                {
                    int x = (int)((4 + 62 * column) * 300 / 25.4f);
                    Assert.True(LabelFormUi.DarkPixels(page, new Rectangle(x, (int)(3 * 300 / 25.4f), 200, 60)) > 100);
                }
            }
        }

        [Fact]
        public void Explore_preview_job()
        {
            using (LabelFormUi ui = TwoAcross())
            using (Dialogs dialogs = new Dialogs().Then(f => { Console.WriteLine("DIALOG " + f.GetType().FullName); for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); } System.Diagnostics.Process.Start("import", "-window root /tmp/lv-previewdlg.png").WaitForExit(); f.Close(); }))
            {
                try
                {
                    ui.Form.PreviewLabel();
                    Console.WriteLine("preview returned");
                }
                catch (Exception ex)
                {
                    Console.WriteLine("preview threw " + ex);
                }
                Console.WriteLine("messages: " + string.Join(" | ", ui.Messages));
                ui.Form.PrinterName = "USB Label Printer";
                try
                {
                    ui.Form.PreviewLabel();
                    Console.WriteLine("preview2 returned");
                }
                catch (Exception ex)
                {
                    Console.WriteLine("preview2 threw " + ex);
                }
            }
        }

        [Fact]
        public void Printing_3_copies_without_a_driver_puts_3_labels_into_the_printer()
        {
            string dir = StandinFolder();
            using (LabelFormUi ui = TwoAcross())
            {
                ui.Form.LabelColumnNum = 1;
                CommonClass.PrinterDriverINFO printer = new CommonClass.PrinterDriverINFO();
                printer.printername = "USB Label Printer";
                printer.printerport = "USB001";
                printer.printerstatus = "";
                printer.printerdpi = 203;
                printer.printSpeed = 4;
                printer.printDarkness = 10;
                printer.labelhavegap = true;
                printer.pageDirection = 1;
                printer.printerdevpath = DevicePath;
                try
                {
                    CommonClass.UsePrinterNoDriver = true;
                    CommonClass.printerdriverlist.Clear();
                    CommonClass.printerdriverlist.Add(printer);
                    CommonClass.printerdriverlistindex = 0;
                    ui.Form.PrinterName = "USB Label Printer";
                    ui.Form.PrinterPort = "USB001";
                    Set(ui.Form, "fXf4C8ly91", 1);
                    Set(ui.Form, "Tij4HaBhoZ", 3);
                    ui.Form.PrintLabel(true, false);
                    LabelFormUi.Pump();

                    string job = Assert.Single(Jobs(dir));
                    Console.WriteLine(job.Length + " " + job.Substring(0, 200));
                    Assert.Equal(3, Count(job, "~DG"));
                    Assert.Empty(ui.Messages);
                }
                finally
                {
                    CommonClass.UsePrinterNoDriver = false;
                    CommonClass.printerdriverlist.Clear();
                }
            }
        }

        [Fact]
        public void Explore_driver_and_gate()
        {
            string dir = StandinFolder();
            using (LabelFormUi ui = TwoAcross())
            {
                ui.Form.PrinterName = "USB Label Printer";
                ui.Form.PrinterPort = "USB001";
                try { ui.Form.PrintLabel(true, false); Console.WriteLine("driver print returned"); }
                catch (Exception ex) { Console.WriteLine("driver print threw " + ex); }
                LabelFormUi.Pump();
                Console.WriteLine("messages: " + string.Join(" | ", ui.Messages));
                Console.WriteLine("jobs: " + Jobs(dir).Length);
                ui.Messages.Clear();
                Type settings = typeof(mainForm).Assembly.GetType("LannoVel.Properties.Settings");
                object defaults = settings.GetProperty("Default").GetValue(null);
                defaults.GetType().GetProperty("Item", new Type[] { typeof(string) }).SetValue(defaults, "127.0.0.1", new object[] { "onlinecheckaddress" });
                Console.WriteLine("online " + CommonClass.CheckOnLine() + " " + CommonClass.defaultytes + " " + CommonClass.defaultysmscheck);
                Dialogs d = new Dialogs();
                for (int i = 0; i < 4; i++) d.Then(f => { Console.WriteLine("dlg " + f.GetType().Name); LannoVelUi.Get<NumericUpDown>(f, "numCopyNum").Value = 3; LabelFormUi.Click(f, "btnOK_Click"); });
                d.Then(f => { Console.WriteLine("dlg2 " + f.GetType().Name + " " + LannoVelUi.Get<Label>(f, "messageLabel").Text); f.GetType().GetMethod("closeButton_Click", Private).Invoke(f, new object[] { f, EventArgs.Empty }); });
                d.Then(f => { Console.WriteLine("dlg3 " + f.GetType().Name); LabelFormUi.Click(f, "btnCancel_Click"); });
                using (d)
                {
                    ui.Form.PrintLabel(true, true);
                }
                Console.WriteLine("seen: " + string.Join(",", d.Seen));
                Console.WriteLine("messages: " + string.Join(" | ", ui.Messages));
                Console.WriteLine("jobs: " + Jobs(dir).Length + " " + CommonClass.defaultytes);
            }
        }
    }
}
