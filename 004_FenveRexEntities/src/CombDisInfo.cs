/*
 * Groups an AdjustInfo with its AdjustDetailInfo list, a list of gid values, and the decimals
 * discount and disamt. Both lists stay null until they are assigned.
 */
using System.Collections.Generic;

namespace FenveRex.Entities
{
    public class CombDisInfo
    {
        public AdjustInfo mAdjust { set; get; }
        public IList<AdjustDetailInfo> listDetail {set;get;}
        public IList<int> gidList { set; get; }
        public decimal discount { set; get; }
        public decimal disamt{set;get;}
    }
}
