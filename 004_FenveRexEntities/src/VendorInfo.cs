/*
 * Describes one vendor row, keyed by an auto-incremented vendorid with vendorno marked as a unique
 * number. It holds contact, bank, tax and terms details plus the access code pair. Every property
 * except com_id carries a FieldType attribute. The two region ids are the only nullable fields, so
 * they alone can be absent, where every other int reads as 0.
 */
using Hishop.Components.Validation.Validators;
using System;

namespace FenveRex.Entities
{
    [Serializable]
    [TableName("hnerp_vendor")]
    public class VendorInfo
    {
        /// <summary>
        /// 集团ID
        /// </summary>
        public int com_id { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int codeid { get; set; }

        /// <summary>
        /// topregionid and regionid are int?, so null means no region is set, and a reader must
        /// check HasValue before using the number.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int? topregionid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int? regionid { get; set; }

        [FieldType(FenveRex.Core.FieldType.IncrementField)]
        [FieldType(FenveRex.Core.FieldType.KeyField)]
        public int vendorid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        [FieldType(FenveRex.Core.FieldType.UniqueNoField)]
        public string vendorno { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string name { get; set; }

        /// <summary>
        /// userdefno is a string kept apart from vendorno and has no uniqueness attribute.
        /// </summary>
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
        /// bamt is the only amount on the vendor, a decimal that is 0 until set.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public decimal bamt { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string zip { get; set; }

        /// <summary>
        /// salemode is an int here, as in StockInfo and TempRetailInfo; days is an int count and
        /// checkway a string.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int salemode { get; set; }

        /// <summary>
        /// empid is a single int, so a vendor holds one employee id.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int empid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string checkway { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int days { get; set; }

        /// <summary>
        /// status and remark are free text, and this class enforces no allowed values.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string status { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string remark { get; set; }

        /// <summary>
        /// mdate is a non-nullable DateTime and holds DateTime.MinValue until it is set.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public DateTime mdate { get; set; }


        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string legman { get; set; }


        /// <summary>
        /// 访问代码详情
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string accessdetail { get; set; }

        /// <summary>
        /// 访问代码
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string accesscode { get; set; }
    }

}
