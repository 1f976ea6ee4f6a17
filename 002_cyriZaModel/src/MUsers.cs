namespace cyriZa.Model
{
    public  class MUsers
    {
        public int Luid { get; set; }//用户id

        public string Ltid { get; set; }//TID标签号

        public string Lno { get; set; }//工号

        public int Lrose { get; set; }//角色id(角色表中的角色id)

        public string Lname { get; set; }//名称

        public string Lpwd { get; set; }//密码

        public string Lwxid { get; set; }//微信id

        public string LRemark { get; set; }//备注

        /// <summary>
        /// An unassigned LStatus is false, so a new user counts as departed until it is set.
        /// </summary>
        public bool LStatus { get; set; }//状态(false离职 true在职)

    }
}
