/*
 * Checks that the selected label printer is reachable and ready, and reads RFID tag data, through
 * the ZMPCL library over USB or a network connection chosen by CommonClass.isUSBPrinter and
 * CommonClass.isNetPrinter. FunctionCheckPrintState polls the printer status, waiting or retrying
 * on some codes and reporting others through ShowCoverOpenedMessage and ShowPrinterErrorMessage,
 * and sets CommonClass.cancelprint when it gives up. FlashUHFTag and FunctionReadUHFTag store the
 * tag text they get in Y4q4GG5nCu, with an empty string for a failed read. Message text is Chinese
 * when CommonClass.LannoVelLanguage starts with "简", otherwise English.
 */
using DataMatrix.net;
using lsfacilitate;
using static LannoVel.mainForm;
using Microsoft.Win32;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace LannoVel
{
    public partial class LabelForm : Form, IMergeToolStrip
    {
        /// <summary>
        /// Returns true when the printer reports ready, or without any check when neither
        /// connection type is selected; returns false on a failed connection, a reported fault, or
        /// a cancel during one of the open-ended waits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool FunctionCheckPrintState()
        {
            // num holds the open-port result and num2 the latest status code; both start at -1 so
            // they have a value before any call.
            int num = -1;
            int num2 = -1;
            if (CommonClass.isUSBPrinter)
            {
                // Counts open attempts: at most 20, with a 100 ms pause after each failure except
                // the last, so about 1.9 s before giving up.
                int num3 = 0;
                while (true)
                {
                    num = ZMPCL.OpenPort(255);
                    if (num == 0)
                    {
                        break;
                    }
                    num3++;
                    if (num3 >= 20)
                    {
                        string languageType3 = CommonClass.LannoVelLanguage;
                        if (languageType3.StartsWith("简"))
                        {
                            MessageBox.Show("链接打印机失败, Err=" + num.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            MessageBox.Show("Link printer failed, Err=" + num.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        // Sets the shared cancel flag before returning false; no ClosePort is
                        // needed here because the open never succeeded.
                        CommonClass.cancelprint = true;
                        return false;
                    }
                    this.Delay(100);
                }
                // num4 is shared by two cases that add up: negative read results fail at 20, while
                // status 4 waits allow up to 100. Example: after 19 waits on status 4, one
                // negative read brings num4 to 20 and the check fails.
                int num4 = 0;
                while (true)
                {
                    // Reads one status code per pass; 0 means ready, and the port is closed before
                    // returning true.
                    num2 = ZMPCL.ZM_ErrorReportEx(0, 0, 0, true, 0);
                    if (num2 == 0)
                    {
                        ZMPCL.ClosePort();
                        return true;
                    }
                    // Negative codes count as failed reads and are retried every 100 ms.
                    if (num2 < 0)
                    {
                        num4++;
                        if (num4 >= 20)
                        {
                            ZMPCL.ClosePort();
                            string languageType = CommonClass.LannoVelLanguage;
                            if (languageType.StartsWith("简"))
                            {
                                MessageBox.Show("读取打印机状态失败, Err=" + num2.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                MessageBox.Show("Read printer state failed, Err=" + num2.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            CommonClass.cancelprint = true;
                            return false;
                        }
                        this.Delay(100);
                        continue;
                    }
                    // Status 4 is polled every 500 ms; once num4 reaches 100 (about 50 s of status
                    // 4 alone) it falls through to the general failure below.
                    if (num2 == 4)
                    {
                        num4++;
                        if (num4 < 100)
                        {
                            this.Delay(500);
                            continue;
                        }
                    }
                    else if (num2 == 96)
                    {
                        // Status 96 waits one second per pass with no message and no attempt
                        // limit; only cancelprint becoming true ends the wait, and the method
                        // returns false without setting the flag again.
                        this.Delay(1000);
                        if (!CommonClass.cancelprint)
                        {
                            continue;
                        }
                        ZMPCL.ClosePort();
                        return false;
                    }
                    else if (num2 == 88)
                    {
                        // Status 88 shows the cover prompt on every pass, then waits two seconds;
                        // like 96 it loops until cancelprint is set.
                        this.ShowCoverOpenedMessage();
                        this.Delay(2000);
                        if (!CommonClass.cancelprint)
                        {
                            continue;
                        }
                        ZMPCL.ClosePort();
                        return false;
                    }
                    else
                    {
                        // Any other nonzero code is described by ShowPrinterErrorMessage and is
                        // then followed by the generic failure message below as well.
                        this.ShowPrinterErrorMessage(num2);
                    }
                    // Reached from the error branch above and from status 4 after its 100th pass:
                    // closes the port, sets cancelprint and shows a second, generic message.
                    ZMPCL.ClosePort();
                    CommonClass.cancelprint = true;
                    string languageType2 = CommonClass.LannoVelLanguage;
                    if (languageType2.StartsWith("简"))
                    {
                        MessageBox.Show("检查打印机状态失败...", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show("Printer State failed...", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    return false;
                }
            }
            if (CommonClass.isNetPrinter)
            {
                int num5 = 0;
                while (true)
                {
                    // A new buffer each pass receives the reply text; the call's own return value
                    // signals whether the exchange itself failed.
                    StringBuilder stringBuilder = new StringBuilder();
                    num2 = ZMPCL.ZM_GetPrinterStateNet(CommonClass.NetPrinterIP, CommonClass.NetPrinterPort, CommonClass.serverIP, CommonClass.serverPort, stringBuilder, 10000);
                    if (num2 != 0)
                    {
                        string languageType3 = CommonClass.LannoVelLanguage;
                        if (languageType3.StartsWith("简"))
                        {
                            MessageBox.Show("通过网口链接打印机失败, Err=" + num2.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            MessageBox.Show("Link printer by net port failed, Err=" + num2.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        CommonClass.cancelprint = true;
                        return false;
                    }
                    string text = stringBuilder.ToString();
                    // An empty reply is handled like a failed connection.
                    if (string.IsNullOrEmpty(text))
                    {
                        string languageType = CommonClass.LannoVelLanguage;
                        if (languageType.StartsWith("简"))
                        {
                            MessageBox.Show("通过网口链接打印机失败, Err=" + num.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            MessageBox.Show("Link printer by net port failed, Err=" + num.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        CommonClass.cancelprint = true;
                        return false;
                    }
                    // An exact, case-sensitive "OK" means ready; no port is held open on this
                    // path, so nothing is closed.
                    if (string.Compare(text, "OK") == 0)
                    {
                        return true;
                    }
                    // Otherwise the first character's ASCII code becomes the status, so a reply
                    // starting with "X" gives 88 and goes to the cover branch.
                    num2 = Encoding.ASCII.GetBytes(text)[0];
                    // Same limit for status 4 as on USB, 100 passes of 500 ms; status 96 has no
                    // case here and goes to the error message.
                    if (num2 == 4)
                    {
                        num5++;
                        if (num5 < 100)
                        {
                            this.Delay(500);
                            continue;
                        }
                    }
                    else if (num2 == 88)
                    {
                        this.ShowCoverOpenedMessage();
                        this.Delay(2000);
                        if (CommonClass.cancelprint)
                        {
                            return false;
                        }
                        continue;
                    }
                    else
                    {
                        // Reached for any status other than 4 and 88; codes not listed in
                        // ShowPrinterErrorMessage are shown as unknown with their number.
                        this.ShowPrinterErrorMessage(num2);
                    }
                    CommonClass.cancelprint = true;
                    string languageType2 = CommonClass.LannoVelLanguage;
                    if (languageType2.StartsWith("简"))
                    {
                        MessageBox.Show("检查打印机状态失败...", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show("Printer State failed...", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    return false;
                }
            }
            // Neither connection type is selected, so printing goes ahead unchecked.
            return true;
        }

        /// <summary>
        /// Shows the cover prompt in the chosen language; the status loops above call it again on
        /// each pass until the status changes or printing is cancelled.
        /// </summary>
        private void ShowCoverOpenedMessage()
        {
            string languageType = CommonClass.LannoVelLanguage;
            if (languageType.StartsWith("简"))
            {
                MessageBox.Show("打印机盖已打开, 请关闭...", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                MessageBox.Show("Printer cover is opened.", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Maps a status code to a one-button message. Only code 120 uses the prompt caption and
        /// information icon; all other codes keep the error caption and hand icon.
        /// </summary>
        private void ShowPrinterErrorMessage(int errorCode)
        {
            string languageType = CommonClass.LannoVelLanguage;
            bool chinese = languageType.StartsWith("简");
            string message;
            string caption = "错误";
            MessageBoxIcon icon = MessageBoxIcon.Hand;
            switch (errorCode)
            {
                case 81:
                    message = chinese ? "打印机没有打印材料..." : "No paper in printer";
                    break;
                case 82:
                    message = chinese ? "打印机打印材料用完..." : "Printer paper run out";
                    break;
                case 83:
                    message = chinese ? "打印材料卡纸..." : "Printer paper jam";
                    break;
                case 86:
                    message = chinese ? "碳带用完..." : "Printer ribbon run out";
                    break;
                case 89:
                    message = chinese ? "碳带卡带..." : "Printer ribbon jam";
                    break;
                case 90:
                    message = chinese ? "等待打印机的反应..." : "Waiting for printer's response";
                    break;
                case 91:
                    message = chinese ? "打印机需要清洗..." : "Printer needs cleaning";
                    break;
                case 92:
                    message = chinese ? "打印机头清洗已完成..." : "Printer cleaning finished";
                    break;
                case 120:
                    message = chinese ? "打印机忙, 请重试..." : "Printer busy, please retry";
                    caption = "提示";
                    icon = MessageBoxIcon.Asterisk;
                    break;
                case 1:
                    message = chinese ? "打印机通信异常..." : "Printer communication exception";
                    break;
                // Unlisted codes put the raw number into the text.
                default:
                    message = chinese ? "未知错误... Err=" + errorCode.ToString() : "Unknown errors... Err=" + errorCode.ToString();
                    break;
            }
            MessageBox.Show(message, caption, MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// Reads tag information through the ZMPCL HF calls and stores the text in Y4q4GG5nCu, or
        /// an empty string when the read fails; nothing is read or stored when neither connection
        /// type is selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FlashUHFTag()
        {
            if (CommonClass.isUSBPrinter)
            {
                int num = -1;
                // IJo4DUMeod makes the setup call run once: it is cleared right after, so later
                // calls skip the setup until the flag is set true again.
                if (this.IJo4DUMeod)
                {
                    ZMPCL.ZM_HF_RfidFormat(2, this.gVK4KXgHgx, this.YO34tRjf03, this.op548OUmre);
                    this.IJo4DUMeod = false;
                }
                StringBuilder stringBuilder = new StringBuilder();
                // The seventh argument becomes 1 once currentprintnum reaches fXf4C8ly91 - 1.
                // Example: with fXf4C8ly91 = 5, currentprintnum 0 to 3 pass 0 and 4 passes 1.
                if (CommonClass.currentprintnum < this.fXf4C8ly91 - 1)
                {
                    num = ZMPCL.ZM_HF_GetTagInfoEx(0, 1, 0, 3, 0, 1, 0, stringBuilder, this.Cvi4gBR9Vo);
                }
                else
                {
                    num = ZMPCL.ZM_HF_GetTagInfoEx(0, 1, 0, 3, 0, 1, 1, stringBuilder, this.Cvi4gBR9Vo);
                }
                if (num == 0)
                {
                    string text = stringBuilder.ToString();
                    // A "0000" reply is turned into an empty string, the same value stored on
                    // failure.
                    if (text.Equals("0000", StringComparison.Ordinal))
                    {
                        text = "";
                    }
                    this.Y4q4GG5nCu = text;
                    return;
                }
                this.Y4q4GG5nCu = "";
                return;
            }
            else
            {
                if (CommonClass.isNetPrinter)
                {
                    if (this.IJo4DUMeod)
                    {
                        // The network setup passes gVK4KXgHgx alone to ZM_HF_SetType instead of
                        // the three-value format call of the USB branch.
                        ZMPCL.ZM_HF_SetType(this.gVK4KXgHgx);
                        this.IJo4DUMeod = false;
                    }
                    StringBuilder stringBuilder2 = new StringBuilder();
                    if (ZMPCL.ZM_HF_GetTagInfo_Net(CommonClass.NetPrinterIP, CommonClass.NetPrinterPort, CommonClass.serverIP, CommonClass.serverPort, stringBuilder2, this.Cvi4gBR9Vo) != 0)
                    {
                        this.Y4q4GG5nCu = "";
                        return;
                    }
                    // Unlike the USB branch, a "0000" reply is stored as it is.
                    this.Y4q4GG5nCu = stringBuilder2.ToString();
                }
                return;
            }

        }

        /// <summary>
        /// Reads tag data over USB or the network into Y4q4GG5nCu; bVF4AG6oP3 chooses 3 or 2 as the
        /// argument after the 0, while wZy4eerOXY and Cvi4gBR9Vo are passed through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FunctionReadUHFTag()
        {
            if (CommonClass.isUSBPrinter)
            {
                int num = -1;
                string text = "";
                // The buffer starts with room for 512 characters of returned text.
                StringBuilder stringBuilder = new StringBuilder(512);
                if (this.bVF4AG6oP3)
                {
                    num = ZMPCL.ZM_ReadRFTagDataUSB(255, this.wZy4eerOXY, 0, 3, stringBuilder, this.Cvi4gBR9Vo);
                }
                else
                {
                    num = ZMPCL.ZM_ReadRFTagDataUSB(255, this.wZy4eerOXY, 0, 2, stringBuilder, this.Cvi4gBR9Vo);
                }
                // On a failed USB read, a fixed command is sent to the printer before the empty
                // result is stored.
                if (num != 0)
                {
                    // The driverless path is used only when it is enabled and the selected entry
                    // has a device path; otherwise the command goes through _PrinterName.
                    if (CommonClass.UsePrinterNoDriver && !string.IsNullOrEmpty(CommonClass.printerdriverlist[CommonClass.printerdriverlistindex].printerdevpath))
                    {
                        // Both routes send the same command bytes; only the transport differs.
                        PrinterClass.SendBytestoPrinterNoDriver(CommonClass.printerdriverlist[CommonClass.printerdriverlistindex].printerdevpath, Encoding.Default.GetBytes("\u001b^FC^HT\r\n"), true);
                    }
                    else
                    {
                        PrinterClass.SendBytesToPrinter(this._PrinterName, Encoding.Default.GetBytes("\u001b^FC^HT\r\n"), "标签软件直接打印", false);
                    }
                    text = "";
                }
                else
                {
                    text = stringBuilder.ToString();
                    if (text.Equals("0000", StringComparison.Ordinal))
                    {
                        text = "";
                    }
                }
                this.Y4q4GG5nCu = text;
                return;
            }
            else
            {
                if (CommonClass.isNetPrinter)
                {
                    int num2 = -1;
                    string text2 = "";
                    StringBuilder stringBuilder2 = new StringBuilder(512);
                    if (this.bVF4AG6oP3)
                    {
                        num2 = ZMPCL.ZM_UHF_GetTagInfo_Net(CommonClass.NetPrinterIP, CommonClass.NetPrinterPort, CommonClass.serverIP, CommonClass.serverPort, this.wZy4eerOXY, 0, 3, stringBuilder2, this.Cvi4gBR9Vo);
                    }
                    else
                    {
                        num2 = ZMPCL.ZM_UHF_GetTagInfo_Net(CommonClass.NetPrinterIP, CommonClass.NetPrinterPort, CommonClass.serverIP, CommonClass.serverPort, this.wZy4eerOXY, 0, 2, stringBuilder2, this.Cvi4gBR9Vo);
                    }
                    // A failed network read only leaves the result empty; no command is sent,
                    // unlike the USB branch.
                    if (num2 != 0)
                    {
                        text2 = "";
                    }
                    else
                    {
                        text2 = stringBuilder2.ToString();
                        // As on USB, "0000" counts as no data.
                        if (text2.Equals("0000", StringComparison.Ordinal))
                        {
                            text2 = "";
                        }
                    }
                    this.Y4q4GG5nCu = text2;
                }
                return;
            }
        }
    }
}
