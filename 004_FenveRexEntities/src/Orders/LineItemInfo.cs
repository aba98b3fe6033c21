/*
 * Holds one order line: product and SKU identity, ordered and shipped quantities, cost, list and
 * adjusted unit prices, promotion, refund and supplier. RealTotalPrice and the two subtotal
 * methods derive money figures from these fields. None of the members is mapped by attributes.
 */
namespace FenveRex.Entities.Orders
{
    public class LineItemInfo
    {
        /// <summary>
        /// Zero means not set, and the getter then falls back to the computed total.
        /// </summary>
        private decimal _RealTotalPrice;
       
        public string SkuId { get; set; }

        public int ProductId { get; set; }

        public string SKU { get; set; }

        public int Quantity { get; set; }
        /// <summary>
        /// 退换货才在此填写数据
        /// </summary>
        public int ShipmentQuantity { get; set; }

        public decimal ItemCostPrice { get; set; }

        public decimal ItemListPrice { get; set; }

        public decimal ItemAdjustedPrice { get; set; }

        public string ItemDescription { get; set; }

        public string ThumbnailsUrl { get; set; }

        public decimal ItemWeight { get; set; }

        public string SKUContent { get; set; }

        public int PromotionId { get; set; }

        public string PromotionName { get; set; }

        public decimal RefundAmount { get; set; }

        public string OrderId { get; set; }

        /// <summary>
        /// 商品实际最终成交价
        /// </summary>
        public decimal RealTotalPrice {
            // With ItemAdjustedPrice 12.50, ShipmentQuantity 3 and RefundAmount 5, the fallback
            // gives 37.50 - 5 = 32.50. A stored 0 cannot be kept, because it also triggers the
            // fallback.
            get { return this._RealTotalPrice == 0 ? this.ItemAdjustedPrice * this.ShipmentQuantity - this.RefundAmount : this._RealTotalPrice; }
            set { this._RealTotalPrice = value; }
        }

        /// <summary>
        /// 所属供应商Id 如果 商品types=1 则需要指定此字段
        /// </summary>
        public int SupplierId { get; set; }

        /// <summary>
        /// 所属供应商名称,保存此字段原因是供应商可能最后不给与此商品管理了.
        /// </summary>

        public string SupplierName { get; set; }

        /// <summary>
        /// Uses Quantity, unlike GetSubTotal_Cost and RealTotalPrice, which use ShipmentQuantity.
        /// For example, 4 at 12.50 gives 50, even when ShipmentQuantity is 0.
        /// </summary>
        public decimal GetSubTotal()
        {
            return (this.ItemAdjustedPrice * this.Quantity);
         
        }

        public decimal GetSubTotal_Cost()
        {
            return (this.ItemCostPrice * this.ShipmentQuantity);
        }
    }
}
