/*
 * Notice header: Lno, Ltype and remark text, LUser and LStatus as ints, and the creator and date
 * as text.
 */
namespace cyriZa.Model
{
   public class MShippingNotice
    {
        public int Luid { get; set; }
     public string Lno { get; set; }

     public string Ltype { get; set; }

     /// <summary>
     /// LUser is an int while LNewUser is a string, so the two user fields have different types.
     /// </summary>
     public int LUser { get; set; }

     public int LStatus { get; set; }

     public string LRemark { get; set; }

     public string LNewUser { get; set; }
     public string LNewDate { get; set; }
    }
}
