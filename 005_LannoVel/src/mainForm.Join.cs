using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LannoVel
{
    /// <summary>
    /// The pieces of mainForm name one piece of state in several ways (Program.cs's readable names, the
    /// obfuscated names of mainForm.UpgradeAndAutoRun.cs and mainForm.MenuHandlers.cs, the designer-style fields of mainForm.cs). Each is declared once (in
    /// mainForm.cs, or below) and every other name forwards to it; the methods the pieces call under
    /// another name forward to the one that does the job.
    /// </summary>
    public partial class mainForm
    {
        // ---- label and printer defaults (Properties.Settings on load and close) ----------------------
        private int defaultspeed;
        private int defaultvula;
        private float labelwidthMM;
        private float HeightMM;
        private bool isgap;
        private float ColumnGapMM;
        private float RowGapMM;
        private int Ncolumn;
        private int Nrow;
        private float HOffMM;
        private float VOffMM;
        private float pageleftedges;
        private float pagerightedges;
        private int pageStartDirection;
        private int pageOrder;

        private ref int LLxl60q7Li => ref defaultspeed;
        private ref int E3ZlkBukvo => ref defaultvula;
        private ref float ELFlRWFvU0 => ref labelwidthMM;
        private ref float gJkl9psFim => ref HeightMM;
        private ref bool jDMla0vrMG => ref isgap;
        private ref float PLFlvF75WU => ref ColumnGapMM;
        private ref float JICl79872m => ref RowGapMM;
        private ref int anUlLpAb53 => ref Ncolumn;
        private ref int BIilYI3n61 => ref Nrow;
        private ref float fJBlOI7ihr => ref HOffMM;
        private ref float zHqlFS4FeZ => ref VOffMM;
        private ref float ykNluGHshS => ref pageleftedges;
        private ref float n5blI1UgJv => ref pagerightedges;
        private ref int tqVlxF79al => ref pageStartDirection;
        private ref int B9rloQA0GV => ref pageOrder;

        // ---- printer of the next new label, screen DPI ---------------------------------------------------
        private ref int ivUlHtoGjI => ref printerResolution;
        private ref string X2Ol1FYpOA => ref printerName;
        private string hjJlpTceOt = "";
        private string uvqlrp4GUF = "";
        private ref float systemDPIX => ref screenResolution;
        private ref float i8FlCSdr8F => ref screenResolution;

        // ---- new-label counter, title before a save, start arguments, system --------------------------
        private int vjtlhZdUQN;
        private string N0RlKcTG7h = "";
        private ref string[] modelOpen => ref startupArgs;
        private string my_cmdparm;
        private string lastopen;
        private string windowsVersionName = "";
        private string my_systemcurrentLanguage = "";

        // ---- notice from the update check (ggResult shows it through ggForm) --------------------------
        private ref Image YJulejWX6F => ref noticeImage;
        private ref string e0Wlt52iDl => ref noticeText;

        // ---- File menu and the items it keeps while the history is rebuilt ----------------------------
        private ref List<ToolStripItem> FileMenuItemList => ref toolStripItems;
        private ref List<ToolStripItem> FZqlQIpvyA => ref toolStripItems;
        private ref ToolStripMenuItem 文件FToolStripMenuItem => ref toolStripMenuItem1;
        private ref ToolStripMenuItem sfIlioRbMk => ref toolStripMenuItem1;
        private ref ToolStripMenuItem OnfCHefTN2 => ref toolStripMenuItem37;
        private ref OpenFileDialog NZYCxFiSBf => ref openFileDialog1;

        // ---- status bar and the toolbar buttons the label window's events enable ---------------------
        private ref ToolStripStatusLabel nkClWbXZB4 => ref toolStripStatusLabel1;
        private ref ToolStripStatusLabel JEclspEbZd => ref toolStripStatusLabel2;
        private ref ToolStripButton UsClmwiXFF => ref toolStripButton2;
        private ref ToolStripButton S2eC7fv3Dr => ref toolStripButton6;
        private ref ToolStripButton vQdCLnbxGZ => ref toolStripButton7;
        private ref ToolStripButton o3MCF904rW => ref toolStripButton8;
        private ref ToolStripButton DkmCOCAl5H => ref toolStripButton9;
        private ref ToolStripButton PvhCYTGJqT => ref toolStripButton10;
        private ref ToolStripButton PHOH6Xt2q7 => ref toolStripButton27;
        private ref ToolStripButton nv1CSpFUUQ => ref toolStripButton28;
        private ref ToolStripButton JKyC3NbHMy => ref toolStripButton29;
        private ref ToolStripButton AswChfbbMv => ref toolStripButton30;
        private ref ToolStripButton NOdCXd4730 => ref toolStripButton31;

        // ---- one job under several names --------------------------------------------------------------
        // New label: the setup dialog, then a label window (NewFile).
        private void newLabelFile(bool IsNewFileName, string str)
        {
            NewFile(IsNewFileName, str);
        }

        private void CreateNewForm(bool IsNewFileName, string str)
        {
            NewFile(IsNewFileName, str);
        }

        // A label window on the last confirmed setup, without the setup dialog when false (NewFile).
        private void NewLabelTemplateForm(bool IsNewFileName)
        {
            NewFile(IsNewFileName, "");
        }

        // Open a label file: an open window on it is brought forward, else a new one reads it (OpenOldFile).
        private void openLabelFile(string str)
        {
            OpenOldFile(str);
        }

        private void OpenLabelFile(string str)
        {
            OpenOldFile(str);
        }

        private void CreateNewForm(string str)
        {
            OpenOldFile(str);
        }

        private void AddNewLabelForm(string str)
        {
            OpenOldFile(str);
        }

        // Command-line print: open the label, print it, close it (OpenPrintNewFile), only where the print
        // dialog's trial gate lets the print pass (its checks without its messages; online as the start's
        // ggResult, which this path exits before, finds it); else nothing is printed.
        private void lslabelimport(string str)
        {
            CommonClass.computerOnline = CommonClass.CheckOnLine();
            using (PrintPropertyForm gate = new PrintPropertyForm())
            {
                if (gate.TrialGatePasses(CommonClass.printernameCMD))
                {
                    OpenPrintNewFile(str);
                }
            }
        }

        // Label setup of the active label window (SetupLabel).
        private void LabelSetup(bool flag)
        {
            SetupLabel(flag);
        }

        // The Exit item the File menu adds below the history (Exit_Click).
        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Exit_Click(sender, e);
        }

        // The status thread Load starts (ggResult) and the update check it runs (CheckForUpdates).
        private void classsffsd()
        {
            ggResult();
        }

        private void shengji()
        {
            CheckForUpdates();
        }

        // The last label window has closed: what MdiChildActivate does then on .NET (see InitializeComponent).
        private void mdiClient_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (this.MdiChildren.Length == 0)
            {
                mainForm_MdiChildActivate(this, EventArgs.Empty);
            }
        }

        // ---- the start jobs ggResult runs first ---------------------------------------------------------
        // The program folder the other jobs write into.
        private void checkDirectory()
        {
            if (CommonClass.currentDirectory.Length > 0 && !Directory.Exists(CommonClass.currentDirectory))
            {
                Directory.CreateDirectory(CommonClass.currentDirectory);
            }
        }

        // The log files (only the newest kept) and the printed-count report: at start (true) the counts
        // come from the registry, afterwards from this run.
        private void checkLogFolder(bool readRegistry)
        {
            DeleteOldLogFiles();
            ReportPrintedCount(readRegistry);
        }

        // The program's shortcut file on the desktop (AutoRun).
        private void addCartonFile()
        {
            AutoRun();
        }

        private void setshow(string code)
        {
        }
    }

    /// <summary>The tool codes mainForm.ToolHandlers hands to LabelForm.LabelObjectModel, as DesignPanel_MouseDown reads them.</summary>
    public static class arrowmodel
    {
        public const int barcodemodel = 11;
        public const int imagemodel = 71;
    }
}
