using System.Collections.Generic;

namespace FenveRex.Entities.dy
{
   /// <summary>
   /// Response of the voucher lookup. Check error_code before reading certificates, since the list
   /// may be null when the call fails.
   /// </summary>
   public class CouponInfo
    {
       /// <summary>
       /// 券列表
       /// </summary>
       public IList<CertificatesInfo> certificates { set; get; }
      /// <summary>
      /// 核销token，用于校验参数的有效性
      /// </summary>
       public string verify_token { set; get; }
       /// <summary>
       /// 开发者系统订单号
       /// </summary>
       public string order_id { set; get; }
       /// <summary>
       /// 抖音系统错误码，0为成功
       /// </summary>
       public int error_code { set; get; }
       /// <summary>
       /// 接口结果的详细描述
       /// </summary>
       public string description { set; get; }
    }
}
