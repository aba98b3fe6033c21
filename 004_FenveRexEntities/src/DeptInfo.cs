/*
 * Holds one department record for the serializable hnerp_dept mapping. deptid is tagged as the key
 * and increment field, and deptno as a common and unique-number field. The rest are common fields,
 * while com_id carries no FieldType attribute.
 */
using System;
using FenveRex.Entities;

namespace FenveRex.Entities
{
    /// <summary>
    /// 部门
    /// </summary>
    [Serializable()]
    [TableName("hnerp_dept")]
    public class DeptInfo
    {
        public int com_id { get; set; }//企业代号
        [FieldType(FieldType.KeyField)]
        [FieldType(FieldType.IncrementField)]
        public int deptid { get; set; }//部门代号
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }//店铺代号
        [FieldType(FieldType.CommonField)]
        [FieldType(FieldType.UniqueNoField)]
        public string deptno { get; set; }//部门编号
        [FieldType(FieldType.CommonField)]
        public string name { get; set; }//部门名称
        [FieldType(FieldType.CommonField)]
        public string remark { get; set; }//备注
        [FieldType(FieldType.CommonField)]
        public DateTime mdate { get; set; }//修改日期

    }
}
