/*
 * One supplier record made of an int Luid and nine strings, contact, address and creator details
 * among them; none is checked.
 */
namespace cyriZa.Model
{
    public class MSuppliers
    {
        public int Luid { get; set; }
        public string Lno { get; set; }
        public string Lname { get; set; }
        public string Lbuyer { get; set; }
        public string Lsource { get; set; }
        public string LContact { get; set; }
        public string LAddress { get; set; }
        public string LRemark { get; set; }
        public string LNewUser { get; set; }
        public string LNewDate { get; set; }
    }
}
