/*
 * Maps one task row to hnerp_tasks: a goods line with its prices, category, vendor, department and
 * store, plus the operator and business type. id is the incremented key. rowno is only a common
 * column here, not part of the key as it is in the detail classes. Most references are held both
 * as an int and as a string, and nothing here keeps the pairs consistent.
 */
namespace FenveRex.Entities
{
    using FenveRex.Core;
    using System;

    /// <summary>
    ///  单据行项目信息
    /// </summary>
    [Serializable]
    [TableName("hnerp_tasks")]
    public class TasksInfo
    {
        /// <summary>
        /// optype has no FieldType attribute, unlike every other property in this class.
        /// </summary>
        public string optype { get; set; }

        /// <summary>
        /// 商品编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int gid { get; set; }

        /// <summary>
        /// 商品编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string goodsno { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal qty { get; set; }

        /// <summary>
        /// 日期
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime mdate { get; set; }

        /// <summary>
        /// 标注
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }

        /// <summary>
        /// 业务类型
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string busitype { get; set; }

        /// <summary>
        /// 单据编号
        /// </summary>
        [FieldType(FieldType.KeyField), FieldType(FieldType.IncrementField)]
        public int id { get; set; }

        /// <summary>
        /// 店铺编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        /// <summary>
        /// 部门编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }

        /// <summary>
        /// storeno has no summary; it is a string column set independently of storeid.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string storeno { get; set; }

        /// <summary>
        /// 操作员编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int opid { get; set; }

        /// <summary>
        /// 建议零售价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal retailprice { get; set; }

        /// <summary>
        /// 会员价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal memberprice { get; set; }

        /// <summary>
        /// 单价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal price { get; set; }

        /// <summary>
        /// 商品类别id
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int catid { get; set; }

        /// <summary>
        /// 供应商编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int vendorid { get; set; }

        /// <summary>
        /// 业务部门
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int deptid { get; set; }

        /// <summary>
        /// 类别编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string catno { get; set; }

        /// <summary>
        /// 供应商编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string vendorno { get; set; }

        /// <summary>
        /// 部门编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string deptno { get; set; }

        /// <summary>
        /// taskno, name and barcode are strings with no default, so they start null.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string taskno { get; set; }
        /// <summary>
        /// rowno is a CommonField here, so two rows can share a rowno; only id tells them apart.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int rowno { get; set; }
        [FieldType(FieldType.CommonField)]
        public string name { get; set; }
        /// <summary>
        /// barcode is text, so leading zeros and non-digit characters are kept as entered.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string barcode { get; set; }
    }
}
