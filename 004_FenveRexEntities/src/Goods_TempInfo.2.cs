using FenveRex.Core;
using System;

namespace FenveRex.Entities
{
	/// <summary>
	/// gid is both the key and an increment field, so it is assigned on insert and should be left
	/// at zero for new rows. goodsno is marked as a unique number, so two rows with the same code
	/// conflict. Serializable lets an instance be copied or stored whole, including the unmapped
	/// members listed below.
	/// </summary>
	[Serializable]
	[TableName("hnerp_goods_temp")]
	public class Goods_TempInfo
	{
		/// <summary>
		/// 商家
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int shopid { get; set; }

		/// <summary>
		/// 商品ID
		/// </summary>		
		[FieldType(FieldType.KeyField)]
		[FieldType(FieldType.IncrementField)]
		public int gid { get; set; }

		/// <summary>
		/// 编码
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		[FieldType(FieldType.UniqueNoField)]
		public string goodsno { get; set; }

		/// <summary>
		/// 名称
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string name { get; set; }

		/// <summary>
		/// This member has no FieldType marker, so it is not one of the mapped columns. It only
		/// carries a category name next to catid and catno, and saving the record never writes it.
		/// Keep it unmarked unless a matching column exists, or mapping will expect a field that
		/// the table lacks.
		/// </summary>
		public string catgeoryname { get; set; }
		/// <summary>
		/// 类别ID
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int catid { get; set; }

		/// <summary>
		/// 类别编码
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string catno { get; set; }

		/// <summary>
		/// This member is unmapped like catgeoryname. vendorid is the stored supplier reference,
		/// and this name is filled elsewhere for display only. The same applies to memberprice2,
		/// brandname, qty, curprice, curqty and isdm further down. None of them carry a FieldType
		/// marker, so their values are lost on any save and reload through the table mapping.
		/// memberprice2 and curqty are nullable, so a missing value stays null rather than becoming
		/// zero. Every marked decimal defaults to zero when not set.
		/// </summary>
		public string vendorname { get; set; }
		/// <summary>
		/// 品牌ID
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int brandid { get; set; }

		/// <summary>
		/// 品牌编码
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string brandno { get; set; }

		/// <summary>
		/// 条码
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string barcode { get; set; }

		/// <summary>
		/// 助记码
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string remno { get; set; }

		/// <summary>
		/// 柜组ID
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int deptid { get; set; }

		/// <summary>
		/// 柜组编码
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string deptno { get; set; }

		/// <summary>
		/// 供应商
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int vendorid { get; set; }

		/// <summary>
		/// 规格
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string spec { get; set; }

		/// <summary>
		/// 价格
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal retailprice { get; set; }

		/// <summary>
		/// 会员价
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal memberprice { get; set; }

		/// <summary>
		/// 会员价2
		/// </summary>		
		public decimal? memberprice2 { get; set; }
		/// <summary>
		/// 售价
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal saleprice { get; set; }

		/// <summary>
		/// 促销价1
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal saleprice2 { get; set; }

		/// <summary>
		/// 促销价2
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal saleprice3 { get; set; }

		/// <summary>
		/// 批发价
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal psprice { get; set; }

		/// <summary>
		/// 销售单位
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string saleunit { get; set; }

		/// <summary>
		/// 采购单位
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string packunit { get; set; }

		/// <summary>
		/// 采购比
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal packratio { get; set; }

		/// <summary>
		/// 货号
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string model { get; set; }

		/// <summary>
		/// 产地
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string parea { get; set; }

		/// <summary>
		/// 等级
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string grade { get; set; }

		/// <summary>
		/// 保质期
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int validdays { get; set; }

		/// <summary>
		/// 划价方式
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string isstock { get; set; }

		/// <summary>
		/// 退货比
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal rtnratio { get; set; }

		/// <summary>
		/// 商品状态
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string status { get; set; }

		/// <summary>
		/// 是否计重
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string isweight { get; set; }

		/// <summary>
		/// 允许折扣
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string isdis { get; set; }

		/// <summary>
		/// 最近进价
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal lastprice { get; set; }

		/// <summary>
		/// 内销税率
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal intaxratio { get; set; }

		/// <summary>
		/// 采购税率
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal outtaxratio { get; set; }

		/// <summary>
		/// 积分商品
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string ispoints { get; set; }

		/// <summary>
		/// 兑换积分
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal points { get; set; }

		/// <summary>
		/// 订货方式
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string ordertype { get; set; }

		/// <summary>
		/// 建立日期
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public DateTime inputdate { get; set; }

		/// <summary>
		/// 修改日期
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public DateTime mdate { get; set; }

		/// <summary>
		/// 备注
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string remark { get; set; }

		/// <summary>
		/// 保本金额
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string isamt { get; set; }

		/// <summary>
		/// 保本比例
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal navratio { get; set; }

        //0正常1沽清2停售
        [FieldType(FieldType.CommonField)]
		public string goodstype { get; set; }

		/// <summary>
		/// 电子秤编码
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string plu { get; set; }

		/// <summary>
		/// 货架
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string shielfid { get; set; }

		/// <summary>
		/// 不新鲜
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string isfresh { get; set; }

		/// <summary>
		/// 订货员
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int opid { get; set; }

		/// <summary>
		/// 促销方式
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int salemode { get; set; }

		/// <summary>
		/// 主供商编码
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public string vendorno { get; set; }

		/// <summary>
		/// 替代商品
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public int subgid { get; set; }

		/// <summary>
		/// 替代数量
		/// </summary>		
		[FieldType(FieldType.CommonField)]
		public decimal subqty { get; set; }

		/// <summary>
		/// 品牌名称
		/// </summary>
		public string brandname { get; set; }
        
		/// <summary>
		/// 数量
		/// </summary>
		public decimal qty {get;set;}

		/// <summary>
		/// 本期售价
		/// </summary>
		public decimal curprice { get; set; }
        
		/// <summary>
		/// 本期限售数量
		/// </summary>
		public decimal? curqty { get; set; }

		/// <summary>
		/// 是否促销
		/// </summary>
		public string isdm { get; set; }
	}
}
