using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LannoVel
{
    /// <summary>
    /// Shown by PrintPropertyForm once the trial warnings are used up: it tells which trial check
    /// failed (verifymessage) and gives this machine's symbol for a purchase. Activation is the
    /// maker's service, which is not here, so the dialog only closes (Cancel) and never answers
    /// Yes: printing stays blocked.
    /// </summary>
    public class jhForm : Form
    {
        /// <summary>
        /// Set this before showing the dialog. Load copies it into the label once, so later changes
        /// are not shown.
        /// </summary>
        public string verifymessage = "";

        private IContainer components;
        private Label messageLabel;
        private Label symbolLabel;
        private TextBox symbolTextBox;
        private Button closeButton;

        public jhForm()
        {
            InitializeComponent();
        }

        private void jhForm_Load(object sender, EventArgs e)
        {
            bool zh = CommonClass.LannoVelLanguage.StartsWith("简体") || CommonClass.LannoVelLanguage.StartsWith("zh");
            Text = zh ? "软件激活" : "Activation";
            messageLabel.Text = verifymessage;
            symbolLabel.Text = zh ? "本机识别码" : "Machine symbol";
            // The box is read-only so the symbol can be selected and copied but not edited.
            symbolTextBox.Text = CommonClass.computerSymbol;
            closeButton.Text = zh ? "关闭" : "Close";
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // This is the only way out, and it always answers Cancel, never Yes.
            DialogResult = DialogResult.Cancel;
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
            messageLabel = new Label();
            symbolLabel = new Label();
            symbolTextBox = new TextBox();
            closeButton = new Button();
            SuspendLayout();
            messageLabel.Location = new Point(12, 12);
            messageLabel.Name = "messageLabel";
            messageLabel.Size = new Size(360, 60);
            symbolLabel.Location = new Point(12, 84);
            symbolLabel.Name = "symbolLabel";
            symbolLabel.Size = new Size(100, 20);
            symbolTextBox.Location = new Point(118, 81);
            symbolTextBox.Name = "symbolTextBox";
            symbolTextBox.ReadOnly = true;
            symbolTextBox.Size = new Size(254, 21);
            closeButton.Location = new Point(297, 116);
            closeButton.Name = "closeButton";
            closeButton.Size = new Size(75, 25);
            closeButton.Click += closeButton_Click;
            Controls.Add(messageLabel);
            Controls.Add(symbolLabel);
            Controls.Add(symbolTextBox);
            Controls.Add(closeButton);
            CancelButton = closeButton;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(384, 153);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "jhForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += jhForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
