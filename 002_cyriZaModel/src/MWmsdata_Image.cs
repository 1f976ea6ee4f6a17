/*
 * Pairs an Lsuid with raw Limage bytes and a name; the array is null until set.
 */
namespace cyriZa.Model
{
   public class MWmsdata_Image
    {
        public int Lsuid { get; set; }
        public byte[] Limage { get; set; }

        public string LimageName { get; set; }
    }
}
