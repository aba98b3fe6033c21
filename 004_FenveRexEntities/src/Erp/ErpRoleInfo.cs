/*
 * Pairs a KeyField roleid with a rolename, in its own Erp namespace and without a TableName
 * attribute.
 */
namespace FenveRex.Entities.Erp
{
    /// <summary>
    /// 后台用户角色实体类
    /// </summary>
    public class ErpRoleInfo
    {

        [FieldType(FieldType.KeyField)]
        public int roleid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string rolename { get; set; }
    }
}
