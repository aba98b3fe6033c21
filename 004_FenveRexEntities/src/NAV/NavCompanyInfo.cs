/*
 * Describes one supplier of a shop, stored through the attribute mapping in its own table. Contact
 * details, remark and the assigned salesperson are all held as free text.
 */
using System.Runtime.CompilerServices;

namespace FenveRex.Entities.NAV
{
    /// <summary>
    /// comid is tagged as both key and increment field, and comno as the unique-number field, so a
    /// supplier has a numeric id and a separate text code. NavFlowInfo carries comno and company
    /// again as plain common columns.
    /// </summary>
    [TableName("obromex_navcompany")]
    public class NavCompanyInfo
    {
        /// <summary>
        /// 供应商编号
        /// </summary>
        [FieldType(FieldType.KeyField), FieldType(FieldType.IncrementField)]
        public int comid { get; set; }

        /// <summary>
        /// 供应商代码
        /// </summary>
        [FieldType(FieldType.UniqueNoField)]
        public string comno { get; set; }

        /// <summary>
        /// 商户编号
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        /// <summary>
        /// 供应商名称
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string company { get; set; }

        /// <summary>
        /// 供应商联系人
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string linkman { get; set; }

        /// <summary>
        /// 供应商地址
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string addr { get; set; }

        /// <summary>
        /// 供应商电话
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string tel { get; set; }

        /// <summary>
        /// 供应商邮箱
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string email { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }

        /// <summary>
        /// 业务员
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string employee { get; set; }

    }
}
