/*
 * Supplies the tests the form uses to pick CommonClass.Variable entries. Two methods compare a
 * variable's sharename with the current text of UCv6vawwVZ. Eleven nested classes each hold an Id
 * and compare a variable's id with it. An Id starts at 0, so it must be assigned before its test
 * is applied. The share-name tests read the control's text on every call, so their answer follows
 * whatever the control shows at that moment rather than a value captured earlier.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LannoVel
{
    public partial class RFIDPropertyForm : Form
    {
        /// <summary>
        /// String == is an ordinal, case-sensitive value comparison with no trimming, so a
        /// sharename of "Share1" does not match a control text of "share1" or "Share1 ".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsSelectedShareName(CommonClass.Variable b)
        {
            return b.sharename == UCv6vawwVZ.Text;
        }
        /// <summary>
        /// Gives the same answer as IsSelectedShareName for the same variable and control text, so
        /// the two can stand in for each other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool MatchesSelectedShareName(CommonClass.Variable b)
        {
            return b.sharename == UCv6vawwVZ.Text;
        }

        /// <summary>
        /// Carries the id to search for, so one instance is one search; a new instance whose Id is
        /// never assigned matches only variables whose id is 0.
        /// </summary>
        private sealed class VariableIdMatch1
        {
            public int Id;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public VariableIdMatch1()
            {
                // Runs inside the constructor, before any object initializer can assign Id, so the
                // call cannot see this instance's search value.
                TJkDY8YSdnRhY8L1lZl.M3EO5YYJpTWyPEkgwfU.IJVchpazLeias();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsMatch(CommonClass.Variable b)
            {
                // Plain integer equality: with Id set to 7, a variable with id 7 returns true and
                // any other id returns false.
                return b.id == Id;
            }
        }

        /// <summary>
        /// Same behaviour as VariableIdMatch1; each instance keeps its own Id, so two searches
        /// running with different ids do not interfere.
        /// </summary>
        private sealed class VariableIdMatch2
        {
            public int Id;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public VariableIdMatch2()
            {
                TJkDY8YSdnRhY8L1lZl.M3EO5YYJpTWyPEkgwfU.IJVchpazLeias();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsMatch(CommonClass.Variable b)
            {
                return b.id == Id;
            }
        }

        private sealed class VariableIdMatch3
        {
            public int Id;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public VariableIdMatch3()
            {
                TJkDY8YSdnRhY8L1lZl.M3EO5YYJpTWyPEkgwfU.IJVchpazLeias();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsMatch(CommonClass.Variable b)
            {
                return b.id == Id;
            }
        }

        private sealed class VariableIdMatch4
        {
            public int Id;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public VariableIdMatch4()
            {
                TJkDY8YSdnRhY8L1lZl.M3EO5YYJpTWyPEkgwfU.IJVchpazLeias();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsMatch(CommonClass.Variable b)
            {
                return b.id == Id;
            }
        }

        private sealed class VariableIdMatch5
        {
            public int Id;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public VariableIdMatch5()
            {
                TJkDY8YSdnRhY8L1lZl.M3EO5YYJpTWyPEkgwfU.IJVchpazLeias();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsMatch(CommonClass.Variable b)
            {
                return b.id == Id;
            }
        }

        private sealed class VariableIdMatch6
        {
            public int Id;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public VariableIdMatch6()
            {
                TJkDY8YSdnRhY8L1lZl.M3EO5YYJpTWyPEkgwfU.IJVchpazLeias();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsMatch(CommonClass.Variable b)
            {
                return b.id == Id;
            }
        }

        private sealed class VariableIdMatch7
        {
            public int Id;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public VariableIdMatch7()
            {
                TJkDY8YSdnRhY8L1lZl.M3EO5YYJpTWyPEkgwfU.IJVchpazLeias();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsMatch(CommonClass.Variable b)
            {
                return b.id == Id;
            }
        }

        private sealed class VariableIdMatch8
        {
            public int Id;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public VariableIdMatch8()
            {
                TJkDY8YSdnRhY8L1lZl.M3EO5YYJpTWyPEkgwfU.IJVchpazLeias();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsMatch(CommonClass.Variable b)
            {
                return b.id == Id;
            }

            /// <summary>
            /// Returns exactly what IsMatch returns for the same variable, so either method can
            /// serve as this instance's test.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsSameId(CommonClass.Variable b)
            {
                return b.id == Id;
            }
        }

        private sealed class VariableIdMatch9
        {
            public int Id;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public VariableIdMatch9()
            {
                TJkDY8YSdnRhY8L1lZl.M3EO5YYJpTWyPEkgwfU.IJVchpazLeias();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsMatch(CommonClass.Variable b)
            {
                return b.id == Id;
            }
        }

        /// <summary>
        /// Behaves like VariableIdMatch8, including the second method that repeats the IsMatch
        /// comparison.
        /// </summary>
        private sealed class VariableIdMatch10
        {
            public int Id;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public VariableIdMatch10()
            {
                TJkDY8YSdnRhY8L1lZl.M3EO5YYJpTWyPEkgwfU.IJVchpazLeias();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsMatch(CommonClass.Variable b)
            {
                return b.id == Id;
            }

            /// <summary>
            /// Same comparison as IsMatch above; changing one without the other would make the two
            /// disagree for the same Id.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsSameId(CommonClass.Variable b)
            {
                return b.id == Id;
            }
        }

        /// <summary>
        /// Last of the id-matching classes; like the others, it reads Id when IsMatch is called, so
        /// changing Id between calls changes later results.
        /// </summary>
        private sealed class VariableIdMatch11
        {
            public int Id;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public VariableIdMatch11()
            {
                TJkDY8YSdnRhY8L1lZl.M3EO5YYJpTWyPEkgwfU.IJVchpazLeias();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsMatch(CommonClass.Variable b)
            {
                return b.id == Id;
            }
        }
    }
}
