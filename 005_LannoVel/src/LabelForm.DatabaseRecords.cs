/*
 * Implements the editing, data-source and printer actions of the label editor form. Two alignment
 * methods space three or more selected objects evenly between the outermost two, moving them in
 * label design units. The database methods open setup and record-picking dialogs, keep a per-row
 * flag list in step with the data table and rebuild PrintTable from the flagged rows; the
 * navigation methods then move a one-based printRecordIndex over PrintTable and repaint. The rest
 * zooms the view, sends clear and detection commands to the printer, rescales objects and converts
 * objects to and from bytes.
 */
using System;
using System.IO;
using System.Text;
using System.Resources;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using System.Net.Sockets;

using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data;

using System.Media;
using System.Runtime.CompilerServices;

namespace LannoVel
{
    public partial class LabelForm : Form, mainForm.IMergeToolStrip
    {
        #region CustomMethod
        /// <summary>
        /// Spreads the selected objects evenly along X. The leftmost and rightmost objects stay as
        /// anchors and the rest are ordered by their left edges in between; all movement is
        /// computed in panel pixels and then converted to design units.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetObjectAlignH()
        {
            // With fewer than three objects there is nothing between the anchors to spread, so the
            // method does nothing.
            if (selectList.Count < 3) return;
            sortselectlist();
            LabelObject tmpobjFirst = null;
            LabelObject tmpobjLast = null;
            int alignWidth = 0;
            // The left anchor is the object with the smallest Left. The comparison is strict, so
            // on a tie the object met first in selectList is kept.
            foreach (LabelObject tmpobj in selectList)
            {
                if (tmpobjFirst == null)
                {
                    tmpobjFirst = tmpobj;
                }
                else
                {
                    Rectangle rectEachObj = tmpobj.GetBound();
                    Rectangle rectifisrtObj = tmpobjFirst.GetBound();
                    if (rectEachObj.Left < rectifisrtObj.Left)
                    {
                        tmpobjFirst = tmpobj;
                    }
                }
            }
            // The right anchor is the object whose Right edge is furthest out, with ties again
            // kept by the first one met.
            foreach (LabelObject tmpobj in selectList)
            {
                if (tmpobjLast == null)
                {
                    tmpobjLast = tmpobj;
                }
                else
                {
                    Rectangle rectEachObj = tmpobj.GetBound();
                    Rectangle rectifisrtObj = tmpobjLast.GetBound();
                    if (rectifisrtObj.Right < rectEachObj.Right)
                    {
                        tmpobjLast = tmpobj;
                    }
                }
            }
            System.Drawing.Rectangle rectFirst = tmpobjFirst.GetBound();
            System.Drawing.Rectangle rectLast = tmpobjLast.GetBound();
            // This is the free gap between the anchors. It is negative when the right anchor
            // starts before the left anchor ends.
            alignWidth = rectLast.Left - rectFirst.Right;
            int objWidthsum = 0;
            List<LabelObject> tmpobjs = new List<LabelObject>();
            // Each middle object is inserted before the first listed object with a larger Left,
            // otherwise at the end, so the list ends up sorted by Left with equal values kept in
            // arrival order. The widths of these objects are summed at the same time.
            foreach (LabelObject tmpobj in selectList)
            {
                if (tmpobj != tmpobjFirst && tmpobj != tmpobjLast)
                {
                    System.Drawing.Rectangle rectEachObj = tmpobj.GetBound();
                    objWidthsum += rectEachObj.Width;
                    if (tmpobjs.Count == 0)
                    {
                        tmpobjs.Add(tmpobj);
                    }
                    else
                        for (int i = 0; i < tmpobjs.Count; i++)
                        {
                            Rectangle tmpRectangle = tmpobjs[i].GetBound();
                            if (rectEachObj.Left < tmpRectangle.Left)
                            {
                                tmpobjs.Insert(i, tmpobj);
                                break;
                            }
                            else if (tmpobjs.Count - 1 == i)
                            {
                                tmpobjs.Add(tmpobj);
                                break;
                            }
                        }
                }
            }
            // Final order: left anchor, the middle objects by Left, right anchor.
            tmpobjs.Insert(0, tmpobjFirst);
            tmpobjs.Add(tmpobjLast);
            // When the gap is wider than the middle objects, the leftover space is cut into
            // Count-1 equal spaces, rounded half up. Example: anchor Right 20, other anchor Left
            // 100, middle widths 10 and 10. The gap is 80, the sum is 20 and everyWidth is 60/3 =
            // 20, so the middle objects land at Left 40 and 70.
            if (alignWidth > objWidthsum)
            {
                int everyWidth = (int)((alignWidth - objWidthsum) * 1.0f / (tmpobjs.Count - 1) + 0.5f);
                int everyWidthSum = 0;
                // The target Left of each object is the left anchor's Left plus the running sum of
                // previous widths and spaces. The loop runs to the last index, so the right anchor
                // is also shifted by any rounding remainder.
                for (int i = 1; i < tmpobjs.Count; i++)
                {
                    Rectangle rectPreviousObj = tmpobjs[i - 1].GetBound();
                    Rectangle rectEachObj = tmpobjs[i].GetBound();
                    everyWidthSum += rectPreviousObj.Width + everyWidth;
                    // A pixel offset becomes a design offset through LabelWidthDesign /
                    // externalRec.Width, rounded to two decimals. Example: a 10 px shift on a 400
                    // px panel of a label 40 units wide gives 1.00.
                    float value = (float)Math.Round((tmpobjFirst.GetBound().Left + everyWidthSum - rectEachObj.Left) * 1.0f / externalRec.Width * LabelWidthDesign, 2);
                    // All three X fields get the same shift, so line-like objects keep their
                    // length and direction.
                    tmpobjs[i].Xposition += value;
                    tmpobjs[i].startXposition += value;
                    tmpobjs[i].endXposition += value;
                }
            }
            else
            {
                // In this branch the middle objects are wider than the gap, so they are placed by
                // their centres and may overlap. Both anchors stay where they are.
                System.Drawing.Rectangle rectFirstObj = tmpobjFirst.GetBound();
                System.Drawing.Rectangle rectLastObj = tmpobjLast.GetBound();
                if (rectFirstObj.Right < rectLastObj.Left)
                {
                    // The centres go at equal steps after the left anchor's Right. Example: with a
                    // gap of 30 and four objects the step is 10, so the centres are at Right+10
                    // and Right+20.
                    int everyWidth = (int)(alignWidth * 1.0f / (tmpobjs.Count - 1) + 0.5f);
                    for (int i = 1; i < tmpobjs.Count - 1; i++)
                    {
                        Rectangle rectEachObj = tmpobjs[i].GetBound();
                        float value = (float)Math.Round((rectFirstObj.Right + everyWidth * i - rectEachObj.Width / 2 - rectEachObj.Left) * 1.0f / externalRec.Width * LabelWidthDesign, 2);
                        tmpobjs[i].Xposition += value;
                        tmpobjs[i].startXposition += value;
                        tmpobjs[i].endXposition += value;
                    }
                }
                else
                {
                    // When the anchors overlap, the step comes from the overlap width (first Right
                    // minus last Left). The centres are laid from the right anchor's Left across
                    // that overlap.
                    int everyWidth = (int)(-alignWidth * 1.0f / (tmpobjs.Count - 1) + 0.5f);
                    for (int i = 1; i < tmpobjs.Count - 1; i++)
                    {
                        Rectangle rectEachObj = tmpobjs[i].GetBound();
                        float value = (float)Math.Round((rectLastObj.Left + everyWidth * i - rectEachObj.Width / 2 - rectEachObj.Left) * 1.0f / externalRec.Width * LabelWidthDesign, 2);
                        tmpobjs[i].Xposition += value;
                        tmpobjs[i].startXposition += value;
                        tmpobjs[i].endXposition += value;
                    }
                }
            }
            // Repaints the editor so the moved objects are shown.
            labelEditorPanel.Invalidate();
        }
        /// <summary>
        /// Vertical counterpart of SetObjectAlignH. It follows the same steps with Top, Bottom and
        /// Height, and converts the offsets through LabelHeightDesign / externalRec.Height.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetObjectAlignV()
        {
            if (selectList.Count < 3) return;
            sortselectlist();
            LabelObject tmpobjFirst = null;
            LabelObject tmpobjLast = null;
            int alignHeight = 0;
            foreach (LabelObject tmpobj in selectList)
            {
                if (tmpobjFirst == null)
                {
                    tmpobjFirst = tmpobj;
                }
                else
                {
                    Rectangle rectEachObj = tmpobj.GetBound();
                    Rectangle rectifisrtObj = tmpobjFirst.GetBound();
                    // The top anchor is the object with the smallest Top, and the first one met
                    // wins a tie.
                    if (rectEachObj.Top < rectifisrtObj.Top)
                    {
                        tmpobjFirst = tmpobj;
                    }
                }
            }
            foreach (LabelObject tmpobj in selectList)
            {
                if (tmpobjLast == null)
                {
                    tmpobjLast = tmpobj;
                }
                else
                {
                    Rectangle rectEachObj = tmpobj.GetBound();
                    Rectangle rectifisrtObj = tmpobjLast.GetBound();
                    // The bottom anchor is the object with the greatest Bottom.
                    if (rectifisrtObj.Bottom < rectEachObj.Bottom)
                    {
                        tmpobjLast = tmpobj;
                    }
                }
            }
            System.Drawing.Rectangle rectFirst = tmpobjFirst.GetBound();
            System.Drawing.Rectangle rectLast = tmpobjLast.GetBound();
            // This gap is negative when the bottom anchor starts above the top anchor's Bottom.
            alignHeight = rectLast.Top - rectFirst.Bottom;
            int objHeightsum = 0;
            List<LabelObject> tmpobjs = new List<LabelObject>();
            foreach (LabelObject tmpobj in selectList)
            {
                if (tmpobj != tmpobjFirst && tmpobj != tmpobjLast)
                {
                    System.Drawing.Rectangle rectEachObj = tmpobj.GetBound();
                    objHeightsum += rectEachObj.Height;
                    if (tmpobjs.Count == 0)
                    {
                        tmpobjs.Add(tmpobj);
                    }
                    else
                        for (int i = 0; i < tmpobjs.Count; i++)
                        {
                            Rectangle tmpRectangle = tmpobjs[i].GetBound();
                            if (rectEachObj.Top < tmpRectangle.Top)
                            {
                                tmpobjs.Insert(i, tmpobj);
                                break;
                            }
                            else if (tmpobjs.Count - 1 == i)
                            {
                                tmpobjs.Add(tmpobj);
                                break;
                            }
                        }
                }
            }
            tmpobjs.Insert(0, tmpobjFirst);
            tmpobjs.Add(tmpobjLast);
            // When the middle heights fit, equal spaces go between the edges, and the bottom
            // anchor also takes up any rounding remainder.
            if (alignHeight > objHeightsum)
            {
                int everyHeight = (int)((alignHeight - objHeightsum) * 1.0f / (tmpobjs.Count - 1) + 0.5f);
                int everyHeightSum = 0;
                for (int i = 1; i < tmpobjs.Count; i++)
                {
                    Rectangle rectPreviousObj = tmpobjs[i - 1].GetBound();
                    Rectangle rectEachObj = tmpobjs[i].GetBound();
                    everyHeightSum += rectPreviousObj.Height + everyHeight;
                    // The target Top is the top anchor's Top plus the running heights and spaces.
                    // It is converted to design units and rounded to two decimals.
                    float value = (float)Math.Round((tmpobjFirst.GetBound().Top + everyHeightSum - rectEachObj.Top) * 1.0f / externalRec.Height * LabelHeightDesign, 2);
                    tmpobjs[i].Yposition += value;
                    tmpobjs[i].startYposition += value;
                    tmpobjs[i].endYposition += value;
                }
            }
            else
            {
                System.Drawing.Rectangle rectFirstObj = tmpobjFirst.GetBound();
                System.Drawing.Rectangle rectLastObj = tmpobjLast.GetBound();
                // A positive gap that is too small gets the middle centres spaced evenly from the
                // top anchor's Bottom.
                if (rectFirstObj.Bottom < rectLastObj.Top)
                {
                    int everyHeight = (int)(alignHeight * 1.0f / (tmpobjs.Count - 1) + 0.5f);
                    for (int i = 1; i < tmpobjs.Count - 1; i++)
                    {
                        Rectangle rectEachObj = tmpobjs[i].GetBound();
                        float value = (float)Math.Round((rectFirstObj.Bottom + everyHeight * i - rectEachObj.Height / 2 - rectEachObj.Top) * 1.0f / externalRec.Height * LabelHeightDesign, 2);
                        tmpobjs[i].Yposition += value;
                        tmpobjs[i].startYposition += value;
                        tmpobjs[i].endYposition += value;
                    }
                }
                else
                {
                    // When the anchors overlap, the centres are spread across the overlap starting
                    // at the bottom anchor's Top.
                    int everyHeight = (int)(-alignHeight * 1.0f / (tmpobjs.Count - 1) + 0.5f);
                    for (int i = 1; i < tmpobjs.Count - 1; i++)
                    {
                        Rectangle rectEachObj = tmpobjs[i].GetBound();
                        float value = (float)Math.Round((rectLastObj.Top + everyHeight * i - rectEachObj.Height / 2 - rectEachObj.Top) * 1.0f / externalRec.Height * LabelHeightDesign, 2);
                        tmpobjs[i].Yposition += value;
                        tmpobjs[i].startYposition += value;
                        tmpobjs[i].endYposition += value;
                    }
                }
            }
            labelEditorPanel.Invalidate();
        }

        /// <summary>
        /// Opens the data-source dialog with the current connection info, ODBC setting, table and
        /// file path. Nothing changes unless the dialog closes with DialogResult.Yes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDataBase()
        {
            DatabaseSetupForm dataBaseSetupform = new DatabaseSetupForm();
            dataBaseSetupform.LabelDatabaseINFO = DataBaseInfo;
            dataBaseSetupform.LabelDatabaseODBC = DataBaseODBC;
            dataBaseSetupform.LabelDatabase = dataTable;
            dataBaseSetupform.LSFFilepath = savefilepathname;
            dataBaseSetupform.ShowDialog();
            // A Yes result copies back all three values, even when the table that comes back is
            // null or empty.
            if (dataBaseSetupform.DialogResult == DialogResult.Yes)
            {
                DataBaseInfo = dataBaseSetupform.LabelDatabaseINFO;
                DataBaseODBC = dataBaseSetupform.LabelDatabaseODBC;
                dataTable = dataBaseSetupform.LabelDatabase;
                if (dataTable != null)
                {
                    if (dataTable.Rows.Count > 0)
                    {
                        // SelectList holds one flag per table row, and 1 means the row is printed.
                        // A new list marks every row, so PrintTable is a full copy of the table.
                        if (SelectList == null)
                        {
                            SelectList = new List<int>();
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                SelectList.Add(1);
                            }
                            PrintTable = dataTable.Copy();
                        }
                        else
                        {
                            // An existing flag list is trimmed or padded to match the row count,
                            // and new rows get 1. Example: flags [1,0,1] and a five-row table give
                            // [1,0,1,1,1].
                            if (SelectList.Count > dataTable.Rows.Count)
                            {
                                SelectList.RemoveRange(dataTable.Rows.Count, SelectList.Count - dataTable.Rows.Count);
                            }
                            else if (SelectList.Count < dataTable.Rows.Count)
                            {
                                int tmpCount = SelectList.Count;
                                for (int i = 0; i < dataTable.Rows.Count - tmpCount; i++)
                                {
                                    SelectList.Add(1);
                                }
                            }
                            // Clone copies only the columns. After it, each row flagged 1 is
                            // imported, so in the example PrintTable holds rows 0, 2, 3 and 4.
                            PrintTable = dataTable.Clone();
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                if (SelectList[i] == 1)
                                {
                                    PrintTable.ImportRow(dataTable.Rows[i]);
                                }
                            }
                        } 
                        // Enables the database toolbar state through the form's delegate, then
                        // repaints so fields bound to data show the records.
                        SetDatabasetoolStripButton.Invoke(true);
                        labelEditorPanel.Invalidate();
                    }
                    else
                    {
                        // A table with no rows counts as no data source. The database toolbar
                        // state is switched off and PrintTable is left as it was.
                        MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith(StringsSourceEncryption.StringsSourceEncryption.Encrypt(21082)) ? ("没有数据源记录") : ("No data source recordings"), StringsSourceEncryption.StringsSourceEncryption.Encrypt(74002), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        SetDatabasetoolStripButton.Invoke(false);
                    }
                }
                else
                {
                    SetDatabasetoolStripButton.Invoke(false);
                }
                // Runs after every accepted dialog so the record move buttons match the new state.
                GetMoveButtonEnabled();
            }
        }
        /// <summary>
        /// Lets the user pick the records to print and the current record. It needs a data table
        /// already set through SetDataBase.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectRecord()
        {
            if (dataTable == null)
            {
                MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith(StringsSourceEncryption.StringsSourceEncryption.Encrypt(21082)) ? ("请先设置数据源 ") : ("Please first set up the data source"), StringsSourceEncryption.StringsSourceEncryption.Encrypt(74084), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            DatabaseSelectRecordForm dataBaseSelectRecordForm = new DatabaseSelectRecordForm();
            dataBaseSelectRecordForm.LabelDatabase = dataTable;
            dataBaseSelectRecordForm.CurrentDatabaseRecordIndex = printRecordIndex;
            // The dialog gets the flag list itself, and the rebuild below reads SelectList as it
            // is once the dialog closes; SelectedIndex is not read back here.
            dataBaseSelectRecordForm.SelectedIndex = SelectList;
            dataBaseSelectRecordForm.ShowDialog();
            if (dataBaseSelectRecordForm.DialogResult == DialogResult.Yes)
            {
                dataTable = dataBaseSelectRecordForm.LabelDatabase;
                printRecordIndex = dataBaseSelectRecordForm.CurrentDatabaseRecordIndex;
                if (dataTable != null)
                {
                    if (dataTable.Rows.Count > 0)
                    {
                        // Rebuilds PrintTable from the flagged rows, indexing SelectList by row
                        // number, so it expects one flag for each row of the returned table.
                        PrintTable = dataTable.Clone();
                        for (int i = 0; i < dataTable.Rows.Count; i++)
                        {
                            if (SelectList[i] == 1)
                            {
                                PrintTable.ImportRow(dataTable.Rows[i]);
                            }
                        }
                        // Marks that a selection was made and enables the save and database
                        // toolbar states.
                        haveSelect = true;
                        SetSavetoolStripButton.Invoke(true);
                        SetDatabasetoolStripButton.Invoke(true);
                        labelEditorPanel.Invalidate();
                    }
                    else
                    {
                        MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith(StringsSourceEncryption.StringsSourceEncryption.Encrypt(21082)) ? ("没有数据源记录") : ("No data source recordings"), StringsSourceEncryption.StringsSourceEncryption.Encrypt(74218), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        SetDatabasetoolStripButton.Invoke(false);
                    }
                }
                else
                {
                    SetDatabasetoolStripButton.Invoke(false);
                }                
                GetMoveButtonEnabled();
            }
        }
        /// <summary>
        /// printRecordIndex counts from 1, so the first record is 1 and the last is
        /// PrintTable.Rows.Count. Each move updates the move buttons and then repaints the label
        /// with that record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DataBaseFirstRecord()
        {
            printRecordIndex = 1;
            GetMoveButtonEnabled();
            labelEditorPanel.Invalidate();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DataBasePreviousRecord()
        {
            printRecordIndex--;
            // Clamped so stepping back from the first record stays on 1.
            if (printRecordIndex < 1) printRecordIndex = 1;
            GetMoveButtonEnabled();
            labelEditorPanel.Invalidate();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DataBaseNextRecord()
        {
            printRecordIndex++;
            // Clamped to the row count. If PrintTable has no rows this sets the index to 0.
            if (printRecordIndex > PrintTable.Rows.Count) printRecordIndex = PrintTable.Rows.Count;
            GetMoveButtonEnabled();
            labelEditorPanel.Invalidate();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DataBaseLastRecord()
        {
            // Reads PrintTable, so a table must already have been built by SetDataBase or
            // SelectRecord.
            printRecordIndex = PrintTable.Rows.Count;
            GetMoveButtonEnabled();
            labelEditorPanel.Invalidate();
        }

        /// <summary>
        /// The sign of value picks zoom in or out by a quarter of LabelSizeDefault, rounded to one
        /// decimal and scaled by 100. Zero resets instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLabelsize(int value)
        {
            int labelSize;
            if (value > 0)
            {
                // Example: with LabelSizeDefault 2.0, zoom in gives 2.5, so labelSize is 250; zoom
                // out gives 1.5, so labelSize is 150.
                labelSize = (int)(Math.Round(LabelSizeDefault + LabelSizeDefault / 4f, 1) * 100);
            }
            else if (value < 0)
            {
                labelSize = (int)(Math.Round(LabelSizeDefault - LabelSizeDefault / 4f, 1) * 100);
            }
            else
            {
                // The reset path passes 0 straight on, skips the clamp and sets enabledSetBtn to
                // true. Zoomed sizes set it to false.
                enabledSetBtn = true;
                RepairLabelResolution(0);
                return;
            }
            // The zoomed size is kept within 40 to 1200.
            if (labelSize > 1200) labelSize = 1200;
            else if (labelSize < 40) labelSize = 40;
            enabledSetBtn = false;
            RepairLabelResolution(labelSize);
        }
        /// <summary>
        /// Checks that the printer is online, asks before clearing its data, sends the clear
        /// command and can then send a detection command. The check and the send each follow either
        /// the driverless USB path or the installed driver path, as CommonClass.UsePrinterNoDriver
        /// selects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitializePrinter()
        {
            CommonClass.PrinterDriverINFO currentPrinterDriver = default(CommonClass.PrinterDriverINFO);
            // Each user message picks Chinese or English text by testing the start of the language
            // setting.
            if (CommonClass.UsePrinterNoDriver)
            {
                if (!CommonClass.CheckUSBPrinterOnline(printername))
                {
                    MessageBox.Show(
                        CommonClass.LannoVelLanguage.StartsWith(StringsSourceEncryption.StringsSourceEncryption.Encrypt(
                            21082))
                            ? (printername + " 打印机不在线")
                            : (printername + " printer is not online"),
                        StringsSourceEncryption.StringsSourceEncryption.Encrypt(74366), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // In driverless mode the device path comes from the driver list entry at
                // printerdriverlistindex. In driver mode currentPrinterDriver keeps its default
                // value.
                currentPrinterDriver = CommonClass.printerdriverlist[CommonClass.printerdriverlistindex];
            }
            else
            {
                if (!CommonClass.CheckPrinterDriverOnline(printername))
                {
                    MessageBox.Show(
                        CommonClass.LannoVelLanguage.StartsWith(StringsSourceEncryption.StringsSourceEncryption.Encrypt(
                            21082)) ? (printername + " 打印机不在线") : (printername + " printer is not online"),
                        StringsSourceEncryption.StringsSourceEncryption.Encrypt(74366), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Nothing is sent unless the user answers Yes.
            if (
                MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith(StringsSourceEncryption.StringsSourceEncryption.Encrypt(21082)) ? ("是否清空打印机 " + printername + " 数据？") : ("Clear printer data " + printername + "？"), StringsSourceEncryption.StringsSourceEncryption.Encrypt(29458), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                string msg = StringsSourceEncryption.StringsSourceEncryption.Encrypt(74596);

                // The raw USB path needs bytes, so the command string is encoded with the system
                // default code page. The driver path sends the string itself.
                byte[] flexCmd = Encoding.Default.GetBytes(msg);

                if (CommonClass.UsePrinterNoDriver)
                {
                    PrinterClass.SendBytestoPrinterNoDriver(
                        currentPrinterDriver.printerdevpath, flexCmd, false);
                }
                else
                {
                    PrinterClass.SendStringToPrinter(printername, msg, StringsSourceEncryption.StringsSourceEncryption.Encrypt(74616));
                }

                MessageBox.Show(
                    CommonClass.LannoVelLanguage.StartsWith(StringsSourceEncryption.StringsSourceEncryption.Encrypt(
                        21082))
                        ? ("清除打印机数据成功！\n请打开打印机电源，拔插打印机USB数据线并开始打印.......")
                        : ("Clear the printer data successfully！\nPlease open the printer power, pull the cable printer USB and start printing......"),
                    StringsSourceEncryption.StringsSourceEncryption.Encrypt(74952), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // After the clear, the user may have to power-cycle or replug the printer, so the
                // detection command waits for it to come back.
                if (MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith(StringsSourceEncryption.StringsSourceEncryption.Encrypt(21082)) ? ("是否发送标签检测指令？") : ("Whether to send a label detection instruction？"), StringsSourceEncryption.StringsSourceEncryption.Encrypt(29458), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    int i;
                    // Up to ten attempts are made. Each one tries the USB online check first and
                    // then the driver check, sends the detection command on the first that passes
                    // and returns after a success message.
                    for (i = 0; i < 10; i++)
                    {
                        if (CommonClass.CheckUSBPrinterOnline(printername))
                        {
                            msg = StringsSourceEncryption.StringsSourceEncryption.Encrypt(75070);
                            flexCmd = Encoding.Default.GetBytes(msg);
                            PrinterClass.SendBytestoPrinterNoDriver(
                                currentPrinterDriver.printerdevpath, flexCmd, false);
                            MessageBox.Show(
                                CommonClass.LannoVelLanguage.StartsWith(StringsSourceEncryption.StringsSourceEncryption.Encrypt(21082))
                                    ? ("成功！\n指令读取成功，可以开始打印！")
                                    : ("success！\nCommand reads success, can begin to print!"),
                                StringsSourceEncryption.StringsSourceEncryption.Encrypt(74952), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        else if (CommonClass.CheckPrinterDriverOnline(printername))
                        {
                            msg = StringsSourceEncryption.StringsSourceEncryption.Encrypt(75070);
                            PrinterClass.SendStringToPrinter(printername, msg, StringsSourceEncryption.StringsSourceEncryption.Encrypt(75322));
                            MessageBox.Show(
                                CommonClass.LannoVelLanguage.StartsWith(StringsSourceEncryption.StringsSourceEncryption.Encrypt(21082))
                                    ? ("成功！\n指令读取成功，可以开始打印！")
                                    : ("success！\nCommand reads success, can begin to print!"),
                                StringsSourceEncryption.StringsSourceEncryption.Encrypt(74952), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        // No wait follows the tenth attempt, so at most nine waits take place.
                        if (i == 9) break;
                        // Each wait is ten 200 ms sleeps, about 2 seconds. Application.DoEvents
                        // between them lets the window keep handling messages during the up to 18
                        // seconds in all.
                        for (int j = 0; j < 10; j++)
                        {
                            Thread.Sleep(200);
                            Application.DoEvents();
                        }
                    }
                    // Reached only when every attempt found the printer offline.
                    MessageBox.Show(
                        CommonClass.LannoVelLanguage.StartsWith(StringsSourceEncryption.StringsSourceEncryption.Encrypt(21082))
                            ? ("请打开打印机电源，拔插打印机USB数据线！")
                            : ("Please open the printer power, pull the cable printer USB！"),
                        StringsSourceEncryption.StringsSourceEncryption.Encrypt(29458), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    MessageBox.Show(
                        CommonClass.LannoVelLanguage.StartsWith(StringsSourceEncryption.StringsSourceEncryption.Encrypt(21082))
                            ? ("请打开打印机电源，拔插打印机USB数据线并开始打印！")
                            : ("Please open the printer power, pull the cable printer USB and start printing to!"),
                        StringsSourceEncryption.StringsSourceEncryption.Encrypt(29458), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

            }
        }
        #region function
        /// <summary>
        /// When precision differs from current, rescales the objects in drawList by
        /// current/precision. Which field changes is chosen by the start of each object's name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void compareprecision()
        { 
            if (precision != current)
            {
                // A precision of 0 is first set to current, so that ratio is 1 and the sizes stay
                // the same. Apart from this, precision is not updated here.
                if (precision == 0)
                {
                    precision = current;
                }
                for (int index = 0; index < drawList.Count; index++)
                {
                    // Objects with this name prefix have an integer barcodescale, rescaled and
                    // rounded half up.
                    if (drawList[index].ObjectName.StartsWith(StringsSourceEncryption.StringsSourceEncryption.Encrypt(73240)))
                    {
                        // Example: barcodescale 3 with precision 200 and current 300 gives 4.5 +
                        // 0.5, which truncates to 5.
                        drawList[index].barcodescale = (int)((1.0f * drawList[index].barcodescale * current / precision) + 0.5f);
                    }
                    else if (!drawList[index].ObjectName.StartsWith(StringsSourceEncryption.StringsSourceEncryption.Encrypt(60826)) && !drawList[index].ObjectName.StartsWith(StringsSourceEncryption.StringsSourceEncryption.Encrypt(73258)) && !drawList[index].ObjectName.StartsWith(StringsSourceEncryption.StringsSourceEncryption.Encrypt(73270)) && drawList[index].ObjectName.StartsWith(StringsSourceEncryption.StringsSourceEncryption.Encrypt(22582)))
                    {
                        // Only names that start with one prefix and none of three others get their
                        // float scale rescaled, rounded to two decimals. Example: 1.5 at 200 to
                        // 300 becomes 2.25.
                        drawList[index].scale = (float)Math.Round((drawList[index].scale * current / precision),2);
                    }
                }
            }
        }

        /// <summary>
        /// Turns a byte array made by ByteArrayBinaryFormatter back into an object graph through
        /// BinaryFormatter. The caller casts the result to the type it expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object BinaryFormatterByteArray(byte[] b)
        {
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            MemoryStream serializationStream2 = new MemoryStream(b);
            b = null;
            return binaryFormatter.Deserialize(serializationStream2);
        }
        /// <summary>
        /// Serializes an object graph to a byte array with BinaryFormatter. Every type in the graph
        /// must be serializable, or Serialize throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] ByteArrayBinaryFormatter(object b)
        {
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            MemoryStream serializationStream = new MemoryStream();

            binaryFormatter.Serialize(serializationStream, b);

            return serializationStream.ToArray();
        }
        #endregion
        #endregion
    }
}
