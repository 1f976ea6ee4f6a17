// Stand-in for 004_RFIDCalibration's hidden string table StringLookup.LocalizedStrings (its data is
// not in the repository): it holds no table and returns the id's own decimal digits (id 4740 gives
// "4740"). Nothing is decoded.
using System.Globalization;

namespace RFIDCalibration
{
    internal static class StringLookup
    {
        internal static class LocalizedStrings
        {
            public static string rknkMnl7PN(int id)
            {
                return id.ToString(CultureInfo.InvariantCulture);
            }
        }
    }
}
