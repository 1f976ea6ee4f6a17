/*
 * Runs the main form's startup work when it loads. It resolves the executable folder and a machine
 * identifier, registers a file extension, reads the recent-file history from the registry, and
 * checks a license file that may set the active mode and a printer-name prefix. It then builds an
 * OS description string, picks the UI language, fills a shared table of printer names and DPI
 * values, and restores saved label layout settings. The printer list comes either from USB
 * printers used without a driver or from installed drivers. Command-line arguments then decide
 * between printing and exiting, opening a file, or starting a new label, and a thread and a
 * further call finish the startup. Most results go into static CommonClass fields, so the order of
 * steps matters: for example, the language must be set before the printer status strings are
 * built.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Threading;
using System.Text;
using System.Drawing;
using System.Security.Cryptography;
using System.IO;
using System.Data;

namespace LannoVel
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Stops the JIT from inlining this handler, so it stays a separate frame in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mainForm_Load(object sender, EventArgs e)
        {
            // The substring keeps everything up to and including the last separator, so the stored
            // folder ends with a separator. For example, C:\Apps\x.exe gives C:\Apps\.
            CommonClass.currentDirectory = Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            // Computed first because the license check below derives its expected symbol from this
            // value.
            CommonClass.computerSymbol = lsfacilitate.GetComputerSymbol.symbol();

            // Any failure while registering the extension or reading the history is swallowed.
            // Startup then continues, with a history list that may be empty or only partly filled.
            try
            {
                /* **** 注册文件关联 START ***** */
                FileTypeRegInfo jkls = new FileTypeRegInfo("lsq");
                // Display text shown for the extension. The executable path below serves both as
                // the program that opens these files and as the source of their icon.
                jkls.Description = "标签设计文件(*.lsq)";
                jkls.ExePath = Application.ExecutablePath;
                jkls.ExtendName = "lsq";
                jkls.IconPath = Application.ExecutablePath;

                FileTypeRegister tmpreg = new FileTypeRegister();
                // Registration goes through the static method. The instance created on the line
                // above plays no part in it.
                FileTypeRegister.RegisterFileType(jkls);
                /* **** 注册文件关联 END ***** */

                /* ***** 历史设计文件列表 START ***** */
                RegistryKey myregsoft = Registry.ClassesRoot.OpenSubKey("Software\\");
                // OpenSubKey returns null when the history subkey is missing, and the check below
                // then skips reading.
                RegistryKey myregkey = myregsoft.OpenSubKey("LannoVelLabelFilesHistory");
                if (myregkey != null)
                {
                    // Reads at most eight values, named file0 to file7. Missing values are
                    // skipped, so present entries are added in index order with no gaps.
                    for (int li = 0; li < 8; li++)
                    {
                        object myobj = myregkey.GetValue("file" + li.ToString());
                        if (myobj != null)
                        {
                            CommonClass.labelfileshistorylist.Add(myobj.ToString());
                        }
                    }
                    // Only the subkey is closed inside the check. The parent key is closed after
                    // it either way.
                    myregkey.Close();
                }
                myregsoft.Close();
                /* ***** 历史设计文件列表 END ***** */
            }
            catch
            {
            }

            // License block. Any exception, such as a parse failure, is shown in a message box and
            // leaves the mode and prefix as they were before this method ran.
            try
            {
                string mylicense = "";
                // The common application data folder, shared by all users of the machine.
                string sourceFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                if (File.Exists(sourceFile + "\\lsbsoft.lic"))
                {
                    using (System.IO.FileStream fs = new FileStream(sourceFile + "\\lsbsoft.lic", FileMode.Open))
                    {
                        // The file length is cast to int. An empty file leaves the license string
                        // empty, so the check below is skipped.
                        int Convertlenth = (int)fs.Length;
                        if (Convertlenth > 0)
                        {
                            Byte[] StreamLenth = new Byte[Convertlenth];
                            // The whole file is read into the buffer with a single Read call.
                            fs.Read(StreamLenth, 0, StreamLenth.Length);
                            // Bytes are decoded with the system's default code page, not UTF-8.
                            mylicense = System.Text.Encoding.Default.GetString(StreamLenth);
                        }
                    }
                }
                if (!string.IsNullOrEmpty(mylicense))
                {
                    // The text passes through the same decoding routine twice and is then split on
                    // a fixed separator. Field 0 is a symbol, field 1 a mode number, and an
                    // optional field 2 a date.
                    string[] LicenseArray = CommonClass.my_LSGetEn.LSGetDeString(CommonClass.my_LSGetEn.LSGetDeString(mylicense)).Split(new string[] { "|LSOFT|" }, StringSplitOptions.None);
                    // Defaults to now, so a license without a date field always passes the age
                    // check below, with a difference of 0 days.
                    DateTime checkTime = DateTime.Now;
                    string csymbol = LicenseArray[0];
                    // int.Parse throws on a non-numeric field, and the catch below reports it.
                    int yss = int.Parse(LicenseArray[1]);
                    if(LicenseArray.Length > 2)
                    {
                        checkTime = DateTime.Parse(LicenseArray[2]);
                    }
                    // The expected symbol is derived from both the mode number and this machine's
                    // symbol, so a license only matches the same pair.
                    string ysmyholdsymbol = lsfacilitate.GetComputerSymbol.jhsymbol(yss,CommonClass.computerSymbol);
                    // Keeps only the last 32 characters. For example, a 40-character symbol is cut
                    // to characters 8 through 39.
                    if(csymbol.Length > 32)
                    {
                        csymbol = csymbol.Substring(csymbol.Length - 32);
                    }
                    // Case-sensitive, culture-aware comparison, where 0 means equal.
                    if(string.Compare(ysmyholdsymbol,csymbol) == 0)
                    {
                        // TimeSpan.Days counts whole days. An age of 365 days and 23 hours still
                        // passes, while 366 days fails. A future date gives a negative count and
                        // also passes.
                        if((DateTime.Now - checkTime).Days <= 365)
                        {
                            // This is the only place where the mode and prefix change. A mismatch
                            // or an expired license keeps the earlier values.
                            CommonClass.defaultysms = yss;
                            if(CommonClass.defaultysms == 1)
                            {
                                // Mode 1 uses no prefix, and every other mode uses the fixed
                                // prefix below.
                                CommonClass.printerdrivernamepre = "";
                            }
                            else
                            {
                                CommonClass.printerdrivernamepre = "LS-Printer77";
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Maps the major and minor version to a display name. For example, 6.1 gives the
            // Windows 7 name. Versions that match no case leave windowsVersionName unchanged.
            // Every name ends with a space, and the check further down relies on that.
            Version ver = WindowsVer.GetSystemVersion();
            switch (ver.Major)
            {
                case 5:
                    switch (ver.Minor)
                    {
                        case 0:
                            windowsVersionName = "Microsoft Windows 2000 ";
                            break;
                        case 1:
                            windowsVersionName = "Microsoft WindowsXP ";
                            break;
                        case 2:
                            windowsVersionName = "Microsoft WindowsXP ";
                            break;
                    }
                    break;
                case 6:
                    switch (ver.Minor)
                    {
                        case 0:
                            windowsVersionName = "Microsoft WindowsVista ";
                            break;
                        case 1:
                            windowsVersionName = "Microsoft Windows7 ";
                            break;
                        case 2:
                            windowsVersionName = "Microsoft Windows8 ";
                            break;
                        case 3:
                            windowsVersionName = "Microsoft Windows8.1 ";
                            break;
                    }
                    break;
                case 10:
                    windowsVersionName = "Microsoft Windows10 ";
                    break;
            }

            // The culture name, such as zh-CN or en-US. It is used both in the system message and
            // as the language fallback.
            my_systemcurrentLanguage = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            if (Is64BitOperatingSystem.Is64BitOS)
            {
                // Produces a string such as "Microsoft Windows7 64Bit/zh-CN ".
                CommonClass.sysmsg = windowsVersionName + "64Bit/" + my_systemcurrentLanguage + " ";
            }
            else
            {
                CommonClass.sysmsg = windowsVersionName + "32Bit/" + my_systemcurrentLanguage + " ";
            }
            // Sets UseDefaultsForForms to 0 for one printer's entry under the machine-wide
            // PrinterPorts key. Writing there needs rights that may be missing, and any failure is
            // swallowed.
            try
            {
                /* ***** 关闭允许分组打印设置 START ***** */
                RegistryKey rkey = Registry.LocalMachine.OpenSubKey("SOFTWARE");
                // If any subkey in this chain is missing, the next OpenSubKey call runs on null
                // and throws, and the catch ends the block.
                RegistryKey myregkey = rkey.OpenSubKey("Microsoft").OpenSubKey("Windows").OpenSubKey("CurrentVersion").OpenSubKey("PrinterPorts").OpenSubKey("LS-Printer77", true);
                // Convert.ToInt32(null) returns 0, so a missing value causes no write.
                if (Convert.ToInt32(myregkey.GetValue("UseDefaultsForForms")) != 0)
                {
                    myregkey.SetValue("UseDefaultsForForms", 0);
                }
                // Only the root key is closed here.
                rkey.Close();
                /* ***** 关闭允许分组打印设置 END ***** */
            }
            catch
            {
            }
            // Stays null unless a stored language value is read, which makes the code below fall
            // back to the system culture.
            object obj = null;

            try
            {
                /* ******* 语言支持 START ******* */
                RegistryKey mysoft = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("Software\\");
                // Reads the stored language from a value on this key.
                if (mysoft != null)
                {
                    obj = mysoft.GetValue("LannoVelLanguage");
                    mysoft.Close();
                }
                else
                {
                    // When the key is missing, it is created and the value name is written into
                    // its default (unnamed) value. obj stays null, so the culture fallback below
                    // still runs.
                    mysoft = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey("Software\\");
                    mysoft.SetValue("", "LannoVelLanguage");
                    mysoft.Close();
                }
            }
            catch { }

            // With no stored value, any culture starting with "zh-" gets simplified Chinese. All
            // other cultures get English.
            if (obj == null)
            {
                if (my_systemcurrentLanguage.StartsWith("zh-"))
                {
                    SetLang("zh-CHS", this, typeof(mainForm));
                    CommonClass.LannoVelLanguage = "zh-CHS";
                }
                else
                {
                    SetLang("en", this, typeof(mainForm));
                    CommonClass.LannoVelLanguage = "en";
                }
            }
            else
            {
                // A stored value is passed to SetLang exactly as stored, with no check.
                string mylanguagestr = obj.ToString();
                SetLang(mylanguagestr, this, typeof(mainForm));
                CommonClass.LannoVelLanguage = mylanguagestr;
            }
            /* ******* 语言支持 END ******* */
            this.Text = this.Text + " V" + CommonClass.softwareversion;

            // Copies a snapshot of the File menu's current items into FileMenuItemList. Items
            // added later are not included.
            foreach (ToolStripItem tsmi in 文件FToolStripMenuItem.DropDownItems)
            {
                FileMenuItemList.Add(tsmi);
            }

            setshow("25338");

            // Because the trailing space is part of the search text, Windows 8 and 10 match.
            // "Microsoft Windows8.1 " does not match, since "8" is followed by "." rather than a
            // space.
            if (windowsVersionName.IndexOf("Microsoft Windows8 ") != -1 || windowsVersionName.IndexOf("Microsoft Windows10 ") != -1)
            {
                setshow("400001234");
                setshow("400004321");
            }

            // A Graphics created from the zero handle measures the screen, so DpiX is the
            // desktop's horizontal DPI, for example 96 at 100% scaling. The using block disposes
            // it.
            using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                systemDPIX = graphics.DpiX;
            }
            /* ***** 打印机驱动支持的DPI列表 START ***** */
            CommonClass.PrinterDpiTable.Rows.Clear();
            // Rows and columns are cleared first, so running this again rebuilds the table instead
            // of adding duplicate columns.
            CommonClass.PrinterDpiTable.Columns.Clear();
            // Columns are added without a type, so they default to string, and a DPI value is
            // stored as text such as "203". Convert.ToInt32 turns it back into a number when it is
            // read.
            CommonClass.PrinterDpiTable.Columns.Add("Printer");
            CommonClass.PrinterDpiTable.Columns.Add("DPI");

            // Each row maps an exact printer name to its DPI. The lookups below match the USB
            // printer name against this column.
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "LannoVel-Printer101", 203 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "LannoVel-Printer152", 300 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "LannoVel-Printer154", 203 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "LannoVel-Printer203", 300 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "LannoVel-Printer300", 203 });

            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "CG-Printer101", 300 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "CG-Printer152", 203 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "CG-Printer154", 300 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "CG-Printer203", 203 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "CG-Printer300", 300 });

            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "SNBC-Printer101", 203 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "SNBC-Printer152", 300 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "SNBC-Printer154", 203 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "SNBC-Printer203", 300 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "SNBC-Printer300", 203 });

            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "DRMAX-Printer101", 300 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "DRMAX-Printer152", 203 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "DRMAX-Printer154", 300 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "DRMAX-Printer203", 203 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "DRMAX-Printer300", 300 });

            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "Sewoo-Printer101", 203 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "Sewoo-Printer152", 300 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "Sewoo-Printer154", 203 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "Sewoo-Printer203", 300 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "Sewoo-Printer300", 203 });

            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "HPRT-Printer101", 300 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "HPRT-Printer152", 203 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "HPRT-Printer154", 203 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "HPRT-Printer203", 300 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "HPRT-Printer300", 300 });

            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "TSC-Printer101", 203 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "TSC-Printer152", 203 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "TSC-Printer154", 203 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "TSC-Printer203", 300 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "TSC-Printer300", 300 });

            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "Godex-Printer101", 300 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "Godex-Printer152", 203 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "Godex-Printer154", 203 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "Godex-Printer203", 300 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "Godex-Printer300", 300 });

            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "Datamax-Printer101", 203 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "Datamax-Printer152", 300 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "Datamax-Printer154", 203 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "Datamax-Printer203", 203 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "Datamax-Printer300", 300 });

            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "Zebra-Printer101", 203 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "Zebra-Printer152", 203 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "Zebra-Printer154", 203 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "Zebra-Printer203", 300 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "Zebra-Printer300", 203 });

            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "Gainscha-Printer101", 300 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "Gainscha-Printer152", 300 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "Gainscha-Printer154", 300 });
            CommonClass.PrinterDpiTable.Rows.Add(new Object[] { "Gainscha-Printer203", 300 });
            /* ***** 打印机驱动支持的DPI列表 END ***** */

            /* ****** 永久保存 ****** */
            defaultspeed = Properties.Settings.Default.printspeed;
            // Restores the print and label layout values saved in the application settings from an
            // earlier session.
            defaultvula = Properties.Settings.Default.printdarkness;
            labelwidthMM = Properties.Settings.Default.labelwidth;
            HeightMM = Properties.Settings.Default.labelheight;
            isgap = Properties.Settings.Default.labelhavegap;
            ColumnGapMM = Properties.Settings.Default.labelcolumngap;
            RowGapMM = Properties.Settings.Default.labelrowgap;
            Ncolumn = Properties.Settings.Default.labelcolumnnum;
            Nrow = Properties.Settings.Default.labelrownum;
            HOffMM = Properties.Settings.Default.leftoffset;
            VOffMM = Properties.Settings.Default.topoffset;
            pageleftedges = Properties.Settings.Default.pageleftedges;
            pagerightedges = Properties.Settings.Default.pagerightedges;
            pageStartDirection = Properties.Settings.Default.pagestartlocation;
            pageOrder = Properties.Settings.Default.pagelabelorder;


            /* ******* 获取USB打印机 START ******* */
            CommonClass.UsePrinterNoDriver = Properties.Settings.Default.UsePrinterNoDriver;
            // USB printers are listed in both branches, because the driver branch below may also
            // fall back to them.
            CommonClass.usbprinterslist = CommonClass.GetUSBPrinters();
            // No-driver mode is used only when the setting is on and at least one USB printer was
            // found. Otherwise the installed drivers are listed.
            if (CommonClass.UsePrinterNoDriver && CommonClass.usbprinterslist.Count > 0)
            {
                /* ***** 使用无驱动打印 START ***** */
                CommonClass.printerdriverlist.Clear();
                // Builds one entry per USB printer, replacing the cleared list.
                for (int inn = 0; inn < CommonClass.usbprinterslist.Count; inn++)
                {
                    CommonClass.PrinterDriverINFO mypinfo;
                    mypinfo = new CommonClass.PrinterDriverINFO();
                    mypinfo.printername = CommonClass.usbprinterslist[inn].printername;
                    mypinfo.printerport = CommonClass.usbprinterslist[inn].printerport;
                    // The status text follows the language chosen above, which is why the language
                    // step has to run first.
                    if (CommonClass.LannoVelLanguage.StartsWith("zh-"))
                    {
                        mypinfo.printerstatus = "无驱动打印";
                    }
                    else
                    {
                        mypinfo.printerstatus = "No printer driver";
                    }
                    try
                    {
                        // Single quotes in the name are doubled for the Select filter, so a name
                        // like A'B becomes 'A''B'. When no row matches, indexing [0] throws and
                        // the catch sets 203.
                        mypinfo.printerdpi = Convert.ToInt32(CommonClass.PrinterDpiTable.Select("Printer= '" + CommonClass.usbprinterslist[inn].printername.Replace("'", "''") + "'")[0]["DPI"]);
                    }
                    catch
                    {
                        mypinfo.printerdpi = 203;
                    }
                    // Fixed defaults for every no-driver entry: speed 4, darkness 10, direction 1,
                    // with a gap between labels.
                    mypinfo.printSpeed = 4;
                    mypinfo.printDarkness = 10;
                    mypinfo.pageDirection = 1;
                    mypinfo.labelhavegap = true;
                    mypinfo.printerdevpath = CommonClass.usbprinterslist[inn].printerdevpath;
                    CommonClass.printerdriverlist.Add(mypinfo);
                }
                /* ***** 使用无驱动打印 END ***** */
            }
            else
            {
                // Counts the drivers for which Checkifneedverify returns false. A count of zero
                // means none of the listed drivers qualifies.
                int printerdicheckcount = 0;
                // Replaces the whole shared list with the installed drivers.
                CommonClass.printerdriverlist = CommonClass.GetPrinterDrivers();
                if (CommonClass.printerdriverlist.Count > 0)
                {
                    foreach (CommonClass.PrinterDriverINFO tmpmyinfo in CommonClass.printerdriverlist)
                    {
                        if (!CommonClass.Checkifneedverify(tmpmyinfo.printername))
                        {
                            printerdicheckcount++;
                        }
                    }
                }
                // The user is offered no-driver mode only when no driver qualified and at least
                // one USB printer exists.
                if (printerdicheckcount == 0 && CommonClass.usbprinterslist.Count > 0)
                {
                    if (MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("zh-") ? "没有查询到您的打印机驱动，是否使用无驱动打印模式？" : "No Printers Driver, Use No driver printing?", CommonClass.LannoVelLanguage.StartsWith("zh-") ? "使用无驱动打印" : "No Driver", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        if (CommonClass.LannoVelLanguage.StartsWith("zh-"))
                        {
                            MessageBox.Show("请在Windows的\"打印设备\"页面,选择具有唯一名字的打印机作为默认打印机,您也可以\"无驱动打印\"菜单选择您需要的打印机。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Please select a unique named printer as default printer from \"Printer\" page of windows,Or select your printer from the \"No Driver\" menu, Then click the Print button.", "Tips", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        // Builds entries the same way as the no-driver branch above, but appends
                        // them after the existing driver entries instead of clearing the list
                        // first.
                        for (int indda = 0; indda < CommonClass.usbprinterslist.Count; indda++)
                        {
                            CommonClass.PrinterDriverINFO mypinfoda;
                            mypinfoda = new CommonClass.PrinterDriverINFO();
                            mypinfoda.printername = CommonClass.usbprinterslist[indda].printername;
                            mypinfoda.printerport = CommonClass.usbprinterslist[indda].printerport;
                            if (CommonClass.LannoVelLanguage.StartsWith("zh-"))
                            {
                                mypinfoda.printerstatus = "无驱动打印";
                            }
                            else
                            {
                                mypinfoda.printerstatus = "No printer driver";
                            }
                            try
                            {
                                mypinfoda.printerdpi = Convert.ToInt32(CommonClass.PrinterDpiTable.Select("Printer= '" + CommonClass.usbprinterslist[indda].printername.Replace("'", "''") + "'")[0]["DPI"]);
                            }
                            catch
                            {
                                mypinfoda.printerdpi = 203;
                            }
                            mypinfoda.printSpeed = 4;
                            mypinfoda.printDarkness = 10;
                            mypinfoda.pageDirection = 1;
                            mypinfoda.labelhavegap = true;
                            mypinfoda.printerdevpath = CommonClass.usbprinterslist[indda].printerdevpath;
                            CommonClass.printerdriverlist.Add(mypinfoda);

                            // Switches the session to no-driver mode. This is set inside the loop,
                            // so it runs once per printer with the same result, and it is not
                            // written back to the settings.
                            CommonClass.UsePrinterNoDriver = true;
                        }
                    }
                }
            }

            // The first element is taken as the label file path, and the remaining elements as
            // options.
            if (modelOpen != null)
            {
                if (modelOpen.Length > 0)
                {
                    try
                    {
                        my_cmdparm = modelOpen[0].ToString();
                        bool iscmdprint = false;
                        for (var stLoop = 1; stLoop < modelOpen.Length; stLoop++)
                        {
                            lastopen = modelOpen[stLoop].ToString();
                            // Only the all-lowercase or all-uppercase option name is recognised.
                            // The value is the text between the first and second "=", so
                            // -printername=A=B gives A.
                            if (lastopen.StartsWith("-printername=") || lastopen.StartsWith("-PRINTERNAME="))
                            {
                                if (lastopen.IndexOf("=") != -1)
                                {
                                    CommonClass.printernameCMD = lastopen.Split(new string[] { "=" }, StringSplitOptions.None)[1];
                                }
                                iscmdprint = true;
                            }
                            else if (lastopen.StartsWith("-docparameters=") || lastopen.StartsWith("-Docparameters="))
                            {
                                if (lastopen.Length >= 7)
                                {
                                    // Takes everything after the first "=", so -docparameters=a=b
                                    // keeps a=b.
                                    CommonClass.docparametersCMD = lastopen.Substring(lastopen.IndexOf("=") + 1);
                                }
                            }
                            else if (lastopen.StartsWith("-printnum=") || lastopen.StartsWith("-Printnum="))
                            {
                                if (lastopen.Length >= 4)
                                {
                                    // A non-numeric count makes int.Parse throw. The outer catch
                                    // then skips everything that follows, so the form is neither
                                    // maximized nor given a label.
                                    CommonClass.printnumCMD = int.Parse(lastopen.Substring(lastopen.IndexOf("=") + 1));
                                }
                            }
                            else if (lastopen.StartsWith("-copynum=") || lastopen.StartsWith("-Copynum="))
                            {
                                if (lastopen.Length >= 4)
                                {
                                    CommonClass.copynumCMD = int.Parse(lastopen.Substring(lastopen.IndexOf("=") + 1));
                                }
                            }
                        }
                        // A printer-name option turns the run into a print job. The label file is
                        // imported and printed, and then the process exits before the form is
                        // used.
                        if (iscmdprint)
                        {
                            CommonClass.CMDprint = true;
                            this.lslabelimport(my_cmdparm);
                            System.Environment.Exit(0);
                            return;
                        }
                        this.WindowState = FormWindowState.Maximized;
                        // An empty first argument starts a new label instead of opening a file.
                        if (my_cmdparm != null && my_cmdparm.Length > 0)
                        {
                            this.openLabelFile(my_cmdparm);
                        }
                        else
                        {
                            this.newLabelFile(true, "");
                        }
                    }
                    catch
                    {

                    }
                }
            }
            else
            {
                // With no argument array at all, the form opens maximized with a new label.
                this.WindowState = FormWindowState.Maximized;
                this.newLabelFile(true, "");
            }
            /* ******* 获取USB打印机 END ******* */

            Thread startupThread = new Thread(new ThreadStart(classsffsd));
            // The thread runs classsffsd alongside the UI, while shengji runs next on the UI
            // thread. A new Thread is a foreground thread by default, so it keeps the process
            // alive until it finishes.
            startupThread.Start();
            shengji();
        }
    }
}
