/*
 * Drives a network RFID reader through the native DLLRFIDRev calls, then turns its polled
 * auto-mode output into tag callbacks. OpenByTcp must succeed first, because it fills FrmHandle
 * and ComAddr and every later call passes them on. The delegate, cameraHelper and, through
 * GetSeriaNo, SeriaNo should be set before polling. GetRealtiemeData parses hex frames and checks
 * their CRC, then reports each EPC once per cache cycle on a pool task and starts one camera
 * recording per cycle. Failed polls drive the cache reset and a periodic reconnect.
 */
using cyriZa.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace cyriZa.DLL
{
    public class DLLRFIDHelper
    {
        /// <summary>
        /// Called from UpdateEpc on a thread-pool task, so it must be set through
        /// SetRFID_EPCDelegate before a new tag is read.
        /// </summary>
        private RFID_EPCDelegate rFID_EPCDelegate;
        public CameraHelper cameraHelper { get; set; }

        /// <summary>
        /// Pad width for the antenna byte's binary string, so with 4 the byte 0x05 becomes "0101".
        /// </summary>
        public int ReadType = 4;
        //读写器的句柄，指明读写器打开的通讯口。
        public int FrmHandle = -1;

        /// <summary>
        /// Passed by ref to every library call, so the reader may replace it; it also forms the
        /// marker used to find frames in GetRealtiemeData.
        /// </summary>
        public byte ComAddr = 0xff;

        //操作返回代码。
        public int fCmdRet = -1;
        /// <summary>
        /// Kept from the last successful OpenByTcp so GetRealtiemeData can reconnect with the same
        /// endpoint.
        /// </summary>
        public int nPort = 0;
        public string ipAddr = "";




        /// <summary>
        /// Counts polls that took the non-success branch; only the cache-clearing step resets it,
        /// so misses add up across valid frames.
        /// </summary>
        int ReaderCachTime = 0;//读写器内存空间是否已满次数
        /// <summary>
        /// EPCs already reported in the current cycle; a tag found here is not reported again until
        /// the list is replaced.
        /// </summary>
        public List<string> CacheEpc = new List<string>();  //存储读到EPC的集合 
        /// <summary>
        /// Starts as DateTime.MinValue, so the first 3-second check in GetRealtiemeData passes as
        /// soon as five misses have been counted.
        /// </summary>
        private DateTime DateTimeNew = new DateTime();//标签读到时的时间
        /// <summary>
        /// Lets only the first valid frame of a cycle start a Camera task; the cache reset turns it
        /// back on.
        /// </summary>
        private bool Isphoto = true;//是否可以录制视频
        /// <summary>
        /// Counts failed polls, not time; SetMode resets it, and reaching 7200000 triggers a
        /// reconnect.
        /// </summary>
        private int ReadTime = 0;//只能持续读2小时



        /// <summary>
        /// Uppercase hex of the 4 serial bytes, for example 8 characters, and passed to the
        /// callback as the reader id.
        /// </summary>
        public string SeriaNo = "";

        /// <summary>
        /// 构造方法
        /// </summary>
        public DLLRFIDHelper() { }

        /// <summary>
        /// On success it stores the endpoint for later reconnects and switches the reader to answer
        /// mode 0x00; the library return code is passed back unchanged.
        /// </summary>
        public int OpenByTcp(int Port, string Addr)
        {
            fCmdRet = DLLRFIDRev.OpenNetPort(Port, Addr, ref ComAddr, ref FrmHandle);
            if (fCmdRet == 0)
            {
                ipAddr = Addr;
                nPort = Port;
                SetMode(0x00);//默认应答模式
            }
            return fCmdRet;
        }

        public void SetRFID_EPCDelegate(RFID_EPCDelegate _rFID_EPCDelegate)
        {
            rFID_EPCDelegate = _rFID_EPCDelegate;
        }

        /// <summary>
        /// Puts the reader back in answer mode before closing, then sets FrmHandle to -1 so the
        /// handle is no longer used.
        /// </summary>
        public int CloseByTcp()
        {
            SetMode(0x00);
            fCmdRet = DLLRFIDRev.CloseNetPort(FrmHandle);
            FrmHandle = -1;
            return fCmdRet;
        }

        /// <summary>
        /// 设置射频功率
        /// </summary>
        /// <param name="PowerDbm">射频功率:  0 - 27(dBm), 可调, 建議使用26或27</param>
        /// <returns>0：操作成功
        /// 1：询查时间结束前返回
        /// 2：指定对询查时间溢出
        /// 3：本条消息之后，还有消息
        /// 4：读写模块存储空间已满
        /// 5：访问密码错误
        /// 9：销毁密码错误
        /// 10：销毁密码不能为全0
        /// 11：电子标签不支持该命令
        /// 12：对该命令，访问密码不能为全0
        /// 13：电子标签已经被设置为读保护，不能再次设置
        /// 14：电子标签没有被设置读保护，不需要解锁
        /// 16：有字节空间被锁定，写入失败
        /// 17：不能锁定
        /// 18：已经被锁定，不能再次锁定
        /// 19：参数保存失败，但设置值在读写模块掉电前有效
        /// 20：无法调整
        /// 21：询查时间结束前返回
        /// 22：指定对询查时间溢出
        /// 23：本条消息之后，还有消息
        /// 24：读写模块存储空间已满
        /// 25：电子标签不支持该命令或者访问密码不能为0
        /// 26：标签自定义功能执行错误(ISO18000-6B)
        /// 248：EEC_CHECK_ANT_ERR   检测天线错误
        /// 249：命令执行出错
        /// 250：有电子标签，但通信不畅，无法操作 
        /// 251：无电子标签可操作
        /// 252：电子标签返回错误代码
        /// 253：命令长度错误
        /// 254：不合法的命令
        /// 255：参数错误 
        /// 48：EEC_COMM_ERR	通讯错误	串口通讯异常
        /// 49：EEC_CRC_ERR		CRC校验错误
        /// 50：EEC_DATA_LEN_ERR	返回数据长度有错误	返回数据有错误
        /// 51：E51_IP_ERR, '通讯繁忙, 设备正在执行其他指令'
        /// 52：E52_RUNNING_ERR, '繁忙, 指令正在执行'
        /// 53：E53_PORT_USED_ERR, '端口已打开'
        /// 54：E54_PORT_CLOSED_ERR, '端口已关闭'
        /// 55：E55_INVALID_FRMHANDLE_ERR, '无效句柄'
        /// 56：E56_INVALID_PORT_ERR, '无效端口'</returns>
        public int SetPower(byte PowerDbm)
        {
            // The return code follows the table above and is also kept in fCmdRet.
            fCmdRet = DLLRFIDRev.SetRfPower(ref ComAddr, PowerDbm, FrmHandle);
            return fCmdRet;
        }

        /// <summary>
        /// 设置蜂鸣器状态
        /// </summary>
        /// <param name="BeepEn">蜂鸣器状态   0 - 关闭蜂鸣器  1 - 开启蜂鸣器</param>
        /// <returns></returns>
        public int SetBeep(byte BeepEn)
        {
            fCmdRet = DLLRFIDRev.SetBeepNotification(ref ComAddr, BeepEn, FrmHandle);
            return fCmdRet;
        }

        /// <summary>
        /// 读写器序列号
        /// </summary>
        public int GetSeriaNo()
        {
            byte[] seriaNoByte = new Byte[4];//序列号数组
            // The library fills the 4-byte buffer; SeriaNo changes only on success, so a failed
            // call keeps the old value.
            fCmdRet = DLLRFIDRev.GetSeriaNo(ref ComAddr, seriaNoByte, FrmHandle);
            if (fCmdRet == 0)
            {
                SeriaNo = ByteArrayToHexString(seriaNoByte);
            }
            return fCmdRet;
        }

        /// <summary>
        /// 设置设备工作模式（应答or自动）
        /// </summary>
        /// <param name="ReadMode">0x00    应答模式   0x01    自动询查模式</param>
        public void SetMode(byte ReadMode)
        {
            // Returns nothing, so callers read the outcome from fCmdRet; it also restarts the
            // ReadTime reconnect counter.
            fCmdRet = DLLRFIDRev.SetReadMode(ref ComAddr, ReadMode, FrmHandle);
            this.ReadTime = 0;
        }

        /// <summary>
        /// 【工作模式：自动查询模式下】读取实时EPC数据
        /// </summary>
        /// <param name="blg">调用标志</param>
        public void GetRealtiemeData(bool blg)
        {
            Byte[] data = new byte[40960];//返回数据
            int Length;
            String s;
            // Local to this call, so a partial frame left when the loop breaks is dropped, not
            // joined with the next read.
            String tempString = "";
            int datalength = 0;
            fCmdRet = DLLRFIDRev.ReadActiveModeData(data, ref datalength, FrmHandle);// 读实时EPC
            // The else branch also runs when blg is false on a successful read, so such a poll
            // counts as a miss.
            if (fCmdRet == 0 && blg)//成功
            {
                try
                {
                    byte[] bytedata = new byte[datalength];
                    System.Array.Copy(data, 0, bytedata, 0, datalength);
                    s = this.ByteArrayToHexString(bytedata);
                    tempString += s;
                    // Anything of 18 hex chars (9 bytes) or fewer is left unparsed.
                    while (tempString.Length > 18)
                    {
                        string Lepc;
                        // Marker is the address byte, command EE and status 00, so ComAddr 0x01
                        // gives "01EE00".
                        string Address = Convert.ToString(ComAddr, 16).PadLeft(2, '0').ToUpper() + "EE00";
                        int istrat = tempString.IndexOf(Address);
                        // A hit at index 2 or later is cut back one byte to start at the length
                        // byte; a hit at 0 or 1, or no hit (-1), drops one byte and searches
                        // again.
                        if (istrat > 1)
                            tempString = tempString.Substring(istrat - 2);
                        else
                        {
                            tempString = tempString.Substring(2);
                            continue;
                        }
                        // The length byte counts the bytes after itself, so "11" (17) gives 17*2+2
                        // = 36 hex chars including the length byte.
                        Length = Convert.ToInt32((tempString.Substring(0, 2)), 16) * 2 + 2;
                        if (tempString.Length < Length)
                        {
                            break;
                        }
                        String sgood = tempString.Substring(0, Length);
                        tempString = tempString.Substring(Length);
                        // Frames failing CRC are skipped, and scanning goes on after them.
                        if (!CheckCRC(sgood))
                        {
                            continue;
                        }
                        else
                        {
                            this.DateTimeNew = DateTime.Now;//记录刚读到时的系统时间
                            if (Isphoto == true)
                            {
                                Task Photo = new Task(Camera);
                                Photo.Start();
                                Isphoto = false;//只读一次视频
                            }
                            // EPC is the hex from byte 6 onward, minus the last 3 bytes; with 36
                            // chars that is chars 12 to 29.
                            Lepc = sgood.Substring(12, sgood.Length - 18);
                            // A linear search, so any EPC repeated within the cycle is silently
                            // ignored.
                            string StrEpc = CacheEpc.Find(x => x == Lepc);
                            if (StrEpc == null)//缓存区域无改EPC,出入库操作
                            {
                                CacheEpc.Add(Lepc);
                                string Lxlh = SeriaNo;
                                // Byte 4 in binary, left-padded to ReadType: 0x02 gives "0010",
                                // while 0x10 gives "10000" because padding never truncates.
                                string AntStr = (Convert.ToString(Convert.ToInt32((sgood.Substring(8, 2)), 16), 2)).PadLeft(ReadType, '0');
                                // Copies of the EPC, serial and antenna string are captured, so
                                // later changes to SeriaNo do not affect a queued report.
                                Task.Run(() =>
                                {
                                    this.UpdateEpc(Lepc, Lxlh, AntStr);
                                });
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any parse or conversion error ends the loop and drops the rest of this
                    // buffer; tags already reported stay in CacheEpc.
                    ex.ToString();
                }
            }
            else
            {
                string message = this.GetReturnCodeDesc(this.fCmdRet);//返回hex值
                this.ReaderCachTime++;
                this.ReadTime++;
                // Exact equality, so the count must pass through 7200000; the reopen sets answer
                // mode and then auto mode 0x01 is set again.
                if (this.ReadTime == 7200000)
                {
                    this.ReadTime = 0;
                    this.CloseByTcp();
                    this.OpenByTcp(this.nPort, this.ipAddr);
                    this.SetMode(0x01);
                }
                // The cache clears only after five or more misses and more than 3 seconds since
                // the last valid frame; until then tags stay deduplicated.
                if (this.ReaderCachTime >= 5)//五次回应才清理缓存区域EPC
                {
                    DateTime timeNew = DateTime.Now;
                    if ((timeNew - this.DateTimeNew).TotalSeconds > 3)//3秒为一次循环周期
                    {
                        this.ReaderCachTime = 0;
                        this.Isphoto = true;//可以再读视频
                        this.CacheEpc = new List<string>();
                    }
                }
            }
        }

        /// <summary>
        /// Runs on its own task and blocks that thread about 5 seconds between start and stop;
        /// cameraHelper must be set.
        /// </summary>
        public void Camera()
        {
            cameraHelper.StartRecord();
            System.Threading.Thread.Sleep(5000);
            cameraHelper.StopRecord();
        }

        /// <summary>
        /// 回调上报读到的标签
        /// </summary>
        /// <param name="Lepc">标签EPC</param>
        /// <param name="Lxlh">读写器序列号</param>
        /// <param name="AntStr">天线</param>
        private void UpdateEpc(string Lepc, string Lxlh, string AntStr)
        {
            // Runs on a thread-pool task, so the delegate must handle being called from threads
            // other than the polling one.
            rFID_EPCDelegate(Lepc, Lxlh, AntStr);
        }


        #region 返回码hex2desc

        /// <summary>
        /// 返回码转换为相对应的概述
        /// </summary>
        /// <param name="cmdRet">返回码</param>
        /// <returns></returns>
        private string GetReturnCodeDesc(int cmdRet)
        {
            // Codes 0 and 38 both map to success text; unlisted codes come back as lowercase hex,
            // so 300 gives "12c".
            switch (cmdRet)
            {
                //操作成功
                case 0:
                case 38:
                    return "操作成功";

                //询查时间结束前返回
                case 1:
                    return "询查时间结束前返回";

                //指定的询查时间溢出
                case 2:
                    return "指定的询查时间溢出";

                //本条消息之后，还有消息
                case 3:
                    return "本条消息之后，还有消息";

                //读写模块存储空间已满
                case 4:
                    return "读写模块存储空间已满";

                //访问密码错误
                case 5:
                    return "访问密码错误";

                //销毁密码错误
                case 9:
                    return "销毁密码错误";

                //销毁密码不能为全0
                case 10:
                    return "销毁密码不能为全0";


                //电子标签不支持该命令
                case 11:
                    return "电子标签不支持该命令";


                //对该命令，访问密码不能为全0
                case 12:
                    return "对该命令，访问密码不能为全0";


                //电子标签已经被设置为读保护，不能再次设置
                case 13:
                    return "电子标签已经被设置了读保护，不能再次设置";

                //电子标签没有被设置读保护，不需要解锁
                case 14:
                    return "电子标签没有被设置读保护，不需要解锁";

                //有字节空间被锁定，写入失败
                case 16:
                    return "有字节空间被锁定，写入失败";

                //不能锁定
                case 17:
                    return "不能锁定";

                //已经被锁定，不能再次锁定
                case 18:
                    return "已经锁定，不能再次锁定";

                //参数保存失败，但设置值在读写模块掉电前有效
                case 19:
                    return "参数保存失败,但设置的值在读写模块断电前有效";

                //无法调整
                case 20:
                    return "无法调整";


                //询查时间结束前返回
                case 21:
                    return "询查时间结束前返回";


                //指定的询查时间溢出
                case 22:
                    return "指定的询查时间溢出";


                //本条消息之后，还有消息
                case 23:
                    return "本条消息之后，还有消息";


                //读写模块存储空间已满
                case 24:
                    return "读写模块存储空间已满";


                //电子不支持该命令或者访问密码不能为0
                case 25:
                    return "电子不支持该命令或者访问密码不能为0";

                //标签自定义功能执行错误
                case 26:
                    return "标签自定义功能执行错误";

                //EEC_CHECK_ANT_ERR   检测天线错误
                case 248:
                    return "检测天线错误";

                //命令执行出错
                case 249:
                    return "命令执行出错";


                //有电子标签，但通信不畅，无法操作 
                case 250:
                    return "有电子标签，但通信不畅，无法操作";


                //无电子标签可操作
                case 251:
                    return "无电子标签可操作";


                //电子标签返回错误代码
                case 252:
                    return "电子标签返回错误代码";

                //命令长度错误
                case 253:
                    return "命令长度错误";

                //不合法的命令
                case 254:
                    return "不合法的命令";

                //参数错误 
                case 255:
                    return "参数错误";

                //EEC_COMM_ERR	通讯错误	串口通讯异常
                case 48:

                    return "通讯错误";
                //EEC_CRC_ERR		CRC校验错误 
                case 49:
                    return "CRC校验错误";

                //EEC_DATA_LEN_ERR	返回数据长度有错误	返回数据有错误
                case 50:
                    return "返回数据长度有错误";

                // 51：E51_IP_ERR, '通讯繁忙, 设备正在执行其他指令'
                case 51:
                    return "通讯繁忙，设备正在执行其他指令";

                // 52：E52_RUNNING_ERR, '繁忙, 指令正在执行'
                case 52:
                    return "繁忙，指令正在执行";

                // 53：E53_PORT_USED_ERR, '端口已打开'
                case 53:
                    return "端口已打开";

                // 54：E54_PORT_CLOSED_ERR, '端口已关闭'
                case 54:
                    return "端口已关闭";

                // 55：E55_INVALID_FRMHANDLE_ERR, '无效句柄'
                case 55:
                    return "无效句柄";

                // 56：E56_INVALID_PORT_ERR, '无效端口'
                case 56:
                    return "无效端口";

                //命令代码错误
                case 238:
                    return "命令代码错误";

                default:
                    {
                        return Convert.ToString(cmdRet, 16);
                    }
            }
        }
        #endregion


        #region CRC校验


        /// <summary>
        /// CRC校验
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private bool CheckCRC(string s)
        {
            // A reflected CRC-16 with polynomial 0x8408 and start value 0xFFFF, run over the whole
            // frame including its trailing CRC bytes.
            int i, j, k;
            byte nDatasumL;
            byte nDatasumH;
            byte[] DatagramData = HexStringToByteArray(s);
            k = 0xFFFF;
            for (i = 0; i <= (DatagramData.Length - 1); i++)
            {
                k = k ^ (DatagramData[i]);
                for (j = 0; j <= 7; j++)
                {
                    if ((k & 1) != 0)
                        k = (k >> 1) ^ 0x8408;
                    else
                        k = k >> 1;
                }
            }
            nDatasumL = Convert.ToByte(k & 0xff);
            nDatasumH = Convert.ToByte((k >> 8) & 0xff);
            // Including the stored CRC (low byte first) leaves a zero remainder exactly when the
            // frame matches, so no separate compare is needed.
            if (nDatasumH == 0 && nDatasumL == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region hexstring和byte[]转换

        /// <summary>
        /// Spaces are removed first. An odd-length string makes the last Substring call throw, and
        /// non-hex characters make Convert.ToByte throw.
        /// </summary>
        public static byte[] HexStringToByteArray(String s)
        {
            s = s.Replace(" ", "");
            byte[] buffer = new byte[s.Length / 2];
            for (int i = 0; i < s.Length; i += 2)
                buffer[i / 2] = (byte)Convert.ToByte(s.Substring(i, 2), 16);
            return buffer;
        }

        /// <summary>
        /// Two uppercase chars per byte, so {0x0A, 0xFF} gives "0AFF"; an empty array gives "".
        /// </summary>
        public string ByteArrayToHexString(byte[] data)
        {
            StringBuilder temp = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
                temp.Append(Convert.ToString(b, 16).PadLeft(2, '0'));
            return temp.ToString().ToUpper();
        }

        #endregion

    }

}
