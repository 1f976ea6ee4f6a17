/*
 * Links an LSuid to an LAuid as two ints, both 0 until set.
 */
namespace cyriZa.Model
{
    public class MInventorySub
    {
        public int LSuid { get; set; }
        public int LAuid { get; set; }
    }
}
