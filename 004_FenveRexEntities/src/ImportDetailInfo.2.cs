/*
 * Maps one line of an import document to hnerp_importdetail: the goods, its category and
 * department, quantity and gift quantity, prices, tax ratio and pack ratio. The line is identified
 * by importid and rowno together. Neither of them carries IncrementField, so the caller supplies
 * both values. Several references appear twice, as an int and as a string (gid/goodsno,
 * catid/catno, deptid/deptno, importid/importno), and nothing here keeps the two in step.
 */
namespace FenveRex.Entities
{
    using FenveRex.Core;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// GoodsAbout keeps one instance of this class as lastImportDetail, alongside an ImportInfo in
    /// lastImport.
    /// </summary>
    [TableName("hnerp_importdetail")]
    public class ImportDetailInfo
    {
        /// <summary>
        /// shopid is a common column, not part of the key; the key is importid plus rowno alone.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        /// <summary>
        /// 明细行号
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public int rowno { get; set; }

        /// <summary>
        /// 入库单编号
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public int importid { get; set; }

        /// <summary>
        /// 商品编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int gid { get; set; }

        /// <summary>
        /// 类别
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int catid { get; set; }

        /// <summary>
        /// 类别编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string catno { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal qty { get; set; }

        /// <summary>
        /// 赠送数量
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal giftqty { get; set; }

        /// <summary>
        /// 部门
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int deptid { get; set; }
        /// <summary>
        /// 业务部门编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string deptno { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal price { get; set; }

        /// <summary>
        /// 建议零售价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal retailprice { get; set; }

        /// <summary>
        /// 税率
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal taxratio { get; set; }

        /// <summary>
        /// 生产日期
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string makedate { get; set; }

        /// <summary>
        /// 配送价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal pinprice { get; set; }

        /// <summary>
        /// 会员价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal memberprice { get; set; }

        /// <summary>
        /// 用户标注
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string detailremark { get; set; }

        /// <summary>
        /// 商品编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string goodsno { get; set; }

        /// <summary>
        /// 入库单编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string importno { get; set; }

        /// <summary>
        /// 包装比例
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal packratio { get; set; }

        /// <summary>
        /// isdm is a string flag column with no default, so it starts null.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isdm { get; set; }
    }
}
