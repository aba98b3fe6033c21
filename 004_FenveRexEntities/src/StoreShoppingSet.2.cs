namespace FenveRex.Entities
{
    /// <summary>
    /// Plain settings holder with no table mapping attributes.
    /// </summary>
    public class StoreShoppingSet
    {
        /// <summary>
        /// 支付宝支付安全密码
        /// </summary>
        public string pwd { set; get; }

        /// <summary>
        /// 门店小程序openid
        /// </summary>
        public string applet_openid { set; get; }

        /// <summary>
        /// 公众号openid
        /// </summary>
        public string wx_openid { get; set; }
        /// <summary>
        /// 发行公众号、小程序对应的IP
        /// </summary>
        public string serverip { get; set; }
    }
}
