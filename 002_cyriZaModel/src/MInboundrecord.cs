/*
 * One scan-in record: two int ids, Ltid and Lxlh strings, and Wms item text fields plus operator
 * and time.
 */
namespace cyriZa.Model
{
    public class MInboundrecord
    {
        public int Luid { get; set; }

        /// <summary>
        /// LAuid is kept apart from Luid; MOutboundrecord carries the same LAuid alongside LSuid.
        /// </summary>
        public int LAuid { get; set; }

        public string Ltid { get; set; }

        public string Lxlh { get; set; }
        public string WmsNo { get; set; }
        public string WmsName { get; set; }
        public string WmsType { get; set; }
        public string UserName { get; set; }//操作人
        public string LDatetime { get; set; }//扫码入库时间
    }
}
