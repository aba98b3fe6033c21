using System;
using System.Runtime.CompilerServices;
using Hishop.Components.Validation;

namespace FenveRex.Entities
{
	/// <summary>
	/// Customer record. custid is key and increment field, and custno is marked unique. Not marked
	/// Serializable and has no explicit constructor.
	/// </summary>
	[TableName("hnerp_cust")]
	public class CustInfo
	{
	    /// <summary>
	    /// com_id carries no FieldType attribute, unlike every other property here.
	    /// </summary>
	    public int com_id { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int codeid { get; set; }

        /// <summary>
        /// Region and shop ids are ints and read 0 when unset.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int topregionid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int regionid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FenveRex.Core.FieldType.IncrementField), FieldType(FenveRex.Core.FieldType.KeyField)]
        public int custid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField), FieldType(FenveRex.Core.FieldType.UniqueNoField)]
        public string custno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string name { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string userdefno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string address { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string linkman { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string tel { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string fax { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string mobile { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string email { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string web { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string bank { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string acctno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string taxno { get; set; }

        /// <summary>
        /// bamt, profitratio and maxamt are decimals that default to 0 when not set.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal bamt { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string zip { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int empid { get; set; }

        /// <summary>
        /// defaultprice is text, not an amount.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string defaultprice { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal profitratio { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string checkway { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int days { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string status { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal maxamt { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string remark { get; set; }

        /// <summary>
        /// An unset mdate reads as DateTime.MinValue.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public DateTime mdate { get; set; }

	}
}
