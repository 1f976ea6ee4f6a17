/*
 * Pairs an int Handle with an Lxlh string, both unset by default.
 */
namespace cyriZa.Model
{
    public  class MReaderInfo
    {
        public int Handle { get; set; }

        public string Lxlh { get; set; }
    }
}
