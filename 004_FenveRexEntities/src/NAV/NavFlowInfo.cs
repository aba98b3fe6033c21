/*
 * Holds the header of one stock-receipt record: the shop and store it belongs to, the supplier by
 * code and name, the receipt type name, date, operator, receiver and remark. navid is the key and
 * increment field and navno the unique-number field. NavStatInfo declares the same two fields,
 * which lets a header and its totals row share numbers.
 */
using System;
using System.Runtime.CompilerServices;

namespace FenveRex.Entities.NAV
{
    /// <summary>
    /// mans is an int rather than a name. indate is a non-nullable DateTime, so an instance that
    /// never sets it holds DateTime.MinValue.
    /// </summary>
    [TableName("obromex_navflow")]
    public class NavFlowInfo
    {
        /// <summary>
        /// 店铺号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        /// <summary>
        /// storeid sits beside shopid as a second int scope column.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }

        /// <summary>
        /// 入库流水号
        /// </summary>
        [FieldType(FieldType.IncrementField), FieldType(FieldType.KeyField)]
        public int navid { get; set; }

        /// <summary>
        /// 供应商名称
        /// </summary>
         [FieldType(FieldType.CommonField)]
        public string company { get; set; }

        /// <summary>
        /// 入库单据号
        /// </summary>
         [FieldType(FieldType.UniqueNoField)]
        public string navno { get; set; }

        /// <summary>
        /// 供应商代码
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string comno { get; set; }

        /// <summary>
        /// 入库类型名称
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string navname { get; set; }

        /// <summary>
        /// 入库日期
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime indate { get; set; }

        /// <summary>
        /// 操作员编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int opid { get; set; }

        /// <summary>
        /// 入库人
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int mans { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
         [FieldType(FieldType.CommonField)]
        public string remark { get; set; }

        /// <summary>
        /// 退货商品
        /// </summary>
         [FieldType(FieldType.CommonField)]
        public string busno { get; set; }

         /// <summary>
         /// province is stored as free text; this class applies no format rule to it.
         /// </summary>
         [FieldType(FieldType.CommonField)]
        public string province { get; set; }
    }
}
