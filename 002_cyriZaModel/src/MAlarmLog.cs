/*
 * Holds four values with no logic; LDateTime is plain text, so nothing here parses or checks it.
 */
namespace cyriZa.Model
{
    public  class MAlarmLog
    {
        public int Luid { get; set; }

        public string Lname { get; set; }

        public string LDateTime { get; set; }

        public string  LReason{ get; set; }


    }
}
