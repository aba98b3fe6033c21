/*
 * Maps a document header to hnerp_receipt, with store and target store ids, vendor, request status
 * and type, audit fields, a total and a plan reference. receiptid is the incremented key.
 * receiptno is only a common column here, not marked UniqueNoField the way importno is in
 * ImportInfo. ReceiptDetailInfo lines carry receiptid and rowno as their key.
 */
namespace FenveRex.Entities
{
    using FenveRex.Core;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    ///  单据信息
    /// </summary>
    [TableName("hnerp_receipt")]
    public class ReceiptInfo
    {
        /// <summary>
        /// 店铺编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        /// <summary>
        /// 单据编号
        /// </summary>
        [FieldType(FieldType.IncrementField), FieldType(FieldType.KeyField)]
        public int receiptid { get; set; }

        /// <summary>
        /// 单据编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string receiptno { get; set; }

        /// <summary>
        /// 业务类型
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
        /// 部门
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }

        /// <summary>
        /// storeno has no summary; it is a string column set independently of storeid.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string storeno { get; set; }

        /// <summary>
        /// 目标部门
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int deststoreid { get; set; }

        /// <summary>
        /// 申请状态
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string reqstatus { get; set; }

        /// <summary>
        /// 收货日期
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime inputdate { get; set; }
 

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
         /// adate is nullable and starts null, while inputdate is a non-nullable DateTime that
         /// starts at DateTime.MinValue.
         /// </summary>
         [FieldType(FieldType.CommonField)]
        public DateTime? adate { get; set; }

         /// <summary>
         /// aopid and ptimes below are ints that start at 0 when unset.
         /// </summary>
         [FieldType(FieldType.CommonField)]
        public int aopid { get; set; }

         [FieldType(FieldType.CommonField)]
        public int ptimes { get; set; }

        /// <summary>
        /// 总进价
        /// </summary>
         [FieldType(FieldType.CommonField)]
        public decimal receiptamt { get; set; }

        /// <summary>
        /// 用户标注
        /// </summary>
         [FieldType(FieldType.CommonField)]
        public string remark { get; set; }

        /// <summary>
        /// 作业类型
        /// </summary>
         [FieldType(FieldType.CommonField)]
        public string reqtype { get; set; }

        /// <summary>
        /// 计划编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string pdplanno { get; set; }
        /// <summary>
        /// pdplanid is an int column set independently of the string pdplanno above.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int pdplanid { get; set; }
        /// <summary>
        /// picfile is a string with no default and no format check.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string picfile { get; set; }
    }
}
