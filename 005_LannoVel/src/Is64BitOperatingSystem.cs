/*
 * Reports whether the operating system, not the running process, is 64-bit.
 */
using System;

namespace LannoVel
{
    /// <summary>
    /// 是否64位操作系统
    /// </summary>
    public class Is64BitOperatingSystem
    {
        public static bool Is64BitOS
        {
            get { return Environment.Is64BitOperatingSystem; }
        }
    }
}
