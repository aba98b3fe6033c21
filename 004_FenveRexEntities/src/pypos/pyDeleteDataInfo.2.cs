using System;
namespace FenveRex.Entities.pypos
{
    /// <summary>
	/// 数据删除记录日志
	/// </summary>
	public class pyDeleteDataInfo
	{
		/// <summary>
		///  数据表名 
		/// </summary>
		public string tname {get;set;}

		/// <summary>
		///删除时间		
		/// </summary>	
        public DateTime deltime { get; set; }

		/// <summary>
		///被删除的字段值		
		/// </summary>		
		public string fieldvalue {get;set;}

		/// <summary>
		///被删除的数据		
		/// </summary>		
        public string delData { get; set; }
	}
}
