namespace FenveRex.Entities
{
    /// <summary>
    /// Plain data holder with string members only and no table mapping attributes.
    /// </summary>
    public class BelneDorInfo
    {

        /// <summary>
        /// 商品唯一vid
        /// </summary>
        public string UUID { get; set; }
        /// <summary>
        /// POS机器码
        /// </summary>
        public string BoothNumber { get; set; }
        /// <summary>
        /// 店家门店唯一id
        /// </summary>
        public string LocalStoreID { get; set; }
    }
}
