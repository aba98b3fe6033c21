/*
 * Holds one sys_dddwcols row with auto-properties except com_id, which keeps an explicit backing
 * field and, unlike every other property, has no FieldType attribute.
 */
using System;
namespace FenveRex.Entities
{
    [Serializable]
    [TableName("sys_dddwcols")]
    public class DddwColsInfo
    {
        public DddwColsInfo() { }
        #region Model



        private int _com_id;
        public int com_id
        {
            set { _com_id = value; }
            get { return _com_id; }
        }

        [FieldType(FieldType.KeyField)]
        public int id { get; set; }

        /// <summary>
        /// colname carries both CommonField and UniqueNoField, while id is the KeyField and, unlike
        /// DdlbColsInfo.id, is not marked IncrementField.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        [FieldType(FieldType.UniqueNoField)]
        public string colname { get; set; }

        [FieldType(FieldType.CommonField)]
        public string tname { get; set; }

        [FieldType(FieldType.CommonField)]
        public string datacol { get; set; }

        [FieldType(FieldType.CommonField)]
        public string dispcol { get; set; }


        [FieldType(FieldType.CommonField)]
        public string dddwcols { get; set; }

        [FieldType(FieldType.CommonField)]
        public string colno { get; set; }

        #endregion Model

    }
}
