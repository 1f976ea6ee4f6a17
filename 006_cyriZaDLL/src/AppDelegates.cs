namespace cyriZa.Common
{
    /// <summary>
    /// 分页列表翻页时重新查询
    /// </summary>
    public delegate void ListviewitemPageUpdate();

    /// <summary>
    /// 分页列表双击行
    /// </summary>
    public delegate void LvPage_Btn_MouseDoubleClick();

    /// <summary>
    /// 读写器上报标签
    /// </summary>
    /// <param name="epc">标签EPC</param>
    /// <param name="readerSerial">读写器序列号</param>
    /// <param name="antBits">天线</param>
    public delegate void RFID_EPCDelegate(string epc, string readerSerial, string antBits);
}
