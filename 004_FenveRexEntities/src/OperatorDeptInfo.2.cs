using FenveRex.Core;
using System;

namespace FenveRex.Entities
{
	/// <summary>
	/// Only the generated id is a key. The same opid and deptid pair can be stored more than once,
	/// because nothing in the mapping prevents duplicates.
	/// </summary>
	[Serializable]
	[TableName("hnerp_operatordept")]
	public class OperatorDeptInfo
	{
		/// <summary>
		/// ID
		/// </summary>
        [FieldType(FieldType.KeyField), FieldType(FieldType.IncrementField)]
		public int id { get; set; }
		/// <summary>
		/// 操作员
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int opid { get; set; }

		/// <summary>
		/// 柜组
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int deptid { get; set; }

		/// <summary>
		/// 商家
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int shopid { get; set; }

		/// <summary>
		/// 修改日期
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public DateTime mdate { get; set; }


	}
}
