using FenveRex.Core;
using Hishop.Components.Validation.Validators;

namespace FenveRex.Entities
{
    /// <summary>
    /// 店铺首页商品
    /// </summary>
    [TableName("Vshop_HomeProducts")]
    public class HomeProductInfo
    {
        /// <summary>
        /// 商品Id
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public int ProductId { get; set; }

        /// <summary>
        /// 显示顺序
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int DisplaySequence { get; set; }
    }
}
