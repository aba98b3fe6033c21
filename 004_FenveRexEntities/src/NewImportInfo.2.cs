using FenveRex.Core;
using System;

namespace FenveRex.Entities
{
	/// <summary>
	/// receiptid is generated on insert and becomes the key shared by every detail line. receiptno
	/// is marked unique, so a repeated receipt number conflicts. reachdate, invoicedate and
	/// checkdate are text rather than DateTime, while inputdate is a DateTime and adate is nullable
	/// until the receipt is audited. newcount is a plain stored count and is not recalculated from
	/// the lines here.
	/// </summary>
	[TableName("hnerp_newimport")]
	public class NewImportInfo
	{
        /// <summary>
        /// 进货ID
        /// </summary>
        [FieldType(FieldType.KeyField), FieldType(FieldType.IncrementField)]
        public int receiptid { get; set; }


		/// <summary>
		/// 商家
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int shopid { get; set; }

		/// <summary>
		/// 仓库
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int storeid { get; set; }

		/// <summary>
		/// 仓库编码
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string storeno { get; set; }

		/// <summary>
		/// 进货单号
		/// </summary>		
		[FieldType(FieldType.CommonField), FieldType(FieldType.UniqueNoField)]
		public string receiptno { get; set; }

		/// <summary>
		/// 类别
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int catid { get; set; }

		/// <summary>
		/// 柜组
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int deptid { get; set; }

		/// <summary>
		/// 供应商
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int vendorid { get; set; }

		/// <summary>
		/// 供应商编码
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string vendorno { get; set; }

		/// <summary>
		/// 建立日期
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public DateTime inputdate { get; set; }

		/// <summary>
		/// 进货日期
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
		/// 退货比
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal rtnratio { get; set; }

		/// <summary>
		/// 操作员
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int opid { get; set; }

		/// <summary>
		/// 采购员
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int empid { get; set; }

		/// <summary>
		/// 审核标志
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string auditflag { get; set; }

		/// <summary>
		/// 审核日期
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public DateTime? adate { get; set; }

		/// <summary>
		/// 审核员
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int aopid { get; set; }

		/// <summary>
		/// 审核日期
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string checkdate { get; set; }

		/// <summary>
		/// 打印次数
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int ptimes { get; set; }

		/// <summary>
		/// 单据金额
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal receiptamt { get; set; }

		/// <summary>
		/// 验货方式
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string checkway { get; set; }

		/// <summary>
		/// 单据验货金额
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal checkamt { get; set; }

		/// <summary>
		/// 单据备注
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string remark { get; set; }

		/// <summary>
		/// 新品数
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int newcount { get; set; }

        /// <summary>
        /// 图片地址
        /// </summary>		
        [FieldType(FieldType.CommonField)]
        public string picfile { get; set; }

	}
}
