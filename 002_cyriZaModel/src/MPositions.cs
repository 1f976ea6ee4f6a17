/*
 * Declares two shapes for one position record: MPositions keeps the int LWuid link, and
 * MPositionsWarehouse swaps it for the LWname text.
 */
namespace cyriZa.Model
{
    public class MPositions
    {
        public int Luid { get; set; }

        public string Lname { get; set; }

        public string Lno { get; set; }

        public string Lprincipal { get; set; }

        /// <summary>
        /// LrnCount is text, not a number, so nothing here counts or range checks it.
        /// </summary>
        public string LrnCount { get; set; }

        public int LWuid { get; set; }
        public string Lremark { get; set; }

        public bool LEnabled { get; set; }


    }

    /// <summary>
    /// Holds no lookup from LWuid to a name; LWname must be filled in by whoever creates the
    /// instance.
    /// </summary>
    public class MPositionsWarehouse
    {

        public int Luid { get; set; }

        public string Lname { get; set; }

        public string Lno { get; set; }

        public string Lprincipal { get; set; }

        public string LrnCount { get; set; }


        public string LWname { get; set; }
        public string Lremark { get; set; }

        public bool LEnabled { get; set; }


    }
}
