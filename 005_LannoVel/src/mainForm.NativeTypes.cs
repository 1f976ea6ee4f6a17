/*
 * Declares a struct laid out for native marshalling, with its name field passed as an ANSI string,
 * and an interface for forms exposing a ToolStrip to merge.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace LannoVel
{
	public partial class mainForm : Form
	{
        private struct PROCESSENTRY32
        {
            public IntPtr dwSize;
            public int cntUsage;
            [MarshalAs(UnmanagedType.LPStr)]
            public string szExeFile;
        }
        public interface IMergeToolStrip
        {
            ToolStrip MergeToolStrip { get; }
        }
    }
}
