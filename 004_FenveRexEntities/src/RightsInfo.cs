/*
 * Maps one operator's rights row, keyed by opid, whose ClobType rights column holds JSON. The
 * rightsdetail property parses that JSON on every read, and deptrights formats the parsed ids as a
 * parenthesised comma list.
 */
namespace FenveRex.Entities
{
    using Newtonsoft.Json;
    using System;
    using System.Runtime.CompilerServices;

    [Serializable, TableName("hnerp_rights")]
    public class RightsInfo
    {
        [FieldType(FieldType.KeyField)]
        public int opid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FieldType.CommonField), FieldType(FieldType.ClobType)]
        public string rights { get; set; }

        [FieldType(FieldType.CommonField)]
        public DateTime mdate { get; set; }

        public int com_id { get; set; }

        public string deptrights
        {
            get
            {
                // JSON text of null makes Json.NET return null, so rightsdetail can be null here
                // even though empty rights never gives null.
                if(rightsdetail==null)
                {
                    return "";
                }
                if (rightsdetail.deptrights == null || rightsdetail.deptrights.Count == 0)
                {
                    return "";
                }
                string depts = "";

                foreach(var dept in rightsdetail.deptrights)
                {
                    depts += dept.ToString() + ",";
                }

                // Each id added a trailing comma, so the last character is dropped. For example,
                // ids 3 and 7 give "3,7,", then "3,7", then "(3,7)".
                depts = depts.Remove(depts.Length - 1);
                depts = "(" + depts + ")"; 
                return depts;
            }
        }

        /// <summary>
        /// 权限明细
        /// </summary>
        public RightsDetailInfo rightsdetail {
            get {
                if (!string.IsNullOrEmpty(rights))
                {
                    // A new object is parsed on every read, so changes made to it are never
                    // written back into rights.
                    return JsonConvert.DeserializeObject<RightsDetailInfo>(rights);
                }
                // Empty or null rights yields a fresh RightsDetailInfo with the constructor
                // defaults, not null.
                return new RightsDetailInfo();
            }
        }
    }
}
