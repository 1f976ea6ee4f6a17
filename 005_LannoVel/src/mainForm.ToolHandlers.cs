/*
 * Routes the main MDI window's menu, toolbar and shortcut-key events to the active label child,
 * and also starts a Windows service and writes a registry value. Most handlers cast ActiveMdiChild
 * to LabelForm and, if it is not null, call one LabelForm method such as an undo, clipboard, zoom,
 * record, print or save operation. Message texts come from EXAOZS3vjV by integer index, and a
 * prefix test on the language string in CommonClass picks one of two variants. ProcessCmdKey
 * catches Ctrl+N, Ctrl+O, Ctrl+S and Ctrl+W and offers every other key to the active child first.
 * StartService looks up a service by name, ignoring case, and starts one fixed service after
 * SetRegistryPortOn writes a value under its key.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.ServiceProcess;
using System.Windows.Forms;
namespace LannoVel
{
    public partial class mainForm : System.Windows.Forms.Form
    {
        #region printer Toolbar button event handler

        //将条码对象绑定到标签窗体中去。
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BarcodeTool_Click(object sender, System.EventArgs e)
        {
            // ActiveMdiChild is null when no child is open, and casting null keeps it null, so the
            // check below covers that case; every MDI child is expected to be a LabelForm, since a
            // direct cast is used.
            LabelForm tmpForm = (LabelForm)(object)this.ActiveMdiChild;
            // With no open label the click is ignored without a message, unlike
            // writeRFIDTool_Click, which shows an error.
            if (tmpForm != null)
            {
                // The barcode cursor comes from a resource method, while imageTool_Click reads a
                // resource property; both bitmaps are passed to SetCursor the same way.
                Bitmap cursorImage = LannoVel.Properties.Resources.u8V7yWKa0a();
                tmpForm.SetCursor(cursorImage);
                // Apart from the cursor, the only difference from imageTool_Click is the
                // arrowmodel value stored in LabelObjectModel: barcodemodel here and imagemodel
                // there.
                tmpForm.LabelObjectModel = arrowmodel.barcodemodel;
            }
        }

        //将image对象绑定到标签窗口
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void imageTool_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(object)this.ActiveMdiChild;
            if (tmpForm != null)
            {
                Bitmap cursorImage = LannoVel.Properties.Resources.image;
                tmpForm.SetCursor(cursorImage);
                tmpForm.LabelObjectModel = arrowmodel.imagemodel;
            }
        }
        /// <summary>
        /// 写rfid
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeRFIDTool_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(object)this.ActiveMdiChild;
            if (tmpForm != null)
            {
                // SetNewRFID is called on the active child, and the RFID work happens inside that
                // call.
                tmpForm.SetNewRFID();
            }
            else
            {
                // No label is open. The language string is tested against a fixed prefix to pick
                // one of two error texts, and both use caption index 80010 with an Error icon. The
                // same text indexes, 100296 and 100314, are reused by DataBaseConnect_Click and
                // SetupLabel.
                if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                    MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(100296), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(80010),
                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(100314), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(80010),
                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// 从图像读取
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Read_from_filemenuItem_Click(object sender, System.EventArgs e)
        {
            // This information box appears on every click, before the active child is checked, so
            // it shows even when the error below follows it.
            if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(100382), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(74952), MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(100474), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(74952), MessageBoxButtons.OK, MessageBoxIcon.Information);
            LabelForm tmpForm = (LabelForm)(object)this.ActiveMdiChild;
            if (tmpForm != null)
            {
                // ReadFromImage runs only after the user closes the information box, because
                // MessageBox.Show blocks until it is dismissed.
                tmpForm.ReadFromImage();
            }
            else
            {
                // The first variant uses text index 100748 rather than the 100296 used by the
                // other no-label errors; the second variant is the same 100314.
                if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                    MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(100748), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(80010),
                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(100314), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(80010),
                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 设置数据库
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DataBaseConnect_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(object)this.ActiveMdiChild;
            if (tmpForm != null)
            {
                // SetDataBase is also reached from DatabaseConnettoolStripButton_Click, but only
                // this handler reports the no-label case.
                tmpForm.SetDataBase();
            }
            else
            {
                if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                    MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(100296), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(80010),
                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(100314), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(80010),
                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// 重新选择记录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReSelecttoolStripButton_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(object)this.ActiveMdiChild;
            if (tmpForm != null)
            {
                // SelectRecord is also called by ReSelecttoolStripButton_Click_1; both handlers
                // ignore the click when no label is open.
                tmpForm.SelectRecord();
            }

        }
        /// <summary>
        /// 数据库的第一条记录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DataBaseFirst_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(object)this.ActiveMdiChild;
            if (tmpForm != null)
            {
                // The four record handlers (first, previous, next, last) share this shape and do
                // no range checking themselves; moving between records is left to the LabelForm
                // methods.
                tmpForm.DataBaseFirstRecord();
            }
        }
        /// <summary>
        /// 数据库的上一条记录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DataBaseUp_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(object)this.ActiveMdiChild;
            if (tmpForm != null)
            {
                tmpForm.DataBasePreviousRecord();
            }
        }
        /// <summary>
        /// 数据库的下一条记录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DataBaseDown_Clcik(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(object)this.ActiveMdiChild;
            if (tmpForm != null)
            {
                tmpForm.DataBaseNextRecord();
            }

        }
        /// <summary>
        /// 关于数据库的最后一条记录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DataBaseLast_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(object)this.ActiveMdiChild;
            if (tmpForm != null)
            {
                tmpForm.DataBaseLastRecord();
            }
        }
        //窗体层叠排列
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Cascade_Click(object sender, System.EventArgs e)
        {
            // LayoutMdi arranges the children of this MDI form, needs no LabelForm cast and does
            // nothing harmful when no child is open.
            LayoutMdi(MdiLayout.Cascade);
        }

        //窗体水平平铺
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Tile_Click(object sender, System.EventArgs e)
        {
            // Passes TileHorizontal, the same layout that mdiArrangeVertical_Click requests.
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void arrangeiconstoolStripButton_Click(object sender, System.EventArgs e)
        {
            // Passes TileVertical, the same layout that mdiArrangeLie_Click requests.
            LayoutMdi(MdiLayout.TileVertical);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LabelsizeAdd_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(object)this.ActiveMdiChild;
            if (tmpForm != null)
            {
                // SetLabelsize receives a step: 1 here, 0 from LabelSizeset_Click and -1 from
                // LabelSizeDec_Click.
                tmpForm.SetLabelsize(1);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LabelSizeset_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(object)this.ActiveMdiChild;
            if (tmpForm != null)
            {
                tmpForm.SetLabelsize(0);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LabelSizeDec_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(object)this.ActiveMdiChild;
            if (tmpForm != null)
            {
                tmpForm.SetLabelsize(-1);
            }
        }
        //设置label的属性
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetupLabel(bool flag)
        {
            // flag is passed unchanged to LabelSetup; labelsettoolstripButton_Click calls this
            // method with false.
            LabelForm tmpForm = (LabelForm)(object)this.ActiveMdiChild;
            if (tmpForm != null)
            {
                tmpForm.LabelSetup(flag);
            }
            else
            {
                // Shows the same pair of no-label error texts as writeRFIDTool_Click.
                if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                    MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(100296), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(80010),
                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(100314), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(80010),
                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Runs before the focused control receives the key. Each test compares the whole key plus
        /// modifiers, so Ctrl+Shift+N, for example, fails the first test and falls through to the
        /// last branch. Returning true marks the key as handled and ends normal WinForms
        /// processing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.N | Keys.Control))
            {
                // Ctrl+N makes the same call as NewLabelToolStripMenuItem_Click_1: true and an
                // empty string.
                CreateNewForm(true, "");
                return true;
            }

            if (keyData == (Keys.O | Keys.Control))
            {
                // Ctrl+O follows the same steps as NewLabelToolStripMenuItem_Click. It presets the
                // file-name pattern, sets a description|pattern filter in one of two languages,
                // and then opens one child for each selected path.
                NZYCxFiSBf.FileName = "*.lsl";
                if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                    NZYCxFiSBf.Filter = "LSL文件(*.lsl)|*.lsl";
                else
                    NZYCxFiSBf.Filter = "LSL file(*.lsl)|*.lsl";
                if (NZYCxFiSBf.ShowDialog() == DialogResult.OK)
                {
                    // FileNames may hold more than one path, and each is passed to CreateNewForm
                    // in the order the dialog returns them.
                    string[] arrFileName = NZYCxFiSBf.FileNames;
                    foreach (string tmpstr in arrFileName)
                    {
                        CreateNewForm(tmpstr);
                    }
                }
                // Returns true even when the dialog was cancelled, so Ctrl+O never reaches the
                // base handler.
                return true;
            }

            if (keyData == (Keys.S | Keys.Control))
            {
                LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);
                if (tmpForm != null)
                {
                    // The child's caption is stored in N0RlKcTG7h before SaveLabel runs, just as
                    // saveToolStripButton_Click does.
                    N0RlKcTG7h = tmpForm.Text;
                    tmpForm.SaveLabel();
                }
                // Returns true even when no label is open, so Ctrl+S is consumed either way.
                return true;
            }
            if (keyData == (Keys.W | Keys.Control))
            {
                LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);
                if (tmpForm != null)
                {
                    // Close raises the child's normal closing events, as closing its window would.
                    tmpForm.Close();
                }
                return true;
            }
            else
            {
                bool processed = false;
                LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);
                if (tmpForm != null)
                {
                    // For any other key the active label gets the first chance; if ProcessKeyPress
                    // returns true, handling stops here.
                    processed = tmpForm.ProcessKeyPress(keyData);
                }
                if (processed)
                {
                    return true;
                }
                // Keys the child did not take go to the base Form handler, which still processes
                // menu shortcuts.
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// A missing service gets an error box. A matching service that is not running is started
        /// only when its name equals one fixed name, after a warning and a registry write. A
        /// running service, or a stopped one with any other name, is left alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartService(string serviceName)
        {
            try
            {
                ServiceController sc = null;
                ServiceController[] services = ServiceController.GetServices();
                bool execFlag = false;
                bool serviceExisted = false;

                // The loop stops at the first running match. A match that is not running sets sc
                // and the loop goes on, so sc ends up as the last matching entry.
                for (int i = 0; i < services.Length; i++)
                {
                    // Both names are upper-cased before comparing, so "abc" and "ABC" count as the
                    // same service.
                    if (services[i].ServiceName.ToUpper().Equals(serviceName.ToUpper()))
                    {
                        serviceExisted = true;
                        sc = services[i];
                        if (sc.Status == ServiceControllerStatus.Running)
                        {
                            execFlag = true;
                            break;
                        }
                    }
                }
                if (!serviceExisted)
                {
                    // The error text places serviceName between two fixed parts, and in the first
                    // variant the caption also ends with the name.
                    if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                        MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(100786) + serviceName + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(100802),
                     agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(100834) + serviceName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3708) + serviceName + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(100854),
                        agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(100898), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (!execFlag && (String.Compare(serviceName.ToLower(), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(100936)) == 0))
                {
                    // Reached only when a match exists, no match is running, and the lower-cased
                    // name equals the fixed name at index 100936.
                    if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                        MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(100954) + serviceName + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(100968),
                     agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(101062) + serviceName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else
                        MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3708) + serviceName + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(101082),
                        agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(101176), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The registry value is written as 2 before Start, and Start is attempted
                    // whatever SetRegistryPortOn returns.
                    this.SetRegistryPortOn(serviceName, 2);
                    // ServiceController.Start sends the start request and returns; no wait for the
                    // Running state follows here.
                    sc.Start();
                }
            }
            catch (Exception ex)
            {
                // Any exception from listing, comparing or starting ends up here. ex.Message is
                // shown only for the fixed service name; for every other name the exception is
                // dropped.
                if (String.Compare(serviceName.ToLower(), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(100936)) == 0)
                {
                    if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                        MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(101218) + ex.Message + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(101248));
                    else
                        MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(101332) + ex.Message + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(101380));
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SetRegistryPortOn(string serviceName, int start)
        {
            try
            {
                // Opens a HKEY_LOCAL_MACHINE subkey, made of a fixed path prefix plus serviceName,
                // for writing. OpenSubKey returns null for a missing key, so SetValue then throws
                // and the method returns false; a denied write also ends in the catch.
                Microsoft.Win32.RegistryKey regHKLMServicesCUSTprinter = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(101550) + serviceName, true);
                // start is stored as an integer value under a fixed value name; StartService
                // passes 2.
                regHKLMServicesCUSTprinter.SetValue(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(101622), start);
                regHKLMServicesCUSTprinter.Close();
            }
            catch (Exception)
            {
                return false;
            }
            // Returns true only when the open, the write and the close all finished without an
            // exception.
            return true;
        }

        #region tool bar
        //撤销上一步操作
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void undoTool_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);
            if (tmpForm != null)
                tmpForm.Undo();
        }
        //取消撤销
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void redoTool_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);
            if (tmpForm != null)
                tmpForm.Redo();
        }
        //剪切
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cutTool_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);
            if (tmpForm != null)
            {
                // CutObject, CopyObject and PasteObject work on the child's own selection; these
                // handlers keep no clipboard state of their own.
                tmpForm.CutObject();
            }
        }
        //复制
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void copyTool_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);
            if (tmpForm != null)
            {
                tmpForm.CopyObject();
            }
        }

        //粘贴
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pasteTool_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);
            if (tmpForm != null)
            {
                tmpForm.PasteObject();
            }
        }
        #endregion
        #region 窗体显示方式
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mdiArrangeVertical_Click(object sender, System.EventArgs e)
        {
            // Passes TileHorizontal, as Tile_Click does.
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mdiArrangeLie_Click(object sender, System.EventArgs e)
        {
            // Passes TileVertical, as arrangeiconstoolStripButton_Click does.
            LayoutMdi(MdiLayout.TileVertical);
        }
        #endregion

        #region help
        //首页
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void homemenuItem_Click(object sender, System.EventArgs e)
        {
            // computerOnline decides whether to try at all; when it is false, no process is
            // started and an information box is shown instead.
            if (CommonClass.computerOnline)
            {
                string url = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(101636);
                try
                {
                    // Process.Start with this string asks the shell to open it with its default
                    // handler; any failure, such as a missing handler, is reported with ex.Message
                    // in an error box.
                    System.Diagnostics.Process.Start(url);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(101758), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                    MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(101778), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(101874),
                MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(101886), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(102100),
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        //新建
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NewLabelToolStripMenuItem_Click_1(object sender, System.EventArgs e)
        {
            CreateNewForm(true, "");
        }

        //保存
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void saveToolStripButton_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);
            if (tmpForm != null)
            {
                // N0RlKcTG7h is taken from the caption before both Save and Save As, as on the
                // Ctrl+S path.
                N0RlKcTG7h = tmpForm.Text;
                tmpForm.SaveLabel();
            }
        }

        //另存为
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void saveAsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);
            if (tmpForm != null)
            {
                N0RlKcTG7h = tmpForm.Text;
                // SaveAsLabel is reached only from this menu item, since no shortcut key in
                // ProcessCmdKey leads to it.
                tmpForm.SaveAsLabel();
            }
        }

        //关闭
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CloseToolStripMenuItem_Click_1(object sender, System.EventArgs e)
        {

            LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);
            // Only the active child is closed, and other open labels stay.
            if (tmpForm != null)
                tmpForm.Close();
        }

        //退出
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExittoolStripMenuItem_Click_1(object sender, System.EventArgs e)
        {
            Form tmpForm;
            // Closing the active child makes another child active, so the loop repeats until no
            // child is left; the main form itself stays open, unlike with Exit_Click.
            while (this.ActiveMdiChild != null)
            {
                // The cast is to Form, not LabelForm, so any kind of child is closed here.
                tmpForm = (Form)(this.ActiveMdiChild);
                tmpForm.Close();
            }
        }
        #endregion

        #region 文件设置
        //打印预览
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void previewtoolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);
            if (tmpForm != null)
                tmpForm.PrintLabel(true, true);
        }

        //直接打印
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void printToolStripButton_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);

            if (tmpForm != null)
                tmpForm.PreviewLabel();
        }
        //标签设置
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void labelsettoolstripButton_Click(object sender, System.EventArgs e)
        {
            // Passes false to SetupLabel, which forwards it to LabelSetup and shows an error when
            // no label is open.
            SetupLabel(false);
        }
        #endregion

        #region 退出
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Exit_Click(object sender, System.EventArgs e)
        {
            // Closing the main MDI form also runs the closing of its children, as WinForms closes
            // an MDI parent.
            this.Close();
        }
        #endregion

        #region 标签设置
        //打开
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NewLabelToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The pattern and filter are set again on each use, because the same dialog object is
            // also used by the Ctrl+O path in ProcessCmdKey.
            NZYCxFiSBf.FileName = "*.lsl";
            if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                NZYCxFiSBf.Filter = "LSL文件(*.lsl)|*.lsl";
            else
                NZYCxFiSBf.Filter = "LSL file(*.lsl)|*.lsl";
            if (NZYCxFiSBf.ShowDialog() == DialogResult.OK)
            {
                string[] arrFileName = NZYCxFiSBf.FileNames;
                foreach (string tmpstr in arrFileName)
                {
                    // Each selected path opens in its own child, and a cancelled dialog opens
                    // nothing.
                    CreateNewForm(tmpstr);
                }
            }
        }

        //撤销上一步操作
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void undoToolStripButton_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);
            if (tmpForm != null)
                tmpForm.Undo();
        }
        //取消撤销
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void redoToolStripButton_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);
            if (tmpForm != null)
                tmpForm.Redo();
        }
        //剪切
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cutToolStripButton_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);
            if (tmpForm != null)
                tmpForm.CutObject();
        }
        //复制
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void copyToolStripButton_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);
            if (tmpForm != null)
                tmpForm.CopyObject();
        }
        //粘贴
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pasteToolStripButton_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);
            if (tmpForm != null)
                tmpForm.PasteObject();
        }
        #endregion

        #region 编辑
        //选择全部
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void selectalltoolStripButton_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);

            if (tmpForm != null)
                tmpForm.selectAllObject();
        }

        //删除
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void deletetoolStripButton_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);
            if (tmpForm != null)
                tmpForm.deleteObject();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ZoomAddtoolStripButton_Click(object sender, System.EventArgs e)
        {
            // Passes 1, and ZoomsettoolStripButton passes 0, as LabelsizeAdd_Click and
            // LabelSizeset_Click do.
            LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);
            if (tmpForm != null)
                tmpForm.SetLabelsize(1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ZoomsettoolStripButton_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);
            if (tmpForm != null)
                tmpForm.SetLabelsize(0);
        }
        //缩小
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ZoomDectoolStripButton_Click(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);
            if (tmpForm != null)
                tmpForm.SetLabelsize(-1);
        }

        //打开数据库
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DatabaseConnettoolStripButton_Click(object sender, System.EventArgs e)
        {
            // Unlike DataBaseConnect_Click, no message is shown here when no label is open.
            LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);
            if (tmpForm != null)
                tmpForm.SetDataBase();
        }
        //重新选择记录
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReSelecttoolStripButton_Click_1(object sender, System.EventArgs e)
        {
            LabelForm tmpForm = (LabelForm)(this.ActiveMdiChild);
            if (tmpForm != null)
                tmpForm.SelectRecord();
        }
        #endregion
    }
}
