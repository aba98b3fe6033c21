/*
 * Holds one sys_ddlbcols row. Apart from the auto-property id, every property wraps its own
 * private field with no checks, and com_id has no FieldType attribute.
 */
using System;
namespace FenveRex.Entities
{
    [Serializable]
    [TableName("sys_ddlbcols")]
    public class DdlbColsInfo
    {
        public DdlbColsInfo() { }
        #region Model


        private int _com_id;
        private string _tname;
        private string _colname;
        private string _coldisp;
        /// <summary>
        /// These fields start null, so tname, colname, coldisp, colvalue and remark read back null
        /// until set.
        /// </summary>
        private string _colvalue;
        private string _remark;

        public int com_id
        {
            set { _com_id = value; }
            get { return _com_id; }
        }

        /// <summary>
        /// id is tagged both IncrementField and KeyField, making it the row's sole key; nothing in
        /// this class assigns it, so it stays 0 until a caller sets it.
        /// </summary>
        [FieldType(FieldType.IncrementField)]
        [FieldType(FieldType.KeyField)]
        public int id { get; set; }
        [FieldType(FieldType.CommonField)]
        public string tname
        {
            set { _tname = value; }
            get { return _tname; }
        }
        [FieldType(FieldType.CommonField)]
        public string colname
        {
            set { _colname = value; }
            get { return _colname; }
        }
        [FieldType(FieldType.CommonField)]
        public string coldisp
        {
            set { _coldisp = value; }
            get { return _coldisp; }
        }
        [FieldType(FieldType.CommonField)]
        public string colvalue
        {
            set { _colvalue = value; }
            get { return _colvalue; }
        }
        [FieldType(FieldType.CommonField)]
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        #endregion Model

    }
}
