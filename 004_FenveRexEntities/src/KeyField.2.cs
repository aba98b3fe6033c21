/*
 * Holds one key column's name, database type and value, set either by the three-argument
 * constructor or by the setters after the empty one.
 */
namespace FenveRex.Entities
{
    /// <summary>
    /// 关键字
    /// </summary>
   public class KeyField
    {
       public KeyField() { }
       public KeyField(string keyName, System.Data.DbType dbtype, object keyvalue) 
       {
           KeyName = keyName;
           DBType = dbtype;
           KeyValue = keyvalue;
       }

       public string KeyName { get; set; }
       public System.Data.DbType DBType { get; set; }
       public object KeyValue { get; set; }
    }
}
