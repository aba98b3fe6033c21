/*
 * Carries seven int access values, IsCanAccess, five Query values and NewGoods, with no table or
 * field attributes.
 */
using FenveRex.Core;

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
