/*
 * Holds one reader's connection settings; Lport is a string, so nothing here range checks it.
 */
namespace cyriZa.Model
{
    public class MReaders
    {
        public string Lip { get; set; }

        public string Lport { get; set; }

        public int Ltype { get; set; }

        public int Ltypes { get; set; }

        public string Lxlh { get; set; }

        public string Lwz { get; set; }

    }
}
