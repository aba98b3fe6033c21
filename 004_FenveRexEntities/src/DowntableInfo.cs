/*
 * Describes one table for sync download. tname is the key field, with no increment mark.
 * isneedshop, isneedstore, maxtime, disp and commtname are common fields, while desc, shopid,
 * storeid and pageindex carry no FieldType attribute.
 */
using FenveRex.Entities;

namespace FenveRex.Entities
{
    /// <summary>
    /// 同步下载表
    /// </summary> 
    [TableName("hnerp_DownTables")]
    public class DownTableInfo
    {
        [FieldType(FieldType.KeyField)]
        public string tname { get; set; }//表名,表名不能重复,发现重复只取第一个
        [FieldType(FieldType.CommonField)]
        public int isneedshop { get; set; }//是否需要分店
        [FieldType(FieldType.CommonField)]
        public int isneedstore { get; set; }//是否需要仓库

        public string desc { get; set; }//描述
        public int shopid { get; set; }
        public int storeid { get; set; }
        [FieldType(FieldType.CommonField)]
        public long maxtime { get; set; }//下载最大时间
        public int pageindex { get; set; }//表索引
        [FieldType(FieldType.CommonField)]
        public string disp { get; set; }
        [FieldType(FieldType.CommonField)]
        public string commtname { get; set; }//通用名称,没有tname时用comtname所有库存表都有一样的




    }
}
