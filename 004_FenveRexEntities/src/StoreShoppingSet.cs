/*
 * Plain holder for one store's shopping settings plus its list of openid and opid pairs, with no
 * table or field markers.
 */
using System;
using System.Collections.Generic;

namespace FenveRex.Entities
{
    public class StoreShoppingSet
    {
        public string serverip { get; set; }
        public string goodsno { get; set; }
        public string poi_id { get; set; }
        /// <summary>
        /// storeopenids is null until assigned.
        /// </summary>
        public IList<openids> storeopenids { get; set; }
        public DateTime? enddate { get; set; }
        public string isonline { get; set; }
        public string ycj_id { get; set; }
        public string pwd { get; set; }//支付宝支付安全密码
        public string applet_openid { get; set; }//门店小程序openid
        public string wx_openid { get; set; }//公众号openid
    }
    public class openids
    {
        public string openid { get; set; }
        public int opid { get; set; }
    }
}
