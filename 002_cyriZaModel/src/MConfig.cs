/*
 * Four settable values: two strings and two bool flags that default to false.
 */
namespace cyriZa.Model
{
    public  class MConfig
    {
        public string LTitle { get; set; }

        /// <summary>
        /// Written with a full accessor block, but it behaves like the other auto-properties.
        /// </summary>
        public string LPrefix
        {
            get;
            set;
        }

        public bool LISReview { get; set; }

        public bool LOtherNo { get; set; }
    }
}
