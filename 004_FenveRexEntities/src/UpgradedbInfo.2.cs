/*
 * Maps sys_upgradedb rows, each a sqltext string keyed by an int rowno, and is tagged
 * IsSysTable(true).
 */
using System.Xml.Serialization;
using FenveRex.Core;


namespace FenveRex.Entities
{
    [TableName("sys_upgradedb")]
    [IsSysTable(true)]
    public class UpgradedbInfo
    {
        [FieldType(FieldType.KeyField)]
        public int rowno { get; set; }
        [FieldType(FieldType.CommonField)]
        public string sqltext { get; set; }
    }
}
