using System;
using System.Runtime.CompilerServices;


namespace FenveRex.Entities
{
	/// <summary>
	///sys_printcols实体类
	/// </summary>	
    [Serializable]
	[TableName("sys_printcols")]
	public class PrintCols
    {
        /// <summary>
		///sys_printcols
		///</summary>
		[FieldType(FieldType.KeyField),FieldType(FieldType.IncrementField)] 
		public int id
		{ get; set; }
		
		/// <summary>
		///单据名称
		///</summary>
		[FieldType(FieldType.CommonField)]	
		public string pname
		{ get; set; }
		
		/// <summary>
		///表单字段名
		///</summary>
		[FieldType(FieldType.CommonField)]	
		public string colname
		{ get; set; }
		
		/// <summary>
		///后台对应数据库字段
		///</summary>
		[FieldType(FieldType.CommonField)]	
		public string dbname
		{ get; set; }
		
		/// <summary>
		///数据类型
		///</summary>
		[FieldType(FieldType.CommonField)]	
		public string datatype
		{ get; set; }
		
		/// <summary>
		///格式化字符
		///</summary>
		[FieldType(FieldType.CommonField)]	
		public string format
		{ get; set; }
		
		/// <summary>
		///列切换显示好记名
		///</summary>
		[FieldType(FieldType.CommonField)]	
		public string coldisp
		{ get; set; }
		
		/// <summary>
		///变量名
		///</summary>
		[FieldType(FieldType.CommonField)]	
		public string tag
		{ get; set; }
		
    }
}
