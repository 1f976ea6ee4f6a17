using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using lsfacilitate;

namespace LannoVel
{
    /// <summary>
    /// The CommonClass members the dialogs and LabelObject use that the class itself does not hold.
    /// </summary>
    public partial class CommonClass
    {
        #region 提示信息
        public const string ERRORTITLE = "Error";
        public const string LABELPRINTERONLINE = "在线";
        public const string LABELPRINTERONLINE_EN = "Online";
        public const string LABELPRINTEROFFLINE = "离线";
        public const string LABELPRINTEROFFLINE_EN = "Offline";
        public const string ERRORNOPRINTERS = "没有找到打印机，请先安装打印机驱动或连接USB打印机。";
        public const string ERRORNOPRINTERS_EN = "No printer found. Install a printer driver or connect a USB printer first.";
        public const string ERRORNOPRINTERSTITLE = "没有打印机";
        public const string ERRORNOPRINTERSTITLE_EN = "No printer";
        public const string CONFIGAUTODETECT = "已找到USB打印机，将不使用系统打印机驱动。";
        public const string CONFIGAUTODETECT_EN = "USB printers were found; the system printer drivers will not be used.";
        public const string TITLEAUTODETECT = "自动检测";
        public const string TITLEAUTODETECT_EN = "Auto detect";
        public const string NOAUTODETECTP = "没有找到USB打印机。";
        public const string NOAUTODETECTP_EN = "No USB printer found.";
        public const string LABELSIZEEMPTY = "标签尺寸、间距和数量不能为空。";
        public const string LABELSIZEEMPTY_EN = "Label size, gaps and counts must not be empty.";
        public const string PRINTOFFSETEMPTY = "打印偏移不能为空。";
        public const string PRINTOFFSETEMPTY_EN = "Print offsets must not be empty.";
        public const string PAGEEDGEEMPTY = "页边距不能为空。";
        public const string PAGEEDGEEMPTY_EN = "Page edges must not be empty.";
        public const string PRINTWIDTHOUTOFPAGE = "打印宽度超出页面";
        public const string PRINTWIDTHOUTOFPAGE_EN = "Print width is out of page";
        public const string PRINTHEIGHTOUTOFPAGE = "打印高度超出页面";
        public const string PRINTHEIGHTOUTOFPAGE_EN = "Print height is out of page";
        #endregion

        /// <summary>
        /// 长度(毫米)显示格式
        /// </summary>
        public static string DecLengthString = "0.00";

        /// <summary>
        /// 多语言提示信息
        /// </summary>
        public static LSGetMLang my_LSGetMLang = new LSGetMLang();

        /// <summary>
        /// 软件信息
        /// </summary>
        public static Information my_infomation = new Information();

        /// <summary>
        /// 窗体外观
        /// </summary>
        public static FormFace mInstance = new FormFace();

        public class Information
        {
            /// <summary>
            /// 消息框标题用的软件名称
            /// </summary>
            public string informationname = "LannoVel";
        }

        public class FormFace
        {
            public void initFormFaceFromXml(Form form)
            {
            }
        }

        /// <summary>
        /// 变量类型，与 Variable.type 对应
        /// </summary>
        public enum VariableType
        {
            ConstantText = 0,
            Serial = 1,
            DateTime = 2,
            DataBase = 3,
            Keyboard = 4,
            CameraJob = 5
        }

        public static class Util
        {
            /// <summary>
            /// Reads hex text pair by pair and gives it back as upper-case hex text, so "00ff"
            /// gives "00FF"; an odd length or a non-hex digit throws FormatException.
            /// </summary>
            public static string HexToString(string hex)
            {
                if (hex.Length % 2 != 0)
                {
                    throw new FormatException(hex);
                }
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hex.Length; i += 2)
                {
                    sb.Append(Convert.ToByte(hex.Substring(i, 2), 16).ToString("X2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// zlib (RFC 1950) deflate of the bytes, as the label file's record section stores them.
        /// </summary>
        public static byte[] compress(byte[] data)
        {
            using (MemoryStream output = new MemoryStream())
            {
                using (DeflaterOutputStream zlibStream = new DeflaterOutputStream(output))
                {
                    zlibStream.IsStreamOwner = false;
                    zlibStream.Write(data, 0, data.Length);
                    zlibStream.Finish();
                }
                return output.ToArray();
            }
        }

        /// <summary>
        /// RFIDCalibration's Form1 names the language systemlanguage: it is LannoVelLanguage.
        /// </summary>
        public static string systemlanguage
        {
            get { return LannoVelLanguage; }
            set { LannoVelLanguage = value; }
        }

        /// <summary>
        /// RFIDCalibration's Form1 sends raw bytes with two arguments: PrinterClass's send without the status report.
        /// </summary>
        public static bool SendBytestoPrinterNoDriver(string devpath, byte[] bytes)
        {
            return PrinterClass.SendBytestoPrinterNoDriver(devpath, bytes, false);
        }
    }
}
