namespace FenveRex.Entities.dy
{
   /// <summary>
   /// Amount breakdown for one voucher. Only the last two fields are stated to be in fen, so do not
   /// assume the unit of the first three.
   /// </summary>
   public class amountInfo
   {
       /// <summary>
       /// 用户现金支付部分
       /// </summary>
       public decimal pay_amount { set; get; }
       /// <summary>
       /// 平台优惠券抵扣部分
       /// </summary>
       public decimal platform_discount_amount { set; get; }
       /// <summary>
       /// 合作方补贴券抵扣部分
       /// </summary>
       public decimal coupon_pay_amount { set; get; }
       /// <summary>
       /// 门市价（分）
       /// </summary>
       public decimal list_market_amount { set; get; }
       /// <summary>
       /// 券面额（分）
       /// </summary>
       public decimal original_amount { set; get; }
   }
}
