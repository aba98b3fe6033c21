/*
 * Payment goods line in which every field, quantity and price included, is a string.
 */
namespace FenveRex.Entities
{
    public class PayGoodsInfo
    {
        public string goods_id { get; set; }
        public string goods_name { get; set; }
        public string quantity { get; set; }
        public string price { get; set; }
    }
}
