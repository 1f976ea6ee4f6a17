/*
 * One notice line: three int ids, Wms item and user text, and Lqty beside LYqty, the same count
 * pair that MShippingNoticeSub carries.
 */
namespace cyriZa.Model
{
    public class MNoticeUnmanned
    {
        public int Luid { get; set; }
        public int LSuid { get; set; }
        public int LAuid { get; set; }
        public string WmsNo { get; set; }
        public string WmsName { get; set; }
        public string WmsType { get; set; }
        public string UserName { get; set; }
        public int Lqty { get; set; }
        public int LYqty { get; set; }
    }
}
