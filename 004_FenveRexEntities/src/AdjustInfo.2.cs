using System;
using System.Runtime.CompilerServices;
using Hishop.Components.Validation;

namespace FenveRex.Entities
{
	/// <summary>
	/// Header of a price adjustment. adjustid is key and increment field, and adjustno is marked
	/// unique. Detail and store rows carry both values. Not marked Serializable, unlike the detail
	/// class.
	/// </summary>
	[TableName("hnerp_adjust")]
	public class AdjustInfo
	{
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public int shopid { get; set; }
		[FieldType(FenveRex.Core.FieldType.IncrementField), FieldType(FenveRex.Core.FieldType.KeyField)]
        public int adjustid { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField), FieldType(FenveRex.Core.FieldType.UniqueNoField)]
        public string adjustno { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public int gradeid { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string name { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string pricetype { get; set; }
		/// <summary>
		/// inputdate always holds a value (DateTime.MinValue if unset), while adate is nullable and
		/// stays null until assigned.
		/// </summary>
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public DateTime inputdate { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public DateTime? adate { get; set; }
		/// <summary>
		/// startdate and enddate are strings, matching the detail rows.
		/// </summary>
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string startdate { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string enddate { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public int opid { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string auditflag { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public int aopid { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string remark { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public int storeid { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string storeno { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string weekdays { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string disflag { get; set; }
		/// <summary>
		/// roundbit is a non-nullable int here, so an unset value reads 0.
		/// </summary>
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public int roundbit { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public int ptimes { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public int vendorid { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string vendorno { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string picfile { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal tranamt { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal discount { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal subamt { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string monthdays { get; set; }
		/// <summary>
		/// pointmultiple defaults to 0 when not set.
		/// </summary>
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal pointmultiple { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public int trandistype { get; set; }
	    public AdjustInfo()
		{
		}
	}
}
