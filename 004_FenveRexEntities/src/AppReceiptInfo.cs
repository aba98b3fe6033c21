/*
 * Carries a receipt header as plain properties with no table or field attributes.
 * AppReceiptDetailInfo rows carry the same receiptid, receiptno and shopid names.
 */
using System;

namespace FenveRex.Entities
{
   public class AppReceiptInfo
    {
       public int orderid { set; get; }
       public string orderno { set; get; }
       public int shopid { set; get; }
       public string startdate { set; get; }
       public string enddate { set; get; }
       public int receiptid { set; get; }
       public string receiptno { set; get; }
       public string busitype { set; get; }
       public int vendorid { set; get; }
       public string vendorno { set; get; }
       public int storeid { set; get; }
       public string storeno { set; get; }
       public int deststoreid { set; get; }
       public string deststoreno { set; get; }
       public string reqstatus { set; get; }
       /// <summary>
       /// inputdate is a non-nullable DateTime, so an unset value reads as DateTime.MinValue. adate
       /// is nullable and stays null until it is assigned.
       /// </summary>
       public DateTime inputdate { set; get; }
       public int opid { set; get; }
       public int empid { set; get; }
       public string auditflag { set; get; }
       public DateTime? adate { set; get; }
       public int aopid { set; get; }
       public int ptimes { set; get; }
       public decimal receiptamt { set; get; }
       public string remark { set; get; }
       public string reqtype { set; get; }
       public string pdplanno { set; get; }
       public int pdplanid { set; get; }
       /// <summary>
       /// checkdate, like startdate and enddate, is a string, so no date format is enforced here.
       /// </summary>
       public string checkdate { set; get; }
       public string picfile { set; get; }
    }
}
