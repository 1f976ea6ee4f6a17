/*
 * Outbound counterpart of MInboundrecord: the same Lxlh, Wms and operator fields, but keyed by
 * LSuid and an uppercase TID string.
 */
namespace cyriZa.Model
{
    public  class MOutboundrecord
    {
        public int LSuid { get; set; }//因为L验收此处入库(LAuid整形)和出库(LSuid整形)有区别

        public int LAuid { get; set; }

        /// <summary>
        /// Named TID here, while MInboundrecord uses Ltid, so any code that maps between the two
        /// must match each name.
        /// </summary>
        public string TID { get; set; }

        public string Lxlh { get; set; }
        public string WmsNo { get; set; }
        public string WmsName { get; set; }
        public string WmsType { get; set; }
        public string UserName { get; set; }//操作人
        public string LDatetime { get; set; }//扫码出库时间

    }
}
