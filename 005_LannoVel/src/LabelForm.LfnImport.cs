/*
 * Imports a label layout from an XML .lfn file into this form's shared fields, and holds helpers
 * for zlib file streams, printer orientation and deep copies. ImportLfnFile reads the sections in
 * a fixed order. Paper and print settings come first, because the width/height swap feeds the
 * right-edge sum and the orientation passed to SetPrinterOrientation. A printer is chosen from
 * CommonClass.printerdriverlist before its orientation is set. Variables are parsed before objects
 * because ParseLayLFNode receives that list. Any failure ends in one catch that shows the message,
 * and fields already assigned stay changed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using static LannoVel.mainForm;
using zlib;

namespace LannoVel
{
    public partial class LabelForm : Form, IMergeToolStrip
    {
        /// <summary>
        /// Deflates sourceFile into destFile, creating or overwriting destFile. Bytes are pushed
        /// through ZOutputStream in chunks. Passing a level to the constructor puts the stream in
        /// compress mode, and -1 is zlib's default compression level.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CompressFile(string sourceFile, string destFile)
        {
            FileStream stream = new FileStream(destFile, FileMode.Create);
            ZOutputStream outZStream = new ZOutputStream(stream, -1);
            FileStream stream2 = new FileStream(sourceFile, FileMode.Open);
            try
            {
                // Works in 2000-byte chunks. The final Read returns 0, which ends the loop, so an
                // empty source file still produces a valid empty zlib stream.
                byte[] buffer = new byte[0x7d0];
                int num;
                while ((num = stream2.Read(buffer, 0, 0x7d0)) > 0)
                {
                    outZStream.Write(buffer, 0, num);
                }
                // Flush before Close so any data still buffered inside the deflater is written to
                // the file stream.
                outZStream.Flush();
            }
            finally
            {
                // The zlib stream is closed before its underlying FileStream so that its final
                // bytes land in the file before that file is released.
                outZStream.Close();
                stream.Close();
                stream2.Close();
            }
        }
        /// <summary>
        /// Inflates sourceFile into destFile using the same chunked loop as CompressFile. The
        /// difference lies only in how ZOutputStream is built.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DecompressFile(string sourceFile, string destFile)
        {
            FileStream stream = new FileStream(destFile, FileMode.Create);
            // Without a level argument ZOutputStream runs in inflate mode. Each Write therefore
            // decompresses its input and writes the plain bytes to stream.
            ZOutputStream outZStream = new ZOutputStream(stream);
            FileStream stream2 = new FileStream(sourceFile, FileMode.Open, FileAccess.Read);
            try
            {
                byte[] buffer = new byte[0x7d0];
                int num;
                while ((num = stream2.Read(buffer, 0, 0x7d0)) > 0)
                {
                    outZStream.Write(buffer, 0, num);
                }
                outZStream.Flush();
            }
            finally
            {
                outZStream.Close();
                stream.Close();
                stream2.Close();
            }
        }

        /// <summary>
        /// Sets the per-user default orientation of a Windows printer through its DEVMODE. Any
        /// value below 2 becomes portrait (1), and 2 or above becomes landscape (2). If the DEVMODE
        /// cannot be read, the method returns without changing anything.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetPrinterOrientation(string printername, short topapersource)
        {
            int cbBuf = 2;
            int cbNeeded;
            IntPtr handle = IntPtr.Zero;
            IntPtr pDevMode = IntPtr.Zero;
            PrinterClass.OpenPrinter(printername, out handle, IntPtr.Zero);
            // With fMode 0 and null buffers, DocumentProperties returns the size in bytes of the
            // driver's full DEVMODE, which is larger than the public struct. That size is used to
            // allocate the buffer.
            pDevMode = Marshal.AllocHGlobal(PrinterClass.DocumentProperties(this.Handle, handle, printername, IntPtr.Zero, IntPtr.Zero, 0));
            // cbBuf doubles as fMode here, and 2 is DM_OUT_BUFFER, which fills pDevMode with the
            // current settings. DocumentProperties returns IDOK (1) on success.
            if (PrinterClass.DocumentProperties(this.Handle, handle, printername, pDevMode, IntPtr.Zero, cbBuf) != 1)
            {
                Marshal.FreeHGlobal(pDevMode);
                PrinterClass.ClosePrinter(handle);
                return;
            }
            PrinterClass.DEVMODE devMode = (PrinterClass.DEVMODE)Marshal.PtrToStructure(pDevMode, typeof(PrinterClass.DEVMODE));
            // Clamps the argument to the two DEVMODE orientation codes. For example, 0 becomes 1
            // and 3 becomes 2.
            if (topapersource < 2)
            {
                topapersource = 1;
            }
            else
            {
                topapersource = 2;
            }
            // Only dmOrientation is changed. StructureToPtr then writes the struct back over the
            // buffer's leading bytes, so the driver-private tail past the struct is kept.
            devMode.dmOrientation = topapersource;
            Marshal.StructureToPtr(devMode, pDevMode, true);
            // The first GetPrinter call at level 9 (PRINTER_INFO_9, the per-user default DEVMODE)
            // passes no buffer and only reports the size it needs in cbNeeded.
            PrinterClass.GetPrinter(handle, 9, IntPtr.Zero, 0, out cbNeeded);
            if (cbNeeded != 0)
            {
                // The buffer is allocated at cbNeeded plus 100 bytes. If cbNeeded is 0, the
                // orientation is never applied and the printer is simply closed.
                IntPtr ptr2 = Marshal.AllocCoTaskMem(cbNeeded + 100);
                if (PrinterClass.GetPrinter(handle, 9, ptr2, cbNeeded, out int num2))
                {
                    PrinterClass.PRINTER_INFO_9 printer_info_ = (PrinterClass.PRINTER_INFO_9)Marshal.PtrToStructure(ptr2, typeof(PrinterClass.PRINTER_INFO_9));
                    printer_info_.pDevMode = pDevMode;
                    Marshal.StructureToPtr(printer_info_, ptr2, true);
                    // SetPrinter at level 9 stores the edited DEVMODE as the user's default for
                    // this printer. On failure the method cleans up and returns early.
                    if (!PrinterClass.SetPrinter(handle, 9, ptr2, 0))
                    {
                        Marshal.FreeHGlobal(pDevMode);
                        PrinterClass.ClosePrinter(handle);
                        return;
                    }
                }
            }
            PrinterClass.ClosePrinter(handle);
        }
        /// <summary>
        /// Copies an object graph by serializing it to memory with BinaryFormatter and reading it
        /// back. Every type in the graph must be marked serializable, or Serialize throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private object DeepCopy(object source)
        {
            object obj2;
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, source);
                // The stream must be rewound to position 0 after writing, or Deserialize would
                // start reading at the end and fail.
                stream.Seek(0L, SeekOrigin.Begin);
                obj2 = formatter.Deserialize(stream);
                stream.Close();
            }
            return obj2;
        }
        /// <summary>
        /// Loads an .lfn layout from the path given. Errors of any kind, such as a missing section
        /// or attribute or a number that fails to parse, fall through to the message box in the
        /// catch block.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ImportLfnFile(string filename)
        {
            try
            {
                // Lower-casing the path lets the later Replace(".lfn") match any casing of the
                // extension. It also means the title shows in lower case, so "C:\Labels\Box.LFN"
                // gives "box".
                filename = filename.ToLower();
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(filename);
                XmlNodeList list = doc.SelectNodes("/layoutformat/paper");
                // SelectNodes returns an empty list when a section is absent, and then list[0] is
                // null, so a missing paper element throws NullReferenceException. Every size is
                // stored as the file value divided by 100, so 5000 becomes 50.
                _LabelWidth = Convert.ToSingle(list[0].Attributes["width"].Value) / 100f;
                _LabelHeight = Convert.ToSingle(list[0].Attributes["height"].Value) / 100f;
                _LabelRowNum = Convert.ToInt32(list[0].Attributes["hmode"].Value);
                _LabelColumnNum = Convert.ToInt32(list[0].Attributes["vmode"].Value);
                _LabelRowGap = Convert.ToSingle(list[0].Attributes["xoffset"].Value) / 100f;
                _LabelColumnGap = Convert.ToSingle(list[0].Attributes["yoffset"].Value) / 100f;
                list = doc.SelectNodes("/layoutformat/printsettings");
                _PageLeftEdges = Convert.ToSingle(list[0].Attributes["gap"].Value) / 100f;
                // Directions 1 and 3 swap the label's width and height and select page direction
                // 2. That value later reaches SetPrinterOrientation as landscape. Any other
                // direction keeps the sizes and uses 1, which is portrait.
                int printDirection = int.Parse(list[0].Attributes["direction"].Value);
                if ((printDirection == 1) || (printDirection == 3))
                {
                    float num = _LabelWidth;
                    _LabelWidth = _LabelHeight;
                    _LabelHeight = num;
                    _PageDirection = 2;
                }
                else
                {
                    _PageDirection = 1;
                }
                list = doc.SelectNodes("/layoutformat/nonpapersettings");
                _LeftOffset = Convert.ToSingle(list[0].Attributes["width"].Value) / 100f;
                _TopOffset = Convert.ToSingle(list[0].Attributes["height"].Value) / 100f;
                float num2 = Convert.ToSingle(list[0].Attributes["width"].Value) / 100f;
                // Uses _LabelWidth after the possible swap above, so for directions 1 and 3 the
                // height is subtracted. Example: width 10000, gap 300, label 5000 gives 100 - 3 -
                // 50 = 47.
                _PageRightEdges = num2 - _PageLeftEdges - _LabelWidth;
                list = doc.SelectNodes("/layoutformat/rfidsettings");
                // Only the prefix of the rfid direction text matters: Up maps to 0, Left to 1,
                // Down to 2, and anything else, including an empty string, to 3. The label order
                // is then taken from the suffix alone.
                string str = list[0].Attributes["direction"].Value;
                if (str.StartsWith("Up"))
                {
                    _PageStartLocation = 0;
                }
                else if (str.StartsWith("Left"))
                {
                    _PageStartLocation = 1;
                }
                else if (str.StartsWith("Down"))
                {
                    _PageStartLocation = 2;
                }
                else
                {
                    _PageStartLocation = 3;
                }
                if (str.EndsWith("Column First"))
                {
                    _PageLabelOrder = 0;
                }
                else
                {
                    _PageLabelOrder = 1;
                }
                list = doc.SelectNodes("/layoutformat/printersetup/printer");
                // The XPath already selects only printer elements, so the name check always
                // passes. When there are several elements, the last one sets _PrinterName and
                // _PrinterDpi.
                foreach (XmlElement node in list)
                {
                    if (node.Name.ToLower() == "printer")
                    {
                        _PrinterName = node.Attributes["driver"].Value;
                        _PrinterDpi = System.Convert.ToInt32(node.Attributes["defaultpaperwidth"].Value);
                        jFnBRv2u9j = _PrinterDpi;
                    }
                }
                int num4 = 0;
                List<CommonClass.PrinterDriverINFO> printerdriverlist = CommonClass.printerdriverlist;
                // Printer choice runs in fallback order: exact driver name, then any printer whose
                // status holds "(USB)" or "(LPT)", then a printerdpi equal to _PrinterDpi, else
                // index 0. Each loop keeps scanning, so the last match in the list wins, not the
                // first.
                if (printerdriverlist.Count > 0)
                {
                    bool flag = false;
                    bool flag2 = false;
                    bool flag3 = false;
                    for (int i = 0; i < printerdriverlist.Count; i++)
                    {
                        if (string.Compare(printerdriverlist[i].printername, _PrinterName) == 0)
                        {
                            num4 = i;
                            flag = true;
                        }
                    }
                    if (!flag)
                    {
                        for (int j = 0; j < printerdriverlist.Count; j++)
                        {
                            if ((printerdriverlist[j].printerstatus.IndexOf("(USB)") != -1) || (printerdriverlist[j].printerstatus.IndexOf("(LPT)") != -1))
                            {
                                num4 = j;
                                flag3 = true;
                            }
                        }
                        if (!flag3)
                        {
                            for (int k = 0; k < printerdriverlist.Count; k++)
                            {
                                if (printerdriverlist[k].printerdpi == _PrinterDpi)
                                {
                                    num4 = k;
                                    flag2 = true;
                                }
                            }
                            if (!flag2)
                            {
                                num4 = 0;
                            }
                        }
                    }
                    // All four printer fields are overwritten from the chosen list entry, so the
                    // name and dpi read from the file only steer the choice.
                    _PrinterName = printerdriverlist[num4].printername;
                    _PrinterDpi = printerdriverlist[num4].printerdpi;
                    _PrinterPort = printerdriverlist[num4].printerport;
                    _PrinterStatus = printerdriverlist[num4].printerstatus;
                }
                else
                {
                    // With no installed drivers the import stops here. Label sizes, offsets and
                    // the page settings above are already assigned, but the label objects are left
                    // untouched.
                    if (CommonClass.LannoVelLanguage.StartsWith("SimpChinese"))
                    {
                        MessageBox.Show("没有安装打印机驱动程序！请先安装打印机驱动程序！", "打印机错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show("There is no Printer Driver Install! Please install printer driver!", "Printer Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    return;
                }
                // The orientation is written to the driver only when the no-driver mode is off.
                if (!CommonClass.UsePrinterNoDriver)
                {
                    SetPrinterOrientation(_PrinterName, _PageDirection);
                }
                list = doc.SelectNodes("/layoutformat/databasesetup");
                _databaseInfo.databasefilename = list[0].Attributes["path"].Value;
                _databaseInfo.sheetselectedindex = 0;
                // The sheet index and comma separator are fixed here rather than read from the
                // file. Only the path, the header-row flag and the type come from databasesetup.
                if (list[0].Attributes["istitle"].Value.StartsWith("Yes"))
                {
                    _databaseInfo.isFirstRowColumn = true;
                }
                else
                {
                    _databaseInfo.isFirstRowColumn = false;
                }
                _databaseInfo.splitsymboltype = 0;
                _databaseInfo.splitsymbolstring = ",";
                str = list[0].Attributes["type"].Value;
                // Only "access" and "excel" are accepted, and the match is case-sensitive. Any
                // other type clears the file name, which later makes the SetDataBase call be
                // skipped.
                if (str == "access")
                {
                    _databaseInfo.databasetype = 0;
                }
                else if (str == "excel")
                {
                    _databaseInfo.databasetype = 1;
                }
                else
                {
                    _databaseInfo.databasefilename = "";
                    MessageBox.Show("不支持这种类型的数据库");
                }
                List<CommonClass.Variable> list_var = new List<CommonClass.Variable>();
                list = doc.SelectNodes("/layoutformat/variables");
                if (list.Count > 0)
                {
                    foreach (XmlElement node in list[0].ChildNodes)
                    {
                        if (node.Name.ToLower() == "var")
                        {
                            CommonClass.Variable item = new CommonClass.Variable();
                            // An unrecognised type string leaves item.type untouched by this code.
                            // Both date-time kinds share type 2 and are told apart later by their
                            // datetimetype mapping.
                            string str2 = node.Attributes["type"].Value;
                            if (str2 == "constchar")
                            {
                                item.type = 0;
                            }
                            else if (str2 == "database")
                            {
                                item.type = 1;
                            }
                            else if ((str2 == "systemdatetime") || (str2 == "serialdatetime"))
                            {
                                item.type = 2;
                            }
                            else if (str2 == "serialvar")
                            {
                                item.type = 3;
                            }
                            item.id = int.Parse(node.Attributes["id"].Value);
                            item.status = 0;
                            item.sharename = node.Attributes["sharedname"].Value;
                            // sharetimes is 0 when sharedname is empty and 1 when it is not.
                            if (item.sharename.Length == 0)
                            {
                                item.sharetimes = 0;
                            }
                            else
                            {
                                item.sharetimes = 1;
                            }
                            // The data attribute holds base64-encoded UTF-8 text. Invalid base64
                            // raises a FormatException, which the outer catch reports, abandoning
                            // the import partway.
                            item.data = Encoding.UTF8.GetString(Convert.FromBase64String(node.Attributes["data"].Value));
                            item.serialtype = int.Parse(node.Attributes["serialtype"].Value);
                            item.serialstep = int.Parse(node.Attributes["serialstep"].Value);
                            item.fixedlength = 0;
                            item.serialchars = node.Attributes["serialchars"].Value;
                            string str3 = node.Attributes["databasefield"].Value;
                            // databasefield keeps only the number before the first "!". For
                            // example, "3!Name" gives 3, while "" or "Name" gives -1.
                            if ((str3.Length > 0) && (str3.IndexOf("!") != -1))
                            {
                                item.databasefield = int.Parse(str3.Substring(0, str3.IndexOf("!")));
                            }
                            else
                            {
                                item.databasefield = -1;
                            }
                            item.keyboardprompt = "";
                            // The raw code is renumbered only for the two date-time kinds.
                            // Constant, database and serial variables keep the file's value as it
                            // is.
                            item.datetimetype = int.Parse(node.Attributes["datetimetype"].Value);
                            // For system date-time, the mapping is 0 to 0, 11 to 2, 2 to 3,
                            // 19/22/23 to 4, 20 to 5, 13 to 7, 14 to 8, 17 to 9 and 18 to 10. Any
                            // other code becomes 1.
                            if (str2 == "systemdatetime")
                            {
                                if (item.datetimetype == 0)
                                {
                                    item.datetimetype = 0;
                                }
                                else if (item.datetimetype == 11)
                                {
                                    item.datetimetype = 2;
                                }
                                else if (item.datetimetype == 2)
                                {
                                    item.datetimetype = 3;
                                }
                                else if (((item.datetimetype == 0x13) || (item.datetimetype == 0x16)) || (item.datetimetype == 0x17))
                                {
                                    item.datetimetype = 4;
                                }
                                else if ((item.datetimetype == 20) || (item.datetimetype == 20))
                                {
                                    item.datetimetype = 5;
                                }
                                else if (item.datetimetype == 13)
                                {
                                    item.datetimetype = 7;
                                }
                                else if (item.datetimetype == 14)
                                {
                                    item.datetimetype = 8;
                                }
                                else if (item.datetimetype == 0x11)
                                {
                                    item.datetimetype = 9;
                                }
                                else if (item.datetimetype == 0x12)
                                {
                                    item.datetimetype = 10;
                                }
                                else
                                {
                                    item.datetimetype = 1;
                                }
                            }
                            else if (str2 == "serialdatetime")
                            {
                                // For serial date-time, 0 becomes 11 and 9 through 14 map to 12
                                // through 17, so 10 becomes 13. Any other code falls back to 11.
                                if (item.datetimetype == 0)
                                {
                                    item.datetimetype = 11;
                                }
                                else if (item.datetimetype == 9)
                                {
                                    item.datetimetype = 12;
                                }
                                else if (item.datetimetype == 10)
                                {
                                    item.datetimetype = 13;
                                }
                                else if (item.datetimetype == 11)
                                {
                                    item.datetimetype = 14;
                                }
                                else if (item.datetimetype == 12)
                                {
                                    item.datetimetype = 15;
                                }
                                else if (item.datetimetype == 13)
                                {
                                    item.datetimetype = 0x10;
                                }
                                else if (item.datetimetype == 14)
                                {
                                    item.datetimetype = 0x11;
                                }
                                else
                                {
                                    item.datetimetype = 11;
                                }
                            }
                            item.datetimeoffset = int.Parse(node.Attributes["datetimeoffset"].Value);
                            list_var.Add(item);
                        }
                    }
                }
                // Existing objects are removed only after the printer, database and variable
                // sections have been read.
                _labelObjects.Clear();
                list = doc.SelectNodes("/layoutformat/items");
                // The items section must exist even when there are no objects, because this
                // serial-base attribute is read unconditionally.
                string bSerialItemBase = list[0].Attributes["firstitem_202d_serialbase"].Value;
                list = doc.SelectNodes("/layoutformat/objects");
                if (list.Count > 0)
                {
                    XmlNodeList childNodes = list[0].ChildNodes;
                    // The parser receives the object nodes together with the serial base, the
                    // variable list built above and the lower-cased path.
                    ParseLayLFNode(childNodes, bSerialItemBase, list_var, filename);
                }

                // XfC4Nxx5fd is only raised, never lowered. If it already exceeds every loaded
                // object's id, it keeps its old value.
                foreach (LabelObject obj2 in _labelObjects)
                {
                    if (XfC4Nxx5fd < obj2.id)
                    {
                        XfC4Nxx5fd = obj2.id;
                    }
                }
                // After parsing, item 0 is selected, the database is attached when a file name
                // survived, and the state is reset. Invalidate then repaints the design panel.
                SetSelectedItem(0);
                if ((_databaseInfo.databasefilename != null) && (_databaseInfo.databasefilename.Length > 0))
                {
                    this.SetDataBase();
                }
                Reset();
                _labelDesignPanel.Invalidate();
                savefilepathname = "";
                // The title is the text after the last backslash with ".lfn" removed. A path
                // without a backslash gives LastIndexOf -1, so the whole name is used.
                this.Text = filename.Substring(filename.LastIndexOf(@"\") + 1).Replace(".lfn", "");
                if (CommonClass.LannoVelLanguage.StartsWith("SimpChinese"))
                {
                    MessageBox.Show("打开文件成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Open file Succeeded.", "Succeed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // The exception's text is shown as it is. Fields set before the failure keep their
                // new values.
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
