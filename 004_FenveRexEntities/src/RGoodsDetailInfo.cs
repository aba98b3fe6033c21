/*
 * Holds one line of a combination: a goods code and its decimal quantity, tagged for the
 * hnerp_rgoodsdetail table, with both rgid and gid carrying KeyField.
 */
using System;

namespace FenveRex.Entities
{
    [Serializable]
    [TableName("hnerp_rgoodsdetail")]
    public class RGoodsDetailInfo
    {
        /// <summary>
        /// com_id is the one property here with no FieldType attribute; shopid and every property
        /// after it carry one.
        /// </summary>
        public int com_id { get; set; }
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }
        /// <summary>
        /// 组合ID
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public int rgid { get; set; }
        /// <summary>
        /// 明细ID
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public int gid { get; set; }
        /// <summary>
        /// 组合单号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string rgoodsno { get; set; }
        /// <summary>
        /// 商品编码
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string goodsno { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal qty { get; set; }
    }
}
