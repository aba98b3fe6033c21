/*
 * Maps one named setting per shop and store in hnerp_systemset, keyed by an incrementing id, with
 * its value held in content.
 */
using FenveRex.Core;
using System;

namespace FenveRex.Entities
{
    [Serializable]
    [TableName("hnerp_systemset")]
    public class SystemSetInfo
    {
        /// <summary>
        /// com_id has no FieldType marker, but because the type is Serializable it is still
        /// included when the object is binary-serialized.
        /// </summary>
        public int com_id { get; set; }

        [FieldType(FieldType.KeyField), FieldType(FieldType.IncrementField)]
        public int id { get; set; }

        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }

        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }

        [FieldType(FieldType.CommonField)]
        public string setname { get; set; }

        [FieldType(FieldType.ClobType), FieldType(FieldType.CommonField)]
        public string content { get; set; }
    }
}
