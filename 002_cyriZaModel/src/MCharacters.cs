/*
 * Plain record of an id, a name, an enabled flag and a description; LEnabled starts false.
 */
namespace cyriZa.Model
{
    public  class MCharacters
    {
        public int Luid { get; set; }
        public string Lname { get; set; }
        public bool LEnabled { get; set; }
        public string LDescription { get; set; }
    }
}
