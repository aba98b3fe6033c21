using System;
using FenveRex.Core;

namespace FenveRex.Entities
{
	///<summary>
	///操作日志
	///</summary>
	[TableName("hnerp_operatorlog")]
	public class OperatorLogInfo 
	{
		/// <summary>
		/// 操作员
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int opid { get; set; }

		/// <summary>
		/// 功能号
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int funcid { get; set; }

		/// <summary>
		/// 备注
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string remark { get; set; }

		/// <summary>
		/// 仓库
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int storeid { get; set; }

		/// <summary>
		/// 商家
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int shopid { get; set; }

		/// <summary>
		/// 操作日期
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public DateTime opdate { get; set; }


	}
}
