/*
 * Stores one amt and one qty per goods item in hnerp_goodsdetail. The key is composite: busidate,
 * busitype, gid, shopid and storeid all carry KeyField, so each combination of these five names
 * exactly one row.
 */
namespace FenveRex.Entities
{
    using FenveRex.Core;

    [TableName("hnerp_goodsdetail")]
    public class GoodsDetailInfo
    {
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal amt { get; set; }

        /// <summary>
        /// busidate is a string, not a DateTime, so its format is whatever callers write, and two
        /// spellings of the same day form different key values.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.KeyField), FieldType(FenveRex.Core.FieldType.CommonField)]
        public string busidate { get; set; }

        [FieldType(FenveRex.Core.FieldType.KeyField), FieldType(FenveRex.Core.FieldType.CommonField)]
        public string busitype { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField), FieldType(FenveRex.Core.FieldType.KeyField)]
        public int gid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string optype { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField), FieldType(FenveRex.Core.FieldType.KeyField)]
        public int shopid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField), FieldType(FenveRex.Core.FieldType.KeyField)]
        public int storeid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal qty { get; set; }
    }
}
