/*
 * A name/value string pair, Lname and Lval, with no typing of the value.
 */
namespace cyriZa.Model
{
    public  class MWmsdataImport
    {
        public string Lname { get; set; }
        public string Lval { get; set; }
    }
}
