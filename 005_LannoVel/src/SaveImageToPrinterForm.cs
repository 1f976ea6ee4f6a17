using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace LannoVel
{
    /// <summary>
    /// Export of an image object (LabelFormForm.tsbExportImage_Click): shows the object's picture at
    /// the printer's resolution and saves it as a black-and-white BMP under a file name in WorkPath;
    /// closes with Yes when the file is written.
    /// </summary>
    public class SaveImageToPrinterForm : Form
    {
        public LabelObject ImageObject { get; set; }
        public string PrinterName { get; set; }
        public int PrinterDpi { get; set; }
        public string WorkPath { get; set; }

        private IContainer components;
        private PictureBox pictureBox;
        private Label fileLabel;
        private TextBox fileTextBox;
        private Button okButton;
        private Button cancelButton;

        public SaveImageToPrinterForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Embedded bytes win over the file path. The image is copied into a new Bitmap so the
        /// stream or file can be released at once, since GDI+ needs the stream open and keeps the
        /// file locked while the source image lives. Returns null when neither is found.
        /// </summary>
        private Bitmap LoadPicture()
        {
            if (ImageObject.imagedata != null)
            {
                using (MemoryStream stream = new MemoryStream(ImageObject.imagedata))
                using (Image image = Image.FromStream(stream))
                {
                    return new Bitmap(image);
                }
            }
            if (File.Exists(ImageObject.imagefilepath))
            {
                using (Image image = Image.FromFile(ImageObject.imagefilepath))
                {
                    return new Bitmap(image);
                }
            }
            return null;
        }

        private void SaveImageToPrinterForm_Load(object sender, EventArgs e)
        {
            bool zh = CommonClass.LannoVelLanguage.StartsWith("简体") || CommonClass.LannoVelLanguage.StartsWith("zh") || CommonClass.LannoVelLanguage.StartsWith("tw");
            Text = zh ? "导出图片" : "Export image";
            fileLabel.Text = zh ? "文件名" : "File name";
            okButton.Text = zh ? "保存" : "Save";
            cancelButton.Text = zh ? "取消" : "Cancel";
            fileTextBox.Text = "image" + ImageObject.id + ".bmp";
            pictureBox.Image = LoadPicture();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Bitmap picture = pictureBox.Image as Bitmap;
            // With no picture or a blank name the dialog stays open and writes nothing.
            if (picture == null || fileTextBox.Text.Trim().Length == 0)
            {
                return;
            }
            // A scale of zero or less counts as 1. Example: a 300x200 picture at scale 0.5 gives
            // 150x100. The +0.5 rounds, and Math.Max keeps each side at least 1 pixel.
            float scale = ImageObject.scale > 0 ? ImageObject.scale : 1f;
            int width = Math.Max(1, (int)(picture.Width * scale + 0.5f));
            int height = Math.Max(1, (int)(picture.Height * scale + 0.5f));
            using (Bitmap scaled = new Bitmap(width, height))
            {
                // The printer DPI goes into the BMP header.
                scaled.SetResolution(PrinterDpi, PrinterDpi);
                using (Graphics g = Graphics.FromImage(scaled))
                {
                    // A new Bitmap starts transparent black, so without this fill the uncovered
                    // areas would come out black in the 1-bit copy.
                    g.Clear(Color.White);
                    g.DrawImage(picture, 0, 0, width, height);
                }
                using (Bitmap mono = scaled.Clone(new Rectangle(0, 0, width, height), PixelFormat.Format1bppIndexed))
                {
                    // A null WorkPath saves relative to the current directory, and an existing
                    // file of that name is overwritten.
                    mono.Save(Path.Combine(WorkPath ?? "", fileTextBox.Text.Trim()), ImageFormat.Bmp);
                }
            }
            // Yes is set only after Save returns. If Save throws, the form stays open.
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            pictureBox = new PictureBox();
            fileLabel = new Label();
            fileTextBox = new TextBox();
            okButton = new Button();
            cancelButton = new Button();
            ((ISupportInitialize)pictureBox).BeginInit();
            SuspendLayout();
            pictureBox.Name = "pictureBox";
            pictureBox.Location = new Point(12, 12);
            pictureBox.Size = new Size(300, 200);
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox.BorderStyle = BorderStyle.FixedSingle;
            fileLabel.Name = "fileLabel";
            fileLabel.Location = new Point(12, 223);
            fileLabel.Size = new Size(80, 20);
            fileTextBox.Name = "fileTextBox";
            fileTextBox.Location = new Point(96, 220);
            fileTextBox.Size = new Size(216, 21);
            okButton.Name = "okButton";
            okButton.Location = new Point(156, 252);
            okButton.Size = new Size(75, 25);
            okButton.Click += okButton_Click;
            cancelButton.Name = "cancelButton";
            cancelButton.Location = new Point(237, 252);
            cancelButton.Size = new Size(75, 25);
            cancelButton.Click += cancelButton_Click;
            Controls.Add(pictureBox);
            Controls.Add(fileLabel);
            Controls.Add(fileTextBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(324, 289);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SaveImageToPrinterForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += SaveImageToPrinterForm_Load;
            ((ISupportInitialize)pictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
