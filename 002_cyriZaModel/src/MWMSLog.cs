/*
 * One log entry; System is imported only for DateTime, which only Ldate uses. Luid here is a
 * string, unlike the int ids in the other records.
 */
using System;

namespace cyriZa.Model
{
    public  class MWMSLog
    {
        public string Luid { get; set; }

        public string Luser { get; set; }

        public DateTime Ldate { get; set; }

        public string Lip { get; set; }

        public string LContent { get; set; }

        public string Lsql { get; set; }

    }
}
