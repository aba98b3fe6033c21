namespace FenveRex.Entities
{
    using FenveRex.Core;
    using System.Runtime.CompilerServices;

    /// <summary>
    ///  单据明细信息
    /// </summary>
    [TableName("hnerp_receiptdetail")]
    public class ReceiptDetailInfo
    {
        /// <summary>
        /// 类别编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int catid { get; set; }
        /// <summary>
        /// 类别
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string catno { get; set; }

        /// <summary>
        /// 部门编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int deptid { get; set; }

        /// <summary>
        /// 业务部门
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string deptno { get; set; }

        /// <summary>
        /// 店铺编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        /// <summary>
        /// 商品编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string goodsno { get; set; }

        /// <summary>
        /// 单据编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string receiptno { get; set; }

        /// <summary>
        /// 单据编号
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public int receiptid { get; set; }
 
        /// <summary>
        /// 明细行号
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public int rowno { get; set; }
           /// <summary>
        /// 商品编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int gid { get; set; }
 
        /// <summary>
        /// 数量
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal qty { get; set; }
        /// <summary>
        /// 对方数量
        /// </summary>
        [FieldType(FieldType.CommonField)]
         public decimal acctqty { get; set; }
   
        /// <summary>
        /// 价格
        /// </summary>
         [FieldType(FieldType.CommonField)]
        public decimal price { get; set; }
        /// <summary>
        /// 成本
        /// </summary>
         [FieldType(FieldType.CommonField)]
        public decimal costprice { get; set; }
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
        /// 结清
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string apartflag { get; set; }
        /// <summary>
        /// 用户备注
        /// </summary>
         [FieldType(FieldType.CommonField)]
        public string detailremark { get; set; }
        /// <summary>
        /// 包装比例
        /// </summary>
         [FieldType(FieldType.CommonField)]
         public decimal packratio { get; set; }

    }
}
