/*
 * Has the same fields as MWarehouse plus LCname, so it carries both the LCuid int and a text name
 * beside it, with no logic to keep the two in step.
 */
namespace cyriZa.Model
{
    public class MCargoareaWarehouse
    {

        public int Luid { get; set; }

        public string Lname { get; set; }

        public string Lprincipal { get; set; }

        public string Lmj { get; set; }

        /// <summary>
        /// LHJCount is a string, not a number, so counts arrive and leave as text.
        /// </summary>
        public string LHJCount { get; set; }

        public string LEmployee { get; set; }

        public string LAssets { get; set; }

        public int LCuid { get; set; }
        public string LCname { get; set; }
        public string Lremark { get; set; }

        public bool LEnabled { get; set; }

    }


}
