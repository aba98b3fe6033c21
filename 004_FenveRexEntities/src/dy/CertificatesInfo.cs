namespace FenveRex.Entities.dy
{
   /// <summary>
   /// One voucher as returned by the platform. Amount and sku are nested objects that may be absent
   /// in a response.
   /// </summary>
   public class CertificatesInfo
   {
       /// <summary>
       /// 加密短码。主要用于OIH下载门店券后，线下核销码的填充；C端进行预览和预约。
       /// </summary>
       public string encrypted_code { get; set; }
        /// <summary>
       /// 券核销的唯一标识ID。核销接口需要传入此参数。券申请核销后reverse_info.third_order_id应填写此字段值
       /// </summary>
       public string certificate_id { get; set; }

       /// <summary>
       /// 团款金额信息
       /// </summary>
       public amountInfo amount { set; get; }

       /// <summary>
       /// sku商品信息
       /// </summary>
       public skuInfo sku { set; get; }



    } 
}
