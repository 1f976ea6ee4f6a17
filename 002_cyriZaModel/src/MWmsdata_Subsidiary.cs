/*
 * One subsidiary line per Lsuid. Lqty and LAmount are strings here, not numbers, and LStatus is
 * the only int besides Lsuid.
 */
namespace cyriZa.Model
{
    public class MWmsdata_Subsidiary
    {
        public int Lsuid { get; set; }
       public string Ltype { get; set; }
       public string Lname { get; set; }
       public string LGuige { get; set; }
       public string Lqty { get; set; }
       public string LAmount { get; set; }
       public string Lunit { get; set; }
       public string Lpz { get; set; }
       public string Lcf { get; set; }
        public int LStatus { get; set; }
       public string Lremark { get; set; }
    }
}
