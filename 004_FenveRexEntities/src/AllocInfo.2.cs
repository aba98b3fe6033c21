using System;

namespace FenveRex.Entities
{
	/// <summary>
	/// 调拨单实体类
	/// </summary>
	[TableName("hnerp_alloc")]
    [Serializable()]
	public class AllocInfo
	{
		/// <summary>
		/// 门店ID
		/// </summary>
        [FieldType(FieldType.CommonField)]
		public int shopid { set; get; }
		/// <summary>
		/// 调拨单号
		/// </summary>
		[FieldType(FieldType.IncrementField)]
		[FieldType(FieldType.KeyField)]
		public int allocid { set; get; }
		/// <summary>
		/// 调拨单号
		/// </summary>
        [FieldType(FieldType.CommonField)]
		public string allocno { set; get; }
		/// <summary>
		/// 仓库ID
		/// </summary>
        [FieldType(FieldType.CommonField)]
		public int storeid { set; get; }

        /// <summary>
        /// storeno sits beside storeid, so the source store is kept both as an id and as a code.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string storeno { get; set; }
		/// <summary>
		/// 目标仓库ID
		/// </summary>
        [FieldType(FieldType.CommonField)]
		public int deststoreid { set; get; }
		/// <summary>
		/// 单据日期
		/// </summary>
        [FieldType(FieldType.CommonField)]
		public DateTime inputdate { set; get; }
		/// <summary>
		/// 经手人
		/// </summary>
        [FieldType(FieldType.CommonField)]
		public int opid { set; get; }

        /// <summary>
        /// empid is a separate column from opid.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int empid { get; set; }
		/// <summary>
		/// 审核标志
		/// </summary>
        [FieldType(FieldType.CommonField)]
		public string auditflag { set; get; }
		/// <summary>
		/// 审核日期
		/// </summary>
        [FieldType(FieldType.CommonField)]
		public DateTime? adate { set; get; }
		/// <summary>
		/// 打印次数
		/// </summary>
        [FieldType(FieldType.CommonField)]
		public int ptimes { set; get; }
		/// <summary>
		/// 金额
		/// </summary>
        [FieldType(FieldType.CommonField)]
		public decimal receiptamt { set; get; }
		/// <summary>
		/// 备注
		/// </summary>
        [FieldType(FieldType.CommonField)]
		public string remark { set; get; }
        /// <summary>
        /// 商品申请单，次数是门店叫货产生的申请单或是自动配货单
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string picfile { set; get; }
        /// <summary>
        /// 目标仓库编码
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string deststoreno { get; set; }

        /// <summary>
        /// destadate, destaflag and destaopid carry no FieldType attribute, so they are not marked
        /// as columns. destadate is nullable, so no date can be held.
        /// </summary>
        public DateTime? destadate { get; set; }
        public string destaflag { get; set; }
        public int destaopid { get; set; }
	}
}
