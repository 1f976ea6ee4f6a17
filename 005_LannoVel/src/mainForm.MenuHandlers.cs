using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net;

using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

using lsfacilitate;

namespace LannoVel
{
    public partial class mainForm : Form
    {

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }


        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            CommonClass.needCheckStatus = false;
            WindowState = FormWindowState.Minimized;
            // All the steps below share one empty catch. If Settings.Save or any registry call
            // throws, the remaining writes are skipped and closing goes on without a message. If
            // OpenSubKey finds no key it returns null, the first SetValue throws, and no counter,
            // status text or history entry is written.
            try
            {
                //保存配置项规则
                LannoVel.Properties.Settings.Default.printspeed = LLxl60q7Li;
                LannoVel.Properties.Settings.Default.printdarkness = E3ZlkBukvo;
                LannoVel.Properties.Settings.Default.labelwidth = ELFlRWFvU0;
                LannoVel.Properties.Settings.Default.labelheight = gJkl9psFim;
                LannoVel.Properties.Settings.Default.labelhavegap = jDMla0vrMG;
                LannoVel.Properties.Settings.Default.labelcolumngap = PLFlvF75WU;
                LannoVel.Properties.Settings.Default.labelrowgap = JICl79872m;
                LannoVel.Properties.Settings.Default.labelcolumnnum = anUlLpAb53;
                LannoVel.Properties.Settings.Default.labelrownum = BIilYI3n61;
                LannoVel.Properties.Settings.Default.leftoffset = fJBlOI7ihr;
                LannoVel.Properties.Settings.Default.topoffset = zHqlFS4FeZ;
                LannoVel.Properties.Settings.Default.pageleftedges = ykNluGHshS;
                LannoVel.Properties.Settings.Default.pagerightedges = n5blI1UgJv;
                LannoVel.Properties.Settings.Default.pagestartlocation = tqVlxF79al;
                LannoVel.Properties.Settings.Default.pagelabelorder = B9rloQA0GV;
                LannoVel.Properties.Settings.Default.UsePrinterNoDriver = CommonClass.UsePrinterNoDriver;
                // Nothing assigned above is kept until Save runs.
                LannoVel.Properties.Settings.Default.Save();

                string subKeyPath = "SOFTWARE/lastime";
                RegistryKey LannoVelKey = Registry.ClassesRoot.OpenSubKey(subKeyPath, true);
                LannoVelKey.SetValue("printednum_label", CommonClass.printednum_Label);
                LannoVelKey.SetValue("printednum_RFID", CommonClass.printednum_RFID);
                // This keeps the status text last set by ShowChildFormMessageEvent.
                LannoVelKey.SetValue("mainFormStatusLabel", JEclspEbZd.Text);
                // The path is relative to LannoVelKey, so the history sits nested under it. The
                // key is created if it does not exist yet.
                RegistryKey MyWindowsFilesHistoryKey = LannoVelKey.OpenSubKey("SOFTWARE/WindowsFilesHistory", true);
                if (MyWindowsFilesHistoryKey == null) // 无也要重新创键
                {
                    MyWindowsFilesHistoryKey = LannoVelKey.CreateSubKey("SOFTWARE/WindowsFilesHistory");
                }
                for (int i = 0; i < CommonClass.labelfileshistorylist.Count; i++)
                {
                    // Values are named WindowsFilesHistory0 to WindowsFilesHistory7, and entries
                    // from index 8 on are not stored.
                    if (i < 8) //只保存8个,多个时要注意导致界面被拉宽的问题,可考虑换行或首尾各截取几个字符来保证菜单项宽度
                    {
                        MyWindowsFilesHistoryKey.SetValue("WindowsFilesHistory" + i.ToString(), CommonClass.labelfileshistorylist[i]);
                    }
                }
                MyWindowsFilesHistoryKey.Close();
                LannoVelKey.Close();
            }
            catch
            {

            }
        }



        //product菜单弹出
        private void productToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            //还原最原始的实例引用,实际上这里面只有最近文件菜单被破坏了
            sfIlioRbMk.DropDownItems.Clear();
            // The drop-down is rebuilt from the items in FZqlQIpvyA every time it opens, so the
            // history and Exit items added last time are dropped instead of piling up. The order
            // stays fixed: base items, then history, then a separator, with Exit last.
            foreach (ToolStripItem item in FZqlQIpvyA)
            {
                sfIlioRbMk.DropDownItems.Add(item);
            }

            //下面触发打开过的文件列表显示
            for (int i = 0; i < CommonClass.labelfileshistorylist.Count; i++)
            {
                string filename = CommonClass.labelfileshistorylist[i];
                // Only the part after the last backslash is shown, with every ".dny" removed, so
                // "C:\labels\box.dny" shows as "box". A name without a backslash is used whole,
                // since LastIndexOf returns -1.
                ToolStripMenuItem item = new ToolStripMenuItem(filename.Substring(filename.LastIndexOf(Path.DirectorySeparatorChar) + 1).Replace(".dny", ""));
                // The full path goes in Tag, and OpenFileHistoryEvent opens the file from it.
                item.Tag = filename;
                item.ToolTipText = filename;
                item.Click += new EventHandler(OpenFileHistoryEvent);
                sfIlioRbMk.DropDownItems.Add(item);
            }

            //最下方添加退出按钮
            ToolStripSeparator newitem = new ToolStripSeparator();
            sfIlioRbMk.DropDownItems.Add(newitem);

            ToolStripMenuItem newExitItem;
            // In both languages "&X" makes X the access key of Exit.
            if (CommonClass.LannoVelLanguage.StartsWith("zh"))
                newExitItem = new ToolStripMenuItem("退出(&X)");
            else
                newExitItem = new ToolStripMenuItem("Exit(&X)");

            newExitItem.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
            sfIlioRbMk.DropDownItems.Add(newExitItem);
        }




        //主程序下载文件
        void mainFormDownLoadFile(string url, string path, ref bool ok)
        {
            // Copies the response body to path in 1024-byte chunks until Read returns 0. ok
            // becomes true only after the whole body is written. On any exception the message is
            // shown and ok keeps the caller's value.
            try
            {
                //先获取目标文件长度（文件尺寸）
                HttpWebRequest myrq = (HttpWebRequest)WebRequest.Create(url);
                HttpWebResponse myrp = (HttpWebResponse)myrq.GetResponse();
                long totalBytes = myrp.ContentLength;
                //然后下载文件
                Stream st = myrp.GetResponseStream();
                // FileMode.Create replaces any existing file at path.
                Stream so = new FileStream(path, FileMode.Create);
                long totalDownloadedByte = 0;
                byte[] by = new byte[1024];
                int osize = st.Read(by, 0, (int)by.Length);
                while (osize > 0)
                {
                    totalDownloadedByte = osize + totalDownloadedByte;
                    so.Write(by, 0, osize);
                    osize = st.Read(by, 0, (int)by.Length);
                }
                so.Close();
                st.Close();
                ok = true;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }




        //得到标签文件新名称后，直接新建标签并将名称传到这里,打印完成后自动关闭

        void OpenPrintNewFile(string str)
        {
            NewFile(false, str);

            // This relies on the form shown by NewFile being the active MDI child. If no child is
            // active, nothing is opened, printed or closed.
            LabelForm activeChild = (LabelForm)this.ActiveMdiChild;
            if (activeChild != null)
            {
                activeChild.OpenLabel(str);
                activeChild.PrintLabel(true, false);
                activeChild.Close();
            }
        }



        void NewFile(bool IsNewFileName, string str)
        {
            if (IsNewFileName)
            {
                // Speed, darkness, gap flag, page direction and page edges start from fixed
                // values. Every other field starts from the last confirmed setup.
                LabelSetupForm settingForm = new LabelSetupForm();
                settingForm.ShowOpenfileButton = true;
                settingForm.PrinterDpi = ivUlHtoGjI;
                settingForm.PrinterName = "";
                settingForm.PrinterPort = "";
                settingForm.PrinterStatus = "";
                settingForm.PrintSpeed = 4;
                settingForm.PrintDarkness = 10;
                settingForm.LabelWidth = ELFlRWFvU0;
                settingForm.LabelHeight = gJkl9psFim;
                settingForm.LabelHaveGap = true;
                settingForm.PageDirection = 1;
                settingForm.LabelColumnGap = PLFlvF75WU;
                settingForm.LabelRowGap = JICl79872m;
                settingForm.LabelColumnNum = anUlLpAb53;
                settingForm.LabelRowNum = BIilYI3n61;
                settingForm.LeftOffset = fJBlOI7ihr;
                settingForm.TopOffset = zHqlFS4FeZ;
                settingForm.PageLeftEdges = 0;
                settingForm.PageRightEdges = 0;
                settingForm.PageStartLocation = tqVlxF79al;
                settingForm.PageLabelOrder = B9rloQA0GV;
                settingForm.ShowDialog();
                // Retry opens the file dialog instead of creating a label, and no value from the
                // setup dialog is kept.
                if (settingForm.DialogResult == DialogResult.Retry) //这个按钮原设计预留用于“连续输入”，目前便变成“打开文件”按钮
                {
                    this.NZYCxFiSBf.FileName = "";
                    if (CommonClass.LannoVelLanguage.StartsWith("zh"))
                    {
                        NZYCxFiSBf.Filter = "标签打印文件(*.dny)|*.dny";
                    }
                    else
                    {
                        NZYCxFiSBf.Filter = "Label Print File(*.dny)|*.dny";
                    }
                    if (this.NZYCxFiSBf.ShowDialog() == DialogResult.OK)
                    {
                        for (int jsi = 0; jsi < NZYCxFiSBf.FileNames.Length; jsi++)
                        {
                            OpenOldFile(NZYCxFiSBf.FileNames[jsi].ToString());
                        }
                    }
                    return;
                }
                // Any result other than Yes or Retry cancels. The stored fields and the title
                // counter stay unchanged.
                if (settingForm.DialogResult != DialogResult.Yes)
                {
                    return;
                }
                ivUlHtoGjI = settingForm.PrinterDpi;
                X2Ol1FYpOA = settingForm.PrinterName;
                hjJlpTceOt = settingForm.PrinterPort;
                uvqlrp4GUF = settingForm.PrinterStatus;
                LLxl60q7Li = settingForm.PrintSpeed;
                E3ZlkBukvo = settingForm.PrintDarkness;
                ELFlRWFvU0 = settingForm.LabelWidth;
                gJkl9psFim = settingForm.LabelHeight;
                jDMla0vrMG = settingForm.LabelHaveGap;
                PLFlvF75WU = settingForm.LabelColumnGap;
                JICl79872m = settingForm.LabelRowGap;
                anUlLpAb53 = settingForm.LabelColumnNum;
                BIilYI3n61 = settingForm.LabelRowNum;
                fJBlOI7ihr = settingForm.LeftOffset;
                zHqlFS4FeZ = settingForm.TopOffset;
                ykNluGHshS = settingForm.PageLeftEdges;
                n5blI1UgJv = settingForm.PageRightEdges;
                tqVlxF79al = settingForm.PageStartLocation;
                B9rloQA0GV = settingForm.PageLabelOrder;

                // This only counts confirmed new labels, so titles are numbered by confirmations.
                // After two confirmations the English title is "Labsoft Label File2".
                vjtlhZdUQN++;

            }

            LabelForm labelNewForm = new LabelForm();
            labelNewForm.MdiParent = this;
            labelNewForm.GraphicsDpi = i8FlCSdr8F;   //画布分辨率是系统参数
            labelNewForm.PrinterDpi = ivUlHtoGjI;
            labelNewForm.PrinterName = X2Ol1FYpOA;
            labelNewForm.PrinterPort = hjJlpTceOt;
            labelNewForm.PrinterStatus = uvqlrp4GUF;
            labelNewForm.PrintSpeed = LLxl60q7Li;
            labelNewForm.PrintDarkness = E3ZlkBukvo;
            labelNewForm.LabelWidth = ELFlRWFvU0;
            labelNewForm.LabelHeight = gJkl9psFim;
            labelNewForm.LabelHaveGap = jDMla0vrMG;
            labelNewForm.LabelColumnGap = PLFlvF75WU;
            labelNewForm.LabelRowGap = JICl79872m;
            labelNewForm.LabelColumnNum = anUlLpAb53;
            labelNewForm.LabelRowNum = BIilYI3n61;
            labelNewForm.LeftOffset = fJBlOI7ihr;
            labelNewForm.TopOffset = zHqlFS4FeZ;
            labelNewForm.PageLeftEdges = ykNluGHshS;
            labelNewForm.PageRightEdges = n5blI1UgJv;
            labelNewForm.PageStartLocation = tqVlxF79al;
            labelNewForm.PageLabelOrder = B9rloQA0GV;
            if (IsNewFileName)
            {
                if (CommonClass.LannoVelLanguage.StartsWith("zh"))
                {
                    labelNewForm.Text = "LabSoft标签文件" + vjtlhZdUQN.ToString();  //用画布标题代替文件名
                }
                else
                {
                    labelNewForm.Text = "Labsoft Label File" + vjtlhZdUQN.ToString();  //用画布标题代替文件名
                }
            }
            else
            {
                // The title is the file name without its folder or ".dny". New labels use the
                // numbered default title instead.
                labelNewForm.Text = str.Substring(str.LastIndexOf(Path.DirectorySeparatorChar) + 1).Replace(".dny", ""); //用画布标题代替文件名;
            }
            labelNewForm.ShowMousePosition += new ShowMousePositionHandler(ShowMousePositionEvent);
            labelNewForm.ShowChildFormMessage += new ShowChildFormMessageHandler(ShowChildFormMessageEvent);
            labelNewForm.SetDatabasetoolStripButton += new SetDatabasetoolStripButtonHandler(SetDatabasetoolStripButtonEvent);
            labelNewForm.SetUndotoolStripButton += new SetUndotoolStripButtonHandler(SetUndotoolStripButtonEvent);
            labelNewForm.SetRedotoolStripButton += new SetRedotoolStripButtonHandler(SetRedotoolStripButtonEvent);
            labelNewForm.SetCutCopytoolStripButton += new SetCutCopytoolStripButtonHandler(SetCutCopytoolStripButtonEvent);
            labelNewForm.SetPastetoolStripButton += new SetPastetoolStripButtonHandler(SetPastetoolStripButtonEvent);
            labelNewForm.SetSavetoolStripButton += new SetSavetoolStripButtonHandler(SetSavetoolStripButtonEvent);



            // This keeps the Window menu entry in step when the child's title changes.
            labelNewForm.TextChanged += new EventHandler(labelNewFormTextChanged);

            labelNewForm.Show();
        }


        void OpenOldFile(string str)
        {
            // The path is used as given (Linux paths are case-sensitive) for the existence check,
            // the open-window match and OpenLabel.
            string str2 = str;
            // An empty path returns without a message, while a path that does not exist only shows
            // one.
            if (str2.Length <= 0)
            {
                return;
            }

            if (!File.Exists(str2))
            {
                if (CommonClass.LannoVelLanguage.StartsWith("zh"))
                {
                    MessageBox.Show(str2 + "不存在或已被回收!", "还是不存在", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(str2 + "File does not exit!", "还是不存在", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                if (MdiChildren.Length > 0)
                {
                    for (int i = 0; i < MdiChildren.Length; i++)
                    {
                        // Every MDI child must be a LabelForm, because any other child type makes
                        // this cast throw.
                        LabelForm activeChildx = (LabelForm)MdiChildren[i];
                        // This match is case-sensitive, so an open label is found only when
                        // savefilepathname holds the same lowercased text. On a match that window
                        // is brought forward instead of opening a second copy.
                        if (String.Compare(activeChildx.savefilepathname, str2) == 0)
                        {
                            activeChildx.Activate();
                            return;
                        }
                    }
                }

                NewFile(false, str);
                // This relies on the form just shown by NewFile being the active child.
                LabelForm activeChild = (LabelForm)this.ActiveMdiChild;
                if (activeChild != null)
                {
                    activeChild.OpenLabel(str2);
                }
            }
        }



        void ShowMousePositionEvent(PointF p)
        {
            if (CommonClass.LannoVelLanguage.StartsWith("zh"))
            {
                nkClWbXZB4.Text = "鼠标位置:x=" + p.X.ToString() + "mm y=" + p.Y.ToString() + "mm";
            }
            else
            {
                nkClWbXZB4.Text = "Mouse position:  x=" + p.X.ToString() + "mm y=" + p.Y.ToString() + "mm";
            }

        }
        void ShowChildFormMessageEvent(string str)
        {
            JEclspEbZd.Text = str;
            // The same text is stored in CommonClass.mainFormStatusLabel, and the label text is
            // written to the registry on close.
            CommonClass.mainFormStatusLabel = str;
        }
        void SetDatabasetoolStripButtonEvent(bool enable)
        {
            // These five controls are always enabled or disabled together.
            PHOH6Xt2q7.Enabled = enable;
            nv1CSpFUUQ.Enabled = enable;
            JKyC3NbHMy.Enabled = enable;
            AswChfbbMv.Enabled = enable;
            NOdCXd4730.Enabled = enable;
        }
        void SetUndotoolStripButtonEvent(bool enable)
        {
            S2eC7fv3Dr.Enabled = enable;
        }
        void SetRedotoolStripButtonEvent(bool enable)
        {
            vQdCLnbxGZ.Enabled = enable;
        }
        void SetCutCopytoolStripButtonEvent(bool enable)
        {
            o3MCF904rW.Enabled = enable;
            DkmCOCAl5H.Enabled = enable;
        }
        void SetPastetoolStripButtonEvent(bool enable)
        {
            PvhCYTGJqT.Enabled = enable;
        }


        void SetSavetoolStripButtonEvent(bool enable)
        {
            UsClmwiXFF.Enabled = enable;
        }





        //新建：新建空白标签
        private void NewtoolStripButton_Click(object sender, EventArgs e)
        {
            NewFile(true, "");
        }


        void labelNewFormTextChanged(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem curWindowsMenu = null;
                string prefix = "";

                for (int i = 0; i < OnfCHefTN2.DropDownItems.Count; i++)
                {
                    // Takes the first drop-down entry containing N0RlKcTG7h and keeps whatever
                    // text comes before the match. Example: with N0RlKcTG7h "Labsoft Label File3",
                    // the entry "2 Labsoft Label File3" becomes "2 box" when the new title is
                    // "box".
                    if (OnfCHefTN2.DropDownItems[i].Text.IndexOf(N0RlKcTG7h) != -1)
                    {
                        curWindowsMenu = OnfCHefTN2.DropDownItems[i] as ToolStripMenuItem;
                        prefix = OnfCHefTN2.DropDownItems[i].Text.Substring(0, OnfCHefTN2.DropDownItems[i].Text.IndexOf(N0RlKcTG7h));
                        break;
                    }                   
                }

                if (curWindowsMenu != null)
                {
                    curWindowsMenu.Text = prefix + ((LabelForm)sender).Text;
                }

            }
            catch (System.Exception q)
            {
                // Errors are shown here rather than passed back to the child whose title changed.
                MessageBox.Show(q.Message);

            }



        }



        //打开标签菜单：历史菜单文件的绝对路径
        void OpenFileHistoryEvent(object sender, EventArgs e)
        {
            // Tag holds the full path set when the history menu was built.
            string filename = (sender as ToolStripMenuItem).Tag.ToString();
            if (!string.IsNullOrEmpty(filename))
            {
                OpenOldFile(filename);
            }
        }



        //打开标签文件
        private void openToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            NZYCxFiSBf.FileName = "";
            if (CommonClass.LannoVelLanguage.StartsWith("zh"))
            {
                NZYCxFiSBf.Filter = "标签打印文件(*.dny)|*.dny";
            }
            else
            {
                NZYCxFiSBf.Filter = "Label Print File(*.dny)|*.dny";
            }
            // Several files can be chosen. Each goes through OpenOldFile, so a label that is
            // already open is activated instead of opened twice.
            if (NZYCxFiSBf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                for (int jsi = 0; jsi < NZYCxFiSBf.FileNames.Length; jsi++)
                {
                    OpenOldFile(NZYCxFiSBf.FileNames[jsi].ToString());
                }
            }
        }

        private void closeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            LabelForm activeChild = (LabelForm)this.ActiveMdiChild;
            if (activeChild != null)
            {
                // The current title is stored before saving because saving can change the child's
                // title, and labelNewFormTextChanged looks for the Window menu entry that still
                // carries this old text.
                N0RlKcTG7h = activeChild.Text;
                activeChild.SaveLabel();
            }
        }

#if MENUHANDLERS_SECOND_COPIES // a second copy: mainForm.ToolHandlers.cs/mainForm.SettingsAndToolbar.cs hold the copy that is built (README)
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LabelForm activeChild = (LabelForm)this.ActiveMdiChild;
            if (activeChild != null)
            {
                activeChild.SaveCommandAsLabel();
            }
        }
#endif

        private void labelSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LabelSetup(false);
        }

        private void printtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            LabelForm activeChild = (LabelForm)this.ActiveMdiChild;
            if (activeChild != null)
            {
                activeChild.PreviewLabel();
            }
            else
            {
                if (CommonClass.LannoVelLanguage.StartsWith("zh"))
                {
                    MessageBox.Show("当前没有已打开标签文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show("No Label File has been opened!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }
        }

        private void printLabelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LabelForm activeChild = (LabelForm)this.ActiveMdiChild;
            if (activeChild != null)
            {
                activeChild.PrintLabel(true, true);
            }
            else
            {
                if (CommonClass.LannoVelLanguage.StartsWith("zh"))
                {
                    MessageBox.Show("当前没有已打开标签文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show("No Label File has been opened!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }
        }




        //绘图项：文字
#if MENUHANDLERS_SECOND_COPIES // a second copy: mainForm.ToolHandlers.cs/mainForm.SettingsAndToolbar.cs hold the copy that is built (README)
        private void textToolStripButton_Click(object sender, EventArgs e)
        {
            LabelForm activeChild = (LabelForm)this.ActiveMdiChild;
            if (activeChild != null)
            {
                Bitmap myImage = LannoVel.Properties.Resources.Arrows221; //用兼容的方式加载自定义鼠标指针

                activeChild.SetCursor(myImage);
                activeChild.LabelObjectModel = 11;
            }
            else
            {
                if (CommonClass.LannoVelLanguage.StartsWith("zh"))
                {
                    MessageBox.Show("当前没有已打开标签文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show("No Label File has been opened!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }
        }
#endif

        private void textFlowToolStripButton_Click(object sender, EventArgs e)
        {
            LabelForm activeChild = (LabelForm)this.ActiveMdiChild;
            if (activeChild != null)
            {
                Bitmap myImage = LannoVel.Properties.Resources.Arrows2212; //用兼容的方式加载自定义鼠标指针

                activeChild.SetCursor(myImage);
                activeChild.LabelObjectModel = 21;
            }
            else
            {
                if (CommonClass.LannoVelLanguage.StartsWith("zh"))
                {
                    MessageBox.Show("当前没有已打开标签文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show("No Label File has been opened!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }
        }

        private void BarcodeToolStripButton_Click(object sender, EventArgs e)
        {
            LabelForm activeChild = (LabelForm)this.ActiveMdiChild;
            if (activeChild != null)
            {
                Bitmap myImage = LannoVel.Properties.Resources.Arrows2213; //用兼容的方式加载自定义鼠标指针

                activeChild.SetCursor(myImage);
                activeChild.LabelObjectModel = 31;
            }
            else
            {
                if (CommonClass.LannoVelLanguage.StartsWith("zh"))
                {
                    MessageBox.Show("当前没有已打开标签文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show("No Label File has been opened!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }
        }

        /// <summary>
        /// Unlike the text and barcode tools, the line, image and rectangle tools do nothing and
        /// show no message when no label is open.
        /// </summary>
#if MENUHANDLERS_SECOND_COPIES // a second copy: mainForm.ToolHandlers.cs/mainForm.SettingsAndToolbar.cs hold the copy that is built (README)
        private void lineToolStripButton_Click(object sender, EventArgs e)
        {
            LabelForm activeChild = (LabelForm)this.ActiveMdiChild;
            if (activeChild != null)
            {
                Bitmap myImage = LannoVel.Properties.Resources.line; //用兼容的方式加载自定义鼠标指针
                activeChild.SetCursor(myImage);
                activeChild.LabelObjectModel = 41;
            }
        }
#endif

        private void ImageToolStripButton_Click(object sender, EventArgs e)
        {
            LabelForm activeChild = (LabelForm)this.ActiveMdiChild;
            if (activeChild != null)
            {
                Bitmap myImage = LannoVel.Properties.Resources.Arrows2215; //用兼容的方式加载自定义鼠标指针
                activeChild.SetCursor(myImage);
                activeChild.LabelObjectModel = 51;
            }
        }

        private void RectangleToolStripButton_Click(object sender, EventArgs e)
        {
            LabelForm activeChild = (LabelForm)this.ActiveMdiChild;
            if (activeChild != null)
            {
                Bitmap myImage = LannoVel.Properties.Resources.rectangle;//用兼容的方式加载自定义鼠标指针

                activeChild.SetCursor(myImage);
                activeChild.LabelObjectModel = 61;
            }
        }



    }
}
