using System;
using System.Windows.Forms;

namespace LannoVel
{
	public partial class Ocr_Form : Form
	{
		public Ocr_Form()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		
		/// <summary>
		/// Confirming gives Yes, not OK; closing from the title bar gives Cancel, so only Yes means
		/// confirmed.
		/// </summary>
		void OK_ButtonClick(object sender, EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.Close();
		}
		void Cancel_ButtonClick(object sender, EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.No;
			this.Close();
		}
	}
}
