/*
 * Holds an Lepc string beside Lno, Lname and Ltype text, with no format checks on any of them.
 */
namespace cyriZa.Model
{
    public  class MEpcs
    {
        public int Luid { get; set; }
        public string Lepc { get; set; }
        public string Lno { get; set; }
        public string Lname { get; set; }
        public string Ltype { get; set; }
    }
}
