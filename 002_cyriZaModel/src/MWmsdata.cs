/*
 * Editable item record: text fields for identity, dates and notes, a double LAmount, int LMonths
 * and Lqty, and four int links LSID, LCID, LWID and LPID; MVWmsData shows the same item with names
 * in place of those links.
 */
namespace cyriZa.Model
{
    public  class MWmsdata
    {
        public int Luid { get; set; }
        public string Lno { get; set; }
        public string Lclass { get; set; }
        public string Lname { get; set; }
        public string Ltype { get; set; }
        public string LGdate { get; set; }
        public double LAmount { get; set; }
        public string LAcquisition { get; set; }
        public string LHaoHm { get; set; }
        public int LMonths { get; set; }
        public string LUse { get; set; }
        public int Lqty { get; set; }
        public string LCdate { get; set; }
        /// <summary>
        /// LSID, LCID, LWID and LPID default to 0 when unset, and a caller cannot tell that apart
        /// from a real id of 0.
        /// </summary>
        public int LSID { get; set; }
        public string LHTNo { get; set; }
        public string LBXDate { get; set; }
        public string LXLH { get; set; }
        public string LPZ { get; set; }
        public int LCID { get; set; }
        public int LWID { get; set; }
        public int LPID { get; set; }
        public string LRemark { get; set; }
        /// <summary>
        /// Every date field here, LRKDate and LNewDate among them, is a string with no parsing.
        /// </summary>
        public string LRKDate { get; set; }
        public string LNewUser { get; set; }
        public string LNewDate { get; set; }
    }
}
