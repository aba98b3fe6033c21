/*
 * Holds one paid item's goods_id, goods_name, price and quantity, all as strings, with no table
 * attributes.
 */
namespace FenveRex.Entities
{
    public class PayGoodsInfo
    {
        public string goods_id { get; set; }

        public string goods_name { get; set; }

        public string price { get; set; }

        public string quantity { get; set; }
    }
}
