/*
 * Describes one element of the JSON array kept in ContractInfo.expcontents. Json.NET fills these
 * properties by matching JSON keys to property names without regard to case, and it ignores keys
 * that have no matching property by default.
 */
namespace FenveRex.Entities
{
    /// <summary>
    /// 合同扩展信息
    /// </summary>
    public class Contract_ExpInfo
    {
        public int storeid { set; get; }
        public string contractno { set; get; }
        public int expid { set; get; }
        public string expname { set; get; }
        public string smonth { set; get; }
        public string emonth { set; get; }
        public decimal amt { set; get; }
        public int exptype { set; get; }
        public int topay { set; get; }
        public decimal ratio { set; get; }
        public string remark { set; get; }
        public int id { set; get; }
    }
}
