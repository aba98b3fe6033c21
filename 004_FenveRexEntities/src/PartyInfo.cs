/*
 * Holds one party member's company, real name, phone and position, mapped to its own table.
 */
using System.Runtime.CompilerServices;
using FenveRex.Entities;

namespace FenveRex.Entities
{
    [TableName("Fenverex_PartyMembers")]
    public class PartyInfo
    {
        [FieldType(FieldType.CommonField)]
        public string company { get; set; }

        [FieldType(FieldType.CommonField)]
        public string realname { get; set; }

        [FieldType(FieldType.CommonField)]
        public string phonecode { get; set; }

        [FieldType(FieldType.CommonField)]
        public string position { get; set; }

        /// <summary>
        /// id carries the common and increment tags but no key tag, unlike most entities here.
        /// </summary>
        [FieldType(FieldType.CommonField), FieldType(FieldType.IncrementField)]
        public int id { get; set; }
    }
}
