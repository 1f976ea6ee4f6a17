/*
 * Drives an RFID reader through the ReaderB static API to open and close its serial port, write a
 * hex EPC to a tag and run one inventory. OpenComPort must run first: it fills the reader address,
 * the port handle index and the port number, and the write, read and close calls reuse these from
 * the instance fields. Results come back as raw status codes or as Chinese text. GetReturnCodeDesc
 * turns reader codes into messages, and two hex helpers convert between EPC strings and byte
 * arrays.
 */
using System;
using System.Linq;
using System.Text;
using ReaderB;

namespace cyriZa.DLL
{
    public class DLLRFIDWtiteEPCHelper
    {
        /// <summary>
        /// Port handle index filled in by AutoOpenComPort; it stays -1 until a port is opened, and
        /// WriteEPC and ReadEPC pass it to pick the port.
        /// </summary>
        private int frmcomportindex = -1;
        /// <summary>
        /// Reader address, passed by ref to every reader call so the API can replace the starting
        /// value of 255 with the address it uses.
        /// </summary>
        private byte fComAdr = 255;
        /// <summary>
        /// Port number recorded by OpenComPort; CloseComPort closes this number, so before any open
        /// it targets port 0.
        /// </summary>
        private int DefPort = 0;

        /// <summary>
        /// 连接
        /// </summary>
        /// <returns></returns>
        public int OpenComPort()
        {
            // The call writes back the port it actually opened into this variable.
            int port = 0;
            // Baud setting passed to the API as a code byte, not as a bits-per-second rate.
            int baud = 4;
            int ret = StaticClassReaderB.AutoOpenComPort(ref port, ref fComAdr, (byte)baud, ref frmcomportindex);

            if (ret != 0)
            {
                string StrLog = GetReturnCodeDesc(ret);
            }

            // The port number is stored whatever ret is, so after a failed open CloseComPort
            // targets whatever port the call left here.
            DefPort = port;

            return ret;
        }


        /// <summary>
        /// 关闭
        /// </summary>
        /// <returns></returns>
        public int CloseComPort()
        {
            int ret = -1;

            ret = StaticClassReaderB.CloseSpecComPort(DefPort);

            return ret;
        }

        public string WriteEPC(string StrEPC)
        {
            string retMessage = "";
            int WriteEPCLen = 0;
           
            byte[] WriteData = new byte[100];

 
            // Byte count of the EPC at two hex digits per byte, so "E2001234" gives 4.
            byte WriteDataLen = Convert.ToByte(StrEPC.Length / 2);
    
            byte WordPtr = Convert.ToByte(StrEPC.Length / 4);          //WordPtr表示从EPC区开始存放的字长度
            byte[] WordData = new byte[WordPtr];
            WordData = HexStringToByteArray(StrEPC);
            byte[] AccessPassword = HexStringToByteArray("00000000");
            
            // Writes WriteDataLen bytes from WordData to the tag; 0 means success and any other
            // code is turned into text.
            int ret = StaticClassReaderB.WriteEPC_G2(ref fComAdr, AccessPassword, WordData, WriteDataLen, ref WriteEPCLen, frmcomportindex);
            if (ret == 0)
            {
                retMessage = "写入成功";
            }  
            else
            {
                // Codes not listed in GetReturnCodeDesc come back as an empty string.
                retMessage = GetReturnCodeDesc(ret);
            }

            return retMessage;
        }

        /// <summary>
        /// 单次读取
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public string ReadEPC(out string msg)
        {
            msg = "";
            int CardNum = 0;
            int Totallen = 0;
            string EPC = "";
            // Receives everything the inventory returns; Totallen reports how many of its bytes
            // were filled.
            byte[] daw = new byte[5000];
            int result = StaticClassReaderB.Inventory_G2(ref fComAdr, 0, 0, 0, daw, ref Totallen, ref CardNum,frmcomportindex);

            // Codes 1 to 4 and 251 are all treated as a finished inventory whose buffer is read;
            // 251 is the code the description table calls "no tag", so for it the output depends
            // only on what Totallen reports.
            if (result == 1 | result == 2 | result == 3 | result == 4 | result == 251)
            {
                byte[] EPC_byte = new byte[Totallen];
                Array.Copy(daw, EPC_byte, Totallen);
                // All Totallen bytes are encoded as one uppercase hex string, so the result is the
                // reader's raw buffer content rather than one parsed EPC; msg stays empty on this
                // path.
                EPC = ByteArrayToHexString(EPC_byte);
            }
            else
            {
                msg = GetReturnCodeDesc(result);
            }
            return EPC;
        }

        /// <summary>
        /// 获取错误信息
        /// </summary>
        /// <param name="cmdRet"></param>
        /// <returns></returns>
        private string GetReturnCodeDesc(int cmdRet)
        {
            // Maps a reader status code to a Chinese message; 0x15 to 0x18 repeat the texts of
            // 0x01 to 0x04, and any unlisted code falls through to an empty string.
            switch (cmdRet)
            {
                case 0x00: 
                    return "操作成功";
                case 0x01: 
                    return "询查时间结束前返回"; 
                case 0x02: 
                    return "指定的询查时间溢出"; 
                case 0x03: 
                    return "本条消息之后，还有消息"; 
                case 0x04: 
                    return "读写模块存储空间已满"; 
                case 0x05: 
                    return "未识别到标签，请确认标签是否完好"; 
                case 0x09: 
                    return "销毁密码错误"; 
                case 0x0a: 
                    return "销毁密码不能为全0"; 
                case 0x0b: 
                    return "电子标签不支持该命令"; 
                case 0x0c: 
                    return "对该命令，访问密码不能为全0"; 
                case 0x0d: 
                    return "电子标签已经被设置了读保护，不能再次设置"; 
                case 0x0e: 
                    return "电子标签没有被设置读保护，不需要解锁"; 
                case 0x10: 
                    return "有字节空间被锁定，写入失败"; 
                case 0x11: 
                    return "不能锁定";  
                case 0x12: 
                    return "已经锁定，不能再次锁定"; 
                case 0x13: 
                    return "参数保存失败,但设置的值在读写模块断电前有效"; 
                case 0x14: 
                    return "无法调整"; 
                case 0x15: 
                    return "询查时间结束前返回"; 
                case 0x16: 
                    return "指定的询查时间溢出"; 
                case 0x17: 
                    return "本条消息之后，还有消息"; 
                case 0x18: 
                    return "读写模块存储空间已满"; 
                case 0x19: 
                    return "电子不支持该命令或者访问密码不能为0"; 
                case 0xFA: 
                    return "有电子标签，但通信不畅，无法操作"; 
                case 0xFB: 
                    return "无电子标签可操作"; 
                case 0xFC: 
                    return "电子标签返回错误代码"; 
                case 0xFD: 
                    return "命令长度错误"; 
                case 0xFE: 
                    return "不合法的命令"; 
                case 0xFF: 
                    return "参数错误"; 
                case 0x30: 
                    return "通讯错误"; 
                case 0x31: 
                    return "CRC校验错误"; 
                case 0x32: 
                    return "返回数据长度有错误"; 
                case 0x33: 
                    return "通讯繁忙，设备正在执行其他指令"; 
                case 0x34: 
                    return "繁忙，指令正在执行"; 
                case 0x35: 
                    return "端口已打开"; 
                case 0x36: 
                    return "端口已关闭"; 
                case 0x37: 
                    return "无效句柄"; 
                case 0x38: 
                    return "无效端口"; 
                case 0xEE: 
                    return "返回指令错误";                
                default: 
                    break;
            }
            return "";

        }

        /// <summary>
        /// 读写时的错误返回码
        /// </summary>
        /// <param name="cmdRet"></param>
        /// <returns></returns>
        private string GetErrorCodeDesc(int cmdRet)
        {
            // Same lookup for tag error codes; unlisted codes also yield an empty string.
            switch (cmdRet)
            {
                case 0x00:  
                    return "其它错误";
                case 0x03:  
                    return "存储器超限或不被支持的PC值"; 
                case 0x04:  
                    return "存储器锁定"; 
                case 0x0B:  
                    return "电源不足"; 
                case 0x0F:  
                    return "非特定错误";
                default:
                    break;
            }

            return "";
        }

        /// <summary>
        /// 16进制转byte[] //字符串转换成字节
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private byte[] HexStringToByteArray(string s)
        {
            // Spaces are stripped first, so "E2 00 12" and "E20012" give the same three bytes.
            s = s.Replace(" ", "");
            byte[] buffer = new byte[s.Length / 2];
            // Each pair of hex digits becomes one byte. An odd count of digits makes the last
            // Substring run past the end and throw, and non-hex characters make Convert.ToByte
            // throw.
            for (int i = 0; i < s.Length; i += 2)
                buffer[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
            return buffer;
        }

        /// <summary>
        /// byte[] 转 16进制
        /// </summary>
        /// <returns></returns>
        private string ByteArrayToHexString(byte[] data)  //字节数组转为普通字符串（十六进制）
        {
            StringBuilder sb = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0'));
            return sb.ToString().ToUpper();
        }



    }



}
