/*
 * Holds one line of a transfer between stores in its table, mapped by attributes and marked
 * Serializable. Its allocid carries KeyField but no IncrementField, whereas AllocInfo's allocid,
 * with the same name and type, is the incrementing key.
 */
namespace FenveRex.Entities
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable, TableName("hnerp_allocdetail")]
    public class AllocDetailInfo
    {
        [FieldType(FieldType.CommonField)]
        public string catno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int deptid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string deptno { get; set; }

        [FieldType(FieldType.CommonField), FieldType(FieldType.CommonField)]
        public int catid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string goodsno { get; set; }

        [FieldType(FieldType.CommonField)]
        public string allocno { get; set; }

        /// <summary>
        /// The pair allocid and rowno is the marked key, so lines of one transfer are told apart by
        /// rowno.
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public int allocid { get; set; }

        [FieldType(FieldType.KeyField)]
        public int rowno { get; set; }

        [FieldType(FieldType.CommonField)]
        public int gid { get; set; }

        /// <summary>
        /// Four prices are kept as separate decimals: price, costprice, retailprice and
        /// dretailprice. None is derived from another in this class.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal qty { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal price { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal costprice { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal retailprice { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal dretailprice { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal taxratio { get; set; }

        /// <summary>
        /// reqid is a string, while ReqInfo.receiptid is an int.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string reqid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string detailremark { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal packratio { get; set; }
    }
}
