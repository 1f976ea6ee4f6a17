/*
 * Loads a saved label document into the form and shows a print preview of it. OpenLabel either
 * hands a package file to openLabelPackage or reads a binary file in a fixed order: a header
 * struct, database info, the serialized object list, print properties, ODBC settings and an
 * optional compressed row-index list. Command-line values in CommonClass (printer name, document
 * parameters, print and copy counts) override what the file holds. PreviewLabel sizes the page
 * from the loaded label layout and shows the preview dialog. It then restores the object list and
 * current row from a snapshot.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Timers;
using System.Net.Sockets;
using ZXing;
using zlib;




namespace LannoVel
{
    public partial class LabelForm : Form, mainForm.IMergeToolStrip
    {
        /// <summary>
        /// 打开文档
        /// </summary>
        /// <param name="filename"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void OpenLabel(string filename)
        {
           // Files ending with this suffix are packages; openLabelPackage loads them instead of
           // the binary reader below, and only the jJ8BrehViy call is shared.
           if (filename.EndsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(78840)))
            {
                openLabelPackage(filename);
                jJ8BrehViy(u0x4IGjWeY || string.IsNullOrEmpty(savefilepathname));
                return;
            }
            try
            {
                // The path and window title are set before anything is read, so they stay changed
                // even when a later step returns early or throws.
                savefilepathname = filename;
                // The title is the part after the last separator, with one substring removed from
                // it.
                this.Text = filename.Substring(filename.LastIndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(5988)) + 1).Replace(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76246), "");

                byte[] buffer;
                byte[] buffer2;
                int num2;
                // buffer3 stays null unless the header reports a non-zero length for the
                // compressed row-index block; the decompress step further down is skipped while it
                // is null.
                byte[] buffer3 = null;
                int nLen = 0;
                // Every read below is sequential on this stream, so the order of the struct reads
                // must match the file layout exactly.
                using (FileStream f = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    f.Seek(0, SeekOrigin.Begin);

                    //读取文件头
                    int tmpLen = Marshal.SizeOf(typeof(CommonClass.file_Head));
                    // The header is read as raw bytes and marshalled into file_Head through
                    // unmanaged memory sized by Marshal.SizeOf.
                    buffer = new byte[tmpLen];
                    f.Read(buffer, 0, buffer.Length);
                    CommonClass.file_Head tmp1 = new CommonClass.file_Head();
                    IntPtr tmp2 = Marshal.AllocHGlobal(tmpLen);
                    Marshal.Copy(buffer, 0, tmp2, tmpLen);
                    tmp1 = (CommonClass.file_Head)Marshal.PtrToStructure(tmp2, typeof(CommonClass.file_Head));
                    Marshal.FreeHGlobal(tmp2);

                    // With no printer named on the command line, the printer comes from the file
                    // header, matched against the installed driver list.
                    if (string.IsNullOrEmpty(CommonClass.printernameCMD))
                    {
                        _PrinterName = tmp1.printername;
                        _PrinterDpi = tmp1.printerDPI;
                        // A stored DPI of zero or less falls back to 600.
                        if (_PrinterDpi <= 0)
                        {
                            _PrinterDpi = 600;
                        }
                        jFnBRv2u9j = _PrinterDpi;
                        int index = 0;
                        List<CommonClass.PrinterDriverINFO> Printerdriverlist = CommonClass.printerdriverlist;
                        if (Printerdriverlist.Count > 0)
                        {
                            bool isSame = false;
                            bool isSingle = false;
                            bool isOn = false;
                            for (int i = 0; i < Printerdriverlist.Count; i++)
                            {
                                // First choice is an installed printer whose name exactly equals
                                // the one saved in the file.
                                if (string.Compare(Printerdriverlist[i].printername, _PrinterName) == 0)
                                {
                                    index = i;
                                    isSame = true;
                                    break;
                                }
                            }
                            if (!isSame)
                            {
                                for (int i = 0; i < Printerdriverlist.Count; i++)
                                {
                                    // Without a name match, the first printer whose status
                                    // contains either of two status strings is taken.
                                    if (Printerdriverlist[i].printerstatus.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(61516)) != -1 || Printerdriverlist[i].printerstatus.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(61500)) != -1)
                                    {
                                        index = i;
                                        isOn = true;
                                        break;
                                    }
                                }
                                if (!isOn)
                                {
                                    for (int i = 0; i < Printerdriverlist.Count; i++)
                                    {
                                        // Next comes the first printer with the same DPI as the
                                        // file; if none matches, index 0 is used. So with a
                                        // non-empty list a printer is always chosen.
                                        if (Printerdriverlist[i].printerdpi == _PrinterDpi)
                                        {
                                            index = i;
                                            isSingle = true;
                                            break;
                                        }
                                    }
                                    if (!isSingle)
                                    {
                                        index = 0;
                                    }
                                }
                            }

                            // The chosen driver's own name, DPI, port and status replace the file
                            // values, so _PrinterDpi can differ from jFnBRv2u9j.
                            _PrinterName = Printerdriverlist[index].printername;
                            _PrinterDpi = Printerdriverlist[index].printerdpi;
                            _PrinterPort = Printerdriverlist[index].printerport;
                            _PrinterStatus = Printerdriverlist[index].printerstatus;
                            // The list entry is read, given the file's speed, darkness and gap
                            // settings, and written back at the same index.
                            CommonClass.PrinterDriverINFO item = CommonClass.printerdriverlist[index];
                            item.printSpeed = tmp1.printSpeed;
                            item.printDarkness = tmp1.printDarkness;
                            item.labelhavegap = tmp1.labelhavegap;
                            CommonClass.printerdriverlist[index] = item;
                        }
                        else
                        {
                            if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                            {
                                MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(78060), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(78100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(78116), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(78200), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            // An empty driver list shows an error and returns inside the using
                            // block, so no objects or settings past the header are loaded.
                            return;
                        }
                    }
                    else
                    {
                        _PrinterName = CommonClass.printernameCMD;
                        // A printer named on the command line must be installed;
                        // GetPrinterDriverInfo returning an entry whose printername is null aborts
                        // the load.
                        CommonClass.PrinterDriverINFO info1 = CommonClass.GetPrinterDriverInfo(_PrinterName);
                        if (info1.printername == null)
                        {
                            MessageBox.Show(_PrinterName + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(79232), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(79258), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        _PrinterDpi = info1.printerdpi;
                        // Here _PrinterDpi is the installed driver's DPI, while jFnBRv2u9j keeps
                        // the DPI stored in the file.
                        jFnBRv2u9j = tmp1.printerDPI;
                    }
                    // num2 is the byte length of the serialized object list, read further down.
                    num2 = tmp1.LabelObjectListLength;
                    _PrintSpeed = tmp1.printSpeed;
                    _PrintDarkness = tmp1.printDarkness;
                    _LabelHaveGap = tmp1.labelhavegap;
                    _LabelWidth = tmp1.labelwidth;
                    _LabelHeight = tmp1.labelheight;
                    _LabelColumnGap = tmp1.labelcolumngap;
                    _LabelRowGap = tmp1.labelrowgap;
                    _LabelColumnNum = tmp1.labelcolumnnum;
                    _LabelRowNum = tmp1.labelrownum;
                    _LeftOffset = tmp1.leftoffset;
                    _TopOffset = tmp1.topoffset;
                    _PageLeftEdges = tmp1.pageleftedges;
                    _PageStartLocation = tmp1.pagestartlocation;
                    _PageLabelOrder = tmp1.pagelabelorder;

                    try
                    {
                        // The six fields get default strings first, so a missing field in the
                        // header keeps its default.
                        string p0 = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3656);
                        string p1 = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3656);
                        string p2 = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3656);
                        string p3 = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3656);
                        string p4 = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(1942);
                        string p5 = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3656);
                        if (string.Compare(tmp1.fileversion, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(79288)) > 0)
                        {
                            string[] par = tmp1.copyright.Split(new string[]{agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(7268)}, StringSplitOptions.RemoveEmptyEntries);
                            if (par.Length > 0)
                            {
                                p0 = par[0];
                            }
                            if (par.Length > 1)
                            {
                                p1 = par[1];
                            }
                            if (par.Length > 2)
                            {
                                p2 = par[2];
                            }
                            if (par.Length > 3)
                            {
                                p3 = par[3];
                            }
                            if (par.Length > 4)
                            {
                                p4 = par[4];
                            }
                            if (par.Length > 5)
                            {
                                p5 = par[5];
                            }

                        }
                        else
                        {
                            // Legacy layout: 24 characters cut into widths 5, 5, 1, 4, 4, 5 for
                            // print count, copy count, page direction, current row, right edge and
                            // row-index length.
                            p0 = tmp1.copyright.Substring(0, 5);
                            p1 = tmp1.copyright.Substring(5, 5);
                            p2 = tmp1.copyright.Substring(10, 1);
                            p3 = tmp1.copyright.Substring(11, 4);
                            p4 = tmp1.copyright.Substring(15, 4);
                            p5 = tmp1.copyright.Substring(19, 5);
                        }
                        // Each field is hexadecimal, so "0000A" gives a print count of 10.
                        fXf4C8ly91 = System.Convert.ToInt32(p0, 16);
                        Tij4HaBhoZ = System.Convert.ToInt32(p1, 16);
                        _PageDirection = System.Convert.ToInt16(p2, 16);
                        _currentRow = System.Convert.ToInt32(p3, 16);
                        try
                        {
                            int n = System.Convert.ToInt32(p4, 16);
                            // The right edge is stored in hundredths, for example "03E8" is 1000
                            // and gives 10.0.
                            _PageRightEdges = (float)n/100f;
                        }
                        catch
                        {
                            // A right edge or row-index length that cannot be parsed becomes 0.
                            // With a length of 0, no row-index block is read.
                            _PageRightEdges = 0;
                        }
                        try
                        {
                            nLen = System.Convert.ToInt32(p5, 16);
                        }
                        catch
                        {
                            nLen = 0;
                        }

                    }
                    catch (Exception er)
                    {
                        // Any other parse failure is swallowed, keeping whatever values were
                        // assigned before it.
                        string s = er.Message;
                    }

                    if (!CommonClass.UsePrinterNoDriver)
                    {
                        // Without the no-driver mode, the default paper of the chosen printer is
                        // set using the page direction just parsed.
                        SetPrinterDefaultPaper(_PrinterName, _PageDirection);
                    }

                    tmpLen = Marshal.SizeOf(typeof(CommonClass.Database_INFO));
                    byte[] data3 = new byte[tmpLen];
                    f.Read(data3, 0, tmpLen);
                    IntPtr intPtr2 = Marshal.AllocHGlobal(tmpLen);
                    Marshal.Copy(data3, 0, intPtr2, tmpLen);
                    _databaseInfo = (CommonClass.Database_INFO)Marshal.PtrToStructure(intPtr2, typeof(CommonClass.Database_INFO));
                    Marshal.FreeHGlobal(intPtr2);

                    buffer2 = new byte[num2];
                    // The object bytes are kept raw here and deserialized after the stream is
                    // closed.
                    f.Read(buffer2, 0, num2);

                    tmpLen = Marshal.SizeOf(typeof(CommonClass.PrintProperty));
                    byte[] data4 = new byte[tmpLen];
                    // Print properties are applied only if at least 36 bytes could be read, so a
                    // file that ends early keeps the header values.
                    if (f.Read(data4, 0, tmpLen) >= 36)
                    {
                        IntPtr intPtr3 = Marshal.AllocHGlobal(tmpLen);
                        Marshal.Copy(data4, 0, intPtr3, tmpLen);
                        CommonClass.PrintProperty file_Property = new CommonClass.PrintProperty();
                        file_Property = (CommonClass.PrintProperty)Marshal.PtrToStructure(intPtr3, typeof(CommonClass.PrintProperty));
                        Marshal.FreeHGlobal(intPtr3);


                        // Counts of zero or less leave the values parsed from the header in place.
                        if (file_Property.printnum > 0)
                        {
                            fXf4C8ly91 = file_Property.printnum;
                        }
                        if (file_Property.copynum > 0)
                        {
                            Tij4HaBhoZ = file_Property.copynum;
                        }

                        // The record index is taken unconditionally, overwriting the row parsed
                        // from the header.
                        _currentRow = file_Property.currentDatabaseRecordIndex;
                        igE46BuBOE = file_Property.renewvar;
                        IaN4kD5iot = file_Property.reverse;
                        Qf44REY9Ga = file_Property.copynumfromdatabase;
                        vhI49Wx7pr = file_Property.databasefield;
                    }
                    tmpLen = Marshal.SizeOf(typeof(CommonClass.Database_ODBC));
                    byte[] data2 = new byte[tmpLen];
                    f.Read(data2, 0, tmpLen);
                    IntPtr ptr4 = Marshal.AllocHGlobal(tmpLen);
                    Marshal.Copy(data2, 0, ptr4, tmpLen);
                    _databaseOdbc = (CommonClass.Database_ODBC)Marshal.PtrToStructure(ptr4, typeof(CommonClass.Database_ODBC));
                    Marshal.FreeHGlobal(ptr4);

                    if (nLen > 0)
                    {
                        // The row-index block is the last item read, and only when the header gave
                        // a positive length.
                        buffer3 = new byte[nLen];
                        f.Read(buffer3, 0, nLen);
                    }


                }

                _labelObjects.Clear();
                // The list is replaced by the deserialized one, so the Clear only affects the
                // previous list instance.
                _labelObjects = (List<LabelObject>)Datadeserialize(buffer2);
                foreach (LabelObject labelobject in _labelObjects)
                {
                    // XfC4Nxx5fd ends up as the largest object id in the document.
                    if (XfC4Nxx5fd < labelobject.id)
                    {
                        XfC4Nxx5fd = labelobject.id;
                    }

                    // Objects whose name starts with this prefix are counted in j5o4xE8EIa. Those
                    // flagged ReadIDOnly also copy their read settings to the form.
                    if (labelobject.ObjectName.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73858)))
                    {
                        j5o4xE8EIa++;
                        if (labelobject.ReadIDOnly)
                        {
                            // The settings are clamped: encoder and read types and module power
                            // are at least 0, error count at least 1, timeout at least 100, so a
                            // stored timeout of 50 becomes 100.
                            gVK4KXgHgx = labelobject.RFIDEncodertype < 0 ? 0 : labelobject.RFIDEncodertype;
                            wZy4eerOXY = labelobject.ReadIDOnly_type < 0 ? 0 : labelobject.ReadIDOnly_type;
                            YO34tRjf03 = labelobject.RFIDerrortimes < 1 ? 1 : labelobject.RFIDerrortimes;
                            op548OUmre = labelobject.HFmodulepower < 0 ? 0 : labelobject.HFmodulepower;
                            Cvi4gBR9Vo = labelobject.ReadIDTimeout < 100 ? 100 : labelobject.ReadIDTimeout;
                            gBb4bYfbST = labelobject.ReadIDSave2File;
                            hqX40UK26D = labelobject.ReadIDSave2File_path;
                        }
                    }

                    // Document parameters from the command line are parsed into a two-column
                    // table. That table is rebuilt for every object.
                    if (!string.IsNullOrEmpty(CommonClass.docparametersCMD))
                    {
                        try
                        {
                            DataTable dt = new DataTable(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(79300));
                            List<string> list = new List<string>();
                            // Without the pair separator, the whole string is treated as a single
                            // pair.
                            if (CommonClass.docparametersCMD.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59770)) != -1)
                            {
                                string[] a = CommonClass.docparametersCMD.Split(new string[]{agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59770)}, StringSplitOptions.RemoveEmptyEntries);
                                for (int n = 0; n < a.Length; n++)
                                {
                                    list.Add(a[n]);
                                }
                            }
                            else
                            {
                                list.Add(CommonClass.docparametersCMD);
                            }
                            if (list.Count > 0)
                            {
                                dt.Rows.Clear();
                                dt.Columns.Clear();

                                dt.Columns.Add(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(78036));
                                dt.Columns.Add(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(79324));

                                for (int n = 0; n < list.Count; n++)
                                {
                                    // Pairs without the key/value separator are skipped. For other
                                    // pairs only the first two pieces are used, one for each
                                    // column.
                                    if (list[n].IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(79338)) != -1)
                                    {
                                        string[] str = list[n].Split(new string[]{agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(79338)}, StringSplitOptions.None);
                                        dt.Rows.Add(str[0],str[1]);
                                    }
                                }
                            }

                            // Each of three filters looks up one row and, if its value is
                            // non-empty, sets one of the object's three password strings.
                            DataRow[] dataRow = dt.Select(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(79346));
                            if (dataRow.Length > 0)
                            {
                                object a =dataRow[0][agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(79324)];
                                if (a != null)
                                {
                                    string s = a.ToString();
                                    if (!string.IsNullOrEmpty(s))
                                    {
                                        labelobject.RFIDaccessnewpwd = s;
                                    }
                                }
                            }

                            dataRow = dt.Select(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(79386));
                            if (dataRow.Length > 0)
                            {
                                object a = dataRow[0][agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(79324)];
                                if (a != null)
                                {
                                    string s = a.ToString();
                                    if (!string.IsNullOrEmpty(s))
                                    {
                                        labelobject.RFIDaccessoldpwd = s;
                                    }
                                }
                            }

                            dataRow = dt.Select(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(79426));
                            if (dataRow.Length > 0)
                            {
                                object a = dataRow[0][agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(79324)];
                                if (a != null)
                                {
                                    string s = a.ToString();
                                    if (!string.IsNullOrEmpty(s))
                                    {
                                        labelobject.RFIDkillpwd = s;
                                    }
                                }
                            }

                            for (int i = 0; i < labelobject.Variables.Count; i++)
                            {
                                CommonClass.Variable v = labelobject.Variables[i];
                                // Variables with a share name take the value of the matching
                                // parameter row.
                                if (v.sharename.Length > 0)
                                {
                                    DataRow[] dr = dt.Select(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(79468) + v.sharename + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3938));
                                    if (dr.Length > 0)
                                    {
                                        object a = dr[0][agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(79324)];
                                        if (a != null)
                                        {
                                            string s = a.ToString();
                                            if(!string.IsNullOrEmpty(s))
                                            {
                                                // The variable is copied with CopyToObject and the
                                                // copy replaces the list entry, so v itself is never
                                                // modified.
                                                CommonClass.Variable v1 = (CommonClass.Variable)CopyToObject((object)v);
                                                v1.data = s;
                                                labelobject.Variables[i] = v1;
                                            }
                                        }
                                    }
                                }

                            }

                        }
                        catch (Exception er)
                        {
                            // A parameter error is reported for this object only; the loop goes on
                            // with the next object.
                            MessageBox.Show(er.Message, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(79488),MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
                // Command-line counts have the last word: header values, then print properties,
                // then these when positive.
                if (CommonClass.printnumCMD > 0)
                {
                    fXf4C8ly91 = CommonClass.printnumCMD;
                }
                if (CommonClass.copynumCMD > 0)
                {
                    Tij4HaBhoZ = CommonClass.copynumCMD;
                }

                if (buffer3 != null)
                {
                    // ZOutputStream from the zlib library, wrapping the output stream with no
                    // compression level, inflates the bytes written into it. finish flushes the
                    // remainder before the array is taken.
                    System.Func<byte[], byte[]> decompress = data =>
                    {
                        using (MemoryStream output = new MemoryStream())
                        {
                            using (ZOutputStream zipStream = new ZOutputStream(output))
                            {
                                zipStream.Write(data, 0, data.Length);
                                zipStream.finish();
                            }
                            return output.ToArray();
                        }
                    };
                    buffer3 = decompress(buffer3);
                    // The inflated bytes deserialize to the list of row indexes.
                    _rowIndexes = (List<int>)Datadeserialize(buffer3);
                }

                GetFileInfo(0);

                // The database is connected when the type is 2 or a database file name was saved.
                if (_databaseInfo.databasetype == 2 || !string.IsNullOrEmpty(_databaseInfo.databasefilename))
                {
                    SetDataBase();
                }

                // Once everything is loaded, objects are prepared, the design panel is redrawn and
                // jJ8BrehViy is called exactly as in the package branch.
                ObjectToOperate();
                _labelDesignPanel.Invalidate();
                jJ8BrehViy(u0x4IGjWeY || string.IsNullOrEmpty(savefilepathname));
            }
            catch (Exception ioe)
            {
                // Any failure in the load, including a short or malformed file, is reported in a
                // message box. Fields assigned before the failure keep their new values.
                MessageBox.Show(ioe.Message, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(79524),MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void PreviewLabel()
        {
            // Preview needs a Windows driver, so the no-driver mode only shows a message in the
            // current language and returns.
            if (CommonClass.UsePrinterNoDriver)
            {
                if (CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)))
                {
                    MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(79548), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(79578), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else
                {
                    MessageBox.Show(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(79608), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(79578), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            CommonClass.PrinterDriverINFO drv = CommonClass.GetPrinterDriverInfo(_PrinterName);
            // emI41cV4qX is reset to 0 before the preview prints any pages.
            emI41cV4qX = 0;
            List<LabelObject> labelobjlist = new List<LabelObject>();
            foreach (LabelObject obj in _labelObjects)
            {
                // The objects and the current row are snapshotted here. Whatever the preview's
                // page printing changes in them is undone after the dialog closes.
                labelobjlist.Add(obj.Clone());
            }
            int saveCurrentDatabaseRecordIndex = _currentRow;
            this.printDocument1.PrinterSettings.PrinterName = drv.printername;
            this.printDocument1.DocumentName = this.Text;

            // Page width in millimetres is the edges plus all columns and the gaps between them.
            // Height is all rows plus their gaps; no gap is added for a single row or column.
            float w = _PageLeftEdges + _PageRightEdges + _LabelWidth * _LabelColumnNum + _LabelColumnGap * (_LabelColumnNum - 1);
            float h = _LabelHeight * _LabelRowNum + _LabelRowGap * (_LabelRowNum - 1);
            if (drv.pageDirection == pageDirectionType.LANDSCAPE)
            {
                // Millimetres become hundredths of an inch, rounded. For example, w = 1 + 1 + 50×2
                // + 2×1 = 104 mm gives 100×104/25.4 + 0.5 = 409.9, which truncates to 409.
                // Landscape swaps the width and height arguments.
                PaperSize pgsize = new PaperSize(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(79694), (int)(100 * h / 25.4f + 0.5f), (int)(100 * w / 25.4f + 0.5f));
                this.printDocument1.DefaultPageSettings.Landscape = true;
                // RawKind is set to a fixed value on both orientations before the size is
                // assigned.
                pgsize.RawKind = 289;
                this.printDocument1.DefaultPageSettings.PaperSize = pgsize;
            }
            else
            {
                PaperSize pgsize = new PaperSize(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(79694), (int)(100 * w / 25.4f + 0.5f), (int)(100 * h / 25.4f + 0.5f));
                this.printDocument1.DefaultPageSettings.Landscape = false;
                pgsize.RawKind = 289;
                this.printDocument1.DefaultPageSettings.PaperSize = pgsize;
            }

            if (IaN4kD5iot)
            {
                // When the reverse flag from the print properties is set, the page is rotated
                // right twice before previewing.
                SetPageRotate_right();
                SetPageRotate_right();
            }

            PrintPreviewDialog dlg = new PrintPreviewDialog();
            // The preview's toolbar is taken as the second control. If that control is not a
            // ToolStrip, the item is left visible.
            ToolStrip ts = dlg.Controls[1] as ToolStrip;
            if (ts != null)
            {
                ts.Items[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(79728)].Visible = false;
            }
            dlg.Document = this.printDocument1;
            dlg.WindowState = FormWindowState.Maximized;
            // Mono's preview leaves its own (preview) print controller on the document; .NET puts the
            // document's back, so a driver print after a preview reaches the printer.
            PrintController controller = this.printDocument1.PrintController;
            dlg.ShowDialog();
            this.printDocument1.PrintController = controller;

            // The live objects are replaced by fresh clones of the snapshot, so the snapshot list
            // itself is never shared with the form.
            _labelObjects.Clear();
            foreach (LabelObject labelobj in labelobjlist)
            {
                _labelObjects.Add(labelobj.Clone());
            }
            // Restoring the row means the next print starts from the same record as before the
            // preview.
            _currentRow = saveCurrentDatabaseRecordIndex;
            _labelDesignPanel.Invalidate();
        }
    }
}
