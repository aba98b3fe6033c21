using System;
using FenveRex.Core;

namespace FenveRex.Entities
{
	///<summary>
	///手机授权
	///</summary>
	[TableName("hnerp_mobiles")]
	[IsSysTable(true)]
	[Serializable]
	public class MobilesInfo
	{
		/// <summary>
		/// 手机号
		/// </summary>		
		[FieldType(FieldType.KeyField)]
		public string mobile { get; set; }

		/// <summary>
		/// 名称
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string name { get; set; }

		/// <summary>
		/// 登陆密码
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string passwd { get; set; }

		/// <summary>
		/// 最后一条手机信息的序列号
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string smsno { get; set; }

        /// <summary>
        /// 手机设备的序列号
        /// </summary>		
        [FieldType(FieldType.CommonField)]
		public string  serialno { get; set; }

		/// <summary>
		/// 开启验证模块
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string status { get; set; }


        /// <summary>
        /// 小程序密码
        /// </summary>		
        [FieldType(FieldType.CommonField)]
        public string appletpwd { get; set; }


        /// <summary>
        /// 小程序OpenID
        /// </summary>		
        [FieldType(FieldType.CommonField)]
        public string applet_openid { get; set; }
	}
}
