using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CaptureImageTool
{
	/// <summary>
	/// The screen capture window of LabelForm.ReadFromImage: it takes a picture of the whole screen
	/// when it is made, covers the screen with that picture, and lets the user drag a rectangle over
	/// it with the left button. Releasing the button keeps that region in capturedImage and closes
	/// with OK; Escape or the right button closes with Cancel and leaves capturedImage null.
	/// </summary>
	public class ScreenCaptureForm : Form
	{
		/// <summary>The region the user chose, cut from the screen picture.</summary>
		public Image capturedImage;

		private Bitmap screenImage;
		private Point startPoint;
		private Rectangle selection;
		private bool selecting;

		public ScreenCaptureForm()
		{
			Rectangle screen = SystemInformation.VirtualScreen;
			screenImage = new Bitmap(screen.Width, screen.Height, PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(screenImage))
			{
				g.CopyFromScreen(screen.Location, Point.Empty, screen.Size);
			}

			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;
			Bounds = screen;
			ShowInTaskbar = false;
			ShowIcon = false;
			KeyPreview = true;
			DoubleBuffered = true;
			Cursor = Cursors.Cross;
			BackgroundImage = screenImage;
			BackgroundImageLayout = ImageLayout.None;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
			{
				selecting = true;
				startPoint = e.Location;
				selection = new Rectangle(e.Location, Size.Empty);
			}
			else if (e.Button == MouseButtons.Right)
			{
				DialogResult = DialogResult.Cancel;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (selecting)
			{
				selection = RegionBetween(startPoint, e.Location);
				Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (!selecting || e.Button != MouseButtons.Left)
			{
				return;
			}
			selecting = false;
			selection = RegionBetween(startPoint, e.Location);
			// A click without a drag chooses nothing; the user may drag again.
			if (selection.Width > 0 && selection.Height > 0)
			{
				capturedImage = screenImage.Clone(selection, screenImage.PixelFormat);
				DialogResult = DialogResult.OK;
			}
			else
			{
				Invalidate();
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (selection.Width > 0 && selection.Height > 0)
			{
				using (Pen pen = new Pen(Color.Red, 1))
				{
					e.Graphics.DrawRectangle(pen, selection);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && screenImage != null)
			{
				BackgroundImage = null;
				screenImage.Dispose();
				screenImage = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>The rectangle spanned by two corners, kept inside the screen picture.</summary>
		private Rectangle RegionBetween(Point a, Point b)
		{
			Rectangle r = Rectangle.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
			return Rectangle.Intersect(r, new Rectangle(Point.Empty, screenImage.Size));
		}
	}
}
