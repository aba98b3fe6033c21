/*
 * Maps obromex_systemset rows. Each row holds one named parameter for a shop and store, with its
 * value kept as long text.
 */
using System;
using System.Xml.Serialization;
using FenveRex.Core;


namespace FenveRex.Entities
{
    /// <summary>
    /// 系统参数设置
    /// </summary>
    [Serializable]
    [TableName("obromex_systemset")]
    public class SystemSetInfo
    {
        /// <summary>
        /// com_id carries no FieldType attribute, unlike every other property here.
        /// </summary>
        public int com_id { get; set; }
        /// <summary>
        /// id is tagged both KeyField and IncrementField, so it is the row key rather than setname.
        /// </summary>
        [FieldType(FieldType.KeyField),
        FieldType(FieldType.IncrementField)]
        /// <summary>
        /// ID
        /// </summary>
        public int id { get; set; }

        [FieldType(FieldType.CommonField)]
        /// <summary>
        /// 商户ID
        /// </summary>
        public int shopid { get; set; }
        [FieldType(FieldType.CommonField)]
        /// <summary>
        /// 门店ID
        /// </summary>
        public int storeid { get; set; }
        /// <summary>
        /// setname is only a CommonField, so nothing here stops the same name appearing twice for
        /// one store.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        /// <summary>
        /// 参数名称
        /// </summary>
        public string setname { get; set; }

        /// <summary>
        /// content is the one column tagged ClobType, for values longer than an ordinary string
        /// column.
        /// </summary>
        [FieldType(FieldType.ClobType)]
        [FieldType(FieldType.CommonField)]
        /// <summary>
        /// 参数值
        /// </summary>
        public string content { get; set; }
    }
}
