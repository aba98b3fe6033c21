using System.Runtime.CompilerServices;
using Hishop.Components.Validation;

namespace FenveRex.Entities.Erp
{
    /// <summary>
    /// Unlike the other entities, there is no TableName attribute. roleid is the key field.
    /// </summary>
    public class ErpRoleInfo
    {
        [FieldType(FenveRex.Core.FieldType.KeyField)]
        public int roleid { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string rolename { get; set; }

    }
}
