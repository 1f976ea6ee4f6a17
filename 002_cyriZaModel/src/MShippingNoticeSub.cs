/*
 * Two row shapes for notice lines: MShippingNoticeSub stores ids and the Lqty/LYqty pair, and
 * V_MShippingNoticeSub adds item text and DQDate.
 */
namespace cyriZa.Model
{
    public   class MShippingNoticeSub
    {
        public int Lsuid { get; set; }
       public int LAuid { get; set; }

       /// <summary>
       /// Both counts are ints that default to 0; nothing here ties LYqty to Lqty.
       /// </summary>
       public int Lqty { get; set; }

       public int LYqty { get; set; }
    }

    public class V_MShippingNoticeSub
    {
        public int LAuid { get; set; }
        public string Lno { get; set; }
        public string Lname { get; set; }
        public string Ltype { get; set; }
        public string Pname { get; set; }
        public string DQDate { get; set; }
        public int Lqty { get; set; }
        public int LYqty { get; set; }
    }
}
