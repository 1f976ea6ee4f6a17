// Stand-in for the obfuscator's runtime init calls in 005_LannoVel: they prepare nothing the
// program's own code needs, so here they do nothing.
namespace LannoVel
{
    internal static class RuntimeBootstrap
    {
        public static void Initialize() { }
    }
}

namespace TJkDY8YSdnRhY8L1lZl
{
    internal static class M3EO5YYJpTWyPEkgwfU
    {
        public static void IJVchpazLeias() { }
    }
}
