/*
 * Shows one bitmap in a window of its own: the write-only calibrationImage setter passes it to a
 * picture box that fills the window and zooms the bitmap to fit without changing its proportions.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RFIDCalibration
{
	/// <summary>
	/// A bigger view of the calibration image: the bitmap fills the window, kept in proportion.
	/// </summary>
	public class Form2 : Form
	{
		private IContainer components;

		private PictureBox pictureBox1;

		public Form2()
		{
			InitializeComponent();
		}

		public Bitmap calibrationImage
		{
			set
			{
				pictureBox1.Image = value;
			}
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
			pictureBox1 = new PictureBox();
			((ISupportInitialize)pictureBox1).BeginInit();
			SuspendLayout();
			pictureBox1.BackColor = Color.LightSteelBlue;
			pictureBox1.Dock = DockStyle.Fill;
			pictureBox1.Name = "pictureBox1";
			pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
			pictureBox1.TabStop = false;
			Controls.Add(pictureBox1);
			Name = "Form2";
			StartPosition = FormStartPosition.CenterParent;
			Text = "RFID calibration";
			((ISupportInitialize)pictureBox1).EndInit();
			ResumeLayout(false);
		}
	}
}
