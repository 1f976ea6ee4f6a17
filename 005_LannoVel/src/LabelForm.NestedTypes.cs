/*
 * Declares three helper types nested in LabelForm: a panel that turns on double buffering when it
 * is built, a matcher whose Matches checks a Variable's id against its own id field, and a holder
 * that pairs an Image with a LabelForm.
 */
namespace LannoVel
{
    using static LannoVel.CommonClass;
    using DataMatrix.net;
    using LannoVel.Properties;
    using static LannoVel.mainForm;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class LabelForm : Form, IMergeToolStrip
    {
        public class LabelDesignPanel : Panel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public LabelDesignPanel()
            {
                // Double buffering paints to an off-screen buffer first, which reduces flicker
                // when the panel repaints.
                base.DoubleBuffered = true;
            }
        }

        private sealed class VariableIdMatcher
        {
            /// <summary>
            /// Set id before calling Matches; it starts at 0, so an unset matcher matches only
            /// Variables whose id is 0.
            /// </summary>
            public int id;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public VariableIdMatcher() {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool Matches(Variable b)
            {
                return (b.id == this.id);
            }
        }

        private sealed partial class ImageHolder
        {
            public Image image;
            public LabelForm owner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ImageHolder() {
            }
        }
    }
}
