/*
 * Maps the header row of hnerp_dmbalance. receiptid is tagged as both key and increment field, and
 * receiptno is tagged as a unique-number field in addition to a common column, the same pattern as
 * ExpReceiptInfo.
 */
using System;

namespace FenveRex.Entities
{
     [TableName("hnerp_dmbalance")]
    public class DMBalanceInfo
    {
         [FieldType(FieldType.CommonField)]
         public int shopid { set; get; }
         [FieldType(FieldType.KeyField),FieldType(FieldType.IncrementField)]
         public int receiptid { set; get; }
         [FieldType(FieldType.UniqueNoField),FieldType(FieldType.CommonField)]
         public string receiptno { set; get; }
         [FieldType(FieldType.CommonField)]
         public string balancetype { set; get; }
         /// <summary>
         /// inputdate is a plain DateTime, while adate below is nullable, so an unset adate stays
         /// null instead of reading as DateTime.MinValue.
         /// </summary>
         [FieldType(FieldType.CommonField)]
         public DateTime inputdate { set; get; }
         [FieldType(FieldType.CommonField)]
         public Nullable<DateTime> adate { set; get; }
         /// <summary>
         /// startdate and enddate are strings, unlike the DateTime fields above, so their format is
         /// not checked here.
         /// </summary>
         [FieldType(FieldType.CommonField)]
         public string startdate { set; get; }
         [FieldType(FieldType.CommonField)]
         public string enddate { set; get; }
         [FieldType(FieldType.CommonField)]
         public int opid { set; get; }
         [FieldType(FieldType.CommonField)]
         public string auditflag { set; get; }
         [FieldType(FieldType.CommonField)]
         public int aopid { set; get; }
         [FieldType(FieldType.CommonField)]
         public string remark { set; get; }
         [FieldType(FieldType.CommonField)]
         public int storeid { set; get; }
         [FieldType(FieldType.CommonField)]
         public string storeno { set; get; }
         [FieldType(FieldType.CommonField)]
         public int ptimes { set; get; }
         [FieldType(FieldType.CommonField)]
         public int vendorid { set; get; }
         [FieldType(FieldType.CommonField)]
         public string vendorno { set; get; }
         [FieldType(FieldType.CommonField)]
         public string picfile { set; get; }
         /// <summary>
         /// This balanceratio sits beside the per-row balanceratio in DMBalanceDetailInfo, and
         /// nothing in either class keeps the two equal.
         /// </summary>
         [FieldType(FieldType.CommonField)]
         public decimal balanceratio { set; get; }
         /// <summary>
         /// receiptamt is stored as its own column, and nothing in this class sums it from the
         /// detail rows.
         /// </summary>
         [FieldType(FieldType.CommonField)]
         public decimal receiptamt { set; get; }
    }
}
