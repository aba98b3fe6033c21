/*
 * Holds a cloud printer's settings (mno, token, deviceid) and a list of P_TemplateIds, each giving
 * a template's code, title and type.
 */
using System.Collections.Generic;

namespace FenveRex.Entities
{
	/// <summary>
	/// 佳博云打印机对象
	/// </summary>
	public class Printer_JiaBo
	{
		/// <summary>
		/// 设备类型
		/// </summary>
		public string mno { get; set; }
		public string token { get; set; }
		public string deviceid { get; set; }
		public IList<P_TemplateIds> templateids { get; set; }
	}

	public class P_TemplateIds
	{
		/// <summary>
		/// 设备类型
		/// </summary>
		public string code { get; set; }
		public string title { get; set;}
		public string type { get; set; }
	}
}
