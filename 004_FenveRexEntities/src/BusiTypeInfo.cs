/*
 * Maps one row of the sys_busitype table, keyed by the busitype string. The other columns, going
 * by their own comments, name a table and two of that table's columns.
 */
using System;
namespace FenveRex.Entities
{
    /// <summary>
    /// Serializable marks the type for serializers that require the flag, such as BinaryFormatter.
    /// </summary>
    [Serializable]
     [TableName("sys_busitype")]
    public class BusiTypeInfo
    {
         /// <summary>
         /// 业务类型
         /// </summary>
         [FieldType(FieldType.KeyField)]
         public  string busitype{set;get;}
         
         /// <summary>
         /// 表名
         /// </summary>
         [FieldType(FieldType.CommonField)]
         public  string tname{set;get;}
         
         /// <summary>
         /// 表内部唯一id
         /// </summary>
         [FieldType(FieldType.CommonField)]
         public  string idcol{set;get;}

         /// <summary>
         /// 单号唯一值
         /// </summary>
         [FieldType(FieldType.CommonField)]
         public string nocol { set; get; }
         
         /// <summary>
         /// 备注
         /// </summary>
         [FieldType(FieldType.CommonField)]
         public  string remark{set;get;}

    }
}
