/*
 * Maps a row of the Vshop_HomeProducts table to a product id, tagged as the key field, and its
 * display sequence.
 */
namespace FenveRex.Entities
{
    [TableName("Vshop_HomeProducts")]
   public class HomeProductInfo
    {
        /// <summary>
        /// 货品id
        /// </summary>
        [FieldTypeAttribute(FieldType.KeyField)]
        public int ProductId { get; set; }

        /// <summary>
        /// 显示顺序
        /// </summary>
        [FieldTypeAttribute(FieldType.CommonField)]
        public int DisplaySequence { get; set; }
    }
}
