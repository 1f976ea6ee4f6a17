/*
 * Plain settable properties for one record: an int Luid, six strings and an LEnabled flag, with no
 * validation.
 */
namespace cyriZa.Model
{
    public class MCargoarea
    {
        public int Luid { get; set; }
        public string Lname { get; set; }
        public string Lprincipal { get; set; }
        public string Lmj { get; set; }
        public string Lrn { get; set; }
        public string Laddress { get; set; }
        public string Lreamrk { get; set; }
        /// <summary>
        /// Defaults to false, so a new instance counts as disabled until this is set.
        /// </summary>
        public bool LEnabled { get; set; }

    }
}
