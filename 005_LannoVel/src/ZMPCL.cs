using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;

namespace LannoVel
{
    /// <summary>
    /// ZMPCL的摘要說明。
    /// </summary>
    public class ZMPCL
    {
        /// <summary>
        /// Every member is a static extern, so an instance holds no state. The native DLL loads on
        /// the first call to any member. A missing library or export shows up then as
        /// DllNotFoundException or EntryPointNotFoundException, and a library whose bitness differs
        /// from the process throws BadImageFormatException. Failures reported as return codes never
        /// throw, so callers must check each returned int.
        /// </summary>
        public ZMPCL()
        {
        }

        #region 端口開啟關閉
        /// <summary>
        /// 打開打印機連接端口(端口號為1代表打印機USB接口,0xF0代表LPT1端口,0xF1代表LPT2端口
        /// 0xF2代表LPT3端口,2代表COM1,3代表COM2,4代表COM3,5代表COM4,6代表COM5...)
        /// </summary>
        /// <returns>0為打開端口失敗,其他參見值ZMPCL見端口對應關係</returns>
        [DllImport("LannoVel.dll")]
        public static extern int OpenPort(int code);

        /// <summary>
        /// 關閉打印機連接端口
        /// </summary>
        /// <returns>0-失敗,1-成功</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ClosePort();
        #endregion

        #region 打印機配置
        /// <summary>
        /// 設置標籤打印速度
        /// 1寸=25.4mm,當打印精度為203dpi時，1mm=8dot；
        /// 當打印精度為300dpi時, 1mm=11.8dot；
        /// 當打印精度為600dpi時, 1mm=23.6dot
        /// </summary>
        /// <param name="px">速度值1-5</param>
        /// <returns>0-失敗,1-成功</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_SetPrintSpeed(uint px);

        /// <summary>
        /// 設置標籤打印濃度
        /// </summary>
        /// <param name="id">濃度值0-30</param>
        /// <returns>0-失敗,1-成功</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_SetDarkness(uint id);
        #endregion

        #region 打印標籤文件
        /// <summary>
        /// 打印標籤
        /// </summary>
        /// <param name="number">打印標籤的數量0-9999</param>
        /// <param name="cpnumber">每打印標籤是否重覆打印0-9999</param>
        /// <returns>0-失敗,1-成功</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_PrintLabel(uint number, uint cpnumber);
        #endregion

        #region 繪圖函數
        /// <summary>
        ///  打印TureType字體
        /// </summary>
        /// <param name="x">水平打印坐標值功是清零.1寸=25.4mm</param>
        /// <param name="y">垂直打印坐標值EZPL是清零.1寸=25.4mm,當打印精度為203dpi時，1mm=8dot；
        /// 當打印精度為300dpi時, 1mm=11.8dot；當打印精度為600dpi時, 1mm=23.6dot</param>
        /// <param name="FHeight">文字高度 pix.像素</param>
        /// <param name="FWidth">文字寬度 pix.像素</param>
        /// <param name="FType">文字字體名稱,如:"Arial"</param>
        /// <param name="Fspin">文字旋轉 (以逆時針旋轉, 值:0-359;0宋示不旋轉)</param>
        /// <param name="FWeight">文筆劃, ( 值:0-1000; 如果是0則以系統預設值顯示)</param>
        /// <param name="FItalic">TRUE=文字斜體; FALSE=文字正體</param>
        /// <param name="FUnline">TRUE=文字底線; FALSE=無文字底線</param>
        /// <param name="FStrikeOut">TRUE=文字刪除線; FALSE=無文字刪除線</param>
        /// <param name="id_name">主要內容顯示文字</param>
        /// <param name="data">文字顯示變更資料</param>
        /// <returns>0-失敗,1-成功</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_DrawTextTrueTypeW(int x, int y, int FHeight, int FWidth, string FType, int Fspin, int FWeight, bool FItalic, bool FUnline,
            bool FStrikeOut, string id_name, string data);

        /// <summary>
        /// 產生一維碼
        /// </summary>
        /// <param name="px">起始位置水平位置.單位:1/8檌mm</param>
        /// <param name="py">起始位置水直位置.單位:1/8檌mm</param>
        /// <param name="pdirec">條碼的方向0-順時針旋轉0度,1-順時旋轉90度,2-順時旋轉180度,3-順時旋轉270度</param>
        /// <param name="pCode">條碼類型如下：UPCA,UPCE,EAN13,EAN8,EAN128,39,93,25I,25M,CODABAR,CODE128,CODE9</param>
        /// <param name="pHorizontal">單位&微米（MIL） 窄單位手動設定寬色條的寬度,1 MIL 約等於 1/1000 inch</param>
        /// <param name="pVertical">條碼高度 單位:1/8檌mm</param>
        /// <param name="pbright">條碼明暗度.色條的亮度 false=暗 true=亮</param>
        /// <param name="ptext">Human readable letter 是否顯現的文字0-3</param>
        /// <param name="pstr">String編碼條碼內容</param>
        /// <returns>0-失敗,1-成功</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_DrawBarcode(uint px, uint py, uint pdirec, string pCode, uint pHorizontal, uint pVertical, uint pbright, char ptext,
            string pstr);

        /// <summary>
        /// 設置標籤的高度,高度為1寸時為25.4mm
        /// </summary>
        /// <param name="lheight">標籤高度 1寸=25.4mm,當打印精度為203dpi時，1mm=8dot；
        /// 當打印精度為300dpi時, 1mm=11.8dot；當打印精度為600dpi時, 1mm=23.6dot
        /// 設置為0時為自動識別標籤長度</param> 
        /// <param name="gapH">carLabel間隔(垂直間距) 1寸=25.4mm,當打印精度為203dpi時，1mm=8dot；
        /// 當打印精度為300dpi時, 1mm=11.8dot；當打印精度為600dpi時, 1mm=23.6dot</param>
        /// <returns>0-失敗,1-成功</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_SetLabelHeight(uint lheight, uint gapH);

        /// <summary>
        /// 設置標籤的寬度,寬度為1寸時為25.4mm
        /// </summary>
        /// <param name="lwidth">標籤寬度 1寸=25.4mm,當打印精度為203dpi時，1mm=8dot；
        /// 當打印精度為300dpi時, 1mm=11.8dot；當打印精度為600dpi時, 1mm=23.6dot</param>
        /// <returns>0-失敗,1-成功</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_SetLabelWidth(uint lwidth);

        /// <summary>
        /// 清除打印緩存或圖形緩存區
        /// </summary>
        /// <returns>0-失敗,1-成功</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_ClearBuffer();

        /// <summary>
        /// 畫矩形
        /// </summary>
        /// <param name="px">起始位置水平位置,單位:1/8檌mm</param>
        /// <param name="py">起始位置水垂直位置,單位:1/8檌mm</param>
        /// <param name="thickness">矩形線條的厚度,單位:1/8檌mm</param>
        /// <param name="pEx">終點位置水平位置,單位:1/8檌mm</param>
        /// <param name="pEy">終點位置垂直置,單位:1/8檌mm</param>
        /// <returns>0-失敗,1-成功</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_DrawRectangle(uint px, uint py, uint thickness, uint pEx, uint pEy);

        /// <summary>
        /// 畫線
        /// </summary>
        /// <param name="px">起始位置水平位置,單位:1/8檌mm</param>
        /// <param name="py">起始位置垂直位置,單位:1/8檌mm</param>
        /// <param name="pLength">線條長度(水平或垂直長度),單位:1/8檌mm</param>
        /// <param name="pH">線條厚度,單位:1/8檌mm</param>
        /// <returns>0-失敗,1-成功</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_DrawLineOr(uint px, uint py, uint pLength, uint pH);

        /// <summary>
        /// 二維碼
        /// </summary>
        /// <param name="x">起始點X座標</param>
        /// <param name="y">起始點Y座標</param>
        /// <param name="w">（設fineness值時為2時，可輸入3或5）符號的文字字元線寬</param>
        /// <param name="v">高度（幅＝高）單位:1/8檌mm</param>
        /// <param name="o">方向0-順時針旋轉0度,1-順時旋轉90度,2-順時旋轉180度,3-順時旋轉270度</param>
        /// <param name="r">格式(=1時用實型號○開口型○閉口型，=2時用非實型號○開口型○閉口型)</param>
        /// <param name="m">編碼模式(數列1~13 構成模式, 數列2碼面大小(1~32, 自動選擇時為0,
        /// 內附數列3錯誤校正等級(0~3, 自動選擇時為0), 數列4XOR類別(0~4, 自動選擇時為0)</param>
        /// <param name="g">大小類各個別上的點數</param>
        /// <param name="s">其他任意值,通常為0,因為s=0以上，g=s1以上爲格式2格式的商品編碼符號，而產生編面比MATRIX化後
        /// 的編碼面還小的符號。此外,m中第2數列的碼面大小地開始,取(31-大小)1é格式的符號縱向比橫向大。</param>
        /// <param name="pstr">條碼內容</param>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_DrawBar2D_QR(uint x, uint y, uint w, uint v, uint o, uint r, uint m, uint g, uint s, string pstr);

        /// <summary>
        /// PDF417二維碼
        /// 功能說明：印表機右列印一個PDF417二維條碼
        /// </summary>
        /// <param name="x">起始位置水平位置,單位:1/8檌mm</param>
        /// <param name="y">起始位置垂直位置,單位:1/8檌mm</param>
        /// <param name="w">寬度 單位:1/8檌mm</param>
        /// <param name="v">高度 單位:1/8檌mm</param>
        /// <param name="s">標準層級,1~8</param>
        /// <param name="c">分欄數,1~30, 如果為 0:  採自動分欄</param>
        /// <param name="px">列數,欄列比 3−90, 如果是 0: 採自動分列模式設定</param>
        /// <param name="py">欄寬比 2−8, 欄高比 3−10</param>
        /// <param name="r">修正模式 0~1</param>
        /// <param name="l">左空白區,0~255</param>
        /// <param name="t">表示以文數字壓縮方式打印，0=是，1=否</param>
        /// <param name="o">方向0-順時針旋轉0度,1-順時旋轉90度,2-順時旋轉180度,3-順時旋轉270度</param>
        /// <param name="pstr">條碼內容</param>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_DrawBar2D_Pdf417(uint x, uint y, uint w, uint v, uint s, uint c, uint px, uint py, uint r, uint l, uint t, uint o, string pstr);

        /// <summary>
        /// 刪除PCX圖形
        /// </summary>
        /// <param name="pid">PCX圖檔名稱如："S.PCX"</param>
        /// <returns>0-失敗,1-成功</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_PcxGraphicsDel(string pid);

        /// <summary>
        /// 下載圖形到打印機內存中供調用
        /// </summary>
        /// <param name="pcxname">存儲於打印機內存中的圖檔文件名如:"S.PCX"</param>
        /// <param name="pcxpath">圖形所在PC內的絕對路徑如："C:\S.PCX",文件長度不得超過512kb</param>
        /// <returns>0-失敗,1-成功</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_PcxGraphicsDownload(string pcxname, string pcxpath);

        /// <summary>
        /// 打印下載到打印機內存中的圖形
        /// </summary>
        /// <param name="px">起始位置水平位置,單位:1/8檌mm</param>
        /// <param name="py">起始位置垂直位置,單位:1/8檌mm</param>
        /// <param name="gname">存儲於打印機內存中的圖檔文件名如:"S"</param>
        /// <returns>0-失敗,1-成功</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_DrawPcxGraphics(uint px, uint py, string gname);

        /// <summary>
        /// 下載BMP圖形到打印機內存中供調用
        /// </summary>
        /// <param name="pcxname">存儲於打印機內存中的圖檔文件名如:"S.PCX"</param>
        /// <param name="bmppath">BMP圖形所在PC內的絕對路徑如："C:\S.BMP"</param>
        /// <param name="direction">存儲的BMP圖形方向0-順時針旋轉0度,1-順時旋轉90度,2-順時旋轉180度,3-順時旋轉270度</param>
        /// <returns>0-失敗,1-成功</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_BmpGraphicsDownload(string pcxname, string bmppath, int direction);
        #endregion

        #region 字體函數
        /// <summary>
        /// 打印字體
        /// </summary>
        /// <param name="px">產生的文字起始位置X軸</param>
        /// <param name="py">產生文字的起始位置Y軸</param>
        /// <param name="pdirec">文字旋轉方向0-順時針旋轉0度,1-順時旋轉90度,2-順時旋轉180度,3-順時旋轉270度</param>
        /// <param name="pFont">字體型號1-8</param>
        /// <param name="pHorizontal">水平放大倍率 1-9</param>
        /// <param name="pVertical">垂直放大倍率 1-9</param>
        /// <param name="ptext">0-normal text do not need to translation, 1-TBCD, 3-UNICODE, bit1 for hexadecimal string</param>
        /// <param name="pstr">要打印的內容</param>
        /// <returns>0-失敗,1-成功</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_DrawText(uint px, uint py, uint pdirec, uint pFont, uint pHorizontal, uint pVertical,
            char ptext, string pstr);

        /// <summary>
        /// 把軟字庫中的字體列印報表
        /// </summary>
        /// <returns>0-失敗,1-成功</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_SoftFontList();

        /// <summary>
        /// 讓打印機復位到初始化狀態,打印機讀完此指令後自動恢復偝初始化狀態
        /// </summary>
        /// <returns>0-失敗,1-成功</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_Reset();

        /// <summary>
        /// 走紙,下一任務打印開始於黑線前小于1英寸處
        /// </summary>
        /// <returns>0-失敗,1-成功</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_FeedMedia();

        /// <summary>
        /// 這個指令讓所有打印信息送到打印機
        /// </summary>
        /// <returns>0-失敗,1-成功</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_WritePrinter();

        /// <summary>
        /// 檢查打印機媒體和黑線傳感器偏位，檢查是否校正偏移
        /// </summary>
        /// <returns>0-失敗,1-成功</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_MediaDetect();

        /// <summary>
        /// 列印打印機配置
        /// </summary>
        /// <returns>0-失敗,1-成功</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_PrintConfigunation();

        /// <summary>
        /// 設置打印條碼或打印文本的方向
        /// </summary>
        /// <param name="direct">1-正常打印條碼及文本</param>L=0		C=0
        /// <returns>0-失敗,1-成功</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_SetDirection(char direct);
        #endregion

        /// <summary>
        /// 功能說明: 通過使用USB 端口以 返回參數:0 正常
        /// </summary>
        /// <param name="timeout_ms">超時時間(單位：毫秒)</param>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_GetPrinterStatus_USB(int timeout_ms);

        /// <summary>
        /// HandShake uses default bool marshaling, a 4-byte Win32 BOOL where any nonzero value
        /// reads as true.
        /// </summary>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_ErrorReportEx(int wPort, int rPort, int BaudRate, bool HandShake, int TimeOut);

        /// <summary>
        /// 把下載到兩個平臺的圖形資料列印出來
        /// </summary>
        /// <returns>0-失敗,1-成功</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_PcxGraphicsList();

        /// <summary>
        /// 將一個BMP格式的圖形檔轉換成PCX格式,返回0:失敗，1:成功
        /// 支援單色圖形檔(黑白圖)
        /// 平臺: Windows 32
        /// </summary>
        /// <param name="bmpfilename">要轉換的BMP圖形檔完整檔名稱如"C:\\1.BMP"</param>
        /// <param name="pcxfilename">轉換後的PCX圖形檔完整檔名稱如"C:\\1.PCX"</param>
        /// <param name="direction">轉換後的PCX圖形的”旋轉”方向.旋轉就是把PCX圖形內的圖像進行90度的轉動和翻轉動作
        /// @param bmpfilename 執行檔所在磁碟機路徑下要轉換的BMP圖形檔名稱如"1.BMP"
        /// @param pcxfilename 執行檔所在磁碟機路徑下轉換後的PCX圖形檔完整檔名稱如"1.PCX"
        /// @param direction 轉換後的PCX圖形的”旋轉”方向.旋轉就是把PCX圖形內的圖像進行90度的轉動和翻轉動作
        ///0-不作任何旋轉及翻轉動作,1-以圖形檔中心點順時針旋轉90度,2-以圖形檔中心點順時針旋轉180度,3-以圖形檔中心點順時針旋轉270度,
        ///4-以圖形檔中心點順時針旋轉90度且此圖形檔左右互換,5-以圖形檔中心點順時針旋轉90度且此圖形檔上下互換,
        ///6-垂直翻轉(又稱鏡像)此圖形檔,7-水平翻轉(又稱鏡像)此圖形檔</param>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_BMPtoPCX(string bmpfilename, string pcxfilename, int direction);

        /// <summary>
        /// GetData receives the tag data, so size its Capacity before the call because the native
        /// side cannot enlarge it. nRFPower and bFeed are plain ints passed through without any
        /// range check on this side.
        /// </summary>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_HF_GetTagInfo(int nDataBlock, int Port, int nRFPower, int bFeed, int FirstBlock, int BlockNum, StringBuilder GetData, int timeout_ms);

        /// <summary>
        /// This is the same layout as ZM_HF_GetTagInfo plus PanelPos before GetData. Arguments bind
        /// by position only, so a swapped int compiles and silently changes meaning.
        /// </summary>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_HF_GetTagInfoEx(int nDataBlock, int Port, int nRFPower, int bFeed, int FirstBlock, int BlockNum, int PanelPos, StringBuilder GetData, int timeout_ms);

        /// <summary>
        /// 功能說明: 讀取 UHF 卷標的上的 TID 信息。 返回參數: true
        ///  獲得 TID 數據，將數據保存到空間大小為 TID-length 的 Tid 緩沖中;false 失敗
        /// </summary>
        /// <param name="Port">通訊端口(0xFF=USB口,1=USB口,2=COM1,3=COM2,5=COM4...依次類推)</param>
        /// <param name="Tid">獲取的TID信息</param>
        /// <param name="TimeOut">通訊超時時間(單位:毫秒)</param>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_GetUHFRfidTID_Usb(int Port, StringBuilder Tid, int TimeOut);

        /// <summary>
        /// 功能說明：讀取 UHF 卷標的上的 TID 信息。 返回參數 true 獲得 TID
        /// </summary>
        /// <param name="Port">通訊端口(0xFF=USB口,1=USB口,2=COM1,3=COM2,5=COM4...依次類推)</param>
        /// <param name="Tid">獲取的TID信息</param>
        /// <param name="TimeOut">通訊超時時間(單位:毫秒)</param>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_GetUHFRfidTID_UsbEx(int Port, StringBuilder Tid, int TimeOut);
        /// <summary>
        /// A StringBuilder goes across as a writable ANSI buffer, so the native side may write back
        /// into it. Keep its Capacity at least as large as its content.
        /// </summary>
        [DllImport("LannoVel.dll")]
        public static extern int WriteToPortHEX(StringBuilder bytesHEX);
        /// <summary>
        /// Like WriteToPortHEX, the argument is a writable buffer rather than an immutable string,
        /// so its contents may differ after the call.
        /// </summary>
        [DllImport("LannoVel.dll")]
        public static extern int WritePortEx(StringBuilder Wbuff);
        /// <summary>
        /// command is copied to a null-terminated ANSI string. Text outside the system code page is
        /// replaced with '?', and a native reader that stops at the terminator never sees anything
        /// after an embedded '\0'.
        /// </summary>
        [DllImport("LannoVel.dll")]
        public static extern int WriteToPort(string command);

        /// <param name="pUsbData">USB口讀到的數據</param>
        /// <param name="timeout_ms">超時時間(單位:毫米)</param>
        /// <returns>失敗返回負值(-6表示超時）</returns>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_GetData_USB(StringBuilder pUsbData, int timeout_ms);

        /// <summary>
        /// 讀取標簽信息
        /// 從卷標的第nFirstBlock 數據塊開始，讀取 nBlcokNum 卷標數據塊的數據，將其轉換成 16 進制形式保存到
        /// pUsbData 緩沖中。
        /// </summary>
        /// <param name="usbPort">USB端口（0xff=USB口）</param>
        /// <param name="DataBlock">（卷標讀取數據塊大小）s_nFirstBlock 緩沖需要的大小必須大於等 nBlockSize 總長度，每個數據塊以逗號隔開，如：0B,4A。
        /// </param>
        /// <param name="RFPower">(讀取定位射頻能量;易碎類產品設置範圍爲 8-15)</param>
        /// <param name="Feed">是否走紙 0-不走紙,1-走紙</param>
        /// <param name="pUsbData">UHF數據緩沖空間大小</param>
        /// <param name="timeout_ms">超時時間(單位：毫秒)</param>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_ReadRFTagDataUSB(int usbPort, int DataBlock, int RFPower, int Feed, StringBuilder pUsbData, int timeout_ms);

        /// <summary>
        /// 功能說明：格式化 HF 卷闆為 NXP Mifare 卷闆。
        /// </summary>
        /// <param name="Format">是否走紙 0-不走紙,1-走紙</param>
        /// <param name="RfType">卷標類型 1-ISO14443A 卷標(黑色 M1 卡);0-ISO15693系列</param>
        /// <param name="ErrTimes">無覺觸發操作</param>
        /// <param name="Power">射頻能量范圍(0-15 數字越大發送能量越大，條碼越難讀. 易碎類產品設置的射頻能量
        /// 不 能高于 12 y)</param>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_HF_RfidFormat(int Format, int RfType, int ErrTimes, int Power);

        /// <summary>
        /// Both arguments pass through unchecked, so a bad address or port only appears in the
        /// returned int.
        /// </summary>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_NetConnect(string IPAddress, int Port);

        /// <summary>
        /// This takes no arguments, so any connection it ends is state held inside the native
        /// library, not in this class.
        /// </summary>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_NetCloseConnect();

        /// <summary>
        /// GetStrData is an output buffer. Set its Capacity before the call to at least the longest
        /// expected reply, because the native side writes into a buffer of that fixed size and
        /// cannot grow it. The call runs synchronously on the calling thread, so waiting for a
        /// reply stalls a Windows Forms UI thread.
        /// </summary>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_GetPrinterStateNet(string IPAddress, int Port, string ServIPAddress, int ServPort, StringBuilder GetStrData, int timeout_ms);
        /// <summary>
        /// This has the same argument layout as ZM_GetPrinterStateNet, and GetStrData needs its
        /// Capacity set before the call for the same reason.
        /// </summary>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_HF_GetTagInfo_Net(string IPAddress, int Port, string ServIPAddress, int ServPort, StringBuilder GetStrData, int timeout_ms);

        /// <summary>
        /// 功能說明：打印本串口收下來的 ZPL II 打印指令,
        /// </summary>
        /// <param name="number">要打印的標貼數量， 當number為0時直接打印“緩衝里存儲”的標籤打印數據"</param>
        /// <param name="cpnumber">復印數量</param>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_PrintLabel_N(uint number, uint cpnumber);
        /// <summary>
        /// The marshaler does not derive datalength from the buffer, so it must be recomputed
        /// whenever data changes to match what data actually holds.
        /// </summary>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_NetSendData(StringBuilder data, int datalength);

        /// <summary>
        /// DataBlock, RFPower and Feed sit between the server address and the output buffer, and
        /// this order must match the export because a swap is not caught at compile time.
        /// GetStrData needs a preset Capacity.
        /// </summary>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_UHF_GetTagInfo_Net(string IPAddress, int Port, string ServIPAddress, int ServPort, int DataBlock, int RFPower, int Feed, StringBuilder GetStrData, int timeout_ms);

        /// <summary>
        /// barcodecontent is marshaled as an ANSI string in the system code page. Characters that
        /// page cannot represent arrive as '?', so the symbol encodes different content. GetHXdata
        /// is an output buffer whose Capacity must be set before the call.
        /// </summary>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_2DMAKE_HANXIN(int x, int y, int w, int v, int o, int r, int m, int g, int s, string barcodecontent, StringBuilder GetHXdata);

        /// <summary>
        /// RfType is a plain int passed through unchecked. ZM_HF_RfidFormat lists 1 for ISO14443A
        /// and 0 for ISO15693 under the same parameter name.
        /// </summary>
        [DllImport("LannoVel.dll")]
        public static extern int ZM_HF_SetType(int RfType);
    }
}
