/*
 * Plain data class of six settable properties: four string codes and two decimals, with no logic
 * or validation.
 */
#region

using ZaldaLin.DataAccess;

#endregion

namespace ZaldaLin.Server
{
    public class PyCouponGoods
    {
        public string itemcode { get; set; }
        public decimal rprice { get; set; }
        public decimal rqty { get; set; }
        public string supcode { get; set; }
        public string clscode { get; set; }
        public string brandcode { get; set; }
    }
}
