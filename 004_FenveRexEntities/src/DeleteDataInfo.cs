/*
 * Records one deleted row for the serializable hnerp_deletedata mapping: the shop and operator
 * ids, the table name, the key column name and its int value, a remark and a date. id is the key
 * and increment field. deltime and jsondata are the only properties with no FieldType attribute.
 */
using System;
using FenveRex.Entities;


namespace FenveRex.Entities
{
    /// <summary>
    /// 删除数据
    /// </summary>
    [Serializable()]
    [TableName("hnerp_deletedata")]
    public class DeleteDataInfo
    {
        [FieldType(FieldType.KeyField)]
        [FieldType(FieldType.IncrementField)]
        public int id { get; set; }
            [FieldType(FieldType.CommonField)]
         public int shopid { get; set; }//店铺代号

        [FieldType(FieldType.CommonField)]
        public int opid { get; set; }//操作员代号 
        [FieldType(FieldType.CommonField)]
        public int keyid { get; set; }
        [FieldType(FieldType.CommonField)]
        public string tname { get; set; }//数据库表名
        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }//表名
        public string deltime { get; set; }//删除时间
        [FieldType(FieldType.CommonField)]
        public string keyname { get; set; }

        [FieldType(FieldType.CommonField)]
        public DateTime deldate { get; set; }//日期
        public string jsondata { get; set; }

    }
}
