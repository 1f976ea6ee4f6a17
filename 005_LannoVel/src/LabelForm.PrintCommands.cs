/*
 * Builds the raw byte streams of ZPL-style commands sent to a label printer for this label form.
 * pdfPrintCmd lays out merged pages. Each pass writes a page header with speed, darkness, width
 * and length, and mergePrintCmd then adds per-label commands cell by cell until the print count is
 * reached. singlePrintCmd and simpleSinglePrintCmd instead draw the whole sheet into one bitmap,
 * convert it to PCX and send it as a stored graphic under a random name. solveVariable fills each
 * label variable with the current date or time, a field of the current data row, or the serial
 * barcode, and moves on to the next data row. All of them read and change form fields such as
 * currentPrintNum, startRow, printSpeed and labelHaveGap, so these calls share that state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using ZXing;
using ZXing.Common;
using ZXing.Datamatrix;
using ZXing.Datamatrix.Encoder;
using ZXing.Datamatrix.Internal;
using ZXing.PDF417;
using ZXing.QrCode;
using ZXing.QrCode.Internal;
using ZXing.Aztec;
using ZXing.OneD;
using ZXing.Rendering;
using Microsoft.Win32;
using System.Net.Sockets;

namespace LannoVel
{
    public partial class LabelForm : Form, mainForm.IMergeToolStrip
    {
        /// <summary>
        /// Appends one page of label commands, one getOneLabel call per grid cell, and stops as
        /// soon as currentPrintNum is no longer below printNum. The out flag is true only when
        /// every cell was filled and labels still remain, which tells pdfPrintCmd to start another
        /// page. A partly filled page or a grid with zero rows or columns gives false. This method
        /// never changes currentPrintNum itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] mergePrintCmd(out bool isok)
        {
            var bs = new List<byte>();
            bool flagall = false;
            // pageDirection 0 fills the page row by row, and any other value fills it column by
            // column. In both branches the first getOneLabel argument is the column index and the
            // second is the row index.
            if (pageDirection == 0)
            {
                for (int i = 0; i < rowCount; ++i)
                {
                    for (int ii = 0; ii < colCount; ++ii)
                    {
                        bs.AddRange(getOneLabel(ii, i));
                        // The check runs after each label is added, so the cell that reaches
                        // printNum is still included and the cells after it stay empty.
                        if (currentPrintNum < printNum)
                        {
                            flagall = true;
                        }
                        else
                        {
                            flagall = false;
                            break;
                        }
                    }
                    // The inner break only leaves the column loop, so this second check is needed
                    // to leave the row loop too and keep later rows from adding labels.
                    if (!flagall)
                    {
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < colCount; ++i)
                {
                    for (int ii = 0; ii < rowCount; ++ii)
                    {
                        bs.AddRange(this.getOneLabel(i, ii));
                        if (currentPrintNum < printNum)
                        {
                            flagall = true;
                        }
                        else
                        {
                            flagall = false;
                            break;
                        }
                    }
                    if (!flagall)
                    {
                        break;
                    }
                }
            }
            isok = flagall;
            return bs.ToArray();
        }

        /// <summary>
        /// Builds the merged print job. Each loop pass emits one complete ^XA … ^XZ format that
        /// holds one page of labels. When pinfo.pageDirection is 2 (reversed 180°) it shows a
        /// message in Chinese or English, chosen by the language setting, and returns null, so
        /// callers must handle null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] pdfPrintCmd(CommonClass.PrinterDriverINFO pinfo)
        {
            if (pinfo.pageDirection == 2)
            {
                if (CommonClass.LannoVelLanguage.StartsWith("zh"))
                {
                    MessageBox.Show("合并打印不支持反转180°", "温馨提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show("Merge print does not support 180° reverse.", "温馨提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }

                return null;
            }

            var bs = new List<byte>();
            bool flagall = true;

            // Both sizes are in millimetres, since they are later divided by 25.4 and multiplied
            // by dots per inch. Width adds the left and right margins to the column widths and
            // gaps, while height covers only the rows and their gaps. With one column or row the
            // gap term is zero.
            float pw = rlmf + rrmf + pageWidth * colCount +
                       spaceBetweenLabelWidth * (colCount - 1);
            float ph = pageHeight * rowCount +
                       spaceBetweenLabelHeight * (rowCount - 1);

            // The printer settings from pinfo are copied into form fields, so they stay in effect
            // for later calls as well.
            printSpeed = pinfo.printSpeed;
            printDarkness = pinfo.printDarkness;
            labelHaveGap = pinfo.labelhavegap;
            // flagall starts true so at least one page is written. A new page follows only while
            // mergePrintCmd reports that every cell was filled and labels are still left.
            while (flagall)
            {
                string cmdd = "";
                cmdd += "^XA";
                // printSpeed values 1 to 8 each select a ^PR print-rate triple. Any other value
                // writes no ^PR, which leaves the printer at its current speed.
                if (printSpeed == 1)
                {
                    cmdd += "^PR2,2,1";
                }
                else if (printSpeed == 2)
                {
                    cmdd += "^PR3,3,1";
                }
                else if (printSpeed == 3)
                {
                    cmdd += "^PR4,4,1";
                }
                else if (printSpeed == 4)
                {
                    cmdd += "^PR6,6,6";
                }
                else if (printSpeed == 5)
                {
                    cmdd += "^PR8,8,6";
                }
                else if (printSpeed == 6)
                {
                    cmdd += "^PR10,11,10";
                }
                else if (printSpeed == 7)
                {
                    cmdd += "^PR12,12,10";
                }
                else if (printSpeed == 8)
                {
                    cmdd += "^PR14,14,10";
                }
                // ^PW converts millimetres to dots with rounding. At pdpi 203, a 100 mm width
                // gives 100*203/25.4 ≈ 799.2, and adding 0.5 before truncating yields 799.
                cmdd = cmdd + "^MD" + printDarkness.ToString() + "\r\n";
                cmdd = cmdd + "^PW" +
                       ((int)(pw * pdpi / 25.4f + 0.5f))
                       .ToString() +
                       "\r\n";
                // ^LL sets the label length in dots. ^MNY selects non-continuous (gap or mark)
                // media tracking, and ^MNN selects continuous media.
                if (labelHaveGap)
                {
                    cmdd = cmdd + "^LL" +
                           ((int)(ph * pdpi / 25.4f +
                                  0.5f)).ToString() + "^MNY";
                }
                else
                {
                    cmdd = cmdd + "^LL" +
                           ((int)(ph * pdpi / 25.4f +
                                  0.5f)).ToString() + "^MNN";
                }

                cmdd += "^JS^JOR";
                bs.AddRange(Encoding.Default.GetBytes(cmdd));
                // flagall is overwritten here, so the loop ends after the page on which the print
                // count is reached or a cell is left empty.
                bs.AddRange(mergePrintCmd(out flagall));

                bs.AddRange(Encoding.Default.GetBytes("^XZ"));
            }

            return bs.ToArray();
        }

        /// <summary>
        /// Draws the whole sheet into one bitmap and sends it in the command stream as a downloaded
        /// PCX graphic. isok and the error text both come from validateAndDrawing, and a non-empty
        /// error text is inserted into the stream as raw bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[]
            singlePrintCmd(CommonClass.PrinterDriverINFO pinfo, out bool isok)
        {
            float pw = rlmf + rrmf + pageWidth * colCount +
                       spaceBetweenLabelWidth * (colCount - 1);
            float ph = pageHeight * rowCount +
                       spaceBetweenLabelHeight * (rowCount - 1);

            var bs = new List<byte>();
            printSpeed = pinfo.printSpeed;
            printDarkness = pinfo.printDarkness;
            labelHaveGap = pinfo.labelhavegap;
            // The bitmap is sized in dots with the same rounding used for ^PW and ^LL. Its
            // resolution is set to pdpi so that drawing in physical units lands on printer dots.
            var bmp = new Bitmap((int)(pw * pdpi / 25.4f + 0.5f),
                (int)(ph * pdpi / 25.4f + 0.5f),
                System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            bmp.SetResolution(pdpi, pdpi);
            Graphics gg = Graphics.FromImage(bmp);
            string errorMessage;
            isok = validateAndDrawing(gg, out errorMessage);
            gg.Dispose();
            // For direction 2 the image is rotated 90 degrees and the width and height are
            // swapped, so the ^PW and ^LL values below match the rotated bitmap.
            if (pinfo.pageDirection == 2)
            {
                bmp = rotateImage(bmp, 90);
                var w1 = pw;
                pw = ph;
                ph = w1;
            }

            // transBMP converts the bitmap before BMPtoPCX encodes it. The length of the resulting
            // PCX bytes is written into the ~DG header.
            var bmpClone = transBMP(bmp);

            var p = new BMPtoPCX();
            p.BmpImage = bmpClone;
            var pb = p.GetPcxByte();
            string cmd = "";
            cmd += "^XA";
            if (printSpeed == 1)
            {
                cmd += "^PR2,2,1";
            }
            else if (printSpeed == 2)
            {
                cmd += "^PR3,3,1";
            }
            else if (printSpeed == 3)
            {
                cmd += "^PR4,4,1";
            }
            else if (printSpeed == 4)
            {
                cmd += "^PR6,6,6";
            }
            else if (printSpeed == 5)
            {
                cmd += "^PR8,8,6";
            }
            else if (printSpeed == 6)
            {
                cmd += "^PR10,11,10";
            }
            else if (printSpeed == 7)
            {
                cmd += "^PR12,12,10";
            }
            else if (printSpeed == 8)
            {
                cmd += "^PR14,14,10";
            }

            cmd = cmd + "^MD" + printDarkness.ToString() + "\r\n";
            cmd = cmd + "^PW" +
                  ((int)(pw * pdpi / 25.4f + 0.5f)).ToString() +
                  "\r\n";
            if (labelHaveGap)
            {
                cmd = cmd + "^LL" +
                      ((int)(ph * pdpi / 25.4f + 0.5f)).ToString() +
                      "^MNY";
            }
            else
            {
                cmd = cmd + "^LL" +
                      ((int)(ph * pdpi / 25.4f + 0.5f)).ToString() +
                      "^MNN";
            }

            bs.AddRange(Encoding.Default.GetBytes(cmd));
            // The graphic is named A1000 to A9998, because Next excludes its upper bound. Seeding
            // from a new GUID hash keeps calls made in quick succession from sharing a time-based
            // seed.
            string id = "A" + new Random(Guid.NewGuid().GetHashCode())
                .Next(1000, 9999)
                .ToString();
            // ^IDR: deletes any object with this name from R: memory. The ~DG header, the PCX
            // bytes and a line break follow, which download the graphic under that name.
            bs.AddRange(Encoding.Default.GetBytes("^XA" +
                                                  "^IDR:" + id +
                                                  ".PCX"));
            bs.AddRange(Encoding.Default.GetBytes("~DG" + id + ".PCX" +
                                                  ",000" +
                                                  "00," + pb.Length.ToString() + "\r\n"));
            bs.AddRange(pb);
            bs.AddRange(Encoding.Default.GetBytes("\r\n"));
            bs.AddRange(Encoding.Default.GetBytes("^JS^JOR"));
            bs.AddRange(Encoding.Default.GetBytes("^XA" +
                                                  "^ID" + id +
                                                  ".PCX"));
            // validateAndDrawing's message is sent as printer data, not shown to the user.
            if (!string.IsNullOrEmpty(errorMessage))
            {
                bs.AddRange(Encoding.Default.GetBytes(errorMessage));
            }

            // For export or direct printing, the code appended here depends on the connection: USB
            // gets ^PRA, network gets ^PRD and anything else gets ^XZ. Normal printing always gets
            // ^XZ.
            if (exportPrinting || directPrinting)
            {
                if (CommonClass.isUSBPrinter)
                {
                    bs.AddRange(Encoding.Default.GetBytes("^PRA"));
                }
                else if (CommonClass.isNetPrinter)
                {
                    bs.AddRange(Encoding.Default.GetBytes("^PRD"));
                }
                else
                {
                    bs.AddRange(Encoding.Default.GetBytes("^XZ"));
                }
            }
            else
            {
                bs.AddRange(Encoding.Default.GetBytes("^XZ"));
            }

            // A last format deletes the downloaded graphic from R: memory again.
            bs.AddRange(Encoding.Default.GetBytes("^XA" +
                                                  "^IDR:" + id +
                                                  ".PCX"));

            return bs.ToArray();
        }

        /// <summary>
        /// Uses the same bitmap-to-PCX steps as singlePrintCmd but draws with drawLabels, so there
        /// is no validation text. The tail of the stream is the same whatever the values of
        /// exportPrinting, directPrinting or the printer connection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[]
            simpleSinglePrintCmd(CommonClass.PrinterDriverINFO pinfo, out bool isok)
        {
            float pw = rlmf + rrmf + pageWidth * colCount +
                       spaceBetweenLabelWidth * (colCount - 1);
            float ph = pageHeight * rowCount +
                       spaceBetweenLabelHeight * (rowCount - 1);

            var bs = new List<byte>();
            printSpeed = pinfo.printSpeed;
            printDarkness = pinfo.printDarkness;
            labelHaveGap = pinfo.labelhavegap;
            var bmp = new Bitmap((int)(pw * pdpi / 25.4f + 0.5f),
                (int)(ph * pdpi / 25.4f + 0.5f),
                System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            bmp.SetResolution(pdpi, pdpi);
            Graphics gg = Graphics.FromImage(bmp);
            isok = drawLabels(gg);
            gg.Dispose();
            if (pinfo.pageDirection == 2)
            {
                // As in singlePrintCmd, the sizes are swapped so ^PW and ^LL describe the rotated
                // image.
                bmp = rotateImage(bmp, 90);
                var w1 = pw;
                pw = ph;
                ph = w1;
            }

            var bmpClone = transBMP(bmp);

            var p = new BMPtoPCX();
            p.BmpImage = bmpClone;
            var pb = p.GetPcxByte();
            string cmd = "";
            cmd += "";
            cmd = cmd + "" + printSpeed.ToString() + "\r\n";
            cmd = cmd + "" + printDarkness.ToString() + "\r\n";
            cmd += "";
            cmd += "";
            cmd += "";
            cmd += "";
            cmd = cmd + "^PW" +
                  ((int)(pw * pdpi / 25.4f + 0.5f)).ToString() +
                  "\r\n";
            if (labelHaveGap)
            {
                cmd = cmd + "^LL" +
                      ((int)(ph * pdpi / 25.4f + 0.5f)).ToString() +
                      "^MNY";
            }
            else
            {
                cmd = cmd + "^LL" +
                      ((int)(ph * pdpi / 25.4f + 0.5f)).ToString() +
                      "^MNN";
            }

            bs.AddRange(Encoding.Default.GetBytes(cmd));
            string id = "A" + new Random(Guid.NewGuid().GetHashCode())
                .Next(1000, 9999)
                .ToString();
            bs.AddRange(Encoding.Default.GetBytes("^XA" +
                                                  "^IDR:" + id +
                                                  ".PCX"));
            bs.AddRange(Encoding.Default.GetBytes("~DG" + id + ".PCX" +
                                                  ",000" +
                                                  "00," + pb.Length.ToString() + "\r\n"));
            bs.AddRange(pb);
            bs.AddRange(Encoding.Default.GetBytes("\r\n"));
            bs.AddRange(Encoding.Default.GetBytes("^JS^JOR"));
            // The graphic is deleted from R: memory both before the download and after this
            // format.
            bs.AddRange(Encoding.Default.GetBytes("^XA" +
                                                  "^ID" + id +
                                                  ".PCX"));
            bs.AddRange(Encoding.Default.GetBytes(""));
            bs.AddRange(Encoding.Default.GetBytes("^XA" +
                                                  "^IDR:" + id +
                                                  ".PCX"));

            return bs.ToArray();
        }

        /// <summary>
        /// Fills every label variable for the next label. Date and time variables come from the
        /// clock, data-field variables from row startRow of dataSource, and types 4 and 5 from
        /// snfBarcode. When a data field was used, startRow moves past the consumed row, and with
        /// per-row counts enabled rowPrintNum is set from column dbfieldDataNum, skipping rows
        /// whose count is below 1. Any exception is shown in a message box, and the state is left
        /// as it was at that point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void solveVariable()
        {
            try
            {
                while (true)
                {
                    // This flag is set only when some variable actually reads from dataSource.
                    // Without it startRow must not advance, which is why the method returns below
                    // rather than breaking.
                    bool haveDataField = false;
                    foreach (LabelObject l0 in labelObjectList)
                    {
                        for (int i = 0; i < l0.Variables.Count; i++)
                        {
                            CommonClass.Variable v = l0.Variables[i];
                            // Type 2 is a date or time, and each variable reads DateTime.Now on
                            // its own. Format 0 gives year年month月day日, 1 gives yyyyMMdd, 2 gives
                            // yyMMdd and 3 gives yyyy-MM-dd. Formats 4 to 6 give the year as four,
                            // two or one digit. Formats 7 to 17 give month, day, hour, minute or
                            // second either padded with "00" (3 becomes "03") or unpadded with
                            // "0", and 11 gives HH:mm:ss. Formats 18 and 19 give the week of the
                            // year. Any other value leaves data unchanged.
                            if (v.type == 2)
                            {
                                DateTime dtNow = DateTime.Now;
                                if (v.datetimetype == 0)
                                {
                                    v.data = dtNow.Year.ToString("0000") +
                                             "年" +
                                             dtNow.Month.ToString(
                                                 "00") +
                                             "月" +
                                             dtNow.Day.ToString("00") +
                                             "日";
                                }
                                else if (v.datetimetype == 1)
                                {
                                    v.data = dtNow.Year.ToString("0000") +
                                             dtNow.Month.ToString(
                                                 "00") +
                                             dtNow.Day.ToString("00");
                                }
                                else if (v.datetimetype == 2)
                                {
                                    // Substring(2,2) of the zero-padded four-digit year keeps its
                                    // last two digits, and Substring(3,1) keeps only the last
                                    // digit.
                                    v.data = dtNow.Year.ToString("0000")
                                                 .Substring(2, 2) +
                                             dtNow.Month.ToString(
                                                 "00") +
                                             dtNow.Day.ToString("00");
                                }
                                else if (v.datetimetype == 3)
                                {
                                    v.data = dtNow.Year.ToString("0000") +
                                             "-" +
                                             dtNow.Month.ToString(
                                                 "00") +
                                             "-" +
                                             dtNow.Day.ToString(
                                                 "00");
                                }
                                else if (v.datetimetype == 4)
                                {
                                    v.data = dtNow.Year
                                        .ToString("0000");
                                }
                                else if (v.datetimetype == 5)
                                {
                                    v.data = dtNow.Year.ToString("0000")
                                                 .Substring(2, 2);
                                }
                                else if (v.datetimetype == 6)
                                {
                                    v.data = dtNow.Year.ToString("0000")
                                                 .Substring(3, 1);
                                }
                                else if (v.datetimetype == 7)
                                {
                                    v.data = dtNow.Month.ToString(
                                        "00");
                                }
                                else if (v.datetimetype == 8)
                                {
                                    v.data = dtNow.Month.ToString(
                                        "0");
                                }
                                else if (v.datetimetype == 9)
                                {
                                    v.data = dtNow.Day.ToString(
                                        "00");
                                }
                                else if (v.datetimetype == 10)
                                {
                                    v.data = dtNow.Day.ToString(
                                        "0");
                                }
                                else if (v.datetimetype == 11)
                                {
                                    // Hour is DateTime.Hour, so the clock runs from 00 to 23.
                                    v.data = dtNow.Hour.ToString(
                                                 "00") +
                                             ":" +
                                             dtNow.Minute.ToString(
                                                 "00") +
                                             ":" +
                                             dtNow.Second.ToString(
                                                 "00");
                                }
                                else if (v.datetimetype == 12)
                                {
                                    v.data = dtNow.Hour.ToString(
                                        "00");
                                }
                                else if (v.datetimetype == 13)
                                {
                                    v.data = dtNow.Hour.ToString(
                                        "0");
                                }
                                else if (v.datetimetype == 14)
                                {
                                    v.data = dtNow.Minute.ToString(
                                        "00");
                                }
                                else if (v.datetimetype == 15)
                                {
                                    v.data = dtNow.Minute.ToString(
                                        "0");
                                }
                                else if (v.datetimetype == 16)
                                {
                                    v.data = dtNow.Second.ToString(
                                        "00");
                                }
                                else if (v.datetimetype == 17)
                                {
                                    v.data = dtNow.Second.ToString(
                                        "0");
                                }
                                else if (v.datetimetype == 18)
                                {
                                    v.data = CommonClass.GetWeekOfYear()
                                        .ToString("00");
                                }
                                else if (v.datetimetype == 19)
                                {
                                    v.data = CommonClass.GetWeekOfYear()
                                        .ToString("0");
                                }
                            }
                            else if (v.type == 3)
                            {
                                if (dataSource != null)
                                {
                                    // startRow is 1-based. Values below 1 or past the last row
                                    // reset to 1, so after the final row the data wraps back to
                                    // the first; with 3 rows and startRow 4, row 1 is used.
                                    if (startRow < 1)
                                    {
                                        startRow = 1;
                                    }

                                    if (startRow > dataSource.Rows.Count)
                                    {
                                        startRow = 1;
                                    }

                                    // An out-of-range column index falls back to column 0, and
                                    // that value is stored back into the variable.
                                    if (v.databasefield < 0 ||
                                        v.databasefield >
                                        dataSource.Columns.Count - 1)
                                    {
                                        v.databasefield = 0;
                                    }

                                    string sv = dataSource.Rows[
                                        startRow - 1][v.databasefield].ToString();
                                    v.data = sv;
                                    haveDataField = true;
                                    // clearMemory is called once for each data-field variable
                                    // filled.
                                    clearMemory();
                                }
                            }
                            else if (v.type == 4 || v.type == 5)
                            {
                                // Types 4 and 5 both take snfBarcode as it is.
                                v.data = snfBarcode;
                            }

                            // v is written back into the list so the changes are kept even if
                            // Variable is a value type.
                            l0.Variables[i] = v;
                        }
                    }

                    // Labels with only fixed or date variables return here, so they never use up
                    // data rows.
                    if (!haveDataField)
                    {
                        return;
                    }

                    // With per-row counts off, this goes to the ++startRow below, so each call
                    // uses one row.
                    if (!usePrintNumDataField)
                    {
                        break;
                    }

                    try
                    {
                        // The count comes from column dbfieldDataNum of the same row. For example,
                        // a value of "0" gives rowPrintNum 0, so the row is skipped. startRow,
                        // currentPrintNum and the shared CommonClass.currentprintnum each rise by
                        // one, and while the total is still under printNum the loop refills the
                        // variables from the next row.
                        string sv = dataSource
                            .Rows[startRow -
                                  1][dbfieldDataNum].ToString();
                        rowPrintNum = int.Parse(sv);
                        if (rowPrintNum < 1)
                        {
                            ++startRow;
                            ++currentPrintNum;
                            ++CommonClass.currentprintnum;
                            if (currentPrintNum < printNum)
                            {
                                continue;
                            }
                            else
                            {
                                // When skipping this row would reach printNum, the row is kept
                                // with a count of 1 instead of looping further.
                                rowPrintNum = 1;
                            }
                        }

                        break;
                    }
                    catch
                    {
                        // A non-numeric value or a bad row or column index falls back to printing
                        // the row once.
                        rowPrintNum = 1;
                        break;
                    }
                }
                // This is reached only after a data field was used, and it moves on to the next
                // row for the following call.
                ++startRow;
            }
            catch (Exception El)
            {
                // An exception such as a failed field read is shown to the user instead of being
                // thrown to the caller.
                MessageBox.Show(El.Message, "温馨提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        }
    }
}
