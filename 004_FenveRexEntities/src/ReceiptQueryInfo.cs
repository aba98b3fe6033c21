/*
 * Gathers filter values for receipt searches and carries no table or field attributes. Dates
 * arrive as the strings sdate and edate, and barcodes and goodsnos are single strings, so any
 * parsing is left to the code that reads them.
 */
namespace FenveRex.Entities
{
    public class ReceiptQueryInfo
    {
        public string barcodes { get; set; }

        public int custid { get; set; }

        public string defaultWhere { get; set; }

        public int deststoreid { get; set; }

        public string edate { get; set; }

        public string goodsname { get; set; }

        public string goodsnos { get; set; }

        public string invoiceno { get; set; }

        public bool isAuditDate { get; set; }

        public string receiptno { get; set; }

        public string receipttype { get; set; }

        public string remark { get; set; }

        public string sdate { get; set; }

        public string status { get; set; }

        public int storeid { get; set; }

        public int vendorid { get; set; }
    }
}
