/*
 * Maps one detail row of hnerp_dmbalancedetail and is marked Serializable. Its key is the pair
 * receiptid and rowno, and neither is tagged as an increment field, so both must be set for a row
 * to be identified. receiptid and receiptno share their names with DMBalanceInfo, where receiptid
 * is tagged as the increment key.
 */
using System;

namespace FenveRex.Entities
{
    [Serializable]
    [TableName("hnerp_dmbalancedetail")]
    public class DMBalanceDetailInfo
    {
        [FieldType(FieldType.CommonField)]
        public int shopid { set; get; }

        [FieldType(FieldType.KeyField)]
        public int receiptid { set; get; }

        [FieldType(FieldType.CommonField)]
        public string receiptno { set; get; }

        [FieldType(FieldType.KeyField)]
        public int rowno { set; get; }

        [FieldType(FieldType.CommonField)]
        public int gid { set; get; }

        [FieldType(FieldType.CommonField)]
        public string goodsno { set; get; }

        [FieldType(FieldType.CommonField)]
        public int catid { set; get; }

        [FieldType(FieldType.CommonField)]
        public string catno { set; get; }

        [FieldType(FieldType.CommonField)]
        public int deptid { set; get; }

        [FieldType(FieldType.CommonField)]
        public string deptno { set; get; }

        /// <summary>
        /// balanceratio, oprice and nprice are independent decimals; nothing here derives one from
        /// another.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal balanceratio { set; get; }

        [FieldType(FieldType.CommonField)]
        public decimal oprice { set; get; }

        [FieldType(FieldType.CommonField)]
        public decimal nprice { set; get; }

        [FieldType(FieldType.CommonField)]
        public decimal qty { set; get; }

        [FieldType(FieldType.CommonField)]
        public string detailremark { set; get; }
    }
}
