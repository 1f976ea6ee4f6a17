// Stand-in for the UHF reader library UHFReader09CSharp (a device library that is not to be had).
// The code only has `using UHFReader09CSharp;` lines and calls nothing in it: the namespace is all there is.
namespace UHFReader09CSharp
{
    internal static class StandIn
    {
    }
}
