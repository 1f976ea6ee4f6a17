/*
 * Runs a background polling loop that ticks about once a second, plus a helper that puts a desktop
 * shortcut to the running executable. ggResult loops while CommonClass.needCheckStatus is true, so
 * it blocks its caller and belongs on a worker thread. Each tick it refreshes the online flag,
 * polls the label printer's error status and tidies the log folder. One delayed ggForm dialog is
 * posted back to the UI thread through BeginInvoke to ggcheckUpgrade. AutoRun is independent of
 * the loop and swallows every failure.
 */
using System;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Media;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.ComponentModel;

namespace LannoVel
{
    public partial class mainForm : Form
    {
        private void ggResult()
        {
            // Counts loop ticks. Every periodic task is chosen by a modulus of this count, so
            // intervals are measured in ticks rather than wall time.
            int ggcount = 0;
            // When true, the next fault status is shown to the user. It starts true so the first
            // fault after startup is reported.
            bool haveError = true;
            // Limits the ggForm attempt to a single try at tick 15, even if the fields it needs
            // are still null at that moment.
            bool autoCheckUpgrade = true;

            // Sets the online flag before the loop, since the loop's own refresh first runs at
            // tick 120.
            CommonClass.computerOnline = CommonClass.CheckOnLine();
            checkDirectory();
            checkLogFolder(true);
            addCartonFile();
            while (CommonClass.needCheckStatus)
            {
                try
                {
                    ggcount++;
                    // Wraps from 10000 back to 0. Zero is a multiple of 120, 15, 2 and 600, so the
                    // tick after a wrap runs every periodic task at once. Because 10000 is not a
                    // multiple of 120 or 600, those cadences shift at the wrap.
                    if (ggcount > 9999) ggcount = 0;
                    if (ggcount % 120 == 0)
                    {
                        CommonClass.computerOnline = CommonClass.CheckOnLine();
                    }

                    // At tick 15 the dialog is queued only if both fields are set. The flag is
                    // cleared either way, so a missed chance is never retried.
                    if (ggcount % 15 == 0 && autoCheckUpgrade)
                    {
                        if (YJulejWX6F != null && !string.IsNullOrEmpty(e0Wlt52iDl))
                        {
                            System.Windows.Forms.MethodInvoker omi = new System.Windows.Forms.MethodInvoker(ggcheckUpgrade);
                            // BeginInvoke posts ggcheckUpgrade to the UI thread and returns at
                            // once, so its modal ShowDialog does not stall this loop.
                            this.BeginInvoke(omi);
                        }
                        autoCheckUpgrade = false;
                    }

                    // Polls the printer every second tick, but only while at least one USB printer
                    // is listed.
                    if (ggcount % 2 == 0 && CommonClass.usbprinterslist.Count > 0)
                    {
                        // Restores LannoVel.dll next to the program from the embedded resource
                        // when the file is missing. The copy is read fully into memory and then
                        // written with FileMode.Create, followed by a 300 ms pause.
                        if (!System.IO.File.Exists(CommonClass.currentDirectory + "LannoVel.dll"))
                        {
                            System.IO.Stream exeStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("LannoVel.Resources.LannoVel.dll");
                            System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(exeStream);
                            byte[] data = new byte[exeStream.Length];
                            binaryReader.Read(data, 0, (int)exeStream.Length);
                            binaryReader.Close();
                            exeStream.Close();
                            System.IO.FileStream fs = new System.IO.FileStream(CommonClass.currentDirectory + "LannoVel.dll", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                            System.IO.BinaryWriter binaryWriter = new System.IO.BinaryWriter(fs);
                            binaryWriter.Write(data, 0, data.Length);
                            binaryWriter.Close();
                            fs.Close();
                            Thread.Sleep(300);
                        }

                        int status;
                        // The port is opened and closed around each query, so it is not held
                        // between polls.
                        ZMPCL.OpenPort(255);
                        status = ZMPCL.ZM_ErrorReportEx(0, 0, 0, true, 0);
                        ZMPCL.ClosePort();
                        // Statuses 0 and 96 both count as no fault and re-arm haveError. This lets
                        // the next fault show a message again.
                        if (status == 0 || status == 96)
                        {
                            haveError = true;
                        }
                        else if (status > 0)
                        {
                            // Shows only the first fault after a clean reading. For example, if 81
                            // is read on one poll and again on the next, only the first poll shows
                            // a box. Later reads stay silent until a 0 or 96 arrives. Negative
                            // statuses match neither branch and leave haveError unchanged.
                            if (haveError)
                            {
                                // The text is Chinese when LannoVelLanguage starts with "zh".
                                // Status 120 uses an information icon and its own caption, and
                                // unlisted values show the raw number. MessageBox runs on this
                                // thread, so the loop pauses until the user closes the box.
                                if (status == 81) MessageBox.Show((CommonClass.LannoVelLanguage.StartsWith("zh")) ? "标签机缺纸." : "Label machine has no paper.", "温馨提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else if (status == 82) MessageBox.Show((CommonClass.LannoVelLanguage.StartsWith("zh")) ? "标签机的标签盖已被打开." : "The label cover for the label machine has been opened.", "温馨提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else if (status == 83) MessageBox.Show((CommonClass.LannoVelLanguage.StartsWith("zh")) ? "标签机碳带已用完." : "The label machine carbon tape has been used up.", "温馨提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else if (status == 86) MessageBox.Show((CommonClass.LannoVelLanguage.StartsWith("zh")) ? "标签机感应不到纸." : "Label machine cannot sense paper.", "温馨提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else if (status == 88) MessageBox.Show((CommonClass.LannoVelLanguage.StartsWith("zh")) ? "标签机纸张走纸速度偏高故障." : "Label machine paper feed speed is too high.", "温馨提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else if (status == 89) MessageBox.Show((CommonClass.LannoVelLanguage.StartsWith("zh")) ? "标签机纸张走纸速度偏低故障." : "Label machine paper feed speed is too low", "温馨提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else if (status == 90) MessageBox.Show((CommonClass.LannoVelLanguage.StartsWith("zh")) ? "标签机走纸中断故障." : "Label machine paper feed interruption fault", "温馨提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else if (status == 91) MessageBox.Show((CommonClass.LannoVelLanguage.StartsWith("zh")) ? "标签机送纸失败，纸张空转次数太多." : "Label machine failed to feed paper, too many times of idle paper", "温馨提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else if (status == 92) MessageBox.Show((CommonClass.LannoVelLanguage.StartsWith("zh")) ? "标签机通讯超时" : "Label machine communication timeout", "温馨提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else if (status == 120) MessageBox.Show((CommonClass.LannoVelLanguage.StartsWith("zh")) ? "首次使用标签机，需经过校准才能打印." : "The label machine needs to be calibrated to print when used for the first time.", "标签打印温馨提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                                else if (status == 1) MessageBox.Show((CommonClass.LannoVelLanguage.StartsWith("zh")) ? "查找不到标签机，请检查标签机USB接口是否连通电脑。" : "No label machine is found, please check whether the USB port of the label machine is connected to the computer.", "温馨提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else MessageBox.Show((CommonClass.LannoVelLanguage.StartsWith("zh")) ? "标签故障报错，错误值：" + status.ToString() : "Label fault error, error value: " + status.ToString(), "温馨提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Disarms reporting until a clean status is read again.
                                haveError = false;
                            }
                        }
                    }

                    // Runs every 600 ticks, passing false, unlike the true passed at startup.
                    if (ggcount % 600 == 0)
                    {
                        checkLogFolder(false);
                    }

                }
                catch
                {

                }

                // Also runs after a swallowed exception, so a failing tick still waits one second.
                // Real intervals grow by the time spent on work and open message boxes.
                Thread.Sleep(1000);
            }
        }
        /// <summary>
        /// Runs on the UI thread and hands the two fields to a modal ggForm.
        /// </summary>
        private void ggcheckUpgrade()
        {
            ggForm caf = new ggForm();
            caf.ggImage = YJulejWX6F;
            caf.ggurl = e0Wlt52iDl;
            caf.ShowDialog();
        }

        /// <summary>
        /// Creates LannoVel.lnk on the current user's desktop, pointing at this process's
        /// executable, unless a suitable shortcut already exists.
        /// </summary>
        private void AutoRun()
        {
            // Any failure, such as a COM error or an unreadable desktop, is swallowed, so the
            // caller always continues.
            try
            {
                string shortcutFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "LannoVel.lnk");
                string commonshortcutFilePath = Path.Combine(GetAllUsersDesktopFolderPath(), "LannoVel.lnk");
                // A LannoVel.lnk on either the user's or the all-users desktop suppresses
                // creation.
                if (!System.IO.File.Exists(shortcutFilePath) && !System.IO.File.Exists(commonshortcutFilePath))
                {

                    string mainexepath = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
                    IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShellClass();
                    // Checks every .lnk on the user's desktop. Any shortcut targeting this
                    // executable, whatever its name, stops creation. The path comparison is exact
                    // and case-sensitive.
                    foreach (string file in System.IO.Directory.GetFiles(System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "*.lnk"))
                    {
                        IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(file);
                        if (shortcut.TargetPath == mainexepath)
                        {
                            return;
                        }
                    }

                    // CreateShortcut only builds the object; nothing is written to disk until
                    // Save.
                    IWshRuntimeLibrary.IWshShortcut newShortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(shortcutFilePath);
                    newShortcut.TargetPath = mainexepath;
                    newShortcut.Arguments = "";
                    newShortcut.Description = "Contoso标签打印程序.";
                    // Uses the process's current directory at call time, which may differ from the
                    // executable's folder.
                    newShortcut.WorkingDirectory = System.Environment.CurrentDirectory;
                    newShortcut.IconLocation = mainexepath;
                    newShortcut.WindowStyle = 1;
                    newShortcut.Save();
                }


            }
            catch { }

        }
    }
}
