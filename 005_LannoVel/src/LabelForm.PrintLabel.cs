/*
 * Runs one print job for the label being edited. An optional settings dialog can store the
 * settings and print, store them and preview, or cancel. The method then sorts the printer port
 * into USB, network or other in static CommonClass flags, snapshots the label objects, and picks
 * one of six routes: a raw command buffer to the printer, a command saved to file, a per-pass
 * command loop with optional RFID reads and printer replies, batched driverless sends on a worker
 * thread, batched XPS sends, or a PrintDocument job. In the loops, CommonClass.cancelprint is the
 * shared stop signal. At the end, unless renewal is on, the label objects and record index are
 * restored from the snapshot.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.IO.Compression;
using System.Globalization;
using System.Threading;
using System.Data;
using System.Media;

namespace LannoVel
{
    public partial class LabelForm : Form, mainForm.IMergeToolStrip
    {
        /// <summary>
        /// printpreview only seeds the dialog. needshowform chooses between the dialog path, which
        /// can also end in a preview or in no print, and a direct print that starts at record 1
        /// with renewal off. The whole job runs inside this call, waiting through Delay calls, and
        /// only returns once every send has finished, failed or been cancelled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PrintLabel(bool printpreview, bool needshowform)
        {
            if (needshowform)
            {
                 // The dialog is seeded from the current fields. RecordNum is the row count of
                 // LabelDatabase, or 0 when there is no database.
                 PrintPropertyForm printpropertyform = new PrintPropertyForm();
                printpropertyform.PrintPreview = printpreview;
                printpropertyform.PrinterName = printername;
                printpropertyform.PrinterPort = printerport;
                printpropertyform.PrinterDpi = printerdpi;
                // LastPrinterDpi keeps the dpi in force before the dialog, even if the user
                // changes printerdpi in it.
                LastPrinterDpi = printerdpi;
                printpropertyform.PrintNum = printnum;
                printpropertyform.CopyNum = copynum;
                if (LabelDatabase != null)
                {
                    printpropertyform.RecordNum = LabelDatabase.Rows.Count;
                }
                else
                {
                    printpropertyform.RecordNum = 0;
                }
                printpropertyform.RenewVar = needrenew;
                printpropertyform.Reverse = reverse;
                printpropertyform.PrintToFile = printtofile;
                printpropertyform.PrintToPrinter = printtoprinter;
                printpropertyform.RecordIndex = recordindex;
                printpropertyform.LabelDatabase = LabelDatabase;
                printpropertyform.CopyNumFromDatabase = copynumfromdatabase;
                printpropertyform.DatabaseField = databasefield;
                printpropertyform.PageDirection = pagedirection;
                printpropertyform.ShowDialog();
                // Yes copies back every setting, including renewal and the file/printer switches,
                // rebuilds the page size and redraw, then falls through to the print code below.
                if (printpropertyform.DialogResult == DialogResult.Yes)
                {
                     printername = printpropertyform.PrinterName;
                    printerport = printpropertyform.PrinterPort;
                    printerdpi =  printpropertyform.PrinterDpi;
                    printerstatus = printpropertyform.PrinterStatus;
                    pagedirection = printpropertyform.PageDirection;
                    printnum = printpropertyform.PrintNum;
                    copynum = printpropertyform.CopyNum;
                    needrenew = printpropertyform.RenewVar;
                    reverse = printpropertyform.Reverse;
                    printtofile = printpropertyform.PrintToFile;
                    printtoprinter = printpropertyform.PrintToPrinter;
                    copynumfromdatabase = printpropertyform.CopyNumFromDatabase;
                    databasefield = printpropertyform.DatabaseField;
                    recordindex = printpropertyform.RecordIndex;
                    fixcolordirection = 0;
                    ChangePageSize();
                    // forcerefreshdraw is set before the draw-size call and the invalidation, so
                    // it is already true when they run.
                    forcerefreshdraw = true;
                    SetlabeldrawsizeDelegate(true);
                    InvalidateMyRegion();
                }
                else if (printpropertyform.DialogResult == DialogResult.Retry)
                {
                    // Retry copies back a subset: needrenew, printtofile and printtoprinter are
                    // left as they were. It then previews and returns without printing.
                    printername = printpropertyform.PrinterName;
                    printerport = printpropertyform.PrinterPort;
                    printerdpi = printpropertyform.PrinterDpi;
                    printerstatus = printpropertyform.PrinterStatus;
                    pagedirection = printpropertyform.PageDirection;
                    printnum = printpropertyform.PrintNum;
                    copynum = printpropertyform.CopyNum;
                    reverse = printpropertyform.Reverse;
                    copynumfromdatabase = printpropertyform.CopyNumFromDatabase;
                    databasefield = printpropertyform.DatabaseField;
                    recordindex = printpropertyform.RecordIndex;
                    fixcolordirection = 0;
                    ChangePageSize();
                    InvalidateMyRegion();

                    PreviewLabel();
                    return;
                }
                else
                {
                    // Any other result, including closing the dialog, returns with every setting
                    // unchanged; only LastPrinterDpi was written.
                    return;
                }
            }
            else
            {
                // A print without the dialog always starts at record 1 with renewal off. Because
                // needrenew is false, the end of the method restores the label objects and
                // recordindex.
                needrenew = false;
                recordindex = 1;
                fixcolordirection = 0;
            }
            // In driverless mode the printer entry comes from the stored list at the selected
            // index. Otherwise it is looked up by printer name.
            CommonClass.PrinterDriverINFO printerinfo = default(CommonClass.PrinterDriverINFO);
            if (CommonClass.UsePrinterNoDriver)
            {
                printerinfo = CommonClass.printerdriverlist[CommonClass.printerdriverlistindex];
            }
            else
            {
                printerinfo = CommonClass.GetPrinterDriverInfo(printername);
            }
            // Ports are sorted by prefix. For example "USB001" marks a USB printer, while "COM1",
            // "LPT1", a "\\" share path or a port starting with "192.168." or "10." clears both
            // flags. Any other port name is resolved through GetPortIPaddress, and only a
            // non-empty result marks a network printer. The ordinary-command branch below reads
            // these flags.
            if (printerport.StartsWith("USB"))
            {
                CommonClass.isUSBPrinter = true;
                CommonClass.isNetPrinter = false;
                CommonClass.NetPrinterIP = "";
            }
            else if (printerport.StartsWith("COM") || printerport.StartsWith("LPT")|| printerport.StartsWith("\\\\")|| printerport.StartsWith("192.168.")|| printerport.StartsWith("10."))
            {
                CommonClass.isUSBPrinter = false;
                CommonClass.isNetPrinter = false;
                CommonClass.NetPrinterIP = "";
            }
            else
            {
                string netprinterip = CommonClass.GetPortIPaddress(printerport);
                if (string.IsNullOrEmpty(netprinterip))
                {
                    CommonClass.isUSBPrinter = false;
                    CommonClass.isNetPrinter = false;
                    CommonClass.NetPrinterIP = "";
                }
                else
                {
                    CommonClass.isUSBPrinter = false;
                    CommonClass.isNetPrinter = true;
                    CommonClass.NetPrinterIP = netprinterip;
                }
            }
            // Each object is cloned, so the print pass can change label contents without touching
            // the snapshot. The snapshot is cloned again when it is restored at the end.
            List<LabelObject> oldlabelobject = new List<LabelObject>(); //保存需复制
            foreach (LabelObject f in labelobject)
            {
                oldlabelobject.Add(f.Clone());
            }
            // The record index is taken after the dialog or direct-print reset, so a restore
            // returns to the value this print started from.
            int oldrecordindex;
            oldrecordindex = recordindex;
            // This pair of calls is matched by the pair at the end of the method. A return added
            // between here and there would skip that matching pair and the label restore.
            if (reverse)
            {
                SetPageRotate_right();
                SetPageRotate_right();
            }
            // One buffer from GeneratePtouchCommand is sent whole. A null buffer sends nothing and
            // shows no message. A false return from either send call is treated as the failure
            // case.
            if (printtoprinter)
            {
                byte[] bytsBLabel=null;
                bytsBLabel = GeneratePtouchCommand(printerinfo);

                if (bytsBLabel != null)
                {
                    bool bHasPrinterErr = false;
                    if (CommonClass.UsePrinterNoDriver)
                    {
                        bHasPrinterErr = PrinterClass.SendBytestoPrinterNoDriver(printerinfo.printerdevpath, bytsBLabel, false);
                    }
                    else
                    {
                        bHasPrinterErr = PrinterClass.SendBytesToPrinter(printerinfo.printername, bytsBLabel, this.Text, false);
                    }

                    if (!bHasPrinterErr)
                    {
                        if (CommonClass.LannoVelLanguage.StartsWith("ZH"))
                        {
                            MessageBox.Show("打印错误，请连接打印机并选择正确的打印机型号！");
                        }
                        else
                        {
                            MessageBox.Show("print error，make sure printer is connected and printer model is correct！");
                        }
                    }

                }
            }
            else if (printtofile)
            {
                // Saving to file takes the same printer entry and sends nothing to the printer.
                SaveCommandAsLabel(printerinfo);
            }
            else if (printercommandtype > 0)
            {
                #region 普通打印
                // The RFID flags are recomputed on every call. An object whose name starts with
                // "RFIDLabelObject" counts as a read object when ReadIDOnly is set, as the write
                // type when its encoder type is 0 and the other type otherwise. Without ReadIDOnly
                // it only sets NeedVerify.
                hasrfidobject = false;
                hasRFIDwriteobject = false;
                NeedVerify = false;
                foreach (LabelObject tLabelObject in labelobject)
                {
                    if (tLabelObject.ObjectName.StartsWith("RFIDLabelObject"))
                    {
                        if (tLabelObject.ReadIDOnly)
                        {
                            if(tLabelObject.RFIDEncodertype==0)
                            hasRFIDwriteobject = true;
                            else
                            hasrfidobject = true;
                            // When several such objects exist, rfidprocess comes from the last one
                            // in list order.
                            rfidprocess = tLabelObject.ReadIDProcess;
                        }
                        else
                            NeedVerify = true;
                    }
                }
                // A label holding both RFID types stops here, before the progress form is shown
                // and before any data is sent.
                if (hasrfidobject && hasRFIDwriteobject)
                {
                    if (CommonClass.LannoVelLanguage.StartsWith("ZH"))
                    {
                        MessageBox.Show("标签类型不匹配：只支持设置一种类型的标签,请删除重新建立新标签!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show("Tag type does not match：Only one type of tag can be set, please delete and create a new tag!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    return;
                }
                if (hasrfidobject || hasRFIDwriteobject)
                {
                    // The RFID path needs a chosen output item. rfidresultindex of -1 stops the
                    // print with a message.
                    if (rfidresultindex == -1)
                    {
                        if (CommonClass.LannoVelLanguage.StartsWith("ZH"))
                        {
                            MessageBox.Show("至少要设置一个返回输出项目!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            MessageBox.Show("At least one return output item must be set!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }

                        return;
                    }
                    CommonClass.needCheckStatus = false;
                }
                CommonClass.needCheckStatus = false;
                Delay(100);

                #region 第一步:生成打印数据
                List<byte> labelcommand = new List<byte>();
                bool reload;
                reload = true;

                // The progress form is shown modeless and on top. It is closed after the loop
                // unless it has already been disposed.
                GeneratePrintDataForm generateprintdataform = new GeneratePrintDataForm();
                generateprintdataform.PrintNum = printnum;
                generateprintdataform.TopMost = true;
                generateprintdataform.Show();

                // The count is reset and cancelprint is cleared before the loop. Every failure
                // below sets cancelprint, and the loop condition checks it on each pass.
                CommonClass.currentprintnum = 0;
                CommonClass.cancelprint = false;
                #region 第二步:发送打印数据到打印机 netprinter必须单线程
                {
                    int copysindex = 1;
                    int waitingcounter = 0;
                    Delay(100);
                    #region 启动网络服务器
                    if (CommonClass.isNetPrinter)
                    {
                        // For network printers, a local address for the reply server comes from
                        // getIP. An empty address cancels the job before anything is sent.
                        CommonClass.serverIP= getIP(CommonClass.NetPrinterIP);
                        if (string.IsNullOrEmpty(CommonClass.serverIP))
                        {
                            MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("ZH")?"因无法访问网络打印机 "+ CommonClass.NetPrinterIP : "Cannot acess the printer on IP: " + CommonClass.NetPrinterIP, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            CommonClass.cancelprint = true;
                            return;
                        }
                        // The first free local TCP port wins. For example, if serverPort 9100 is
                        // busy and 9101 is free, 9101 is used. The value stays in CommonClass, so
                        // the next job starts probing from 9101. Going past 65535 returns with a
                        // message.
                        while (TcpPortInUse(CommonClass.serverPort))
                        {
                            CommonClass.serverPort = CommonClass.serverPort + 1;
                            if (CommonClass.serverPort > 65535)
                            {
                                MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("ZH")?"因无法访问网络打印端口 "+ CommonClass.NetPrinterPort : "Cannot acess the printer port " + CommonClass.NetPrinterPort, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                        }
                    }
                    #endregion

                    int rfidretrycount = 0;
                    inprinting = true;
                    // Each pass produces one command from CreatePrintCommand. The loop ends when
                    // its reload output comes back false or a failure sets cancelprint.
                    while (reload && !CommonClass.cancelprint)
                    {
                        // A printer that is not ready ends the loop without setting cancelprint,
                        // so recordindex is not stepped back below.
                        if (!CheckPrinterReady())
                        {
                            break;
                        }
                        if (hasrfidobject || hasRFIDwriteobject)
                        {
                            if (hasRFIDwriteobject)
                            {
                                ReadRFIDEncoder();
                            }
                            if (hasrfidobject)
                            {
                                ReadRFID();
                            }
                            // rfidretrycount counts consecutive empty reads and resets on any
                            // successful read. An empty read below the limit does not skip the
                            // pass: the label is still generated and sent.
                            if (string.IsNullOrEmpty(rfidsinglereadedid))
                            {
                                rfidretrycount++;//重试读取RFID
                            }
                            else
                            {
                                rfidretrycount = 0;
                                try
                                {
                                    // Process 1 reverses the order of hex byte pairs. For
                                    // "A1B2C3D4", j is 4 and the loop takes the substrings at 6,
                                    // 4, 2 and 0, giving "D4C3B2A1". IDs shorter than 4 characters
                                    // pass through unchanged in every mode.
                                    if (rfidprocess == 1)
                                    {
                                        if (rfidsinglereadedid.Length >= 4)
                                        {
                                            int j = rfidsinglereadedid.Length / 2;
                                            string reverSinglereadId = "";
                                            for (int i = 1; i <= j; i++)
                                            {
                                                reverSinglereadId += rfidsinglereadedid.Substring((j - i) * 2, 2);
                                            }
                                            rfidsinglereadedid = reverSinglereadId;
                                        }
                                    }
                                    else if (rfidprocess == 2)
                                    {
                                        if (rfidsinglereadedid.Length >= 4)
                                        {
                                            // Process 2 reads the ID as hex and writes it as
                                            // decimal, so "00FF" becomes "255". Non-hex characters
                                            // throw FormatException, and more than 16 hex digits
                                            // can overflow Int64. Both are caught below.
                                            long tagDecId = Int64.Parse(rfidsinglereadedid, NumberStyles.HexNumber);
                                            rfidsinglereadedid = tagDecId.ToString();
                                        }
                                    }
                                    else if (rfidprocess == 3)
                                    {
                                        if (rfidsinglereadedid.Length >= 4)
                                        {
                                            int j = rfidsinglereadedid.Length / 2;
                                            string reverSinglereadId = "";
                                            for (int i = 1; i <= j; i++)
                                            {
                                                reverSinglereadId += rfidsinglereadedid.Substring((j - i) * 2, 2);
                                            }
                                            // Process 3 combines the two steps: "0100" is first
                                            // reversed to "0001" and then converted to "1".
                                            long temp1 = Int64.Parse(reverSinglereadId, NumberStyles.HexNumber);
                                            rfidsinglereadedid = temp1.ToString();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A conversion failure cancels the job and leaves the loop
                                    // before this pass's label is generated.
                                    MessageBox.Show(ex.Message, "RFID处理错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    CommonClass.cancelprint = true;
                                    break;
                                }

                                // The ID is appended to the output file only when the option is on
                                // and both the file name and the form text are non-empty. A write
                                // failure only shows a message, and printing carries on.
                                if (savervoutput && filenametosaverv.Length > 0 && this.Text.Length > 0)
                                {
                                    try
                                    {
                                        using (StreamWriter sw = new StreamWriter(filenametosaverv, true))
                                        {
                                            // The header row is written only while
                                            // CommonClass.currentprintnum is still 0.
                                            if (CommonClass.currentprintnum == 0)
                                            {
                                                sw.WriteLine("printfile,index,RFID,date,time");
                                            }
                                            // Each row holds the form text, a 1-based index from
                                            // uidindex, the ID, and the current-culture short date
                                            // and time. With uidindex 0 the index written is "1".
                                            sw.WriteLine(this.Text + "," + (uidindex + 1).ToString() + "," + rfidsinglereadedid + "," + DateTime.Now.ToShortDateString() + "," + DateTime.Now.ToShortTimeString());
                                            uidindex++;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show(ex.Message, "保存RV输出数据错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                }
                            }
                            // For example, with maxrfidretry at 3, the third empty read in a row
                            // cancels the job.
                            if (rfidretrycount >= maxrfidretry)
                            {
                                MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("ZH")?"在 "+rfidretrycount.ToString()+" 次循环中,无读卡器返回结果，请确认读写器是否正确连接到电脑USB口或串口": "In Loop round "+rfidretrycount.ToString()+", no Reader returned RFID data !make sure device is connected to USB port or COM port correctly", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                CommonClass.cancelprint = true;
                                break;
                            }
                        }

                        waitingcounter++;
                        Delay(10);
                        // The command is built after the RFID step, so it is built after
                        // rfidsinglereadedid has been updated on this pass.
                        byte[] iisingleprintcommand = CreatePrintCommand(printerinfo, out reload);

                        #region 复制命令
                        if (CommonClass.isNetPrinter)
                        {
                            // For RFID jobs, a new listener is bound on each pass to the probed
                            // server port, before the label is sent, so the printer's reply cannot
                            // arrive before anyone is listening.
                            System.Net.Sockets.TcpListener serverlistener = null;
                            if (hasrfidobject || hasRFIDwriteobject)
                            {
                                serverlistener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Parse(CommonClass.serverIP), CommonClass.serverPort);
                                serverlistener.Start();
                                if (ZMPCL.ZM_NetConnect(CommonClass.NetPrinterIP, CommonClass.NetPrinterPort) == 0)
                                {
                                    StringBuilder replayback = new StringBuilder();
                                    // The command text is "ESCZ" followed by the server port, a
                                    // comma, the server IP and ",*". It is sent over a separate
                                    // ZMPCL connection. A non-zero send result cancels the job.
                                    replayback.Append("ESCZ" + CommonClass.serverPort + "," + CommonClass.serverIP + ",*");
                                    if (ZMPCL.ZM_NetSendData(replayback, replayback.Length) != 0)
                                    {
                                        MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("ZH")?"网络打印机没有响应告诉标签الnet模块RFID服务器地址的命令.返回值=" + replayback.ToString():"The print server has not responded the command to the printer's net module in telling the RFID server address. Return value = " + replayback.ToString(), "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        CommonClass.cancelprint = true;
                                        CommonClass.cancelprint = true;
                                        break;
                                    }
                                    ZMPCL.ZM_NetCloseConnect();
                                }
                                else
                                {
                                    MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("ZH")?"不能连接到网络打印机:" + CommonClass.NetPrinterIP.ToString() + ",请确认网络打印机连接上无线或有线网络并返回连接结果": "Can not connect with network printer: " + CommonClass.NetPrinterIP.ToString() + ",please make sure the network printer connects with the wired / wireless network and return the connection result", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    CommonClass.cancelprint = true;
                                    break;
                                }
                            }
                            // The job name is the form text plus the pass number, for example
                            // "Label1:1" and then "Label1:2". copysindex only advances after a
                            // successful send.
                            if (PrinterClass.SendBytesToPrinter(printername, iisingleprintcommand, this.Text + ":" + copysindex.ToString(), true))
                            {
                                copysindex++;
                                waitingcounter = 0;
                                if (hasrfidobject || hasRFIDwriteobject)
                                {
                                    if (serverlistener != null)
                                    {
                                        // Waits, keeping the UI responsive, until the printer
                                        // connects back or the job is cancelled.
                                        while (!serverlistener.Pending() && !CommonClass.cancelprint)
                                        {
                                            Delay(100);
                                        }
                                        if (!CommonClass.cancelprint)
                                        {
                                        // Exactly two bytes are read and decoded as ASCII. Any
                                        // value other than "ER" cancels the job. Stopping the
                                        // listener afterwards frees the port for the next pass's
                                        // listener.
                                        System.Net.Sockets.Socket localsocket = serverlistener.AcceptSocket();
                                        byte[] bytes = new byte[2];
                                        localsocket.Receive(bytes, bytes.Length, System.Net.Sockets.SocketFlags.None);
                                        string readvalue = Encoding.ASCII.GetString(bytes);
                                        if (string.Compare(readvalue, "ER") != 0)
                                        {
                                            CommonClass.cancelprint = true;
                                            MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("ZH")? "打印机Net模块的返回值出错, Return = " + readvalue + ".原因可能是IP不正确或退出“本软件”并关闭打印机电源,或重起整机再尝试" : "The return value of the printer Net module is incorrect, Return=" + readvalue + ".The reason may be IP is incorrect or Exit this software and close printer power, or restart the machine and try again", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        }
                                        localsocket.Close();
                                        }
                                        serverlistener.Stop();
                                    }
                                }
                                // After every successful send, the loop calls waitingPrintFinish
                                // before starting the next pass.
                                waitingPrintFinish();
                            }
                            else
                            {
                                CommonClass.cancelprint = true;
                                MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("ZH")?"网络打印机的发出通信错误。请重试": "Network printer's communication error. Please try again");
                            }
                        }
                        else
                        {
                            bool sendresult=false;
                            // The driverless route is used only when a device path exists.
                            // Otherwise the job goes to the named printer.
                            if(CommonClass.UsePrinterNoDriver && !string.IsNullOrEmpty(printerinfo.printerdevpath))
                            {
                                sendresult = PrinterClass.SendBytestoPrinterNoDriver(printerinfo.printerdevpath, iisingleprintcommand, true);
                            }
                            else
                            {
                                sendresult = PrinterClass.SendBytesToPrinter(printername, iisingleprintcommand, this.Text  + ":" + copysindex.ToString(), true);
                            }
                            if (sendresult)
                            {
                                copysindex++;
                                waitingcounter = 0;
                                if (hasrfidobject || hasRFIDwriteobject)
                                {
                                    if (CommonClass.isUSBPrinter)
                                    {
                                        try
                                        {
                                            // The USB reply is polled with a 10000 argument.
                                            // Result 0 with a reply starting "RP" ends the wait.
                                            // Result 0 with any other reply cancels the job. Other
                                            // non-zero results fall through to the error path
                                            // below.
                                            int count = 0;
                                            int getresult;
                                            StringBuilder usbreturnbuf;
                                            while (true)
                                            {
                                                usbreturnbuf = new StringBuilder();
                                                getresult = ZMPCL.ZM_GetData_USB(usbreturnbuf, 10000);
                                                if (getresult == 0)
                                                {
                                                    // A zero result with fewer than two characters makes
                                                    // the indexer throw. The catch below handles that
                                                    // case.
                                                    if (usbreturnbuf[0] == 'R' && usbreturnbuf[1] == 'P')
                                                    {
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        CommonClass.cancelprint = true;
                                                        MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("ZH")?"打印机USB口返回错误值,赋值到Return= " + usbreturnbuf.ToString() + ".原因可能是IP不正确或退出“本软件”并关闭打印机电源,或重起整机再尝试": "The printer's USB port returns an error value, assigned to Return = " + usbreturnbuf.ToString() + ".The reason may be IP is incorrect or Exit this software and close printer power, or restart the machine and try again", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                        break;
                                                    }
                                                }
                                                else if (getresult == -1007)
                                                {
                                                    // Result -1007 is retried. waitingPrintFinish runs
                                                    // after the first and second occurrences, and the
                                                    // third ends the loop with getresult still non-zero.
                                                    count++;
                                                    if (count >= 3)
                                                    {
                                                        break;
                                                    }
                                                    waitingPrintFinish();
                                                }
                                                else
                                                {
                                                    break;
                                                }
                                            }
                                            // On any non-zero result, a fixed command string goes
                                            // out by the same route choice as the main send, the
                                            // job is cancelled and the code is reported.
                                            if (getresult != 0)
                                            {
                                                //usb端口返回错误时没有返回值,先发送一个空白打印来清除USB缓存
                                                if (CommonClass.UsePrinterNoDriver && !string.IsNullOrEmpty(printerinfo.printerdevpath))
                                                {
                                                    PrinterClass.SendBytestoPrinterNoDriver(printerinfo.printerdevpath, Encoding.Default.GetBytes("<STX>Rp1<ETX>"), true);
                                                }
                                                else
                                                {
                                                    PrinterClass.SendBytesToPrinter(printername, Encoding.Default.GetBytes("<STX>Rp1<ETX>"), "空白打印", true);
                                                }
                                                CommonClass.cancelprint = true;
                                                MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("ZH")?"打印机USB口返回错误值:" + getresult.ToString() + ".原因可能是IP不正确或退出“本软件”并关闭打印机电源,或重起整机再尝试": "The printer's USB port returns an error value: " + usbreturnbuf.ToString() + ".The reason may be IP is incorrect or Exit this software and close printer power, or restart the machine and try again", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            }
                                        }
                                        catch
                                        {
                                            // Any exception in the USB reply handling only waits
                                            // one second. It does not set cancelprint, so the loop
                                            // goes on.
                                            Delay(1000);
                                        }
                                    }
                                }
                                waitingPrintFinish();

                            }
                            else
                            {
                                CommonClass.cancelprint = true;
                                MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("ZH")?"网络打印机的发出通信错误。请重试":"Network printer's communication error. Please try again", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                            }
                        }
                        #endregion
                    }
                    // On cancel, recordindex steps back one but never below 1, so 5 becomes 4 and
                    // 1 stays 1. It only persists when needrenew is on, because otherwise the end
                    // of the method restores oldrecordindex.
                    if (CommonClass.cancelprint)
                    {
                        if (recordindex > 1)
                        {

                            recordindex = recordindex - 1;
                        }
                    }
                    if (!generateprintdataform.IsDisposed)
                    {
                        generateprintdataform.Close();
                    }

                }
                #endregion
                #endregion
                #endregion
            }
            else if (CommonClass.UsePrinterNoDriver)//无驱USB打印
            {
                #region 无驱USB打印
                // Driverless printing collects commands into batches, and each batch is sent on a
                // worker thread.
                List<byte> labelcommand = new List<byte>();
                bool reload;
                reload = true;

                GeneratePrintDataForm generateprintdataform = new GeneratePrintDataForm();
                generateprintdataform.PrintNum = printnum;
                generateprintdataform.TopMost = true;
                generateprintdataform.Show();

                CommonClass.currentprintnum = 0;
                CommonClass.cancelprint = false;
                #region 第二步:发送打印数据到打印机 usb printer must single thread
                {
                    int copysindex = 1;
                    int waitingcounter = 0;
                    Delay(100);
                    
                    while (reload && !CommonClass.cancelprint)
                    {
                        waitingcounter++;
                        Delay(10);
                        byte[] iisingleprintcommand = CreatePrintCommand(printerinfo, out reload);
                        if (iisingleprintcommand != null)
                        {
                            labelcommand.AddRange(iisingleprintcommand);
                        }
                        // A batch is flushed once the buffer holds more than 1,024,000 bytes or
                        // after 101 passes without a flush. The counter resets only after a
                        // successful batch.
                        if (labelcommand.Count > (1024 * 1000) || waitingcounter>100)//每1Mb数据发送一次打印机
                        {
                            GeneratePrintDataForm_threadparameter generateprintdataform_threadparameter = new GeneratePrintDataForm_threadparameter();
                            generateprintdataform_threadparameter.printerlimition = printerinfo;
                            generateprintdataform_threadparameter.commanddata = labelcommand.ToArray();
                            generateprintdataform_threadparameter.fixdatamergeprint = false;
                            if (!string.IsNullOrEmpty(generateprintdataform_threadparameter.printerlimition.printerdevpath))
                            {
                                // threadprocessstatus is set to -1 before the thread starts. The
                                // wait below keeps polling every 100 ms only while the status
                                // reads 1, and a cancel during the wait aborts the thread.
                                System.Threading.Thread mythread = new System.Threading.Thread(new System.Threading.ThreadStart(generateprintdataform_threadparameter.sendsingleprintcommandthread));
                                PrinterClass.threadprocessstatus = -1;
                                mythread.Start();
                                #region 等待线程返回
                                Delay(100);
                                while (PrinterClass.threadprocessstatus== 1)
                                {
                                    if (CommonClass.cancelprint)
                                    {
                                        mythread.Abort();
                                        break;
                                    }
                                    Delay(100);
                                }
                                #endregion
                            }
                            else
                            {
                                CommonClass.cancelprint = true;
                                MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("ZH")?"打印机的设备路径不存在": "The printer device path does not exist", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                break;
                            }

                            // A successful batch is signalled through the parameter's
                            // fixdatamergeprint flag. Only then is the buffer cleared and the
                            // batch counter advanced. With the flag unset, a status other than 1
                            // is reported as a communication failure.
                            if (generateprintdataform_threadparameter.fixdatamergeprint)//分批合成打印时
                            {
                                copysindex = copysindex + 1;
                                labelcommand.Clear();
                                waitingcounter = 0;
                            }
                            else if (PrinterClass.threadprocessstatus != 1)
                            {
                                CommonClass.cancelprint = true;
                                MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("ZH")?"打印机的发出通信错误。请重试": "Printer's communication error. Please try again", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                            }
                        }
                    }
                    // On cancel, the unsent remainder is dropped rather than sent.
                    if (CommonClass.cancelprint)
                    {
                        if (recordindex > 1)
                        {

                            recordindex = recordindex - 1;
                        }
                        labelcommand.Clear();
                    }
                    
                    // Whatever is left after the loop goes in one final send with the last
                    // argument false, unlike the per-batch sends.
                    if (labelcommand.Count > 0)
                    {
                        byte[] singleprintcommand = labelcommand.ToArray();
                        if (!PrinterClass.SendBytestoPrinterNoDriver(printerinfo.printerdevpath, singleprintcommand, false))
                        {
                            MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("ZH")?"打印机的发出通信错误。请重试": "Printer's communication error. Please try again");

                        }
                    }
                    
                    if (!generateprintdataform.IsDisposed)
                    {
                        generateprintdataform.Close();
                    }

                }
                #endregion

                #endregion
            }
            else if(printername.IndexOf("Microsoft XPS")!=-1)
            {
                #region XPS打印
                // XPS printers get bitmap-merge commands, and batches are sent by printer name on
                // this thread.
                List<byte> labelcommand = new List<byte>();
                bool reload;
                reload = true;

                GeneratePrintDataForm generateprintdataform = new GeneratePrintDataForm();
                generateprintdataform.PrintNum = printnum;
                generateprintdataform.TopMost = true;
                generateprintdataform.Show();

                CommonClass.currentprintnum = 0;
                CommonClass.cancelprint = false;
                #region 第二步:发送打印数据到打印机 xps printer must single thread
                {
                    int copysindex = 1;
                    int waitingcounter = 0;
                    Delay(100);

                    while (reload && !CommonClass.cancelprint)
                    {
                        waitingcounter++;
                        Delay(10);
                        byte[] iisingleprintcommand = XPScreateBitmapMergePrintCommand(printerinfo, out reload);
                        if (iisingleprintcommand != null)
                        {
                            labelcommand.AddRange(iisingleprintcommand);
                        }
                        // The XPS flush threshold is 2,048,000 bytes or 101 passes. A failed send
                        // sets cancelprint and leaves the buffer for the cancel block to clear.
                        if (labelcommand.Count > (1024 * 1000) * 2 || waitingcounter > 100)//每2Mb数据发送一次打印机
                        {
                            // Each batch becomes its own spooled job, named with the form text and
                            // batch number, for example "Label1:1".
                            if (PrinterClass.SendBytesToPrinter(printername, labelcommand.ToArray(), this.Text + ":" + copysindex.ToString(), false))
                            {
                                copysindex = copysindex + 1;
                                labelcommand.Clear();
                                waitingcounter = 0;
                            }
                            else
                            {
                                CommonClass.cancelprint = true;
                                MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("ZH") ? "打印机的发出通信错误。请重试" : "Printer's communication error. Please try again");
                            }
                        }
                    }
                    if (CommonClass.cancelprint)
                    {
                        if (recordindex > 1)
                        {

                            recordindex = recordindex - 1;
                        }
                        labelcommand.Clear();
                    }

                    if (labelcommand.Count > 0)
                    {
                        byte[] singleprintcommand = labelcommand.ToArray();
                        if (!PrinterClass.SendBytesToPrinter(printername, singleprintcommand, this.Text + ":" + copysindex.ToString(), false))
                        {
                            MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("ZH") ? "打印机的发出通信错误。请重试" : "Printer's communication error. Please try again");

                        }
                    }

                    if (!generateprintdataform.IsDisposed)
                    {
                        generateprintdataform.Close();
                    }

                }
                #endregion
                #endregion
            }
               else
            {
                #region  2010 print
                try
                {
                    // fixedcontent ends true only when no variable of any label object has a
                    // non-zero type. An empty object list leaves it true. The loops stop at the
                    // first non-zero type they find.
                    fixedcontent = true;

                    foreach(LabelObject checkobject in labelobject)
                    {
                        for (int variableindex = 0; variableindex < checkobject.Variables.Count; variableindex++)
                        {
                            if (checkobject.Variables[variableindex].type != 0)
                            {
                                fixedcontent = false;
                                break;
                            }
                        }
                        if(!fixedcontent)
                        {
                            break;
                        }
                    }

                    // The PrintDocument is pointed at the chosen printer and named after the form
                    // text.
                    labelprintdocument.PrinterSettings.PrinterName = printername;
                    labelprintdocument.DocumentName = this.Text;
                    // Sizes are in millimetres. sizecolumns counts labels across and sizerows
                    // counts labels down. With two 40 mm labels across and a 3 mm columnspace,
                    // drawheight is 83 mm: the page's width in both directions.
                    float drawheight = topmargin + bottommargin + labelheight * sizecolumns + columnspace * (sizecolumns - 1);
                    // drawwidth adds label widths and the gaps between rows, with no margins.
                    float drawwidth = labelwidth * sizerows + rowspace * (sizerows - 1);
                    PaperSize labelpapersize;
                    // With pageDirection 2, width and height are swapped and Landscape is set.
                    // Otherwise the page is portrait.
                    if (printerinfo.pageDirection == 2)//横打印出来的效果与竖显示一致
                    {
                        // PaperSize takes hundredths of an inch, so millimetres are divided by
                        // 25.4, multiplied by 100 and rounded by adding 0.5 before truncation. For
                        // example, 83 mm gives 326.77 + 0.5, which truncates to 327.
                        labelpapersize = new PaperSize("Arbitrary", (int)(100.0F * (drawwidth / 25.4F) + 0.5), (int)(100.0F * (drawheight / 25.4F) + 0.5));
                        labelprintdocument.DefaultPageSettings.Landscape = true;
                    }
                    else
                    {
                        labelpapersize = new PaperSize("Arbitrary", (int)(100.0F * (drawheight / 25.4F) + 0.5), (int)(100.0F * (drawwidth / 25.4F) + 0.5));
                        labelprintdocument.DefaultPageSettings.Landscape = false;
                    }


                    labelpapersize.RawKind = 289;
                    labelprintdocument.DefaultPageSettings.PaperSize = labelpapersize;
                    // Print raises the PrintDocument events for this job. Any exception from them
                    // lands in the catch below.
                    labelprintdocument.Print();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "printing error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // After an error, OnEndPrint is called on the document's print controller with
                    // fresh event arguments.
                    labelprintdocument.PrintController.OnEndPrint(labelprintdocument, new PrintEventArgs());

                }
                #endregion
            }
            // This runs after every branch that reaches this point, matching the pair at the
            // start.
            if (reverse)
            {
                SetPageRotate_right();
                SetPageRotate_right();
            }
            //in printing ,we must change label content for char-transform
            if (!needrenew)
            {
                // Without renewal, the objects changed during printing are replaced by fresh
                // clones of the snapshot, and the record index returns to its value at the start
                // of the print.
                labelobject.Clear();
                foreach (LabelObject f in oldlabelobject)
                {
                    labelobject.Add(f.Clone());
                }
                recordindex = oldrecordindex;
            }
            else
            {
                // With renewal, the changed objects and record index are kept, and the drawing is
                // refreshed so the canvas shows them.
                forcerefreshdraw = true;
                SetlabeldrawsizeDelegate(true);
                drawpanel.Invalidate();
            }
        }


    }
}
