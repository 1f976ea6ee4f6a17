/*
 * One inventory header: an int Luid, Lno and Ltype text, two int links LCuid and LWuid, and
 * remark, user and time strings.
 */
namespace cyriZa.Model
{
    public class MInventory
    {
        public int Luid { get; set; }
        public string Lno { get; set; }
        public string Ltype { get; set; }
        public string LPdate { get; set; }
        /// <summary>
        /// LCuid and LWuid are plain ints with no check that they point at anything; both are 0
        /// until set.
        /// </summary>
        public int LCuid { get; set; }
        public int LWuid { get; set; }
        public string LRemark { get; set; }
        public string Luser{get;set; }
        public string LdateTime{ get; set; }

    }
}
