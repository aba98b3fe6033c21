/*
 * Maps one row of the sys_agents table, which is also tagged as a system table. The key is
 * agentid, tagged as both key and increment field, and every other property is a string tagged as
 * a common field.
 */
namespace FenveRex.Entities
{
     [TableName("sys_agents")]
     [IsSysTable(true)]
    public class AgentsInfo
    {
        /// <summary>
        /// The explicit empty constructor keeps a public parameterless constructor on the class.
        /// </summary>
        public AgentsInfo() { }
        [FieldType(FieldType.KeyField), FieldType(FieldType.IncrementField)]
        public int agentid {set;get;}

        [FieldType(FieldType.CommonField)]
        public string mobile { set; get; }
        
        [FieldType(FieldType.CommonField)]
        public string name { set; get; }
        
        [FieldType(FieldType.CommonField)]
        public string linkman { set; get; }

        [FieldType(FieldType.CommonField)]
        public string remark{set;get;}

        [FieldType(FieldType.CommonField)]
        public string pwd { set; get; }

        [FieldType(FieldType.CommonField)]
        public string agentkey { set; get; }
    }
}
