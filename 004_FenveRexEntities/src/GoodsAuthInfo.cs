/*
 * Maps one row of hnerp_goodsauth, keyed by receiptid, which is tagged as both key and increment
 * field. Unlike DMBalanceInfo, it has no receiptno and no unique-number field, and isxs is a
 * string rather than a bool.
 */
using System;

namespace FenveRex.Entities
{
    [TableName("hnerp_goodsauth")]
    public class GoodsAuthInfo
    {
        [FieldType(FieldType.KeyField), FieldType(FieldType.IncrementField)]
        public int receiptid { set; get; }
        [FieldType(FieldType.CommonField)]
        public int shopid { set; get; }
        [FieldType(FieldType.CommonField)]
        public int storeid { set; get; }
        [FieldType(FieldType.CommonField)]
        public string storeno { set; get; }
        [FieldType(FieldType.CommonField)]
        public DateTime inputdate { set; get; }
        [FieldType(FieldType.CommonField)]
        public int opid { set; get; }
        [FieldType(FieldType.CommonField)]
        public string isxs { set; get; }
        [FieldType(FieldType.CommonField)]
        public string remark { set; get; }
    }
}
