namespace FenveRex.Entities.dy
{
   /// <summary>
   /// Product data for a voucher. third_sku_id links it to local goods, so it must match the local
   /// goods id.
   /// </summary>
   public class skuInfo
   {
       /// <summary>
       /// 团购券产品ID
       /// </summary>
       public string sku_id { set; get; }
       /// <summary>
       /// 团购券产品标题
       /// </summary>
       public string title { set; get; }
       /// <summary>
       /// 开发者service_id
       /// </summary>
       public string account_id { set; get; }
       /// <summary>
       /// 团购券产品门市价，单位为分
       /// </summary>
       public decimal market_price { set; get; }

       /// <summary>
       /// 开发者侧sku_id，需要与开发者 POI商品 系统的商品ID保持一致。
       /// </summary>
       public string third_sku_id { set; get; }
       /// <summary>
       /// 券类型。SINGLE_GOODS:单品券；COMBO_GOODS:套餐券。预约券都是单品券。
       /// </summary>
       public string groupon_type { set; get; }


   }
}
