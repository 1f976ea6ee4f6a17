using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CaptureImageTool;
using LannoVel;
using Xunit;
using ZXing;
using ZXing.Common;

namespace cyriZa.Tests
{
    /// <summary>
    /// Reading a label from an image (LabelForm.ReadFromImage, mainForm's "read from file"): the
    /// dialogs are answered as a user would (Ocr_Form's buttons, the file dialog's name and Open,
    /// a drag over the capture window).
    /// </summary>
    public class LannoVelOcrTests
    {
        static Bitmap Code(BarcodeFormat format, string value, int width, int height)
        {
            BarcodeWriter writer = new BarcodeWriter { Format = format, Options = new EncodingOptions { Width = width, Height = height, Margin = 4, PureBarcode = true } };
            return writer.Write(value);
        }

        /// <summary>A white picture with the text (if any) and the given codes drawn on it, as a .png file in a folder of its own.</summary>
        static string ImageFile(string text, params Bitmap[] codes)
        {
            using (Bitmap image = Picture(text, codes))
            {
                string path = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "lannovel-ocr-" + Guid.NewGuid().ToString("N"))).FullName, "label.png");
                image.Save(path, ImageFormat.Png);
                return path;
            }
        }

        static Bitmap Picture(string text, params Bitmap[] codes)
        {
            Bitmap image = new Bitmap(900, 600);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                if (text != null)
                {
                    g.DrawString(text, new Font("DejaVu Sans", 40), Brushes.Black, 40, 380);
                }
                int x = 40;
                foreach (Bitmap code in codes)
                {
                    g.DrawImage(code, x, 60);
                    x += code.Width + 60;
                }
            }
            return image;
        }

        static List<LabelObject> Objects(LabelForm label)
        {
            return LannoVelUi.Get<List<LabelObject>>(label, "_labelObjects");
        }

        /// <summary>
        /// Answers what ReadFromImage opens: Ocr_Form (Yes = from a file, No = screen capture),
        /// the file dialog (types the file name, clicks Open), the capture window (drags over
        /// region). If the wait behind ProcessTextOcrForm lasts over 20 s it is recorded as hung
        /// and ended, so a failing test does not block the run.
        /// </summary>
        sealed class Answers : IDisposable
        {
            public bool Hung;
            public bool CaptureOpened;
            readonly Timer timer = new Timer { Interval = 50 };
            DateTime? waitingSince;

            public Answers(LabelForm label, bool fromFile, string file, Rectangle region)
            {
                OpenFileDialog dialog = LannoVelUi.Get<OpenFileDialog>(label, "openFileDialog1");
                // The dialog opens in an empty folder beside the file (Mono would start in the last folder
                // a dialog of any run used, ~/.mono/mwf_config, which may be gone; a listed picture's
                // thumbnail thread can deadlock the dialog's closing, see RFIDCalibrationUi).
                if (file != null)
                {
                    dialog.InitialDirectory = Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(file), "empty")).FullName;
                }
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f is Ocr_Form && f.Visible)
                        {
                            LannoVelUi.Click(f, fromFile ? "OK_ButtonClick" : "Cancel_ButtonClick");
                            return;
                        }
                        if (f is ScreenCaptureForm && f.Visible)
                        {
                            CaptureOpened = true;
                            Mouse(f, "OnMouseDown", region.Location);
                            Mouse(f, "OnMouseMove", new Point(region.Right - 1, region.Bottom - 1));
                            Mouse(f, "OnMouseUp", new Point(region.Right, region.Bottom));
                            return;
                        }
                        if (f is ProcessTextOcrForm && f.Visible)
                        {
                            waitingSince = waitingSince ?? DateTime.Now;
                            if (DateTime.Now - waitingSince.Value > TimeSpan.FromSeconds(20))
                            {
                                Hung = true;
                                label.GetType().GetField("workloopflag", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(label, true);
                            }
                            return;
                        }
                    }
                    Form fileForm = (Form)typeof(CommonDialog).GetField("form", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                    if (fileForm != null && fileForm.Visible)
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = file;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
                    }
                };
                timer.Start();
            }

            static void Mouse(Form f, string handler, Point p)
            {
                typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(f, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
            }

            public void Dispose()
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>
        /// Starts the label designer (a new label window, as its start makes one) and reads an image
        /// through Draw, Read from Image: Ocr_Form gets fromFile, the file dialog file, the capture
        /// window a drag over the region that show (run once the designer is up) gives; then runs
        /// (if given) before the designer is closed.
        /// </summary>
        static LabelForm ReadThroughTheMenu(bool fromFile, string file, out Answers answers, Func<Rectangle> show = null, Action<LannoVelMainUi> then = null)
        {
            LannoVelMainUi ui = new LannoVelMainUi();
            try
            {
                ui.Start();
                LabelForm label = ui.Active;
                Rectangle region = show == null ? Rectangle.Empty : show();
                using (answers = new Answers(label, fromFile, file, region))
                {
                    ui.Menu("Draw", "Read from Image...");
                }
                if (then != null)
                {
                    then(ui);
                }
                return label;
            }
            finally
            {
                // Closing leaves the label's objects readable.
                ui.Dispose();
            }
        }

        /// <summary>The label holds what the picture shows: the text LOT 4711 and a QR code of
        /// qrValue (and the Code 128 given), each painted on the canvas.</summary>
        static void AssertReadAndDrawn(List<LabelObject> read, Answers answers, string qrValue, string code128 = null)
        {
            Assert.False(answers.Hung);
            Assert.Equal(code128 == null ? 2 : 3, read.Count);
            LabelObject text = Assert.Single(read, o => o.barcodekind == null);
            Assert.Equal("LOT 4711", Assert.Single(text.Variables).data);
            Assert.Equal(qrValue, Assert.Single(Assert.Single(read, o => o.barcodekind == "QRCode").Variables).data);
            if (code128 != null)
            {
                Assert.Equal(code128, Assert.Single(Assert.Single(read, o => o.barcodekind == "CODE128").Variables).data);
            }
            Assert.All(read, o => Assert.True(o.GetBound().Width > 5 && o.GetBound().Height > 5, o.ObjectName));
        }

        [Fact]
        public void Reading_an_image_file_adds_its_text_and_codes_drawn_as_one_step_to_undo_and_save()
        {
            string file = ImageFile("LOT 4711", Code(BarcodeFormat.QR_CODE, "QR-LOT-4711", 220, 220), Code(BarcodeFormat.CODE_128, "C128-0815", 420, 120));
            Answers answers;
            List<LabelObject> read = null;
            List<string> messages = null;
            int beforeClosing = 0;
            LabelForm label = ReadThroughTheMenu(true, file, out answers, then: ui =>
            {
                read = new List<LabelObject>(Objects(ui.Active));
                ui.Button("Undo");
                messages = ui.Messages;
                beforeClosing = messages.Count;
            });
            Directory.Delete(Path.GetDirectoryName(file), true);
            AssertReadAndDrawn(read, answers, "QR-LOT-4711", "C128-0815");
            // The toolbar's Undo takes the label back to before the read, and closing asks to save it.
            Assert.Empty(Objects(label));
            Assert.Equal(beforeClosing + 1, messages.Count);
            Assert.Contains("Save", messages[messages.Count - 1]);
        }

        [Fact]
        public void Reading_an_image_file_without_text_or_code_ends_the_wait_and_adds_nothing()
        {
            string file = ImageFile(null);
            Answers answers;
            LabelForm label = ReadThroughTheMenu(true, file, out answers);
            Directory.Delete(Path.GetDirectoryName(file), true);

            Assert.False(answers.Hung);
            Assert.Empty(Objects(label));
        }

        [Fact]
        public void Screen_capture_reads_the_text_and_code_in_the_region_dragged_over()
        {
            // Something on the screen (over the designer) showing the text and a QR code.
            using (Form picture = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(200, 200), ClientSize = new Size(900, 600) })
            {
                picture.BackgroundImage = Picture("LOT 4711", Code(BarcodeFormat.QR_CODE, "CAPTURED-77", 220, 220));
                Answers answers;
                LabelForm label = ReadThroughTheMenu(false, null, out answers, delegate
                {
                    picture.Show();
                    LannoVelMainUi.Pump();
                    return new Rectangle(picture.PointToScreen(Point.Empty), picture.ClientSize);
                });

                Assert.True(answers.CaptureOpened);
                AssertReadAndDrawn(Objects(label), answers, "CAPTURED-77");
            }
        }
    }
}
