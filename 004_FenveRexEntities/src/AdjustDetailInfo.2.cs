using System;
using System.Runtime.CompilerServices;
using Hishop.Components.Validation;

namespace FenveRex.Entities
{
	/// <summary>
	/// Detail line of a price adjustment. adjustid and gid are the key fields, so a goods item
	/// appears once per adjustment. shopid and adjustno are plain fields.
	/// </summary>
	[TableName("hnerp_adjustdetail"), Serializable]
	public class AdjustDetailInfo
	{
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public int shopid { get; set; }
		[FieldType(FenveRex.Core.FieldType.KeyField)]
        public int adjustid { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string adjustno { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public int rowno { get; set; }
		[FieldType(FenveRex.Core.FieldType.KeyField)]
        public int gid { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string goodsno { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public int vendorid { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string vendorno { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public int catid { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string catno { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public int deptid { get; set; }

		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string deptno { get; set; }
		/// <summary>
		/// Dates and times are held as strings, not DateTime, so no format or range check happens
		/// on assignment.
		/// </summary>
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string startdate { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string enddate { get; set; }

		/// <summary>
		/// Decimal amounts default to 0 when not set, so 0 cannot be told apart from a value that
		/// was never given.
		/// </summary>
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal discount { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal oprice { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal nprice { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal oretailprice { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal nretailprice { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal omemberprice { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal nmemberprice { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal ortnratio { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal nrtnratio { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string begintime { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string endtime { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal buyqty { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public int limittimes { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal limitqty { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public int memtimes { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal curqty { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string discontent { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public string remark { get; set; }
		[FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal timeqty { get; set; }
        /// <summary>
        /// These last four properties carry no FieldType attribute, unlike every other property in
        /// this class.
        /// </summary>
        public string weeekdays { get; set; }
        /// <summary>
        /// roundbit is nullable here but a plain int on AdjustInfo. Assigning between them needs
        /// explicit handling of null.
        /// </summary>
        public int? roundbit { get; set; }
        public string pricetype { get; set; }
        public int storeid { get; set; }
		public AdjustDetailInfo()
		{
		}
	}
}
