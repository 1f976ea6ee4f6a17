/*
 * Holds LCOM and LfBaud as ints and an LEnable flag that starts false.
 */
namespace cyriZa.Model
{
  public   class MReadersCom
    {
        public int LCOM { get; set; }
        public int LfBaud { get; set; }
        public bool LEnable { get; set; }



    }
}
