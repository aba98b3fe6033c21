/*
 * Maps the header of an import document to hnerp_import: shop, store, vendor, dates, invoice and
 * order references, the people recorded by id, audit and check state, and amounts. importid is the
 * incremented key and importno is marked UniqueNoField. The dates use mixed types. inputdate is a
 * DateTime and adate is a nullable DateTime. reachdate, invoicedate and checkdate are plain
 * strings, and no format is checked here.
 */
namespace FenveRex.Entities
{
    using FenveRex.Core;
    using System;
    using System.Runtime.CompilerServices;

    [TableName("hnerp_import")]
    public class ImportInfo
    {
        /// <summary>
        /// 入库单编号
        /// </summary>
        [FieldType(FieldType.IncrementField), FieldType(FieldType.KeyField)]
        public int importid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        /// <summary>
        /// 部门ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }

        /// <summary>
        /// 业务部门
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string storeno { get; set; }

        /// <summary>
        /// 入库单编号
        /// </summary>
        [FieldType(FieldType.CommonField), FieldType(FieldType.UniqueNoField)]
        public string importno { get; set; }

        /// <summary>
        ///  配送入库 调拨入库 退货入库 报损入库 盘怍入库
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string busitype { get; set; }

        /// <summary>
        /// 供应商编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int vendorid { get; set; }

        /// <summary>
        /// 供应商代码
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string vendorno { get; set; }

        /// <summary>
        /// 输入日期
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime inputdate { get; set; }


        /// <summary>
        /// 收货日期
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string reachdate { get; set; }

        /// <summary>
        /// 发票号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string invoiceno { get; set; }

        /// <summary>
        /// 发票日期
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string invoicedate { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string orderno { get; set; }

        /// <summary>
        /// 订单id
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int orderid { get; set; }

        /// <summary>
        /// 收货人
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int opid { get; set; }


        /// <summary>
        /// 配送员
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int empid { get; set; }

        /// <summary>
        /// 审核标识
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string auditflag { get; set; }

        /// <summary>
        /// adate is nullable, so a header without that date holds null, whereas the non-nullable
        /// inputdate holds DateTime.MinValue when never set.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime? adate { get; set; }

        /// <summary>
        /// aopid is an int and defaults to 0 when unset, so a 0 cannot be told apart from a missing
        /// value here.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int aopid { get; set; }

        /// <summary>
        /// checkdate is kept as text, like reachdate and invoicedate, so any comparison or sort on
        /// it follows string order.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string checkdate { get; set; }

        /// <summary>
        /// ischeck is a string flag with no default; it starts null.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string ischeck { get; set; }

        /// <summary>
        /// ptimes is an int that starts at 0.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int ptimes { get; set; }

        /// <summary>
        /// receiptamt and checkamt are decimals starting at 0; nothing in this class computes them
        /// from the detail lines.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal receiptamt { get; set; }

        /// <summary>
        /// checkway is free text with no default.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string checkway { get; set; }

        [FieldType(FieldType.CommonField)]
        public decimal checkamt { get; set; }

        /// <summary>
        /// 用户标注
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }

        /// <summary>
        /// 作业附件
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string picfile { get; set; }
    }
}
