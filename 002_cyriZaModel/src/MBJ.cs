/*
 * Pairs two strings, LDate and LBJStr, with no parsing or checks.
 */
namespace cyriZa.Model
{
    public  class MBJ
    {
        public string LDate { get; set; }
        public string LBJStr { get; set; }
    }
}
