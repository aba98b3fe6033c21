/*
 * Holds one grid column's display settings for the sys_gridset table. id is tagged as the
 * increment field and a key. formname and colname are also tagged as keys. Many yes/no settings
 * are strings with defaults of "0" or "1" rather than bools. com_id and filter carry no FieldType
 * tag.
 */
using System;

namespace FenveRex.Entities
{
    [Serializable]
    [TableName("sys_gridset")]
    public class GridSetInfo
    {
        /// <summary>
        /// com_id has no FieldType attribute, unlike the mapped columns below.
        /// </summary>
        public int com_id { get; set; }

        /// <summary>
        /// id carries both the increment and key tags. Together with formname and colname, it is
        /// one of three properties tagged as a key.
        /// </summary>
        [FieldType(FieldType.IncrementField)]
        [FieldType(FieldType.KeyField)]
        public int id { get; set; }

        /// <summary>
        /// isprint, issum and band are strings with no default, so they stay null until they are
        /// set, unlike the defaulted flags below.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isprint { get; set; }

        [FieldType(FieldType.CommonField)]
        public int ord { get; set; }

        [FieldType(FieldType.CommonField)]
        public int width { get; set; }

        [FieldType(FieldType.CommonField)]
        public string issum { get; set; }

        [FieldType(FieldType.CommonField)]
        public string band { get; set; }


      

        private string _formname;
        /// <summary>
        /// formname and colname are both keys, so a column setting is picked out by the form and
        /// the column name together.
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public string formname
        {
            get { return _formname; }
            set { _formname = value; }
        }
        private string _colname;
        [FieldType(FieldType.KeyField)]
        public string colname
        {
            get { return _colname; }
            set { _colname = value; }
        }
        private string _coldisp;
        [FieldType(FieldType.CommonField)]
        public string coldisp
        {
            get { return _coldisp; }
            set { _coldisp = value; }
        }

        /// <summary>
        /// iscostprice, visible and isunbound default to the string "0", and allowedit defaults to
        /// "1". They are compared as text, not as bools.
        /// </summary>
        private string _iscostprice = "0";
        [FieldType(FieldType.CommonField)]
        public string iscostprice
        {
            get { return _iscostprice; }
            set { _iscostprice = value; }
        }

        private string _visible = "0";
        [FieldType(FieldType.CommonField)]
        public string visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        /// <summary>
        /// colformat, tag and hitinfo default to an empty string rather than null.
        /// </summary>
        private string _colformat = "";
        [FieldType(FieldType.CommonField)]
        public string colformat
        {
            get { return _colformat; }
            set { _colformat = value; }
        }
        private string _isunbound = "0";
        [FieldType(FieldType.CommonField)]
        public string isunbound
        {
            get { return _isunbound; }
            set { _isunbound = value; }
        }
        private string _dwtname;
        [FieldType(FieldType.CommonField)]
        public string dwtname
        {
            get { return _dwtname; }
            set { _dwtname = value; }
        }
        private string _dbname;
        [FieldType(FieldType.CommonField)]
        public string dbname
        {
            get { return _dbname; }
            set { _dbname = value; }
        }
        private string _editstyle;
        [FieldType(FieldType.CommonField)]
        public string editstyle
        {
            get { return _editstyle; }
            set { _editstyle = value; }
        }
        private string _allowedit = "1";
        [FieldType(FieldType.CommonField)]
        public string allowedit
        {
            get { return _allowedit; }
            set { _allowedit = value; }
        }

        private string _tag = "";
        [FieldType(FieldType.CommonField)]
        public string tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        /// <summary>
        /// datatype defaults to the text "String" when it is not set.
        /// </summary>
        private string _datatype = "String";
        [FieldType(FieldType.CommonField)]
        public string datatype
        {
            get { return _datatype; }
            set { _datatype = value; }
        }

        private string _hitinfo = "";
        [FieldType(FieldType.CommonField)]
        public string hitinfo
        {
            get { return _hitinfo; }
            set { _hitinfo = value; }
        }

        /// <summary>
        /// 查询语句数组
        /// </summary>
        public string filter { get; set; }


    }
}
