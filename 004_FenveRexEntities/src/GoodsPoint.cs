/*
 * Pairs an item gid with an int points count and a decimal qty that may be null.
 */
namespace FenveRex.Entities
{
    public class GoodsPoint
    {
        public int gid { get; set; }

        /// <summary>
        /// 赠送积分
        /// </summary>
        public int points { get; set; }

        public decimal? qty { get; set; }
    }
}
