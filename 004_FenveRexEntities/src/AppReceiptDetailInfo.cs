/*
 * Carries one receipt detail row as plain properties with no table or field attributes. Its
 * receiptid and receiptno properties share their names with AppReceiptInfo, and rowno gives the
 * row's position.
 */
namespace FenveRex.Entities
{
   public class AppReceiptDetailInfo
    {
       public int catid { set; get; }
       public string catno { set; get; }
       public int deptid { set; get; }
       public string deptno { set; get; }
       public int shopid { set; get; }
       public string goodsno { set; get; }
       public string receiptno { set; get; }
       public int receiptid { set; get; }
       public int rowno { set; get; }
       public int gid { set; get; }
       /// <summary>
       /// qty and curqty are separate decimals, and nothing in this class keeps them in step.
       /// </summary>
       public decimal qty { set; get; }
       public decimal curqty { set; get; }
       public decimal price { set; get; }
       public decimal costprice { set; get; }
       public decimal retailprice { set; get; }
       public decimal taxratio { set; get; }
       public string apartflag { set; get; }
       public string detailremark { set; get; }
       public decimal packratio { set; get; }
       public decimal memberprice { set; get; }
       public decimal nretailprice { set; get; }
       public decimal nmemberprice { set; get; }
       public decimal ninprice { set; get; }
       /// <summary>
       /// startdate, enddate and makedate are strings rather than DateTime values, so no date
       /// format is checked here.
       /// </summary>
       public string startdate { set; get; }
       public string enddate { set; get; }
       public int vendorid { set; get; }
       public string vendorno { set; get; }
       public string makedate { set; get; }
       public string isdm { set; get; }
       public int validdays { set; get; }
       /// <summary>
       /// subgid and subqty form a second id and quantity pair beside gid and qty, and neither has
       /// to be set.
       /// </summary>
       public int subgid { set; get; }
       public decimal subqty { set; get; }
    }
}
