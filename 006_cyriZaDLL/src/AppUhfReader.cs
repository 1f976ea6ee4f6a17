using cyriZa.DAL;
using cyriZa.Model;
using System;
using System.Windows.Forms;
using UHFReader09CSharp;
namespace cyriZa.DLL
{
    /// <summary>
    /// 定义结构体RFIDTag，用于描述单张电子标签的相关信息
    /// </summary>
    public struct RFIDTag
    {
        /// <summary>
        /// PacketParam, LEN, RSSI and ANT are single bytes, so each holds 0 to 255; UID carries the
        /// tag data as text rather than raw bytes.
        /// </summary>
        public Byte PacketParam;        //标签PC值，用于描述标签的协议设置等
        public Byte LEN;                //标签数据长度
        public String UID;              //标签具体数据
        public Byte RSSI;               //场强值，用于描述标签数值大小
        public Byte ANT;
        public int Handles;             //获取的电子标签个数
    }
    /// <summary>
    /// 定义回调函数
    /// </summary>
    /// <param name="p"></param>
    /// <param name="nEvt"></param>
    public delegate void RFIDCallBack(IntPtr p, int nEvt);

    /// <summary>
    /// 自定义类MReaderEPC
    /// 用于存放Reader模块询查到的EPC号
    /// 描述读取器天线号以及EPC数据
    /// </summary>
    public class MReaderEPC
    {
        /// <summary>
        /// All three values are strings, including the sequence number and the antenna number.
        /// </summary>
        public string Lxlh { get; set; }  //序号,
        public string AntStr { get; set; }
        public string EPCStr { get; set; }
    }
}
