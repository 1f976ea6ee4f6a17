/*
 * Flat row joining Lepc, item, supplier and count values for one inventory line; the System import
 * supplies the Decimal and Int64 types.
 */
using System;

namespace cyriZa.Model
{
   public class MInventoryQuerySub
    {
        public int Luid { get; set; }
        public int LAuid { get; set; }
        public string Lepc { get; set; }
        public string Lno { get; set; }
        public string Lname { get; set; }
        public string Ltype { get; set; }
        public string LPname { get; set; }
        public string SupName { get; set; }
        /// <summary>
        /// LYqty is decimal and LPqty is a 64-bit integer, so the two counts use different number
        /// types; LStatus and LSta sit side by side as int and text.
        /// </summary>
        public Decimal LYqty { get; set; }
        public Int64 LPqty { get; set; }
        public string LSta { get; set; }
        public int LStatus { get; set; }
        public string Luser { get; set; }
       
        public string LPdate { get; set; }

    }
}
