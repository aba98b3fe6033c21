/*
 * Holds seven int vendor access settings with no table mapping; because they are ints rather than
 * bools, their meaning rests on the values callers use.
 */
namespace FenveRex.Entities
{
    public class VendorAccessInfo
    {
        public int IsCanAccess { get; set; }
        public int QueryOrder { get; set; }
        public int QueryRetail { get; set; }
        public int QueryStock { get; set; }
        public int QueryToCheck { get; set; }
        public int QueryImport { get; set; }
        public int NewGoods { get; set; }
    }
}
