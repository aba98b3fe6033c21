using System;
using Newtonsoft.Json;
namespace FenveRex.Entities
{

	/// <summary>
	/// One row per shop: shopid is the only key field. mchid and mchkey are columns of their own
	/// beside the zfset JSON.
	/// </summary>
	[TableName("sys_shopwx")]
	public class ShopWXInfo
	{
		/// <summary>
		/// 分销商编号
		/// </summary>
		[FieldType(FieldType.KeyField)]
		public int shopid { get; set; }

		/// <summary>
		/// 公众账号ID
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public String appid { get; set; }
		/// <summary>
		/// 公众账号secret
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public String appsecret { get; set; }
		/// <summary>
		/// 授权方公众号的接口调用凭据，也简称为令牌，后续通过该 token 可以代表授权方调用微信提供的公众号管理相关接口。
		/// 每小时必须更新一次，也可以调用接口更新。
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public String authorizer_access_token { get; set; }
		/// <summary>
		/// 刷新授权方公众号的接口调用凭据需要的令牌。获取 token 的 api 可以用来刷新授权方公众号的接口调用凭据。
		/// 刷新有一定次数限制，目前该限制值尚不公开。
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public String authorizer_refresh_token { get; set; }
		/// <summary>
		/// 微信网页授权token
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public String accesstoken { get; set; }
		/// <summary>
		/// 创建日期
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public DateTime createdate { get; set; }
		/// <summary>
		/// 微信门店方属性
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public string orgid { get; set; }

		/// <summary>
		/// 微信支付设置
		/// Json 商户ID大类，商户ID与商户密钥ID
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public string zfset { get; set; }
		/// <summary>
		/// 微信支付商户ID
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public String mchid { get; set; }
		/// <summary>
		/// 微信支付商户密钥
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public String mchkey { get; set; }
		/// <summary>
		/// 微信支付子账户id
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public String s_appid { get; set; }
		/// <summary>
		/// 微信会员卡编号
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public String cardno { get; set; }
		/// <summary>
		/// 微信小程序的AppID
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public String wxappletappid { get; set; }
		/// <summary>
		/// 微信小程序的AppSecret
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public String wxappletsecret { get; set; }

		[FieldType(FieldType.CommonField)]
		public String cardlogo { get; set; }
		[FieldType(FieldType.CommonField)]
		public String cardnote { get; set; }
		[FieldType(FieldType.CommonField)]
		public String wechat_cardid { get; set; }
		/// <summary>
		/// 公众授权到期日
		/// </summary>
		[FieldType(FieldType.CommonField)]
		public DateTime enddate { get; set; }

		/// <summary>
		/// Read-only and carries no FieldType attribute. Each read parses zfset again and returns a
		/// new object, so changes to it are not written back to zfset.
		/// </summary>
		public StoreZFSet shopzfset
		{
			get
			{
				// Null or empty zfset gives null, so callers must check before use.
				if (!String.IsNullOrEmpty(this.zfset))
				{
					// Malformed JSON makes JsonConvert throw here.
					return JsonConvert.DeserializeObject<StoreZFSet>(this.zfset);
				}
				else
				{
					return null;
				}
			}
		}
    }
}
