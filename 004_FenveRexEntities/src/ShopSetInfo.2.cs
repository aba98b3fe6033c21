namespace FenveRex.Entities
{
    /// <summary>
    /// 门店设置信息
    /// </summary>
    public class ShopSetInfo
    {
        /// <summary>
        /// 老板分析中的提示时间
        /// </summary>
        public string bossDate { get; set; }

        /// <summary>
        /// 供应商分析中的提示天数
        /// </summary>
        public string supplierDate { get; set; }
        /// <summary>
        /// dmSI单据影响的账务范围（65H00000-卖场所有账务生成分公司、65H00001-卖场所有账务生成总公司）
        /// </summary>
        public string isdms { get; set; }
    }
}
