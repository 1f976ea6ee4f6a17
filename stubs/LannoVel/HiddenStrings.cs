// Stand-in for 005_LannoVel's hidden string table (its data is not in the repository). The code
// calls the one table under several names; each name forwards to HiddenStrings.Get, which holds no
// table and returns the id's own decimal digits (id 41486 gives "41486"). Nothing is decoded.
using System.Globalization;

namespace LannoVel
{
    internal static class HiddenStrings
    {
        public static string Get(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }
    }

    internal static class ResourceStrings
    {
        public static string Get(int id) { return HiddenStrings.Get(id); }
    }

    internal static class StringTable
    {
        public static string Get(int id) { return HiddenStrings.Get(id); }
    }

    internal static class LannoVelLanguage
    {
        public static string StartsResources(int id) { return HiddenStrings.Get(id); }
    }

    internal static class EncodedStrings
    {
        public static string Get(int id) { return HiddenStrings.Get(id); }

        internal static class Table
        {
            public static string Get(int id) { return HiddenStrings.Get(id); }
        }
    }

    internal static class StringPool
    {
        internal static class Strings
        {
            public static string Get(int id) { return HiddenStrings.Get(id); }
        }
    }

    internal static class LanguageSetting
    {
        public static string GetLanguageText(int id) { return HiddenStrings.Get(id); }
    }
}

namespace LannoVel.agyHIOYVD3lpFiW5DP5
{
    internal static class QVwjNIY2J9swxskaBbg
    {
        public static string EXAOZS3vjV(int id) { return HiddenStrings.Get(id); }
    }
}

namespace StringsSourceEncryption
{
    internal static class StringsSourceEncryption
    {
        public static string Encrypt(int id) { return LannoVel.HiddenStrings.Get(id); }
    }
}
