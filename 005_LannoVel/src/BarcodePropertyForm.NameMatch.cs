/*
 * Both methods are predicates that match a CommonClass.Variable when its sharename equals the
 * current text of QNgN89fE2u.
 */
using System.Windows.Forms;

namespace LannoVel
{
	public partial class BarcodePropertyForm : System.Windows.Forms.Form
	{
		private bool EqualByName(CommonClass.Variable b)
		{
			return b.sharename == QNgN89fE2u.Text;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool EqualByNameU(CommonClass.Variable b)
		{
			return b.sharename == QNgN89fE2u.Text;
		}
	}
}
