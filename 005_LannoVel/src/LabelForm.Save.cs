/*
 * Saves the label being edited as a binary file, writes printer command bytes to a file, and
 * applies changes from the label setup dialog. SaveLabel and SaveAsLabel choose a path, from the
 * stored savefilepathname or from saveFileDialog1, then call WriteLabelFile. WriteLabelFile writes
 * one file in a fixed block order: a marshalled header struct, a database info struct, the label
 * object bytes, a print property struct, an ODBC struct, and compressed record bytes when row
 * indexes exist. The two SaveCommandAsLabel overloads write only the bytes that C2hjBawjV9 returns
 * for a printer info, and leave the saved path and title alone. LabelSetup copies the form's
 * printer and layout fields into a LabelSetupForm and copies them back only when that dialog
 * returns Yes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LannoVel
{

    public partial class LabelForm : System.Windows.Forms.Form, mainForm.IMergeToolStrip
    {
        /// <summary>
        /// Returns true once the whole file has been written, and then updates the saved path and
        /// window title. Returns false without writing anything when dup50WWBSj gives null or no
        /// bytes for _labelObjects. If any step throws, it shows the exception message and returns
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool WriteLabelFile(string path)
        {
            try
            {
                // The object bytes are built first, so an empty result stops the save before the
                // printer fields are refreshed or the file is created.
                byte[] objectBytes = dup50WWBSj(_labelObjects);
                if (objectBytes == null || objectBytes.Length == 0)
                {
                    return false;
                }
                // When a printer driver is in use, the driver info for _PrinterName overwrites the
                // form's page direction, DPI, speed, darkness and gap flag. The file therefore
                // records the driver's values, not the values last chosen in setup.
                if (!CommonClass.UsePrinterNoDriver)
                {
                    CommonClass.PrinterDriverINFO driverInfo = CommonClass.GetPrinterDriverInfo(_PrinterName);
                    _PageDirection = driverInfo.pageDirection;
                    _PrinterDpi = driverInfo.printerdpi;
                    _PrintSpeed = driverInfo.printSpeed;
                    _PrintDarkness = driverInfo.printDarkness;
                    _LabelHaveGap = driverInfo.labelhavegap;
                }
                byte[] recordBytes = null;
                // Row indexes are serialized and compressed only when the list has entries.
                // Otherwise recordBytes stays null, no record block is appended, and the header
                // text keeps the default record length text.
                if (_rowIndexes != null && _rowIndexes.Count > 0)
                {
                    recordBytes = dup50WWBSj(_rowIndexes);
                    recordBytes = CommonClass.compress(recordBytes);
                }
                // The header is filled one field at a time and then marshalled as a whole. Its
                // marshalled size fixes where every later block begins in the file.
                CommonClass.file_Head head = default(CommonClass.file_Head);
                head.fileflag = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73218);
                head.fileversion = CommonClass.softwareversion;
                // One format string is used for all five numbers that go into the header text.
                string printNumText = fXf4C8ly91.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(5828));
                string copyNumText = Tij4HaBhoZ.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(5828));
                string directionText = _PageDirection.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(5828));
                string recordIndexText = _currentRow.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(5828));
                // The right edge is kept in hundredths and truncated by the int cast, so 1.257
                // becomes 125.7 and then 125. Unlike the left edge, it is not set as a header
                // field and goes into the file only through this text.
                int rightEdges = (int)(_PageRightEdges * 100.0f);
                string rightEdgesText = rightEdges.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(5828));
                string recordLengthText = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(1942);
                if (recordBytes != null)
                {
                    recordLengthText = recordBytes.Length.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(5828));
                }
                // The header text joins print count, copy count, page direction, current row,
                // right edges and record length in that order, with one separator string between
                // them and a different string at the end. Changing the order changes what each
                // position in the text holds.
                head.copyright = printNumText + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(7268) + copyNumText + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(7268) + directionText + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(7268) + recordIndexText + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(7268) + rightEdgesText + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(7268) + recordLengthText + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76158);
                head.printername = _PrinterName;
                head.printerDPI = _PrinterDpi;
                // This is the stored size of the object block, whose length varies. The header,
                // database, print property and ODBC blocks have fixed marshalled sizes, and the
                // record block's length is held in the header text.
                head.LabelObjectListLength = objectBytes.Length;
                head.printSpeed = _PrintSpeed;
                head.printDarkness = _PrintDarkness;
                head.labelwidth = _LabelWidth;
                head.labelheight = _LabelHeight;
                head.labelhavegap = _LabelHaveGap;
                head.labelcolumngap = _LabelColumnGap;
                head.labelrowgap = _LabelRowGap;
                head.labelcolumnnum = _LabelColumnNum;
                head.labelrownum = _LabelRowNum;
                head.leftoffset = _LeftOffset;
                head.topoffset = _TopOffset;
                head.pageleftedges = _PageLeftEdges;
                head.pagestartlocation = _PageStartLocation;
                head.pagelabelorder = _PageLabelOrder;
                // Each struct is turned into bytes the same way. Allocate an unmanaged buffer of
                // Marshal.SizeOf bytes, marshal the struct into it with fDeleteOld false because
                // the buffer is new, copy it into a managed array, then free the buffer.
                int headSize = Marshal.SizeOf(head);
                byte[] headBytes = new byte[headSize];
                IntPtr headPtr = Marshal.AllocHGlobal(headSize);
                Marshal.StructureToPtr(head, headPtr, false);
                Marshal.Copy(headPtr, headBytes, 0, headSize);
                Marshal.FreeHGlobal(headPtr);
                int databaseSize = Marshal.SizeOf(typeof(CommonClass.Database_INFO));
                byte[] databaseBytes = new byte[databaseSize];
                IntPtr databasePtr = Marshal.AllocHGlobal(databaseSize);
                Marshal.StructureToPtr(_databaseInfo, databasePtr, false);
                Marshal.Copy(databasePtr, databaseBytes, 0, databaseSize);
                Marshal.FreeHGlobal(databasePtr);
                int odbcSize = Marshal.SizeOf(typeof(CommonClass.Database_ODBC));
                byte[] odbcBytes = new byte[odbcSize];
                IntPtr odbcPtr = Marshal.AllocHGlobal(odbcSize);
                Marshal.StructureToPtr(_databaseOdbc, odbcPtr, false);
                Marshal.Copy(odbcPtr, odbcBytes, 0, odbcSize);
                Marshal.FreeHGlobal(odbcPtr);
                // The print property block holds the print and copy counts, the current record
                // index and four option fields of the form.
                CommonClass.PrintProperty printProperty = default(CommonClass.PrintProperty);
                printProperty.printnum = fXf4C8ly91;
                printProperty.copynum = Tij4HaBhoZ;
                printProperty.currentDatabaseRecordIndex = _currentRow;
                printProperty.renewvar = igE46BuBOE;
                printProperty.reverse = IaN4kD5iot;
                printProperty.copynumfromdatabase = Qf44REY9Ga;
                printProperty.databasefield = vhI49Wx7pr;
                int printPropertySize = Marshal.SizeOf(typeof(CommonClass.PrintProperty));
                byte[] printPropertyBytes = new byte[printPropertySize];
                IntPtr printPropertyPtr = Marshal.AllocHGlobal(printPropertySize);
                Marshal.StructureToPtr(printProperty, printPropertyPtr, false);
                Marshal.Copy(printPropertyPtr, printPropertyBytes, 0, printPropertySize);
                Marshal.FreeHGlobal(printPropertyPtr);
                // Block order in the file is header, database, objects, print property, ODBC, then
                // records. The ODBC struct is marshalled before the print property but is written
                // after it.
                List<byte> fileBytes = new List<byte>();
                fileBytes.AddRange(headBytes);
                fileBytes.AddRange(databaseBytes);
                fileBytes.AddRange(objectBytes);
                fileBytes.AddRange(printPropertyBytes);
                fileBytes.AddRange(odbcBytes);
                if (recordBytes != null)
                {
                    fileBytes.AddRange(recordBytes);
                }
                byte[] content = fileBytes.ToArray();
                // FileMode.Create replaces any existing file at the path, truncating it first.
                using (FileStream stream = new FileStream(path, FileMode.Create))
                {
                    stream.Write(content, 0, content.Length);
                    stream.Flush();
                }
                // After a successful write, u0x4IGjWeY is cleared and jJ8BrehViy(false) is called.
                // Storing the path means later SaveLabel calls write straight to this file without
                // a dialog.
                u0x4IGjWeY = false;
                jJ8BrehViy(false);
                savefilepathname = path;
                // The title becomes the text after the last occurrence of one search string, with
                // a suffix string removed. If the search string is absent, LastIndexOf gives -1,
                // so the substring starts at 0 and the whole path is kept.
                Text = path.Substring(path.LastIndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(5988)) + 1).Replace(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76246), "");
                return true;
            }
            catch (Exception ex)
            {
                // The exception text is shown here before false is returned, and the calling save
                // methods then show their own failure message as well.
                MessageBox.Show(ex.Message, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76258), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// With no stored path, this works like Save As: the dialog's default name is the title
        /// plus the file suffix. With a stored path, it adds the suffix if the path lacks it and
        /// writes without a dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveLabel()
        {
            try
            {
                if (savefilepathname.Length == 0)
                {
                    saveFileDialog1.FileName = Text + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76246);
                    // The filter text depends on whether LannoVelLanguage starts with a given
                    // string. The same test picks the failure message text below.
                    if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                    {
                        saveFileDialog1.Filter = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76282);
                    }
                    else
                    {
                        saveFileDialog1.Filter = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76308);
                    }
                    // Cancelling the dialog leaves savefilepathname unchanged and writes nothing.
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        savefilepathname = saveFileDialog1.FileName;
                        // An empty file name skips the write, because && stops before
                        // WriteLabelFile is called. Only a false result from the write shows the
                        // failure message.
                        if (savefilepathname.Length != 0 && !WriteLabelFile(savefilepathname))
                        {
                            if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                            {
                                MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76360), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76380), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76392), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76432), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                }
                else
                {
                    // The suffix is appended to the stored field itself, so the corrected path is
                    // also the one kept for later saves.
                    if (!savefilepathname.EndsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76246)))
                    {
                        savefilepathname += agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76246);
                    }
                    if (!WriteLabelFile(savefilepathname))
                    {
                        if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                        {
                            MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76360), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76380), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76392), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76432), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches exceptions raised outside WriteLabelFile, such as from the dialog, and
                // shows their message.
                MessageBox.Show(ex.Message, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76258), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Always shows the dialog, even when a path is already stored. On OK, the chosen name
        /// replaces savefilepathname, so later SaveLabel calls go to the new file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveAsLabel()
        {
            try
            {
                saveFileDialog1.FileName = Text + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76246);
                if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                {
                    saveFileDialog1.Filter = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76282);
                }
                else
                {
                    saveFileDialog1.Filter = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76308);
                }
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    savefilepathname = saveFileDialog1.FileName;
                    if (savefilepathname.Length != 0 && !WriteLabelFile(savefilepathname))
                    {
                        if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                        {
                            MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76360), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76380), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76392), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76432), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76258), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Writes the bytes from C2hjBawjV9 to a file chosen in the dialog, with its own default
        /// suffix and filters. It does not change savefilepathname or the window title.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveCommandAsLabel()
        {
            try
            {
                saveFileDialog1.FileName = Text + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76460);
                if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                {
                    saveFileDialog1.Filter = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76472);
                }
                else
                {
                    saveFileDialog1.Filter = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76504);
                }
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The chosen file name is lower-cased before use, so the file is created under
                    // the lower-case name.
                    string fileName = saveFileDialog1.FileName.ToLower();
                    if (fileName.Length != 0)
                    {
                        CommonClass.PrinterDriverINFO printerInfo;
                        // Without a driver, the printer info is the entry at
                        // printerdriverlistindex in printerdriverlist. With a driver, it comes
                        // from the driver info for _PrinterName.
                        if (CommonClass.UsePrinterNoDriver)
                        {
                            printerInfo = CommonClass.printerdriverlist[CommonClass.printerdriverlistindex];
                        }
                        else
                        {
                            printerInfo = CommonClass.GetPrinterDriverInfo(_PrinterName);
                        }
                        byte[] commandBytes = C2hjBawjV9(printerInfo);
                        // When C2hjBawjV9 returns null, no file is created and no message is
                        // shown.
                        if (commandBytes != null)
                        {
                            // FileMode.Create with write access overwrites any existing file at
                            // that name.
                            FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                            stream.Write(commandBytes, 0, commandBytes.Length);
                            stream.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76258), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same steps as the overload without parameters, except that the caller supplies the
        /// printer info instead of it being looked up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveCommandAsLabel(CommonClass.PrinterDriverINFO printerinfo)
        {
            try
            {
                saveFileDialog1.FileName = Text + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76460);
                if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                {
                    saveFileDialog1.Filter = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76472);
                }
                else
                {
                    saveFileDialog1.Filter = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76504);
                }
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string fileName = saveFileDialog1.FileName.ToLower();
                    if (fileName.Length != 0)
                    {
                        byte[] commandBytes = C2hjBawjV9(printerinfo);
                        if (commandBytes != null)
                        {
                            FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                            stream.Write(commandBytes, 0, commandBytes.Length);
                            stream.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76258), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Loads every printer and layout field into a new LabelSetupForm, shows it modally, and
        /// copies the values back only when it closes with Yes. ShowOpenfileButton controls a
        /// setting of the dialog only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LabelSetup(bool ShowOpenfileButton)
        {
            LabelSetupForm setupForm = new LabelSetupForm();
            setupForm.ShowOpenfileButton = ShowOpenfileButton;
            setupForm.PrinterDpi = _PrinterDpi;
            // jFnBRv2u9j receives the DPI in effect before the dialog opens, so it still holds the
            // old value after the dialog changes _PrinterDpi.
            jFnBRv2u9j = _PrinterDpi;
            setupForm.PrinterName = _PrinterName;
            setupForm.PrinterPort = _PrinterPort;
            setupForm.PrinterStatus = _PrinterStatus;
            setupForm.PrintSpeed = _PrintSpeed;
            setupForm.PrintDarkness = _PrintDarkness;
            setupForm.LabelWidth = _LabelWidth;
            setupForm.LabelHeight = _LabelHeight;
            setupForm.LabelHaveGap = _LabelHaveGap;
            setupForm.LabelColumnGap = _LabelColumnGap;
            setupForm.LabelRowGap = _LabelRowGap;
            setupForm.LabelColumnNum = _LabelColumnNum;
            setupForm.LabelRowNum = _LabelRowNum;
            setupForm.LeftOffset = _LeftOffset;
            setupForm.TopOffset = _TopOffset;
            setupForm.PageLeftEdges = _PageLeftEdges;
            setupForm.PageRightEdges = _PageRightEdges;
            setupForm.PageStartLocation = _PageStartLocation;
            setupForm.PageLabelOrder = _PageLabelOrder;
            setupForm.PageDirection = _PageDirection;
            setupForm.ShowDialog();
            // Any result other than Yes, including closing the dialog, leaves every field as it
            // was.
            if (setupForm.DialogResult != DialogResult.Yes)
            {
                return;
            }
            // PageDirection is passed into the dialog but not read back, so _PageDirection keeps
            // its earlier value.
            _PrinterDpi = setupForm.PrinterDpi;
            _PrinterName = setupForm.PrinterName;
            _PrinterPort = setupForm.PrinterPort;
            _PrinterStatus = setupForm.PrinterStatus;
            _PrintSpeed = setupForm.PrintSpeed;
            _PrintDarkness = setupForm.PrintDarkness;
            _LabelWidth = setupForm.LabelWidth;
            _LabelHeight = setupForm.LabelHeight;
            _LabelHaveGap = setupForm.LabelHaveGap;
            _LabelColumnGap = setupForm.LabelColumnGap;
            _LabelRowGap = setupForm.LabelRowGap;
            _LabelColumnNum = setupForm.LabelColumnNum;
            _LabelRowNum = setupForm.LabelRowNum;
            _LeftOffset = setupForm.LeftOffset;
            _TopOffset = setupForm.TopOffset;
            _PageLeftEdges = setupForm.PageLeftEdges;
            _PageRightEdges = setupForm.PageRightEdges;
            _PageStartLocation = setupForm.PageStartLocation;
            _PageLabelOrder = setupForm.PageLabelOrder;
            // Once all fields are updated, zLD5itjr8F runs and then SetLabelsize(0), in that
            // order.
            zLD5itjr8F();
            SetLabelsize(0);
        }
    }
}
