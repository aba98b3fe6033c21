/*
 * Maps one row of hnerp_contract, keyed by contractid, which is tagged as both key and increment
 * field. Alongside the tagged columns, explist is a read-only property with no FieldType tag. Each
 * time it is read, it parses the JSON text in expcontents into new Contract_ExpInfo objects, so
 * changes made to a returned list are never written back to expcontents.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace FenveRex.Entities
{
     [TableName("hnerp_contract")]
    public class ContractInfo
    {
         [FieldType(FieldType.KeyField), FieldType(FieldType.IncrementField)]
         public int contractid { set; get; }
         [FieldType(FieldType.CommonField)]
         public int shopid { set; get; }
         [FieldType(FieldType.CommonField)]
         public int storeid { set; get; }
         [FieldType(FieldType.CommonField)]
         public int vendorid { set; get; }
         [FieldType(FieldType.CommonField)]
         public string vendorno { set; get; }
         [FieldType(FieldType.CommonField)]
         public string contractno { set; get; }
         [FieldType(FieldType.CommonField)]
         public string sdate { set; get; }
         [FieldType(FieldType.CommonField)]
         public string edate { set; get; }
         [FieldType(FieldType.CommonField)]
         public string auditflag { set; get; }
         /// <summary>
         /// adate is nullable and stays null until set, while inputdate below is a plain DateTime
         /// that reads as DateTime.MinValue when unset.
         /// </summary>
         [FieldType(FieldType.CommonField)]
         public Nullable<DateTime> adate { set; get; }
         [FieldType(FieldType.CommonField)]
         public int aopid { set; get; }
         [FieldType(FieldType.CommonField)]
         public string contracttext { set; get; }
         [FieldType(FieldType.CommonField)]
         public string status { set; get; }
         [FieldType(FieldType.CommonField)]
         public DateTime inputdate { set; get; }
         [FieldType(FieldType.CommonField)]
         public int opid { set; get; }
         [FieldType(FieldType.CommonField)]
         public string expcontents { set; get; }

        /// <summary>
        /// 扩展实体列表
        /// </summary>
        public IList<Contract_ExpInfo> explist { get {
            // A null or empty expcontents yields null rather than an empty list, so callers must
            // check for null. By contrast, the text "[]" yields an empty list.
            if (string.IsNullOrEmpty(expcontents))
            {
                return null;
            }
            // Json.NET parses the text again on every read, and malformed JSON throws from this
            // property getter.
            return JsonConvert.DeserializeObject<List<Contract_ExpInfo>>(expcontents);
        } }
    }
}
