/*
 * Adds to the label form an image export that passes the first selected label object, the printer
 * settings and a working folder to a save dialog, plus a helper that turns text into hex byte
 * codes and the form's disposal.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DataTable = System.Data.DataTable;
using System.Text;
using System.Runtime.CompilerServices;

namespace LannoVel
{
    public partial class LabelForm : Form, mainForm.IMergeToolStrip
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void tsbExportImage_Click(object sender, EventArgs e)
        {
            // Assumes at least one object is selected; only the first one is exported.
            LabelObject imageobject = _selectedObjects[0];
            // Keeps everything up to and including the last backslash, so C:\labels\a.lab gives
            // C:\labels\; with no backslash, LastIndexOf returns -1 and the result is empty.
            string saveimagefolderpath = savefilepathname.Substring(0, savefilepathname.LastIndexOf(@"\") + 1);
            if (saveimagefolderpath.Length == 0)
            {
                saveimagefolderpath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + @"\";
            }
            SaveImageToPrinterForm mysavetoprint = new SaveImageToPrinterForm();
            mysavetoprint.ImageObject = imageobject;
            mysavetoprint.PrinterName = _PrinterName;
            mysavetoprint.PrinterDpi = _PrinterDpi;
            mysavetoprint.WorkPath = saveimagefolderpath;
            mysavetoprint.ShowDialog();
            // Only a Yes result shows the confirmation, worded by the language setting.
            if (mysavetoprint.DialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("tw") ? "保存圖檔完成" : "保存图片完成", "圖檔", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private bool GetServerUserRight(DataTable dt, string username, string password)
        {
            return false;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private string StringToHex(string instr, string charset)
        {
            string hexresult = string.Empty;
            // charset names the encoding; each byte becomes two hex digits, so "A" in ASCII gives
            // "41".
            byte[] strencode = Encoding.GetEncoding(charset).GetBytes(instr);
            for (int i = 0; i < strencode.Length; i++)
            {
                hexresult += strencode[i].ToString("X2");
            }
            return hexresult.ToUpper();
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
