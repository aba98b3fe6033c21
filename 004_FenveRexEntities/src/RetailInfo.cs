/*
 * Holds one sold line of a retail ticket for the hnerp_retail table: which ticket and row it is,
 * the store, till and staff, the goods with its category, department and vendor, the quantity and
 * prices, discount figures and promotion links. The class computes nothing; amt, described as
 * quantity times real price, is stored as set, so for qty 2 at price 3.50 a caller keeping that
 * rule writes 7.00. Many codes are kept twice, as an int id and a string number, such as storeid
 * and storeno or catid and catno, and the class does not keep each pair in step.
 */
using System;

namespace FenveRex.Entities
{
    /// <summary>
    /// rowno carries only KeyField, while retailno, shopid and storeid carry both KeyField and
    /// CommonField.
    /// </summary>
    [Serializable]
    [TableName("hnerp_retail")]
    public class RetailInfo
    {
        /// <summary>
        /// 行号
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public int rowno { get; set; }
        /// <summary>
        /// 零售单号
        /// </summary>
        [FieldType(FieldType.KeyField)]
        [FieldType(FieldType.CommonField)]
        public string retailno { get; set; }

        /// <summary>
        /// shopid and storeid are int keys; a line built without them keeps 0 in each.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        [FieldType(FieldType.KeyField)]
        public int shopid { get; set; }
        /// <summary>
        /// 门店ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        [FieldType(FieldType.KeyField)]
        public int storeid { get; set; }
        /// <summary>
        /// 门店
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string storeno { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int gid { get; set; }
        /// <summary>
        /// 商品编码
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string goodsno { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal qty { get; set; }
        /// <summary>
        /// 成本价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal costprice { get; set; }
        /// <summary>
        ///包装比
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal rtnratio { get; set; }
        /// <summary>
        /// 实际卖价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal price { get; set; }
        /// <summary>
        /// 售价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal retailprice { get; set; }
        /// <summary>
        /// 税率
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal taxratio { get; set; }
        /// <summary>
        /// 金额=数量*实际卖价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal amt { get; set; }
        /// <summary>
        /// 折扣
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal disamt { get; set; }
        /// <summary>
        /// 折扣额
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal discount { get; set; }
        /// <summary>
        /// opid and operatorno, like salerid and salerno, hold one person as an int id and a string
        /// number; the caller must set both so they agree, since neither is derived from the other.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int opid { get; set; }

        /// <summary>
        /// 营业员
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int salerid { get; set; }

        /// <summary>
        /// operatorno is text, so a number with leading zeros keeps them, unlike the int opid
        /// above.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string operatorno { get; set; }

        /// <summary>
        /// 营业员
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string salerno { get; set; }

        /// <summary>
        /// 顾客卡编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int cardid { get; set; }
        /// <summary>
        /// 卡号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string cardno { get; set; }
        /// <summary>
        /// posno is text; inputdate below is a non-nullable DateTime that holds DateTime.MinValue
        /// until set.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string posno { get; set; }
        /// <summary>
        /// 销售时间
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public DateTime inputdate { get; set; }
        /// <summary>
        /// 业务类型
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string busiflag { get; set; }
        /// <summary>
        /// 来自班次
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int classseq { get; set; }
        /// <summary>
        /// 是否有折扣
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int disflag { get; set; }
        /// <summary>
        /// 是否特价
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isdm { get; set; }
        /// <summary>
        /// 活动单号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int orderid { get; set; }
        /// <summary>
        /// 导航栏ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int navid { get; set; }
        /// <summary>
        /// 商品类型1匹配商品2匹配分类
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string goodstype { get; set; }
        /// <summary>
        /// 分类ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int catid { get; set; }
        /// <summary>
        /// 分类编码
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string catno { get; set; }
        /// <summary>
        /// 部门ID
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int deptid { get; set; }
        /// <summary>
        /// 部门编码
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string deptno { get; set; }
        /// <summary>
        /// 销售模式（1普通零售2特价单品3买赠4捆绑5称重6组合7扩展）
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int salemode { get; set; }
        /// <summary>
        /// 供应商
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int vendorid { get; set; }
        /// <summary>
        /// 供应商
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string vendorno { get; set; }
        /// <summary>
        /// 提货方式0送货1自提
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isstock { get; set; }
        /// <summary>
        /// 参加促销商品id
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int subgid { get; set; }
        /// <summary>
        /// 参加促销商品数量
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public decimal subqty { get; set; }
        /// <summary>
        /// ticketid is kept as a string, unlike the int orderid, navid and subgid above.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string ticketid { get; set; }

        /// <summary>
        /// 使用积分
        /// </summary>
        public int points { get; set; }

        /// <summary>
        /// From here down the properties have neither FieldType tags nor summaries, and points
        /// above has no FieldType tag either.
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// isweight and isdis are strings, not bools, so these flags are held as text values.
        /// </summary>
        public string isweight { get; set; }
        public string isdis { get; set; }
        /// <summary>
        /// barcode is held apart from goodsno, so one line can carry both codes.
        /// </summary>
        public string barcode { get; set; }
        /// <summary>
        /// ispoints is text beside the int points property; the class does not link the two.
        /// </summary>
        public string ispoints { get; set; }
    }
}
