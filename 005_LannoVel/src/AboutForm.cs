/*
 * Shows a fixed-size dialog holding one version line built from CommonClass.softwareversion and an
 * OK button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LannoVel
{
    /// <summary>
    /// Help > About of the main window (mainForm.aboutToolStripMenuItem_Click shows it modally): the
    /// program's name and version, closed with OK.
    /// </summary>
    public class AboutForm : Form
    {
        private Label labelVersion;
        private Button buttonOK;

        public AboutForm()
        {
            InitializeComponent();
            // This runs after InitializeComponent because labelVersion exists only once that call
            // has created it.
            labelVersion.Text = "LannoVel V" + CommonClass.softwareversion;
        }

        private void InitializeComponent()
        {
            this.labelVersion = new Label();
            this.buttonOK = new Button();
            this.SuspendLayout();
            this.labelVersion.Location = new Point(20, 24);
            this.labelVersion.Size = new Size(260, 40);
            this.labelVersion.Name = "labelVersion";
            this.buttonOK.Location = new Point(110, 76);
            this.buttonOK.Size = new Size(80, 26);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Text = "OK";
            this.buttonOK.DialogResult = DialogResult.OK;
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new Size(300, 120);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "AboutForm";
            this.Text = "About";
            this.ResumeLayout(false);
        }
    }
}
