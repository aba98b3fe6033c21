using System;

using FenveRex.Core;

namespace FenveRex.Entities
{
    /// <summary>
    /// 订单主表数据实体类
    /// </summary>
    [TableName("hnerp_custorder")]
    public class CustOrderInfo
    {
		/// <summary>
		/// 商家
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int shopid { get; set; }

		/// <summary>
		/// 订单ID
		/// </summary>		
		[FieldType(FieldType.KeyField), FieldType(FieldType.IncrementField)]
		public int orderid { get; set; }

		/// <summary>
		/// 订单单号
		/// </summary>		
		[FieldType(FieldType.CommonField), FieldType(FieldType.UniqueNoField)]
		public string orderno { get; set; }

		/// <summary>
		/// 单据状态
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string orderstatus { get; set; }

		/// <summary>
		/// 客户
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int custid { get; set; }

		/// <summary>
		/// 客户编码
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string custno { get; set; }

		/// <summary>
		/// 建立日期
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public DateTime inputdate { get; set; }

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
		/// 单据验货金额
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal checkamt { get; set; }

		/// <summary>
		/// 验货方式
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string checkway { get; set; }

		/// <summary>
		/// 单据备注
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string remark { get; set; }

		/// <summary>
		/// 图片地址
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string picfile { get; set; }
    }
}
