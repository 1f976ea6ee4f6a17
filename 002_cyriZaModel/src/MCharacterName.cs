/*
 * Holds an id, a name string and six independent bool flags, the same six Lqx_ flags that MRoses
 * carries.
 */
namespace cyriZa.Model
{
    public  class MCharacterName
    {
        public int LnameUid { get; set; }
        public string Lnames { get; set; }
        /// <summary>
        /// All six flags default to false on a new instance.
        /// </summary>
        public bool Lqx_in { get; set; }
        public bool Lqx_up { get; set; }
        public bool Lqx_de { get; set; }
        public bool Lqx_cx { get; set; }
        public bool Lqx_sh { get; set; }
        public bool Lqx_fsh { get; set; }



    }
}
