namespace FenveRex.Entities
{   /// <summary>
    /// 每个商品的成长值
    /// </summary>
    public class GoodsPoint
    {
        /// <summary>
        /// 商品id
        /// </summary>
       public int gid {get;set;}
        /// <summary>
       /// 成长值
        /// </summary>
       public int points {get;set;}
        /// <summary>
      /// 该商品参与计算成长值的数量（只有等级成长方式为订单成长累加时该属性才会设置）
        /// </summary>
       public decimal? qty { get; set; }
    }
}
