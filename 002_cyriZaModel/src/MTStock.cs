namespace cyriZa.Model
{
    public  class MStock
    {
        
        public int LAuid { get; set; }//序号

        public string Ltid { get; set; }//TID码

        public string Lepc { get; set; }//EPC码

        public string LDateTime { get; set; }//扫描时间

        /// <summary>
        /// A new MStock holds 0 here, and any other type must be assigned by the caller.
        /// </summary>
        public int LRType { get; set; }//入库类型(默认为“1正常入库”

        /// <summary>
        /// 0 is also what a new instance holds when nothing is assigned.
        /// </summary>
        public int LStatus { get; set; }//状态（默认为"0在库"）
    }

    public class MStockView
    {

        public int LAuid { get; set; }//序号

        public string Lepc { get; set; }//EPC码
        public string Lno { get; set; }//物品编号
        public string Lname { get; set; }//物品名称
        public string Ltype { get; set; }//物品类型
        public string LGdate { get; set; }//购买日期
        public string Cname { get; set; }//存放区
        public string Wname { get; set; }//存放库房
        public string Pno { get; set; }//编号id
        public string LUse { get; set; }//当前运行状态
        public string SupName { get; set; }//供应商
        public string LDateTime { get; set; }//扫描时间
        /// <summary>
        /// This is text here but an int in MStock, so values need converting between them.
        /// </summary>
        public string LRType { get; set; }//入库类型
        public string LLUser { get; set; }//操作员
        public string LLDateTime { get; set; }//操作时间
        public int LStatus { get; set; }//出入库状态
    }
}
