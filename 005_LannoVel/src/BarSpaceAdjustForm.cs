/*
 * Dialog that edits a signed bar-space adjustment bounded by the barcode scale. The caller sets
 * currentbarcodescale and baradjustvalue before showing it. form_load splits the value into a sign
 * choice plus a magnitude, and btnOK_Click recombines them into baradjustvalue with
 * DialogResult.Yes. Cancel returns DialogResult.No and leaves baradjustvalue as it was.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace LannoVel
{
	public partial class BarSpaceAdjustForm : Form
	{
		/// <summary>
		/// Read when the form loads; each spinner's Maximum is set to this value minus one.
		/// </summary>
		public int currentbarcodescale;
		/// <summary>
		/// Signed adjustment: positive selects the plus side, negative the minus side, zero none.
		/// It is input before the dialog is shown and the result after OK.
		/// </summary>
		public int baradjustvalue;
		
		public BarSpaceAdjustForm()
		{
			currentbarcodescale = 1;
			InitializeComponent();
		}
		
		#region Action Control
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void form_load(object sender, EventArgs e)
		{
			// The stored magnitude is clamped to the scale minus one; with scale 4 and a stored
			// value of 5, the plus spinner shows 3.
			numAdjustMinus.Maximum = currentbarcodescale - 1;
			numAdjustPlus.Maximum = currentbarcodescale - 1;
			if (baradjustvalue > 0)
			{
				// Checking a radio fires its CheckedChanged handler, which enables only the
				// matching spinner.
				rdAdjustPlus.Checked = true;
				if (baradjustvalue < numAdjustPlus.Maximum)
					numAdjustPlus.Value = baradjustvalue;
				else
					numAdjustPlus.Value = numAdjustPlus.Maximum;
			}
			else if (baradjustvalue < 0)
			{
				rdAdjustMinus.Checked = true;
				if (0-baradjustvalue < numAdjustMinus.Maximum)
					numAdjustMinus.Value = 0-baradjustvalue;
				else
					numAdjustMinus.Value = numAdjustMinus.Maximum;
			}
			else
				rdAdjustNone.Checked = true;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.No;
			Close();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnOK_Click(object sender, EventArgs e)
		{
    		// If no radio is checked, baradjustvalue keeps the value it had at load.
    		if (rdAdjustNone.Checked)
    		baradjustvalue = 0;
    		else if (rdAdjustMinus.Checked)
    		baradjustvalue = 0-(int)numAdjustMinus.Value;
    		else if (rdAdjustPlus.Checked)
    		baradjustvalue = (int)numAdjustPlus.Value;
    		DialogResult = DialogResult.Yes;
    		Close();
		}
		
		#endregion
		
		#region Control Change
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void rdAdjustNone_CheckedChanged(object sender, EventArgs e)
		{
			if (rdAdjustNone.Checked)
			{
				numAdjustMinus.Enabled = false;
				numAdjustPlus.Enabled = false;				
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void rdAdjustMinus_CheckedChanged(object sender, EventArgs e)
		{
			if (rdAdjustMinus.Checked)
			{
				numAdjustMinus.Enabled = true;
				numAdjustPlus.Enabled = false;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void rdAdjustPlus_CheckedChanged(object sender, EventArgs e)
		{
			if (rdAdjustPlus.Checked)
			{
				numAdjustMinus.Enabled = false;
				numAdjustPlus.Enabled = true;
			}			
		}
		
		#endregion
	}
}
