using System;

namespace LannoVel
{
    /// <summary>
    /// 操作系统版本
    /// </summary>
    public class WindowsVer
    {
        /// <summary>
        /// Returns whatever platform version Environment.OSVersion reports, not only Windows.
        /// </summary>
        public static Version GetSystemVersion()
        {
            return Environment.OSVersion.Version;
        }
    }
}
