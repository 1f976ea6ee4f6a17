/*
 * Fixed-border, topmost dialog with no control box or taskbar entry, holding a picture box and a
 * label whose layout and content come from the form's resources.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LannoVel
{
	public class ProcessTextOcrForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProcessTextOcrForm()
		{
			TJkDY8YSdnRhY8L1lZl.M3EO5YYJpTWyPEkgwfU.IJVchpazLeias();
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent here never assigns components, so it stays null and this block
			// is skipped.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ProcessTextOcrForm));
			pictureBox = new PictureBox();
			label = new Label();
			((ISupportInitialize)pictureBox).BeginInit();
			SuspendLayout();
			componentResourceManager.ApplyResources(pictureBox, LannoVel.agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114172));
			pictureBox.Name = LannoVel.agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114172);
			pictureBox.TabStop = false;
			componentResourceManager.ApplyResources(label, LannoVel.agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(22136));
			label.Name = LannoVel.agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(22136);
			componentResourceManager.ApplyResources(this, LannoVel.agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(22334));
			AutoScaleMode = AutoScaleMode.Font;
			ControlBox = false;
			Controls.Add(pictureBox);
			Controls.Add(label);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Name = LannoVel.agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(114196);
			ShowIcon = false;
			ShowInTaskbar = false;
			TopMost = true;
			((ISupportInitialize)pictureBox).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		private IContainer components;

		private PictureBox pictureBox;

		private Label label;
	}
}
