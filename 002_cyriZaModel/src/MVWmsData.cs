/*
 * Read view of a stored item. Where MWmsdata holds the LCID, LWID, LPID and LSID ints, this holds
 * the Cname, Wname, Pname, Pno and SupName text. It also adds LStatus, LSYStatus, days and DQDate.
 */
namespace cyriZa.Model
{
    public  class MVWmsData
    {
        public int Luid { get; set; }
        public string Lno { get; set; }
        public string Lclass { get; set; }
        public string Lname { get; set; }
        public string Ltype { get; set; }
        public int Lqty { get; set; }
        public string LGdate { get; set; }
        public string LRKDate { get;set; }
        public string Cname { get; set; }
        public string Wname { get; set; }
        public string Pname { get; set; }
        public string Pno { get; set; }
        public double LAmount { get; set; }
        public string LAcquisition { get; set; }
        public string LHaoHm { get; set; }
        public string LUse { get; set; }
        public string SupName { get; set; }
        public string LXLH { get; set; }
        public string LBXDate { get; set; }
        public int LStatus { get; set; }
        public string LRemark { get; set; }
        public string LNewUser { get; set; }
        public string LNewDate { get; set; }
        public int LSYStatus { get; set; }
        /// <summary>
        /// LMonths and days are separate ints; this class does not work out either one from the
        /// other or from LGdate.
        /// </summary>
        public int LMonths { get; set; }

        public int days { get; set; }

        /// <summary>
        /// DQDate is text, so any comparison on it is a string comparison unless the caller parses
        /// it.
        /// </summary>
        public string DQDate { get; set; }
    }
}
