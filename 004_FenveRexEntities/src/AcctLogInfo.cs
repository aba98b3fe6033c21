/*
 * Holds one hnerp_acctlog row, keyed jointly by shopid, busidate and storeid, with opdate, opid
 * and flag as plain columns.
 */
using System;
namespace FenveRex.Entities
{
    /// <summary>
    /// acctlog:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [TableName("hnerp_acctlog")]
    public class AcctLogInfo
    {
        public AcctLogInfo() { }
        #region Model


        [FieldType(FieldType.KeyField)]
        public int shopid { set; get; }
        [FieldType(FieldType.CommonField)]
        public DateTime opdate { set; get; }
        /// <summary>
        /// busidate is a non-nullable DateTime, so an unset value reads as DateTime.MinValue rather
        /// than null.
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public DateTime busidate { set; get; }
        [FieldType(FieldType.CommonField)]
        public int opid { set; get; }
        [FieldType(FieldType.KeyField)]
        public int storeid { set; get; }
        [FieldType(FieldType.CommonField)]
        public string flag { set; get; }
        #endregion Model

    }
}
