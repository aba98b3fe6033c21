/*
 * Holds shop settings and carries no table attributes. Every setting is a string, including the
 * on/off switches and the two discount times, so neither a true/false value nor a time format is
 * checked here.
 */
namespace FenveRex.Entities
{
    public class ShopSetInfo
    {
        /// <summary>
        /// 老板折扣时间
        /// </summary>
        public string bossDate { get; set; }

        /// <summary>
        /// 供应商访问折扣时间
        /// </summary>
        public string supplierDate { get; set; }
        /// <summary>
        /// 是否开启统配
        /// </summary>
        public string isdms { get; set; }
        /// <summary>
        /// 是否开浦杉
        /// </summary>
        public string ispushan { get; set; }

        /// <summary>
        /// 是否开启销售小票上传
        /// </summary>
        public string isexport { get; set; }

        /// <summary>
        /// 是否开启实时上传销售单
        /// </summary>
        public string isonline_open { get; set; }
    }
}
