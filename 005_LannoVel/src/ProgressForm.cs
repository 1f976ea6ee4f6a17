/*
 * Progress dialog in which callers set totalvalue and currentvalue before showing it. Load copies
 * both values into the bar, and a 500 ms timer then re-reads currentvalue.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LannoVel
{
	public class ProgressForm : Form
	{
		/// <summary>
		/// Read only once, in Load, so it must be set before the form is shown.
		/// </summary>
		public int totalvalue;

		/// <summary>
		/// Must stay between 0 and totalvalue, or assigning it to the progress bar throws.
		/// </summary>
		public int currentvalue;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProgressForm()
		{
			TJkDY8YSdnRhY8L1lZl.M3EO5YYJpTWyPEkgwfU.IJVchpazLeias();
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ProgressForm_Load(object sender, EventArgs e)
		{
			progressBar.Maximum = totalvalue;
			progressBar.Value = currentvalue;
			timer.Interval = 500;
			timer.Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void timer_Tick(object sender, EventArgs e)
		{
			// Polling means a change to currentvalue shows up within about half a second.
			progressBar.Value = currentvalue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ProgressForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The timer belongs to components, so Dispose would release it even if this branch is
			// skipped.
			if (timer.Enabled)
			{
				timer.Stop();
				timer.Dispose();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			components = new Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ProgressForm));
			progressBar = new ProgressBar();
			timer = new Timer(components);
			SuspendLayout();
			componentResourceManager.ApplyResources(progressBar, LannoVel.agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114236));
			progressBar.Name = LannoVel.agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114236);
			timer.Tick += timer_Tick;
			componentResourceManager.ApplyResources(this, LannoVel.agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(22334));
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(progressBar);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = LannoVel.agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114264);
			base.FormClosed += ProgressForm_FormClosed;
			base.Load += ProgressForm_Load;
			ResumeLayout(false);
		}

		private IContainer components;

		private ProgressBar progressBar;

		private Timer timer;
	}
}
