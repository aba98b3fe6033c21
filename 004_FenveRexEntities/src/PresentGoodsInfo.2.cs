/*
 * Pairs a goods id with a decimal quantity; it has no table markers.
 */
namespace FenveRex.Entities
{
    public class PresentGoodsInfo
    {
        public int gid { set; get; }
        public decimal qty { set; get; }
    }
}
