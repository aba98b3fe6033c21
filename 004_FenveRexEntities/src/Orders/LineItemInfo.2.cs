/*
 * Carries one order line: product and SKU identifiers, quantities ordered and shipped, unit
 * prices, promotion and supplier details, and three money figures derived from them.
 */
namespace FenveRex.Entities.Orders
{
    public class LineItemInfo
    {
        /// <summary>
        /// Backing store for RealTotalPrice; while it holds 0 the getter ignores it and computes a
        /// value instead.
        /// </summary>
        private decimal _RealTotalPrice ;

        public string SkuId { get; set; }

        public int ProductId { get; set; }

        public string SKU { get; set; }

        public int Quantity { get; set; }

        public int ShipmentQuantity { get; set; }

        public decimal ItemCostPrice { get; set; }

        public decimal ItemListPrice { get; set; }

        public decimal ItemAdjustedPrice { get; set; }

        public string ItemDescription { get; set; }

        public string ThumbnailsUrl { get; set; }

        public decimal ItemWeight { get; set; }
        /// <summary>
        /// 属性列表(竖线分隔，文案1:值1,文案2:值2......)
        /// </summary>
        public string SKUContent { get; set; }

        public int PromotionId { get; set; }

        public string PromotionName { get; set; }
        /// <summary>
        /// 返现金
        /// </summary>
        public decimal RefundAmount { get; set; }

        public string OrderId { get; set; }
        /// <summary>
        /// 订单项实际总价（优惠后）
        /// </summary>
        public decimal RealTotalPrice
        {
            get {
                // A stored non-zero total wins, and assigning 0 brings back the computed fallback.
                // Example: adjusted price 12.50, 3 shipped and refund 2.00 give 12.50 × 3 − 2.00 =
                // 35.50.
                if (_RealTotalPrice != 0) return _RealTotalPrice;
                return ItemAdjustedPrice * ShipmentQuantity - RefundAmount;
            }
            set { _RealTotalPrice = value; }
        }     

        public decimal GetSubTotal()
        {
            // Uses the ordered Quantity, whereas RealTotalPrice and the cost subtotal use
            // ShipmentQuantity, so the figures differ when the two quantities differ.
            return this.ItemAdjustedPrice * this.Quantity;
        }

        public decimal GetSubTotal_Cost()
        {
            return this.ItemCostPrice * this.ShipmentQuantity; 
        }
        /// <summary>
        /// 供应商ID
        /// </summary>
        public int SupplierId { get; set; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string SupplierName { get; set; }
    }
}
