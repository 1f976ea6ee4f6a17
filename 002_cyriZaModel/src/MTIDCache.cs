/*
 * Pairs an Lepc string with an Lxlh string as one cache entry.
 */
namespace cyriZa.Model
{
    public  class MTIDCache
    {
        public string Lepc { get; set; }//有些设备只能识别EPC标签，有的设备只能识别TID标签。所以统一先将TID识别下来，然后保存到此缓存中。之后读取一次EPC标签就能得到相关信息。

        public string Lxlh { get; set; }
    }
}
