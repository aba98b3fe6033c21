using System;
namespace FenveRex.Entities.pypos
{
	/// <summary>
	/// 商品交易销售情况
	/// </summary>
    public class pyPayInfo
    {
        /// <summary>
        /// Row id and receipt number linking this payment to the item lines of the same sale.
        /// </summary>
        public int iid { get; set; }
        public string idnum { get; set; }
        /// <summary>
        /// 销售总金额
        /// </summary>
        public decimal saleamt { get; set; }
        /// <summary>
        /// 门店编号
        /// </summary>
        public string branchcode { get; set; }
        /// <summary>
        /// 支付方式
        /// </summary>
        public string payway { get; set; }
        /// <summary>
        /// 销售方式
        /// </summary>
        public string sellway { get; set; }  
        /// <summary>
        /// IC卡号
        /// </summary>
        public string cardcode { get; set; } 
        /// <summary>
        /// 会员编号
        /// </summary>
        public string vipcode { get; set; }  
        /// <summary>
        /// 币种
        /// </summary>
        public string coincls { get; set; }
        /// <summary>
        /// 币种汇率
        /// </summary>
        public decimal coinrate { get; set; }
        /// <summary>
        /// 支付金额
        /// </summary>
        public decimal payamt { get; set; }   
		/// <summary>
		/// 操作时间
		/// </summary>
        public DateTime operdate { get; set; }   
        /// <summary>
        /// 操作员编码
        /// </summary>
        public string opercode { get; set; }     
        /// <summary>
        /// 机台号
        /// </summary>
        public string countercode { get; set; }   
        /// <summary>
        /// 收银员编码
        /// </summary>
        public string saleopercode { get; set; }  
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }  
        /// <summary>
        /// 买家支付账户
        /// </summary>
        public string vouchcode { get; set; }
        /// <summary>
        /// 班次
        /// </summary>
        public string shiftno { get; set; }
        /// <summary>
        /// Message id is a string here, while pyRetailInfo holds it as an int.
        /// </summary>
        public string messageid { get; set; }
        /// <summary>
        /// 结算机号
        /// </summary>
        public string poscode { get; set; }
    }
}
