using System.Collections.Generic;
namespace FenveRex.Entities.pypos
{
	/// <summary>
	/// 收银机销售上传结构
	/// </summary>
	public class pyRetailData
	{
		/// <summary>
		/// 商家编号
		/// </summary>
		public int shopid { get; set; }
		/// <summary>
		/// 门店Id
		/// </summary>
		public int storeid { get; set; }
        /// <summary>
        /// 门店编号
        /// </summary>
        public string storeno { get; set; }
		/// <summary>
		/// 交易支付信息
		/// </summary>
		public IList<pyPayInfo> listp { get; set; }
		/// <summary>
		/// 交易商品信息
		/// </summary>
		public IList<pyRetailInfo> listr { get; set; }
        /// <summary>
        /// 图像文件名
        /// </summary>
        public string filename { get; set; }
        /// <summary>
        /// Identifier of this upload batch.
        /// </summary>
        public string dataid { get; set; }
    }
}
