/*
 * Pairs an Lname with an LwxID string, both null until set.
 */
namespace cyriZa.Model
{
    public  class Mwx
    {
        public string Lname { get; set; }

        public string LwxID { get; set; }

    }
}
