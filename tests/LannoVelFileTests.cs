using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LannoVel;
using Xunit;

namespace cyriZa.Tests
{
    public class LannoVelFileTests
    {
        static string Folder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "LannoVel-File-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static string ImageFile(string dir)
        {
            string file = Path.Combine(dir, "Picture.png");
            using (Bitmap picture = new Bitmap(90, 60))
            {
                using (Graphics g = Graphics.FromImage(picture))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Black, 30, 20, 30, 20);
                }
                picture.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            return file;
        }

        [Fact]
        public void Scratch_save_close_open()
        {
            string dir = Folder();
            using (LannoVelFileUi ui = new LannoVelFileUi())
            {
                ui.Place(31, ui.At(5, 5), LabelFormUi.Text("LOT-42"));
                ui.Place(11, ui.At(3, 15), LabelFormUi.Barcode("CODE128", "LV-0042", "2"));
                ui.Draw(41, ui.At(5, 30), ui.At(40, 30));
                string image = ImageFile(dir);
                ui.Place(71, ui.At(40, 5), f =>
                {
                    LannoVelFileUi.Field<TextBox>(f, "fileTextBox").Text = image;
                    LannoVelFileUi.Click(f, "okButton_Click");
                });
                Console.WriteLine("objects: " + string.Join(", ", ui.Objects.Select(o => o.ObjectName)));
                Console.WriteLine("messages: " + string.Join(" | ", ui.Main.Messages));
                ui.Main.Menu("File", "Save As...");
                Console.WriteLine("messages: " + string.Join(" | ", ui.Main.Messages));
                ui.Label.savefilepathname = Path.Combine(dir, "Box");
                ui.Main.Menu("File", "Save");
                string path = ui.Label.savefilepathname;
                Console.WriteLine("saved: " + path + " exists " + File.Exists(path) + " title " + ui.Label.Text);
                Console.WriteLine("messages: " + string.Join(" | ", ui.Main.Messages));
                List<LabelObject> before = ui.Objects.ToList();
                ui.Main.Menu("File", "Close");
                ui.File(LannoVelMainUi.Get<OpenFileDialog>(ui.Main.Main, "openFileDialog1"), path);
                ui.Main.Menu("File", "Open...");
                LannoVelFileUi.Pump();
                Console.WriteLine("children " + ui.Main.Main.MdiChildren.Length);
                Console.WriteLine("objects: " + string.Join(", ", ui.Objects.Select(o => o.ObjectName + ":" + string.Join("/", o.Variables.Select(v => v.data)))));
                Console.WriteLine("messages: " + string.Join(" | ", ui.Main.Messages));
            }
        }
    }
}
