using System;

namespace FenveRex.Entities {

	/// <summary>
	/// createtime and endtime are strings, not DateTime, so no date checks happen here.
	/// </summary>
	public class BatchTaskInfo {
		public String id { get; set; }
		public String msg { get; set; }
		public String status { get; set; }
		/// <summary>
		/// shopid
		/// </summary>
		public int shopid { get; set; }
		/// <summary>
		/// storeid
		/// </summary>
		public int storeid { get; set; }
		public String taskname { get; set; }
		/// <summary>
		/// Not derived from progress and total here, so all three must be set together; 25 of 200
		/// would be 12.5.
		/// </summary>
		public decimal progress_percent { get; set; }
		/// <summary>
		/// taskdesc
		/// </summary>
		public String taskdesc { get; set; }
		/// <summary>
		/// total
		/// </summary>
		public int total { get; set; }

		/// <summary>
		/// progress
		/// </summary>
		public int progress { get; set; }
		/// <summary>
		/// opid
		/// </summary>
		public int opid { get; set; }
		/// <summary>
		/// createtime
		/// </summary>
		public string createtime { get; set; }
		/// <summary>
		/// endtime
		/// </summary>
		public string endtime { get; set; }
	}
}
