/*
 * Maps the header row of hnerp_expreceipt and is marked Serializable. receiptid is tagged as both
 * key and increment field, and receiptno is tagged as a unique-number field, the same pattern as
 * DMBalanceInfo. The class is named ExpReceiptInfo, which differs in case from the file name, and
 * C# allows this.
 */
using System;

namespace FenveRex.Entities
{
     [Serializable]
     [TableName("hnerp_expreceipt")]
    public class ExpReceiptInfo
    {
         [FieldType(FieldType.CommonField)]
         public int shopid { set; get; }

         [FieldType(FieldType.KeyField),FieldType(FieldType.IncrementField)]
         public int receiptid { set; get; }

         [FieldType(FieldType.CommonField),FieldType(FieldType.UniqueNoField)]
         public string receiptno { set; get; }

         [FieldType(FieldType.CommonField)]
         public string vendorno { set; get; }

         [FieldType(FieldType.CommonField)]
         public int vendorid { set; get; }

         [FieldType(FieldType.CommonField)]
         public decimal receiptamt { set; get; }

         [FieldType(FieldType.CommonField)]
         public int opid { set; get; }

         [FieldType(FieldType.CommonField)]
         public int aopid { set; get; }

         [FieldType(FieldType.CommonField)]
         public string auditflag { set; get; }

         /// <summary>
         /// adate is the only nullable date here; reachdate, sdate, edate and inputdate are plain
         /// DateTime values that read as DateTime.MinValue when never set.
         /// </summary>
         [FieldType(FieldType.CommonField)]
         public DateTime? adate { set; get; }

         [FieldType(FieldType.CommonField)]
         public string remark { set; get; }

         [FieldType(FieldType.CommonField)]
         public DateTime reachdate { set; get; }

         /// <summary>
         /// isvendor is a string flag rather than a bool, so this class does not fix its allowed
         /// values.
         /// </summary>
         [FieldType(FieldType.CommonField)]
         public string isvendor { set; get; }

         [FieldType(FieldType.CommonField)]
         public int storeid { set; get; }

         [FieldType(FieldType.CommonField)]
         public string storeno { set; get; }

         [FieldType(FieldType.CommonField)]
         public DateTime sdate { set; get; }

         [FieldType(FieldType.CommonField)]
         public DateTime edate { set; get; }

         /// <summary>
         /// exptype is an int, matching the int exptype in Contract_ExpInfo.
         /// </summary>
         [FieldType(FieldType.CommonField)]
         public int exptype { set; get; }

         [FieldType(FieldType.CommonField)]
         public DateTime inputdate { set; get; }
    }
}
