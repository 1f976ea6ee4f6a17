using System;

namespace LannoVel
{
    /// <summary>The program's start: the single-instance start of EaAhtSNIHEqDrKIpXg opens mainForm.</summary>
    internal static class ProgramMain
    {
        [STAThread]
        static void Main(string[] args)
        {
            EaAhtSNIHEqDrKIpXg.SMrhTVTclbblvNLdZF.RunSingleInstance(args);
        }
    }
}
