namespace FenveRex.Entities.Members
{
    /// <summary>
    /// 批量创建会员卡信息
    /// </summary>
    public class BatchCardInfo
    {
        /// <summary>
        /// 开始卡号
        /// </summary>
        public string startno { get; set; }
        /// <summary>
        /// 开始发售日期
        /// </summary>
        public string sdate { get; set; }
        /// <summary>
        /// 有效的时间
        /// </summary>
        public string edate { get; set; }
        /// <summary>
        /// 卡号长度
        /// </summary>
        public int cardlen { get; set; }
        /// <summary>
        /// 前辍字符串
        /// </summary>
        public string prestr { get; set; }
        /// <summary>
        /// 后辍字符串
        /// </summary>
        public string sufstr { get; set; }
        /// <summary>
        /// 等级ID
        /// </summary>
        public int gradeid { get; set; }
        /// <summary>
        /// 折扣
        /// </summary>
        public decimal discount { get; set; }
        /// <summary>
        /// 卡名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 初始金额
        /// </summary>
        public decimal initamt { get; set; }
        /// <summary>
        /// 卡数量
        /// </summary>
        public int count { get; set; }
        /// <summary>
        /// 卡属性
        /// </summary>
        public string patch { get; set; }
        /// <summary>
        /// 正比略过的卡号
        /// </summary>
        public string skipnos { get; set; }
        /// <summary>
        /// 会员等级折扣方式 0商品折扣1单据折扣
        /// </summary>
        public int distype { get; set; }
    }
}
