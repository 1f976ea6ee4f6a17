/*
 * One warehouse row; MCargoareaWarehouse has these same fields plus LCname.
 */
namespace cyriZa.Model
{
    public class MWarehouse
    {

        public int Luid { get; set; }

        public string Lname { get; set; }

        public string Lprincipal { get; set; }

        public string Lmj { get; set; }

        /// <summary>
        /// LHJCount, LEmployee and LAssets are strings, so counts are stored as text.
        /// </summary>
        public string LHJCount { get; set; }

        public string LEmployee { get; set; }

        public string LAssets { get; set; }

        public int LCuid { get; set; }
        public string Lremark { get; set; }

        public bool LEnabled { get; set; }

    }


}
