using System;
using FenveRex.Core;

namespace FenveRex.Entities
{
	///<summary>
	///手机授权商店
	///</summary>
	[TableName("hnerp_mobileshops")]
	[IsSysTable(true)]
	[Serializable]
	public class MobileShopsInfo 
	{
		/// <summary>
		/// 记录编号
		/// </summary>		
        [FieldType(FieldType.KeyField), FieldType(FieldType.IncrementField)]
		public int id { get; set; }

		/// <summary>
		/// 手机号
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string mobile { get; set; }

		/// <summary>
		/// 系统ID
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int shopid { get; set; }

		/// <summary>
		/// 操作员
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int opid { get; set; }

        /// <summary>
        /// 0:正常，允许登陆，1：暂停 不允许登陆
        /// </summary>		
        [FieldType(FieldType.CommonField)]
		public string status { get; set; }



		/// <summary>
		/// 备注
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string  remark { get; set; }

		/// <summary>
		/// 名称
		/// </summary>
		public string name { get; set; }
	
	}
}
