using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LannoVel
{
    /// <summary>
    /// Shown while LabelForm.PrintLabel builds and sends the print data: how many of PrintNum labels
    /// are done (CommonClass.currentprintnum); Cancel sets CommonClass.cancelprint, which ends the
    /// sending loop.
    /// </summary>
    public class GeneratePrintDataForm : Form
    {
        public int PrintNum { get; set; }

        private IContainer components;
        private Label progressLabel;
        private ProgressBar progressBar;
        private Button cancelButton;
        private Timer refreshTimer;

        public GeneratePrintDataForm()
        {
            InitializeComponent();
        }

        private void GeneratePrintDataForm_Load(object sender, EventArgs e)
        {
            bool zh = CommonClass.LannoVelLanguage.StartsWith("简体") || CommonClass.LannoVelLanguage.StartsWith("zh");
            Text = zh ? "生成打印数据" : "Print data";
            cancelButton.Text = zh ? "取消" : "Cancel";
            progressBar.Maximum = Math.Max(1, PrintNum);
            refreshTimer.Start();
            refreshTimer_Tick(null, EventArgs.Empty);
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            int done = Math.Min(progressBar.Maximum, Math.Max(0, CommonClass.currentprintnum));
            progressBar.Value = done;
            progressLabel.Text = done + " / " + PrintNum;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            CommonClass.cancelprint = true;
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
            progressLabel = new Label();
            progressBar = new ProgressBar();
            cancelButton = new Button();
            refreshTimer = new Timer(components);
            SuspendLayout();
            progressLabel.Name = "progressLabel";
            progressLabel.Location = new Point(12, 12);
            progressLabel.Size = new Size(276, 20);
            progressBar.Name = "progressBar";
            progressBar.Location = new Point(12, 36);
            progressBar.Size = new Size(276, 20);
            cancelButton.Name = "cancelButton";
            cancelButton.Location = new Point(213, 66);
            cancelButton.Size = new Size(75, 25);
            cancelButton.Click += cancelButton_Click;
            refreshTimer.Interval = 200;
            refreshTimer.Tick += refreshTimer_Tick;
            Controls.Add(progressLabel);
            Controls.Add(progressBar);
            Controls.Add(cancelButton);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(300, 103);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "GeneratePrintDataForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Load += GeneratePrintDataForm_Load;
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// One batch of print data for a driverless USB printer, sent on a worker thread:
    /// sendsingleprintcommandthread writes commanddata to printerlimition's device path
    /// (PrinterClass keeps threadprocessstatus while it writes) and sets fixdatamergeprint once the
    /// batch is through, which tells PrintLabel to go on with the next one.
    /// </summary>
    public class GeneratePrintDataForm_threadparameter
    {
        public CommonClass.PrinterDriverINFO printerlimition;
        public byte[] commanddata;
        public bool fixdatamergeprint;

        public void sendsingleprintcommandthread()
        {
            fixdatamergeprint = PrinterClass.SendBytestoPrinterNoDriver(printerlimition.printerdevpath, commanddata, true);
        }
    }
}
