/*
 * Maps a row of sys_printcols. Each row names a column (colname, dbname, coldisp) with its data
 * type, format and tag under a pname, and every property except id is tagged as a common field.
 */
namespace FenveRex.Entities
{
    using System;

    [Serializable]
    [TableName("sys_printcols")]
    public class PrintCols
    {
        #region Model
        /// <summary>
        /// id is tagged both as the key and as an increment field.
        /// </summary>
        [FieldTypeAttribute(FieldType.KeyField)]
        [FieldTypeAttribute(FieldType.IncrementField)]
        public int id { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string pname { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string colname { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string dbname { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string datatype { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string format { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string coldisp { get; set; }
        [FieldTypeAttribute(FieldType.CommonField)]
        public string tag { get; set; }
        #endregion Model
    }
}
