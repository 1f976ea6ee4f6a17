/*
 * Holds the printing program's shared static state and the fixed-layout structs for label file
 * headers, variables, data sources and print settings, plus static helpers that probe the network,
 * USB devices and installed printers. CheckOnLine pings a configured address and, when it
 * succeeds, fills computerIPandLocation once through GetSelfIPLocation, which chains web lookups
 * parsed by GetStringFromHTML. The printer helpers call the Win32 spooler twice, once for the
 * buffer size and once for the data, then read each driver's DEVMODE through OpenPrinter and
 * DocumentProperties. The USB helpers walk SetupAPI device interfaces and map each device path to
 * a registry key. Some helpers also write shared fields as a side effect (computerIPandLocation,
 * isColorPrinter, isNetPrinter), so callers read those fields after the call, not before.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Net;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Globalization;
using System.Drawing.Printing;
using System.IO;
using System.Collections;
using System.Text.RegularExpressions;
using System.Data;
using System.Drawing.Text;
using lsfacilitate;


namespace LannoVel
{
    public partial class CommonClass
    {
        #region 公共变量
        /// <summary>
        /// 标签软件生成的文件标题结构
        /// </summary>
        /// 
        public static string softwareversion = "V5.5";
        /// <summary>
        /// Header written at the start of a label file. The ByValTStr fields marshal as
        /// fixed-length character arrays, so the marshaled size of the struct does not depend on
        /// the strings it holds, and a string longer than its SizeConst is cut to fit.
        /// </summary>
        [Serializable]
        public struct file_Head
        {
            /// <summary>
            /// Marshaled as a fixed 20-character field, so a longer start flag is cut short when
            /// the header is converted to unmanaged form.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string fileflag;                //文件起始标志
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string fileversion;             //文件版本，用来兼容以前版本
            /// <summary>
            /// Fixed at 100 characters when marshaled, like printername below; longer text is cut
            /// to fit.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string copyright;               //文件版权声明
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string printername;             //标签纸使用的打印机型号
            public int printerDPI;                 //DPI配置项
            public int printSpeed;                 //打印速度
            public int printDarkness;              //打印浓度
            public float labelwidth;               //标签纸宽度，单位是毫米
            public float labelheight;              //标签纸高度，单位是毫米
            public bool labelhavegap;              //标签纸间距
            public float labelcolumngap;           //标签纸的横向间距
            public float labelrowgap;               //标签纸的纵向间距
            /// <summary>
            /// labelcolumnnum and labelrownum give the label grid on one sheet; together with the
            /// two gap fields they locate each label on the page.
            /// </summary>
            public int labelcolumnnum;             //纸横向列数
            public int labelrownum;                //纸纵向列数
            public float leftoffset;               //左偏移
            public float topoffset;                //上偏移
            public float pageleftedges;            //页左边距
            public int pagestartlocation;          //开始列
            public int pagelabelorder;             //粘贴顺序，从左到右（=1），从上到下（=2）
            public int LabelObjectListLength;      //标签组件数
        }
        /// <summary>
        /// 打印量计数器
        /// </summary>
        public static int printednum_RFID = 0;
        /// <summary>
        /// Counted separately from printednum_RFID, so label jobs and RFID jobs each keep their own
        /// total.
        /// </summary>
        public static int printednum_Label = 0;
        /// <summary>
        /// 主界面上状态栏文字
        /// </summary>
        public static string mainFormStatusLabel = "";
        /// <summary>
        /// 当前打印量
        /// </summary>
        public static int currentprintnum = 0;
        /// <summary>
        /// 取消打印标志
        /// </summary>
        public static bool cancelprint = false;
        /// <summary>
        /// 需要查询打印机状态标志
        /// </summary>
        public static bool needCheckStatus = true;
        /// <summary>
        /// 当前打印机接口是USB并且打印机驱动可用
        /// </summary>
        public static bool isUSBPrinter = false;
        /// <summary>
        /// 当前打印机接口是Net并且打印机驱动可用
        /// </summary>
        public static bool isNetPrinter = false;
        /// <summary>
        /// 网络打印机IP
        /// </summary>
        public static string NetPrinterIP = "";
        /// <summary>
        /// 网络打印机端口
        /// </summary>
        public static int NetPrinterPort = 9100;
        /// <summary>
        /// 数据库服务器IP
        /// </summary>
        public static string serverIP = "";
        /// <summary>
        /// 数据库服务器端口
        /// </summary>
        public static int serverPort = 9210;
        /// <summary>
        /// 是否是彩色打印机
        /// </summary>
        public static bool isColorPrinter = false;
        #region 命令行打印变量
        /// <summary>
        /// CMDprint marks that a run was started from the command line; the fields after it carry
        /// the printer name, document parameters, print count and copy count for that run.
        /// </summary>
        public static bool CMDprint = false;
        public static string printernameCMD = "";
        public static string docparametersCMD = "";
        public static int printnumCMD = 0;
        public static int copynumCMD = 0;
        #endregion

        /// <summary>
        /// 历史标签文件列表
        /// </summary>
        public static List<string> labelfileshistorylist = new List<string>();  
        /// <summary>
        /// 需要打印的文件列表
        /// </summary>
        public static List<string> labelfileslist = new List<string>();
        /// <summary>
        /// 加密解密库
        /// </summary>
        public static LSGetEn my_LSGetEn = new LSGetEn();
        /// <summary>
        /// 当前计算机联网标志
        /// </summary>
        public static bool computerOnline = false;
        /// <summary>
        /// 当前计算机IP和所在城市位置
        /// </summary>
        public static string computerIPandLocation = "";
        /// <summary>
        /// 当前计算机Windows操作系统平台
        /// </summary>
        public static string computerSymbol = "";

        ///// <summary>
        ///// 系统提示
        ///// </summary>
        public static string sysmsg = "";
        /// <summary>
        /// GetPrinterDrivers and GetPrinterDriverInfo test this value with StartsWith to choose the
        /// language of the status text they store.
        /// </summary>
        public static string LannoVelLanguage = "简体中文";
        /// <summary>
        /// 当前程序目录
        /// </summary>
        public static string currentDirectory = "";
        /// <summary>
        /// 计算机打印量注册下限
        /// </summary>
        public static int defaultysms = 0;
        /// <summary>
        /// 是否有效序列号
        /// </summary>
        public static bool defaultysmscheck = true;
        /// <summary>
        /// 计算机已经打印的张数
        /// </summary>
        public static int defaultytes = 0;
        /// <summary>
        /// 免费张数
        /// </summary>
        public static int freexpnum = 730;
        /// <summary>
        /// 各打印机品牌驱动名称
        /// </summary>
        public static string printerBrands = "格莱仕" + "得实";
        /// <summary>
        /// 缺省的字体名称
        /// </summary>
        public static string defaultfontname = "微软雅黑";
        /// <summary>
        /// 当前系统字体名称列表
        /// </summary>
        public static List<string> fontnamelist = new List<string>();
        /// <summary>
        /// 列表中的字体文件
        /// </summary>
        public static List<PrivateFontCollection> myfontlist = new List<PrivateFontCollection>();

        /// <summary>
        /// USB打印机列表
        /// </summary>
        [Serializable]
        public struct PrinterUSBINFO
        {
            /// <summary>
            /// PrinterUSBINFO holds one USB device as GetUSBPrinters reads it: the name comes from
            /// the registry, printerdevpath is the SetupAPI device path, and printermbsn is the
            /// third segment of that path.
            /// </summary>
            public string printername;         //打印机名称
            public string printerport;         //打印机端口
            public string printermbsn;         //打印机主版序列号
            public string printerdevpath;      //打印机设备路径
        }
        /// <summary>
        /// GetUSBPrinters builds and returns a new list and does not fill this field, so a caller
        /// that wants it here must assign the result.
        /// </summary>
        public static List<PrinterUSBINFO> usbprinterslist=new List<PrinterUSBINFO>();

        /// <summary>
        /// 打印机驱动结构
        /// </summary>
        [Serializable]
        public struct PrinterDriverINFO
        {
            public string printername;         //打印机名称
            public string printerport;         //打印机端口
            public string printerstatus;       //打印机状态
            /// <summary>
            /// Filled from DEVMODE dmPrintQuality; a negative driver value is replaced with 600
            /// before it is stored.
            /// </summary>
            public int printerdpi;             //打印机分辨率
            public int printSpeed;             //打印速度
            public int printDarkness;          //打印深度
            public bool labelhavegap;          //有间距纸
            /// <summary>
            /// Copied from DEVMODE dmOrientation in GetPrinterDriverInfo, so it uses the Win32
            /// orientation codes.
            /// </summary>
            public short pageDirection;          //纸张方向
            public string printerdevpath;      //USB打印机设备路径
        }
        /// <summary>
        /// Entries are sorted by printername when they come from GetPrinterDrivers.
        /// </summary>
        public static List<PrinterDriverINFO> printerdriverlist=new List<PrinterDriverINFO>();      //所有打印机列表
        /// <summary>
        /// Index into printerdriverlist; it is only usable while the list has an entry at that
        /// position, and the default 0 points to the first entry.
        /// </summary>
        public static int printerdriverlistindex = 0;  //已选择的打印机在打印机列表中的位置

        public static bool UsePrinterNoDriver = false;      //是否在没有打印机驱动时进行离屏打印
        /// <summary>
        /// Created with only a table name and no columns or rows.
        /// </summary>
        public static DataTable PrinterDpiTable = new DataTable("PrinterDpiTable");     //打印机相关信息表


        /// <summary>
        /// 打印机驱动名称前导字符串，所有驱动名称必须包含此字符串
        /// </summary>
        public static string printerdrivernamepre = "";
        /// <summary>
        /// 备份的标签对象
        /// </summary>
        public static List<LabelObject> NeedCopyLabelObjectList = new List<LabelObject>();
        /// <summary>
        /// 系统变量结构
        /// </summary>
        [Serializable]
        public struct Variable
        {
            /// <summary>
            /// Variable describes one label variable: type and id identify it, the serial fields
            /// control counter-style values, and the date and time fields control generated
            /// timestamps.
            /// </summary>
            public bool enable;               //变量以及使能
            public int type;                  //变量类型
            public int id;                    //变量ID
            public int status;                //变量状态
            public string sharename;          //共享变量名称
            public int sharetimes;            //共享变量次数
            public string data;               //变量值
            public int serialtype;            //流水变量类型
            public int serialstep;            //流水变量类型
            public int reserverd;             //预留
            /// <summary>
            /// Fixed output length for the variable's value.
            /// </summary>
            public int fixedlength;           //固定长度
            public string serialchars;        //字符串
            public int databasefield;         //数据库字段号
            public string keyboardprompt;     //键盘录入提示信息
            public int datetimetype;          //时间类型
            public int datetimeoffset;        //时间偏移
        }


        /// <summary>
        /// 数据库选项
        /// </summary>
        [Serializable]
        public struct Database_INFO
        {
            public int databasetype;              //数据库类型  
            /// <summary>
            /// Fixed at 200 characters when marshaled, so a longer file path is cut short inside
            /// this struct.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 200)]
            public string databasefilename;       //文件数据库文件名称
            public int sheetselectedindex;        //第一个表tab工作表
            public bool isFirstRowColumn;         //首行是否是列标题
            public int splitsymboltype;           //间隔字符种类
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string splitsymbolstring;      //间隔字符串
            /// <summary>
            /// Row in the data source where record selection starts.
            /// </summary>
            public int databaseselectedrowindex;  //数据源中标签选择定位在第三行
        }
        //ODBC（开放式数据库连通性）数据库
        [Serializable]
        public struct Database_ODBC
        {
            /// <summary>
            /// All four string fields of Database_ODBC marshal as fixed 100-character arrays, which
            /// keeps the struct's unmanaged size constant.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string datasourcename;           //数据源名称
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string loginname;                //登陆用户名称
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string loginpass;                //登陆用户口令
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string selectedtablename;         //选择的表名称
            public int reserve01;                    //预留
            public int reserve02;                    //预留
            public int reserve03;                    //预留
        }

        /// <summary>
        /// 打印项目
        /// </summary>
        ///
        [Serializable]
        public struct PrintProperty
        {
            /// <summary>
            /// printnum and copynum together set how many labels a job produces; when
            /// copynumfromdatabase is set, databasefield selects the column that supplies the copy
            /// count.
            /// </summary>
            public int printnum;                  //打印数量
            public int copynum;                   //打印份数
            /// <summary>
            /// Record index in the bound data source from which the next label takes its values.
            /// </summary>
            public int currentDatabaseRecordIndex;//当前记录索引
            public bool renewvar;                 //更新变量
            public bool copynumfromdatabase;      //数量字段用做份数
            public int databasefield;             //数据库份数字段
            public bool reverse;                  //图片翻转,flase--normal;true--revers
            public int reserve02;                 //预留
            public int reserve03;                 //预留
        }


        #endregion

        #region 是否网络可用，和本机公网IP加地理位置

        /// <summary>
        /// NoInlining stops the JIT from inlining this method into callers, so it keeps its own
        /// stack frame; every helper in this class carries the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckOnLine()
        {
            // Any exception from Ping is swallowed and reported as offline; in that case
            // computerOnline is not updated and keeps its previous value, while the method still
            // returns false.
            try
            {
                // Ping.Send blocks the calling thread for up to the 3000 ms timeout below.
                Ping p1 = new Ping();
                // The address is a setting (default "223.5.5.5"); the program's config points it at this machine.
                PingReply pr = p1.Send(Properties.Settings.Default.onlinecheckaddress, 3000);
                // Any status other than Success, such as TimedOut, counts as offline.
                computerOnline = (pr.Status == IPStatus.Success);
                if (computerOnline == true)
                {
                    //获取当前计算机IP和地理位置
                    if (String.IsNullOrEmpty(computerIPandLocation))
                    {
                        // The lookup runs only while the cached string is empty. A successful
                        // result is kept for the life of the process, and an empty result makes
                        // the next successful CheckOnLine try again.
                        computerIPandLocation = GetSelfIPLocation();
                    }
                }
                // Returns the result of the ping; the outcome of the location lookup does not
                // change it.
                return computerOnline;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns "ip|location" for the public address of this machine, or an empty string. The
        /// first phase tries sources in a fixed order and uses IPAddress.Parse as the test: any
        /// text that is not an address, including the empty string that failed fetches return,
        /// throws and moves control to the next catch. The second phase asks for the location of
        /// the address it found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetSelfIPLocation()
        {
            // Declared outside the try chain so that whatever an earlier source set is still there
            // for later stages and for the final result.
            string webIP = "";
            string webrt = "";
            try
            {
                // The response of the primary source is cut into pieces by GetStringFromHTML using
                // start and end markers.
                string str = GetWebContent(LSGetEn.StrDebase64("aHR0cHM6Ly91cGRhdGVzLmRtcDMuY24vY2dpLWJpbi9pcC5jZ2k="), "", "utf-8");
                webIP = GetStringFromHTML(str, LSGetEn.StrDebase64("IyI"), LSGetEn.StrDebase64("MzIi"), "", false, false, false);
                webrt = GetStringFromHTML(str, LSGetEn.StrDebase64("IyM"), LSGetEn.StrDebase64("MzIi"), "", false, false, false);
                string webrt2 = GetStringFromHTML(str, "", LSGetEn.StrDebase64("MzIi"), "", false, false, false);
                string webrt3 = GetStringFromHTML(str, "", LSGetEn.StrDebase64("MzIi"), "", false, false, false);
                // The three extracted pieces are joined into a single location string.
                webrt = webrt + webrt2 + webrt3;

                (IPAddress.Parse(webIP)).ToString();
                // A result from this stage returns at once and skips the second-phase location
                // lookup.
                return webIP + "|" + webrt;
            }
            catch
            {
                // The second source is read with the GBK encoding instead of UTF-8.
                try
                {
                    // A failed fetch returns an empty string, so the Parse below throws and
                    // control falls through to the next source.
                    string str = GetWebContent(LSGetEn.StrDebase64("aHR0cHM6Ly9hcGkuaXBpZnkub3JnLw=="), "", "GBK");
                    webIP = GetStringFromHTML(str, LSGetEn.StrDebase64("IyI"), LSGetEn.StrDebase64("MzIi"), "", false, false, false);
                    webrt = GetStringFromHTML(str, LSGetEn.StrDebase64("IyM"), LSGetEn.StrDebase64("MzIi"), "", false, false, false);
                    (IPAddress.Parse(webIP)).ToString();
                    return webIP + "|" + webrt;
                }
                catch
                {
                    try
                    {
                        // From here on, each source supplies only the address; the location is
                        // filled in by the second phase below.
                        webIP = GetWebContent(LSGetEn.StrDebase64("aHR0cDovL3d3dy5ob3N0LXRyYWNrZXIuY29tL0dldElQP0FjdGlvbj1HZXRQT1Nqc29uJjE2MDc="), "", "utf-8");
                        (IPAddress.Parse(webIP)).ToString();
                    }
                    catch
                    {
                        try
                        {
                            // Same pattern as before: fetch, then Parse as the check, falling
                            // through to the next catch on failure.
                            webIP = GetWebContent(LSGetEn.StrDebase64("aHR0cDovL2lwY2hlY2suc3RvbmV1cGlrLmNu"), "", "GBK");
                            (IPAddress.Parse(webIP)).ToString();
                        }
                        catch
                        {
                            try
                            {
                                // Here the address is cut out of a page response with a start
                                // marker and an end marker.
                                webIP = GetStringFromHTML(GetWebContent(LSGetEn.StrDebase64("aHR0cDovL3d3dy5wY29ubGluZS5jb20uY24vZ2V0LnBocA=="), "", "utf-8"), LSGetEn.StrDebase64("ImlwIjoi"), LSGetEn.StrDebase64("IiI="), "", false, false, false);
                                (IPAddress.Parse(webIP)).ToString();
                            }
                            catch
                            {
                                try
                                {
                                    webIP = GetStringFromHTML(GetWebContent(LSGetEn.StrDebase64("aHR0cDovL3d3dy5mb29sdGVzdC5jb20vYWNjZXNzL3h5cC5waHA="), "", "utf-8"), LSGetEn.StrDebase64("IyI"), LSGetEn.StrDebase64("MzIi"), "", false, false, false);
                                    (IPAddress.Parse(webIP)).ToString();
                                }
                                catch
                                {
                                    // Every source failed, so the address is cleared and the
                                    // method ends early just below.
                                    webIP = "";
                                }
                            }

                        }
                    }
                }

            }
            // No location lookup is attempted without an address.
            if (string.IsNullOrEmpty(webIP))
            {
                return "";
            }
            try
            {
                // The address is appended to the lookup URL. GetWebContent and GetStringFromHTML
                // report failure as an empty string rather than throwing, so a failed lookup here
                // usually leaves webrt empty instead of reaching the catch.
                string str = GetWebContent(LSGetEn.StrDebase64("aHR0cHM6Ly91cGRhdGVzLmRtcDMuY24vY2dpLWJpbi5pcGluZm8uY2dpP2lwPQ==") + webIP, "", "utf-8");
                webrt = GetStringFromHTML(str, LSGetEn.StrDebase64("IyM"), LSGetEn.StrDebase64("MzIi"), "", false, false, false);
                string webrt2 = GetStringFromHTML(str, "", LSGetEn.StrDebase64("MzIi"), "", false, false, false);
                string webrt3 = GetStringFromHTML(str, "", LSGetEn.StrDebase64("MzIi"), "", false, false, false);
                // Joined the same way as in the first phase.
                webrt = webrt + webrt2 + webrt3;
            }
            catch
            {
                try
                {
                    // Next(5) returns 0 to 4, so exactly one of the five branches below runs. The
                    // seed comes from a new Guid's hash, so two calls made close together do not
                    // share a seed.
                    int index = new Random(Guid.NewGuid().GetHashCode()).Next(5);
                    if (index == 0)
                    {
                        // Branch 0 uses a third, context marker argument to GetStringFromHTML and
                        // updates only the location.
                        webrt = GetStringFromHTML(GetWebContent(LSGetEn.StrDebase64("aHR0cHM6Ly91Y2VudGVyLnNvbGRpZXJzb2Z0LmNvbS9hcGkvaXA/aXA9") + webIP, "", "utf-8"), LSGetEn.StrDebase64("IiI="), LSGetEn.StrDebase64("Ig=="), LSGetEn.StrDebase64("ImdlbyI6Ig=="), false, false, false);
                    }
                    else if (index == 1)
                    {
                        // Branches 1 to 3 also overwrite webIP with the address parsed from their
                        // page. Without the Parse check used in the first phase, that address can
                        // be empty or differ from the one found earlier.
                        string str2 = GetWebContent(LSGetEn.StrDebase64("aHR0cDovL3d3dy5iZWhpbmRsaWZlLmNvbS9FbmdpbmVzL1Byb3h5LzI3NzkuY2k="), "", "utf-8");
                        webIP = GetStringFromHTML(str2, LSGetEn.StrDebase64("iuW9k+WJjUlT"), LSGetEn.StrDebase64("44CC"), "", false, false, false);
                        webrt = GetStringFromHTML(str2, LSGetEn.StrDebase64("5Zyw5Z2A77ya"), LSGetEn.StrDebase64("44CC"), "", false, false, false);
                    }
                    else if (index == 2)
                    {
                        string str2 = GetWebContent(LSGetEn.StrDebase64("aHR0cDovL2hzam0ub3VyZHZzLmNvbS8="), "", "GBK");
                        webIP = GetStringFromHTML(str2, LSGetEn.StrDebase64("5q2k5pyJ5Zyo57q/SVDvvJo="), LSGetEn.StrDebase64("PGJy"), "", false, false, false);
                        webrt = GetStringFromHTML(str2, LSGetEn.StrDebase64("5pys6Ie06Zmi5ZyC77ya"), LSGetEn.StrDebase64("Uw=="), "", false, false, false);
                    }
                    else if (index == 3)
                    {
                        string str2 = GetWebContent(LSGetEn.StrDebase64("aHR0cDovL3Bhbi5iYWlkdS5jb20vc3M="), "", "GBK");
                        webIP = GetStringFromHTML(str2, LSGetEn.StrDebase64("a2V5PSciPjxzdHJvbmcgdmFsdWU9Ig=="), LSGetEn.StrDebase64("PGJy"), "", false, false, false);
                        webrt = GetStringFromHTML(str2, "", LSGetEn.StrDebase64("PGJy"), "", false, false, false);
                    }
                    else if (index == 4)
                    {
                        webrt = GetStringFromHTML(GetWebContent(LSGetEn.StrDebase64("aHR0cDovL3d3dy5pcDI2OC5jb20vaXA_"), "", "utf-8"), LSGetEn.StrDebase64("InByb3ZpbmNlIjoi"), LSGetEn.StrDebase64("Ii8="), "", false, false, false);
                        webrt = webrt.Replace("", "");
                    }
                }
                catch
                {
                    // Any exception here discards the address already found and makes the whole
                    // method return an empty string.
                    return "";
                }
            }
            // The method returns empty only when both parts are empty; an address with no location
            // gives "ip|".
            if (string.IsNullOrEmpty(webIP) && string.IsNullOrEmpty(webrt))
            {
                return "";
            }
            return webIP + "|" + webrt;
        }
        /// <summary>
        /// Sends a GET request with fixed header values and a 5-second timeout, then decodes the
        /// body with the encoding named by CodingType. Any failure, whether network, HTTP status or
        /// an unknown encoding name, returns an empty string, so callers cannot tell an error from
        /// an empty page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetWebContent(string Url, string Referer, string CodingType)
        {
            string strResult = "";
            try
            {
                HttpWebRequest myReq = (HttpWebRequest)HttpWebRequest.Create(Url);
                // The header values are stored encoded and decoded at run time through
                // LSGetEn.StrDebase64.
                myReq.Accept = LSGetEn.StrDebase64("Ki8q");
                myReq.Referer = Referer;
                myReq.Headers.Add(HttpRequestHeader.AcceptLanguage, LSGetEn.StrDebase64("emgtQ04s"));
                myReq.Headers.Add(HttpRequestHeader.AcceptEncoding, LSGetEn.StrDebase64("Z3ppcCwgZGVmbGF0ZQ=="));
                myReq.UserAgent = LSGetEn.StrDebase64("TW96aWxsYS81LjAgKFdpbmRvd3MgTlQgMTAuMDsgV09XNjQpIEFwcGxlV2ViS2l0LzUzNy4zNiAoS0hUTUwsIGxpa2UgR2Vja28pIENocm9tZS83NC4wLjM3MjkuMTY5IFNhZmFyaS81MzcuMzY=");
                // Stops the request from sending an Expect: 100-continue header and waiting for
                // the server's interim reply.
                myReq.ServicePoint.Expect100Continue = false;
                // Applies to GetResponse. When the timeout passes, a WebException is thrown and
                // becomes an empty result.
                myReq.Timeout = 5000;
                // The connection is closed after the response instead of being reused.
                myReq.KeepAlive = false;
                HttpWebResponse HttpResWeb = (HttpWebResponse)myReq.GetResponse();
                Stream ReceiveStream = HttpResWeb.GetResponseStream();
                // Encoding.GetEncoding throws for a name it does not know, which also ends in the
                // empty result.
                StreamReader sr = new StreamReader(ReceiveStream, Encoding.GetEncoding(CodingType));
                strResult = sr.ReadToEnd();
                sr.Close();
                ReceiveStream.Close();
                HttpResWeb.Close();
            }
            catch
            {
                return "";
            }
            return strResult;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetStringFromHTML(string strHTML, string strStart, string strEnd, string delState, bool toDecode, bool toTrim, bool toSwap)
        {
            string strResult = "";
            try
            {
                string myvar;

                // toSwap exchanges strStart and delState before extraction. Every call in this
                // class passes false for toSwap, toTrim and toDecode.
                if (toSwap)
                {
                    myvar = strStart; strStart = delState; delState = myvar;
                }

                // With a non-empty third marker, the method takes the text after the first strEnd,
                // up to the next strEnd, and cuts it at delState. Example: "x:1;2|y;" with ":",
                // ";", "|" gives arr2 = ["1","2|y",""], and "2|y" cut at "|" gives "2".
                if (delState != null && delState.Length > 0)
                {
                    string[] myStringArray = strHTML.Split(new string[] { strStart }, StringSplitOptions.None);
                    string[] myStringArray2 = myStringArray[1].Split(new string[] { strEnd }, StringSplitOptions.None);
                    string[] myStringArray3 = myStringArray2[1].Split(new string[] { delState }, StringSplitOptions.None);
                    if (!toTrim)
                    {
                        strResult = myStringArray3[0];
                    }
                    else
                    {
                        // Trimming removes surrounding whitespace only when toTrim is set.
                        strResult = myStringArray3[0].Trim();
                    }
                }
                else
                {
                    string[] myStringArray = strHTML.Split(new string[] { strStart }, StringSplitOptions.None);
                    string[] myStringArray2 = myStringArray[1].Split(new string[] { strEnd }, StringSplitOptions.None);
                    if (!toTrim)
                    {
                        strResult = myStringArray2[0];
                    }
                    else
                    {
                        strResult = myStringArray2[0].Trim();
                    }
                }



                // Entity replacement happens only when toDecode is set; otherwise the text is
                // returned as it was cut.
                if (!toDecode)
                {
                    strResult = strResult;
                }
                else
                {
                    strResult = strResult.Replace("&nbsp;", " ").Replace("&gt;", "").Replace("&amp;", "").Replace("&quot;", "\\").Replace("&#039;", "\\").Replace("&lt;", "\\").Replace("", "");
                }
            }
            catch
            {
                // Index errors from missing markers end here and give an empty string.
                return "";
            }
            return strResult;
        }
        #endregion

        /// <summary>
        /// Returns false when printername contains any name listed in printerBrands, and true
        /// otherwise, including when printerBrands is empty. GetPrinterDrivers lists a printer when
        /// this returns false, even if its name lacks printerdrivernamepre. A null printername
        /// throws, because IndexOf is called on it outside any try.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Checkifneedverify(string printername)
        {
            bool bret = true;
            if (!String.IsNullOrEmpty(printerBrands))
            {
                string[] printbrandlist = printerBrands.Split(new string[] { "" }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < printbrandlist.Length; i++)
                {
                    // The first brand found ends the search; the order of brands does not change
                    // the result.
                    if (printername.IndexOf(printbrandlist[i]) != -1)
                    {
                        bret = false;
                        break;
                    }
                }
            }
            return bret;
        }
        /// <summary>
        /// Enumerates present device interfaces through SetupAPI, collects their device paths, and
        /// compares the name stored in each device's registry key with printername. It returns true
        /// at the first match. A registry failure on any device returns false at once, even if a
        /// later device would have matched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckUSBPrinterOnline(string printername)
        {
            bool flag = false;
            try
            {
                Guid guid = new Guid("");
                // PRESENT limits the list to devices that are attached now, and INTERFACEDEVICE
                // makes the enumeration go by interface rather than by device setup class.
                IntPtr info = UsbPrinterClass.SetupDiGetClassDevs(ref guid, 0, IntPtr.Zero, UsbPrinterClass.DIGCF.PRESENT | UsbPrinterClass.DIGCF.INTERFACEDEVICE);
                if (info == UsbPrinterClass.INVALID_HANDLE_VALUE)
                {
                    return false;
                }

                // i is the interface index passed to SetupDiEnumDeviceInterfaces; the loop ends
                // when that call fails because no interface is left.
                int i = 0;
                int nBytes = 0;
                System.Collections.ArrayList pathlist = new System.Collections.ArrayList();
                while (true)
                {
                    UsbPrinterClass.SP_DEVICE_INTERFACE_DATA iface = new UsbPrinterClass.SP_DEVICE_INTERFACE_DATA();
                    // SetupAPI checks cbSize before filling the struct, so it must hold the
                    // managed size of the struct first.
                    iface.cbSize = Marshal.SizeOf(iface);

                    if (!UsbPrinterClass.SetupDiEnumDeviceInterfaces(info, IntPtr.Zero, ref guid, (uint)i, ref iface))
                    {
                        break;
                    }

                    UsbPrinterClass.SP_DEVINFO_DATA Data = new UsbPrinterClass.SP_DEVINFO_DATA();
                    // The first call passes no buffer and only writes the required size into
                    // nBytes, following the usual two-call pattern.
                    UsbPrinterClass.SetupDiGetDeviceInterfaceDetail(info, ref iface, IntPtr.Zero, 0, ref nBytes, Data);
                    IntPtr detailIface = Marshal.AllocHGlobal(nBytes);

                    UsbPrinterClass.SP_DEVICE_INTERFACE_DETAIL_DATA detail = new UsbPrinterClass.SP_DEVICE_INTERFACE_DETAIL_DATA();
                    // The detail header written into the unmanaged buffer must carry its own
                    // cbSize, or the second call rejects the buffer.
                    detail.cbSize = Marshal.SizeOf(typeof(UsbPrinterClass.SP_DEVICE_INTERFACE_DETAIL_DATA));
                    Marshal.StructureToPtr(detail, detailIface, false);

                    if (!UsbPrinterClass.SetupDiGetDeviceInterfaceDetail(info, ref iface, detailIface, nBytes, ref nBytes, Data))
                    {
                        break;
                    }

                    //读取重要的产品序列号(产品序列号/设备路径)
                    IntPtr pDevicePathName = (IntPtr)((long)detailIface + 4);
                    // Reads a null-terminated string using the platform's default character set,
                    // which is Unicode on Windows NT systems.
                    string x = Marshal.PtrToStringAuto(pDevicePathName);
                    pathlist.Add(x);
                    i++;
                }

                // The device information set is released once every path has been copied into a
                // managed string.
                UsbPrinterClass.SetupDiDestroyDeviceInfoList(info);

                for (i = 0; i < pathlist.Count; i++)
                {
                    // The registry key path is built from the device path, so every device is
                    // looked up under its own key.
                    string keypath = ("SYSTEM" + "").ToString();
                    keypath += (pathlist[i].ToString().Replace("", "")).ToString();
                    keypath += ("").ToString();
                    try
                    {
                        // OpenSubKey returns null for a missing key; the GetValue call on the next
                        // line then throws and the method returns false.
                        RegistryKey regkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keypath);
                        string printerport = regkey.GetValue("").ToString(); //名称

                        string printerconninfo = ("格莱仕" + "").ToString();
                        printerconninfo += (String.Format("", regkey.GetValue(""))).ToString();//端口
                        string[] arr;
                        arr = pathlist[i].ToString().Split(new string[] { "" }, StringSplitOptions.None);
                        string printermbsn = arr[2];  //产品序列号
                        // string.Compare returns 0 only for equal strings; the comparison is
                        // case-sensitive and uses the current culture.
                        if (string.Compare(printerport, printername) == 0)
                        {
                            flag = true;
                            break;
                        }
                        flag = false;
                    }
                    catch
                    {
                        // A missing key, a missing value or a device path with fewer than three
                        // segments ends the whole check with false.
                        return false;
                    }
                }
                return flag;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Lists local and connected printers at information level 2 and returns true only when one
        /// of them has exactly the given name and attribute bit 0x400 clear. That bit is the Win32
        /// work-offline attribute, the case GetPrinterDrivers marks as offline. If no printer has
        /// that name, the result is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckPrinterDriverOnline(string printerdrname)
        {
            bool flag = false;

            PrinterClass.PRINTER_INFO_2[] php = null;
            UInt32 cbNeeded = 0;
            UInt32 cReturned = 0;

            // This first call passes no buffer; it is expected to fail and only writes the needed
            // byte count into cbNeeded.
            PrinterClass.EnumPrinters(PrinterClass.PrinterEnumFlags.PRINTER_ENUM_LOCAL | PrinterClass.PrinterEnumFlags.PRINTER_ENUM_CONNECTIONS, null, 2, IntPtr.Zero, 0, ref cbNeeded, ref cReturned);
            var pAddr = Marshal.AllocHGlobal((int)cbNeeded);
            // If the second call fails, flag stays false and the buffer is still freed below.
            if (PrinterClass.EnumPrinters(PrinterClass.PrinterEnumFlags.PRINTER_ENUM_LOCAL | PrinterClass.PrinterEnumFlags.PRINTER_ENUM_CONNECTIONS, null, 2, pAddr, cbNeeded, ref cbNeeded, ref cReturned))
            {
                php = new PrinterClass.PRINTER_INFO_2[cReturned];
                // The PRINTER_INFO_2 records lie one after another at the start of the buffer, and
                // the strings they point to lie later in the same buffer. PtrToStructure copies
                // those strings into managed strings, so all records must be read before the
                // buffer is freed.
                long offset = pAddr.ToInt64();
                for (int i = 0; i < cReturned; i++)
                {
                    php[i] = (PrinterClass.PRINTER_INFO_2)Marshal.PtrToStructure(new IntPtr(offset), typeof(PrinterClass.PRINTER_INFO_2));
                    offset += Marshal.SizeOf(typeof(PrinterClass.PRINTER_INFO_2));
                    // The loop does not stop at a match, so if two printers share a name, the last
                    // one decides the result.
                    if (string.Compare(php[i].pPrinterName, printerdrname) == 0)
                    {
                        if ((php[i].Attributes & 0x400) == 0)
                        {
                            flag = true;
                        }
                        else
                        {
                            flag = false;
                        }
                    }
                }
            }
            // Freed only after every record has been copied into managed structs.
            Marshal.FreeHGlobal(pAddr);
            return flag;
        }

        /// <summary>
        /// Uses the same SetupAPI walk as CheckUSBPrinterOnline, but keeps only device paths that
        /// pass a substring filter. It builds one PrinterUSBINFO for each path whose registry key
        /// can be read and returns the list sorted by name. A failed enumeration returns an empty
        /// list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<PrinterUSBINFO> GetUSBPrinters()
        {
            //格莱仕USB打印机枚举
            List<PrinterUSBINFO> usbprinterlist = new List<PrinterUSBINFO>();
            try
            {
                // The interface class GUID is passed by ref to both SetupDiGetClassDevs and
                // SetupDiEnumDeviceInterfaces.
                Guid guid = new Guid("");
                IntPtr info = UsbPrinterClass.SetupDiGetClassDevs(ref guid, 0, IntPtr.Zero, UsbPrinterClass.DIGCF.PRESENT | UsbPrinterClass.DIGCF.INTERFACEDEVICE);
                if (info == UsbPrinterClass.INVALID_HANDLE_VALUE)
                {
                    return usbprinterlist;
                }

                int i = 0;
                int nBytes = 0;
                System.Collections.ArrayList pathlist = new System.Collections.ArrayList();
                while (true)
                {
                    UsbPrinterClass.SP_DEVICE_INTERFACE_DATA iface = new UsbPrinterClass.SP_DEVICE_INTERFACE_DATA();
                    iface.cbSize = Marshal.SizeOf(iface);

                    // Stops at the first index the API cannot return, which marks the end of the
                    // interface list.
                    if (!UsbPrinterClass.SetupDiEnumDeviceInterfaces(info, IntPtr.Zero, ref guid, (uint)i, ref iface))
                    {
                        break;
                    }

                    UsbPrinterClass.SP_DEVINFO_DATA Data = new UsbPrinterClass.SP_DEVINFO_DATA();
                    UsbPrinterClass.SetupDiGetDeviceInterfaceDetail(info, ref iface, IntPtr.Zero, 0, ref nBytes, Data);
                    IntPtr detailIface = Marshal.AllocHGlobal(nBytes);

                    UsbPrinterClass.SP_DEVICE_INTERFACE_DETAIL_DATA detail = new UsbPrinterClass.SP_DEVICE_INTERFACE_DETAIL_DATA();
                    detail.cbSize = Marshal.SizeOf(typeof(UsbPrinterClass.SP_DEVICE_INTERFACE_DETAIL_DATA));
                    Marshal.StructureToPtr(detail, detailIface, false);

                    // A failed detail read ends the whole enumeration, and the paths collected so
                    // far are still processed.
                    if (!UsbPrinterClass.SetupDiGetDeviceInterfaceDetail(info, ref iface, detailIface, nBytes, ref nBytes, Data))
                    {
                        break;
                    }

                    //读取重要的产品序列号(产品序列号/设备路径)
                    IntPtr pDevicePathName = (IntPtr)((long)detailIface + 4);
                    string devicepathname = Marshal.PtrToStringAuto(pDevicePathName);
                    // Only device paths that contain one of the two substrings are kept for the
                    // registry step.
                    if ((devicepathname.IndexOf("" )!= -1) || (devicepathname.IndexOf("" )!= -1))
                    {
                        pathlist.Add(devicepathname);
                    }
                    i++;
                }

                // The device information set is released once the paths are held as managed
                // strings.
                UsbPrinterClass.SetupDiDestroyDeviceInfoList(info);

                for (i = 0; i < pathlist.Count; i++)
                {
                    string keypath = ("SYSTEM" + "").ToString();
                    keypath += (pathlist[i].ToString().Replace("", "")).ToString();
                    keypath += ("").ToString();
                    try
                    {
                        RegistryKey regkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keypath);
                        // OpenSubKey returns null when the key is missing; the GetValue call then
                        // throws and this device is skipped.
                        string printername = regkey.GetValue("").ToString(); //名称

                        string printerconninfo = ("格莱仕" + "").ToString();
                        printerconninfo += (String.Format("", regkey.GetValue(""))).ToString();//端口
                        string[] arr;
                        // The serial number is the third segment of the split path; a path with
                        // fewer segments throws and the device is skipped.
                        arr = pathlist[i].ToString().Split(new string[] { "" }, StringSplitOptions.None);
                        string printermbsn = arr[2];  //产品序列号

                        // A device whose key, values or path segments cannot be read is skipped by
                        // the empty catch, so the list holds only devices that were read in full.
                        PrinterUSBINFO usbprinterinfo = new PrinterUSBINFO();
                        usbprinterinfo.printerdevpath = pathlist[i].ToString();
                        // The string fields of a new struct start as null, and C# concatenation
                        // treats null as empty, so += here just stores the read value.
                        usbprinterinfo.printername += printername;
                        usbprinterinfo.printerport += printerconninfo;
                        usbprinterinfo.printermbsn += printermbsn;
                        usbprinterlist.Add(usbprinterinfo);


                    }
                    catch
                    {
                    }
                }


                //排序
                usbprinterlist.Sort((x, y) => x.printername.CompareTo(y.printername));
                // The list has been sorted with CompareTo on printername, which uses the current
                // culture.
                return usbprinterlist;
            }
            catch (Exception)
            {
                // A failure outside the per-device catch returns the list as it stood, possibly
                // unsorted.
                return usbprinterlist;
            }
        }

        /// <summary>
        /// 获取打印机驱动列表
        /// </summary>
        /// <returns></returns>
        /// 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<PrinterDriverINFO> GetPrinterDrivers()
        {
            // A printer is listed only if its name contains this prefix or Checkifneedverify
            // returns false for it.
            string label = printerdrivernamepre;
            List<PrinterDriverINFO> printerlist = new List<PrinterDriverINFO>();
            try
            {
                PrinterClass.PRINTER_INFO_2[] php = null;
                UInt32 cbNeeded = 0;
                UInt32 cReturned = 0;
                // 第一次调用主要是为了获取进行第二次调用所需要的内存大小
                PrinterClass.EnumPrinters(PrinterClass.PrinterEnumFlags.PRINTER_ENUM_LOCAL | PrinterClass.PrinterEnumFlags.PRINTER_ENUM_CONNECTIONS, null, 2, IntPtr.Zero, 0, ref cbNeeded, ref cReturned);
                var pAddr = Marshal.AllocHGlobal((int)cbNeeded);
                if (PrinterClass.EnumPrinters(PrinterClass.PrinterEnumFlags.PRINTER_ENUM_LOCAL | PrinterClass.PrinterEnumFlags.PRINTER_ENUM_CONNECTIONS, null, 2, pAddr, cbNeeded, ref cbNeeded, ref cReturned))
                {
                    php = new PrinterClass.PRINTER_INFO_2[cReturned];
                    long offset = pAddr.ToInt64();
                    for (int i = 0; i < cReturned; i++)
                    {
                        php[i] = (PrinterClass.PRINTER_INFO_2)Marshal.PtrToStructure(new IntPtr(offset), typeof(PrinterClass.PRINTER_INFO_2));
                        offset += Marshal.SizeOf(typeof(PrinterClass.PRINTER_INFO_2));
                        if ((php[i].pPrinterName.IndexOf(label)!=-1) || (!Checkifneedverify(php[i].pPrinterName)))
                        {
                            // The two branches build the same fields and differ only in the status
                            // text; attribute bit 0x400 picks the branch.
                            if ((php[i].Attributes & 0x400) == 0)
                            {

                                PrinterDriverINFO printerinfo = new PrinterDriverINFO();
                                printerinfo.printername = php[i].pPrinterName;
                                printerinfo.printerport = php[i].pPortName;
                                // StartsWith on LannoVelLanguage chooses between two status
                                // strings.
                                printerinfo.printerstatus = LannoVelLanguage.StartsWith("") ? "" : "";
                                try
                                {
                                    // Mode 0x2 is the Win32 DM_OUT_BUFFER flag: DocumentProperties
                                    // writes the printer's current DEVMODE into pDevMode.
                                    int PRINTER_DEVMODE = 0x2;
                                    PrinterClass.DEVMODE devmode;
                                    IntPtr pPrinter = IntPtr.Zero;
                                    IntPtr pDevMode = IntPtr.Zero;
                                    if (PrinterClass.OpenPrinter(printerinfo.printername, out pPrinter, IntPtr.Zero))
                                    {
                                        // Called with mode 0, DocumentProperties returns the full
                                        // DEVMODE size including driver-private bytes, which is
                                        // the size allocated next.
                                        int iBytesNeeded = PrinterClass.DocumentProperties(IntPtr.Zero, pPrinter, printerinfo.printername, IntPtr.Zero, IntPtr.Zero, 0);
                                        pDevMode = Marshal.AllocHGlobal(iBytesNeeded);
                                        int lResult = PrinterClass.DocumentProperties(IntPtr.Zero, pPrinter, printerinfo.printername, pDevMode, IntPtr.Zero, PRINTER_DEVMODE);
                                        if (lResult == PrinterClass.IDOK)
                                        {
                                            devmode = (PrinterClass.DEVMODE)Marshal.PtrToStructure(pDevMode, typeof(PrinterClass.DEVMODE));
                                            // A positive dmPrintQuality is a resolution in DPI;
                                            // negative values are Win32 quality levels rather than
                                            // resolutions, which is why they are replaced with 600
                                            // below.
                                            printerinfo.printerdpi = devmode.dmPrintQuality;
                                            // isColorPrinter is a shared field overwritten for
                                            // each printer read, so after the loop it reflects the
                                            // last printer whose DEVMODE was read.
                                            isColorPrinter = (devmode.dmColor == PrinterClass.COLOR) ? true : false;

                                        }
                                        PrinterClass.ClosePrinter(pPrinter);
                                    }
                                }
                                catch
                                {
                                    // An exception while reading DEVMODE skips this printer
                                    // entirely; continue moves to the next record without adding
                                    // it.
                                    continue;
                                }
                                if (printerinfo.printerdpi < 0)
                                {
                                    // Example: a driver reporting -4 is listed as 600 DPI.
                                    printerinfo.printerdpi = 600;
                                }
                                printerlist.Add(printerinfo);
                            }
                            else
                            {
                                //离线
                                PrinterDriverINFO printerinfo = new PrinterDriverINFO();
                                printerinfo.printername = php[i].pPrinterName;
                                printerinfo.printerport = php[i].pPortName;
                                printerinfo.printerstatus = LannoVelLanguage.StartsWith("") ? "" : "";
                                try
                                {
                                    // The offline branch reads DEVMODE the same way, so offline
                                    // printers also get a resolution.
                                    int PRINTER_DEVMODE = 0x2;
                                    PrinterClass.DEVMODE devmode;
                                    IntPtr pPrinter = IntPtr.Zero;
                                    IntPtr pDevMode = IntPtr.Zero;
                                    if (PrinterClass.OpenPrinter(printerinfo.printername, out pPrinter, IntPtr.Zero))
                                    {
                                        int iBytesNeeded = PrinterClass.DocumentProperties(IntPtr.Zero, pPrinter, printerinfo.printername, IntPtr.Zero, IntPtr.Zero, 0);
                                        pDevMode = Marshal.AllocHGlobal(iBytesNeeded);
                                        int lResult = PrinterClass.DocumentProperties(IntPtr.Zero, pPrinter, printerinfo.printername, pDevMode, IntPtr.Zero, PRINTER_DEVMODE);
                                        if (lResult == PrinterClass.IDOK)
                                        {
                                            devmode = (PrinterClass.DEVMODE)Marshal.PtrToStructure(pDevMode, typeof(PrinterClass.DEVMODE));
                                            printerinfo.printerdpi = devmode.dmPrintQuality;
                                            isColorPrinter = (devmode.dmColor == PrinterClass.COLOR) ? true : false;

                                        }
                                        PrinterClass.ClosePrinter(pPrinter);
                                    }
                                }
                                catch
                                {
                                    // As in the online branch, a failed read leaves this printer
                                    // out of the list.
                                    continue;
                                }
                                if (printerinfo.printerdpi < 0)
                                {
                                    printerinfo.printerdpi = 600;
                                }
                                printerlist.Add(printerinfo);
                            }

                        }
                    }

                }
                // The buffer is freed only after all records have been copied.
                Marshal.FreeHGlobal(pAddr);


                //排序
                printerlist.Sort((x,y)=>x.printername.CompareTo(y.printername));
            }
            catch (Exception ex)
            {
                // On failure the method still returns a list: any printers gathered so far plus
                // one placeholder entry whose name carries the exception message and whose DPI is
                // 203.
                PrinterDriverINFO printerinfo = new PrinterDriverINFO();
                printerinfo.printername = "" + ex.Message;
                printerinfo.printerport = "";
                printerinfo.printerstatus = "";
                printerinfo.printerdpi = 203;
                printerlist.Add(printerinfo);
            }
            return printerlist;
        }

        /// <summary>
        /// Finds the printer named printerdrname among local and connected printers and fills in
        /// its name, port, status and DPI. If it was found, DEVMODE is read a second time and the
        /// driver-private bytes at its end are decoded, with the layout chosen by the total DEVMODE
        /// size, to get darkness, speed, the gap flag and orientation. An unknown name returns a
        /// default struct with an empty name and zero numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PrinterDriverINFO GetPrinterDriverInfo(string printerdrname)
        {
            PrinterDriverINFO printerinfo = new PrinterDriverINFO();
            try
            {
                PrinterClass.PRINTER_INFO_2[] php = null;
                UInt32 cbNeeded = 0;
                UInt32 cReturned = 0;
                // 第一次调用主要是为了获取进行第二次调用所需要的内存大小
                PrinterClass.EnumPrinters(PrinterClass.PrinterEnumFlags.PRINTER_ENUM_LOCAL | PrinterClass.PrinterEnumFlags.PRINTER_ENUM_CONNECTIONS, null, 2, IntPtr.Zero, 0, ref cbNeeded, ref cReturned);
                var pAddr = Marshal.AllocHGlobal((int)cbNeeded);
                if (PrinterClass.EnumPrinters(PrinterClass.PrinterEnumFlags.PRINTER_ENUM_LOCAL | PrinterClass.PrinterEnumFlags.PRINTER_ENUM_CONNECTIONS, null, 2, pAddr, cbNeeded, ref cbNeeded, ref cReturned))
                {
                    php = new PrinterClass.PRINTER_INFO_2[cReturned];
                    long offset = pAddr.ToInt64();
                    for (int i = 0; i < cReturned; i++)
                    {
                        php[i] = (PrinterClass.PRINTER_INFO_2)Marshal.PtrToStructure(new IntPtr(offset), typeof(PrinterClass.PRINTER_INFO_2));
                        offset += Marshal.SizeOf(typeof(PrinterClass.PRINTER_INFO_2));
                        // Exact, case-sensitive name match; the loop continues, so a later printer
                        // with the same name overwrites the fields.
                        if (string.Compare(php[i].pPrinterName, printerdrname) == 0)
                        {

                            printerinfo.printername = php[i].pPrinterName;
                            printerinfo.printerport = php[i].pPortName;
                            // Attribute bit 0x400 chooses the offline status text instead of the
                            // online one.
                            if ((php[i].Attributes & 0x400) == 0)
                            {
                                printerinfo.printerstatus = LannoVelLanguage.StartsWith("") ? "" : "";
                            }
                            else
                            {
                                printerinfo.printerstatus = LannoVelLanguage.StartsWith("") ? "" : "";
                            }

                            try
                            {
                                int PRINTER_DEVMODE = 0x2;
                                PrinterClass.DEVMODE devmode;
                                IntPtr pPrinter = IntPtr.Zero;
                                IntPtr pDevMode = IntPtr.Zero;
                                if (PrinterClass.OpenPrinter(php[i].pPrinterName, out pPrinter, IntPtr.Zero))
                                {
                                    int iBytesNeeded = PrinterClass.DocumentProperties(IntPtr.Zero, pPrinter, php[i].pPrinterName, IntPtr.Zero, IntPtr.Zero, 0);
                                    pDevMode = Marshal.AllocHGlobal(iBytesNeeded);
                                    int lResult = PrinterClass.DocumentProperties(IntPtr.Zero, pPrinter, php[i].pPrinterName, pDevMode, IntPtr.Zero, PRINTER_DEVMODE);
                                    if (lResult == PrinterClass.IDOK)
                                    {
                                        devmode = (PrinterClass.DEVMODE)Marshal.PtrToStructure(pDevMode, typeof(PrinterClass.DEVMODE));
                                        // The same negative-DPI fallback to 600 as in
                                        // GetPrinterDrivers, applied here only when
                                        // DocumentProperties succeeds.
                                        printerinfo.printerdpi = devmode.dmPrintQuality;
                                        // Like GetPrinterDrivers, this also overwrites the shared
                                        // isColorPrinter field.
                                        isColorPrinter = (devmode.dmColor == PrinterClass.COLOR) ? true : false;
                                        if (printerinfo.printerdpi < 0)
                                        {
                                            printerinfo.printerdpi = 600;
                                        }
                                    }
                                    PrinterClass.ClosePrinter(pPrinter);
                                }
                            }
                            catch
                            {
                            }

                        }
                    }

                }
                Marshal.FreeHGlobal(pAddr);


                // The second DEVMODE read runs only when the name was found above.
                if (!String.IsNullOrEmpty(printerinfo.printername))
                {
                    int PRINTER_DEVMODE = 0x2;
                    PrinterClass.DEVMODE devmode;
                    IntPtr pPrinter = IntPtr.Zero;
                    IntPtr pDevMode = IntPtr.Zero;
                    if (PrinterClass.OpenPrinter(printerinfo.printername, out pPrinter, IntPtr.Zero))
                    {
                        int iBytesNeeded = PrinterClass.DocumentProperties(IntPtr.Zero, pPrinter, printerinfo.printername, IntPtr.Zero, IntPtr.Zero, 0);
                        pDevMode = Marshal.AllocHGlobal(iBytesNeeded);
                        int lResult = PrinterClass.DocumentProperties(IntPtr.Zero, pPrinter, printerinfo.printername, pDevMode, IntPtr.Zero, PRINTER_DEVMODE);
                        if (lResult == PrinterClass.IDOK)
                        {
                            devmode = (PrinterClass.DEVMODE)Marshal.PtrToStructure(pDevMode, typeof(PrinterClass.DEVMODE));
                            try
                            {
                                // Copies the whole DEVMODE, including the driver-private tail,
                                // into a managed array for the byte search in the 1653/1689
                                // branch.
                                byte[] t = new byte[iBytesNeeded];
                                for (int k = 0; k < iBytesNeeded; k++)
                                {
                                    t[k] = Marshal.ReadByte(pDevMode, k);
                                }
                                // For a 1476-byte DEVMODE, fields are read at fixed distances from
                                // the end: darkness at offset 1444, speed at 1440 and the gap flag
                                // at 1390.
                                if (iBytesNeeded == 1476)
                                {
                                    //1376+100=1476
                                    Int32 mydata = (Marshal.ReadByte(pDevMode, iBytesNeeded - 32));
                                    printerinfo.printDarkness = mydata;
                                    if (printerinfo.printDarkness < 0)
                                    {
                                        printerinfo.printDarkness = 8;
                                    }

                                    mydata = (Marshal.ReadByte(pDevMode, iBytesNeeded - 36));
                                    printerinfo.printSpeed = mydata;

                                    mydata = (Marshal.ReadByte(pDevMode, iBytesNeeded - 96));
                                    mydata = (Marshal.ReadByte(pDevMode, iBytesNeeded - 86));
                                    // A zero byte means continuous paper with no gap; any other
                                    // value means labels with gaps.
                                    if (mydata == 0)
                                    {
                                        printerinfo.labelhavegap = false;
                                    }
                                    else
                                    {
                                        printerinfo.labelhavegap = true;
                                    }

                                }
                                else if ((iBytesNeeded == 1653) || (iBytesNeeded == 1689))
                                {
                                    //得实GL-608T
                                    //1553+100=1653
                                    //1589+100=1689
                                    bool zdypaper = false;
                                    string dsText1 = "";
                                    byte[] bytetoFind = System.Text.Encoding.Default.GetBytes(dsText1);

                                    // The byte search over the copied DEVMODE decides zdypaper,
                                    // which changes how speed and gap are read below.
                                    if (IndexOf(t, bytetoFind, 0) != -1)
                                    {
                                        zdypaper = true;
                                    }

                                    // Both sizes in this branch use the same absolute offsets:
                                    // 1188 for darkness, 1192 for speed and 1196 for the gap flag.
                                    int mydata = (Marshal.ReadByte(pDevMode, 1188));
                                    printerinfo.printDarkness = mydata;
                                    if (printerinfo.printDarkness < 0)
                                    {
                                        printerinfo.printDarkness = 8;
                                    }

                                    mydata = (Marshal.ReadByte(pDevMode, 1192));
                                    if (zdypaper)
                                    {
                                        // In this mode speed is stored scaled by 25, and integer
                                        // division gives the level: 100 becomes 4 and 110 also
                                        // becomes 4.
                                        mydata /= 25;
                                    }
                                    printerinfo.printSpeed = mydata;

                                    mydata = (Marshal.ReadByte(pDevMode, 1488));
                                    mydata = (Marshal.ReadByte(pDevMode, 1196));
                                    // The gap byte means opposite things in the two modes: in this
                                    // mode nonzero means gap; in the other mode the value 1 means
                                    // no gap and anything else means gap.
                                    if (zdypaper)
                                    {
                                        if (mydata == 0)
                                        {
                                            printerinfo.labelhavegap = false;
                                        }
                                        else
                                        {
                                            printerinfo.labelhavegap = true;
                                        }
                                    }
                                    else
                                    {
                                        if (mydata == 1)
                                        {
                                            printerinfo.labelhavegap = false;
                                        }
                                        else
                                        {
                                            printerinfo.labelhavegap = true;
                                        }
                                    }
                                }
                                else
                                {
                                    //斯泰普,立象

                                    //1450+100=1550
                                    //1550-26=1524

                                    int mydata = (Marshal.ReadByte(pDevMode, iBytesNeeded - 8) - 26);
                                    if (mydata == 0)
                                    {
                                        printerinfo.printSpeed = 1;
                                    }
                                    else if (mydata == 1)
                                    {
                                        printerinfo.printSpeed = 2;
                                    }
                                    else if (mydata == 3)
                                    {
                                        printerinfo.printSpeed = 3;
                                    }
                                    else if (mydata == 5)
                                    {
                                        printerinfo.printSpeed = 4;
                                    }
                                    else if (mydata == 6)
                                    {
                                        printerinfo.printSpeed = 5;
                                    }
                                    else if (mydata == 7)
                                    {
                                        printerinfo.printSpeed = 6;
                                    }
                                    else if (mydata == 8)
                                    {
                                        printerinfo.printSpeed = 7;
                                    }
                                    else if (mydata == 9)
                                    {
                                        printerinfo.printSpeed = 8;
                                    }
                                    else
                                    {
                                        printerinfo.printSpeed = 4;
                                    }
                                    // Darkness is the byte 4 from the end minus 3. Example: 13
                                    // gives 10, and bytes 0 to 2 give a negative value that is
                                    // replaced with 10.
                                    printerinfo.printDarkness = Marshal.ReadByte(pDevMode, iBytesNeeded - 4) - 3;
                                    if (printerinfo.printDarkness < 0)
                                    {
                                        printerinfo.printDarkness = 10;
                                    }

                                    // Here the gap flag comes from the standard dmDefaultSource
                                    // field, not from driver bytes: the value 281 means no gap,
                                    // and anything else means gap.
                                    if (devmode.dmDefaultSource == 281)
                                    {
                                        printerinfo.labelhavegap = false;
                                    }
                                    else
                                    {
                                        printerinfo.labelhavegap = true;
                                    }
                                }

                            }
                            catch
                            {
                                // If decoding throws, these defaults are used: speed 4, darkness
                                // 10 and gap paper.
                                printerinfo.printSpeed = 4;
                                printerinfo.printDarkness = 10;
                                printerinfo.labelhavegap = true;
                            }

                            // Orientation is set whenever DocumentProperties succeeded, even when
                            // decoding the private bytes failed.
                            printerinfo.pageDirection = devmode.dmOrientation;
                        }
                        // The printer handle opened for the second read is closed here.
                        PrinterClass.ClosePrinter(pPrinter);
                    }

                }
            }
            catch (Exception ex)
            {
                // On an exception the name is replaced with the exception message and the DPI set
                // to 203, while fields filled earlier keep their values.
                printerinfo.printername = "" + ex.Message;
                printerinfo.printerport = "";
                printerinfo.printerstatus = "";
                printerinfo.printerdpi = 203;
            }
            return printerinfo;
        }

        /// <summary>
        /// Naive search for the first position of bytestofind in value, starting at index. Example:
        /// value {1,2,3,2,3}, pattern {2,3}, index 0 returns 1. It returns -1 when index is -1,
        /// when either array is null or empty, or when the pattern is longer than the buffer. Any
        /// other negative index throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Int32 IndexOf(byte[] value, byte[] bytestofind, Int32 index)
        {
            if (index == -1)
                return -1;

            if (value == null)
                return -1;
            if (bytestofind == null)
                return -1;
            if (value.Length == 0)
                return -1;
            if (bytestofind.Length == 0)
                return -1;
            if (value.Length < bytestofind.Length)
                return -1;

            // The upper bound Length minus pattern length keeps value[index1 + index2] inside the
            // array for every comparison.
            for (int index1 = index; index1 <= (value.Length - bytestofind.Length); index1++)
            {
                if (value[index1] == bytestofind[0])
                {
                    // A one-byte pattern matches on the first byte alone.
                    if (bytestofind.Length == 1)
                    {
                        return index1;
                    }
                    else
                    {
                        bool flag = true;
                        for (int index2 = 1; index2 < bytestofind.Length; index2++)
                        {
                            if (value[index1 + index2] != bytestofind[index2])
                            {
                                flag = false;
                                break;
                            }
                        }
                        if (flag)
                        {
                            return index1;
                        }
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Reads a printer port's address from the registry and accepts it if the text contains a
        /// dotted IPv4 address. As a side effect it sets the shared isNetPrinter flag to match the
        /// result and returns either the text or an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetPortIPaddress(string portname)
        {
            String result = "";
            try
            {
                string keyPath = (@"SYSTEM" + @"").ToString() + portname;
                // A missing key gives null here, and the GetValue call on the next line throws;
                // the empty catch then leaves result empty, which produces a return of "" and
                // isNetPrinter false.
                RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyPath);
                result = key.GetValue("").ToString();

                // When the first value is empty, another value is read, and after that the port is
                // looked up under a second key path.
                if (String.IsNullOrEmpty(result))
                {
                    result = key.GetValue("").ToString();
                }
                if (String.IsNullOrEmpty(result))
                {
                    keyPath = (@"SYSTEM" + @"").ToString() + portname;
                    key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyPath);
                    result = key.GetValue("").ToString();
                }
            }
            catch (Exception)
            {
            }

            // Each octet pattern accepts 0 to 255. IsMatch is unanchored, so any text containing a
            // dotted quad passes, and the whole registry string, not just the matched address, is
            // returned.
            Regex r = new Regex(@"(((1\d{2}|2([0-4]\d|5[0-5])|\d{1,2})\.){3}(1\d{2}|2([0-4]\d|5[0-5])|\d{1,2}))");
            if (r.IsMatch(result))
            {
                isNetPrinter = true;
                return result;
            }
            else
            {
                isNetPrinter = false;
                return "";
            }
        }
        /// <summary>
        /// 当前年份中的周
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetWeekOfYear() //分享信息中用到
        {
            // With CalendarWeekRule.FirstDay, week 1 begins on 1 January and each new week starts
            // on Monday. Example: if 1 January is a Sunday, that day alone is week 1 and Monday 2
            // January starts week 2. Results run from 1 up to 54, and 54 occurs in a leap year
            // that begins on a Sunday.
            return new GregorianCalendar().GetWeekOfYear(DateTime.Now, CalendarWeekRule.FirstDay, DayOfWeek.Monday);
        }
    }
}
