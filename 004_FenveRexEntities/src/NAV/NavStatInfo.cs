/*
 * Holds the totals for one stock receipt: received amount and returned amount as decimals, with
 * date, operator and remark, scoped by shop and store.
 */
using System;
using System.Runtime.CompilerServices;
namespace FenveRex.Entities.NAV
{
    /// <summary>
    /// navid carries only the key tag here, not the increment tag it has in NavFlowInfo, and navno
    /// is again the unique-number field. isamt is a string, so the settled state is text rather
    /// than a bool. retailamt and rtnamt stay separate; no net figure is computed from them.
    /// </summary>
    [TableName("obromex_navstat")]
    public class NavStatInfo
    {
        /// <summary>
        /// 店铺编号
        /// </summary>
         [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        /// <summary>
        /// 门店编号
        /// </summary>
         [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }

        /// <summary>
        /// 入库流水号
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public int navid { get; set; }

        /// <summary>
        /// 是否已结算
        /// </summary>
         [FieldType(FieldType.CommonField)]
        public string isamt { get; set; }

        /// <summary>
        /// 入库单据号
        /// </summary>
         [FieldType(FieldType.UniqueNoField)]
        public string navno { get; set; }

        /// <summary>
        /// 入库金额
        /// </summary>
         [FieldType(FieldType.CommonField)]
        public decimal retailamt { get; set; }

        /// <summary>
        /// 退货金额
        /// </summary>
         [FieldType(FieldType.CommonField)]
        public decimal rtnamt { get; set; }

        /// <summary>
        /// 入库日期
        /// </summary>
         [FieldType(FieldType.CommonField)]
        public DateTime navdate { get; set; }

        /// <summary>
        /// 操作员
        /// </summary>
         [FieldType(FieldType.CommonField)]
        public int opid { get; set; }

        /// <summary>
        /// 入库备注
        /// </summary>
         [FieldType(FieldType.CommonField)]
        public string remark { get; set; }
    }
}
