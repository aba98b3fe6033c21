namespace FenveRex.Entities.dy
{
   /// <summary>
   /// Result for one voucher after verification. Compare result to the success text rather than
   /// assuming a non-empty value means success.
   /// </summary>
   public class verify_resultsInfo
    {
       /// <summary>
       /// 核销结果。核销成功返回“verify_succ”。
       /// </summary>
       public string result { set; get; }
       /// <summary>
       /// 核销结果的详细描述
       /// </summary>
       public string msg { set; get; }
       /// <summary>
       /// 开发者侧券码
       /// </summary>
       public string code { set; get; }
       /// <summary>
       /// 核销流水号，接口调用失败则返回0
       /// </summary>
       public string verify_id { set; get; }
       /// <summary>
       /// 券核销的唯一标识ID。券申请核销后reverse_info.third_order_id应填写此字段值。
       /// </summary>
       public string certificate_id { set; get; }
       /// <summary>
       /// 券层加密。secret_code使用该字段进行解密，定时拉取的券列表需要使用。
       /// 如果核销时传入加密码，该参数可传入前置请求中获取到的origin_code
       /// </summary>
       public string origin_code { set; get; }
       /// <summary>
       /// 开发者service_id
       /// </summary>
       public string account_id { set; get; }
      
    }
}
