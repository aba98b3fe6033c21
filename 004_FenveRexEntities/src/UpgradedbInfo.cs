/*
 * Maps sys_upgradedb, flagged with IsSysTable(true); each row is a rowno key with its sqltext.
 */
using FenveRex.Core;

namespace FenveRex.Entities
{
    [TableName("sys_upgradedb")]
    [IsSysTable(true)]
    public class UpgradedbInfo
    {
        [FieldType(FieldType.KeyField)]
        public int rowno { get; set; } //int           
        [FieldType(FieldType.CommonField)]
        public string sqltext { get; set; }
    }
}
