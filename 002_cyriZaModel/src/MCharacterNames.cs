/*
 * A Luid and Lnames pair, without the six Lqx_ flags that MCharacterName adds.
 */
namespace cyriZa.Model
{
    public  class MCharacterNames
    {
        public int Luid { get; set; }
        public string Lnames { get; set; }
    }
}
