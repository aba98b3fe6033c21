/*
 * Pairs gid with a decimal qty and carries no table or field attributes.
 */
namespace FenveRex.Entities
{
    public class PresentGoodsInfo
    {
        public decimal qty { get; set; }

        public int gid { get; set; }
    }
}
