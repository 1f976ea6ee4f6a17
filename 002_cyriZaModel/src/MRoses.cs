/*
 * Carries the same six Lqx_ bool flags as MCharacterName, keyed by the Lcuid and LnameUid ints
 * instead of a name string.
 */
namespace cyriZa.Model
{
    public  class MRoses

    {
        public int Lcuid { get; set; }
        public int LnameUid { get; set; }
        public bool Lqx_in { get; set; }
        public bool Lqx_up { get; set; }
        public bool Lqx_de { get; set; }
        public bool Lqx_cx { get; set; }
        public bool Lqx_sh { get; set; }
        public bool Lqx_fsh { get; set; }



    }
}
