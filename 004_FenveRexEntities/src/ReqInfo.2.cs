using System;
using FenveRex.Entities;

namespace FenveRex.Entities
{
	/// <summary>
	/// 采购申请单实体类
	/// </summary>
	[TableName("hnerp_req")]
    [Serializable()]
	public class ReqInfo
	{
		/// <summary>
		/// 门店ID
		/// </summary>
        [FieldType(FieldType.CommonField)]
		public int shopid { set; get; }
		/// <summary>
		/// 申请单号
		/// </summary>
		[FieldType(FieldType.KeyField)]
		[FieldType(FieldType.IncrementField)]
		public int receiptid { set; get; }
		/// <summary>
		/// 申请单号
		/// </summary>
        [FieldType(FieldType.CommonField)]
		public string receiptno { set; get; }
		/// <summary>
		/// 仓库ID
		/// </summary>
        [FieldType(FieldType.CommonField)]
		public int storeid { set; get; }

        /// <summary>
        /// storeno sits beside storeid, so the store is kept both as an id and as a code.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string storeno { get; set; }
		/// <summary>
		/// 申请单状态
		/// </summary>
        [FieldType(FieldType.CommonField)]
		public int reqstatus { set; get; }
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
        /// 申请类型
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public EnumReqType reqtype { set; get; }
        /// <summary>
        /// 合并状态
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int mergestatus { set; get; }
	}
}
