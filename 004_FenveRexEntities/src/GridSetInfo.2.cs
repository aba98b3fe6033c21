/*
 * Holds per-column grid settings for a named form, mapped to sys_gridset. A row is identified by
 * the incremented id together with formname and colname, all three marked KeyField. Most
 * properties wrap private fields whose initializers give a new column its defaults. Yes/no flags
 * are kept as strings such as "0" and "1".
 */
namespace FenveRex.Entities
{
    using FenveRex.Core;
    using System;

    [Serializable]
    [TableName("sys_gridset")]
    public class GridSetInfo
    {
        /// <summary>
        /// _formname, _colname, _coldisp, _dwtname, _dbname and _editstyle have no initializer and
        /// start null; the remaining string fields start with a fixed value, some of them the empty
        /// string.
        /// </summary>
        private string _formname;
        private string _colname;
        private string _coldisp;
        /// <summary>
        /// Flags are text: a new column starts with visible, isunbound and iscostprice at "0" and
        /// allowedit at "1", so they compare as strings, not booleans.
        /// </summary>
        private string _visible = "0";
        private string _colformat = "";
        private string _isunbound = "0";
        private string _dwtname;
        private string _dbname;
        private string _editstyle;
        private string _allowedit = "1";
        private string _tag = "";
        /// <summary>
        /// datatype defaults to the text "String"; nothing here checks it against any list of type
        /// names.
        /// </summary>
        private string _datatype = "String";
        private string _hitinfo = "";
        private string _iscostprice = "0";

        /// <summary>
        /// com_id and filter carry no FieldType attribute, unlike the mapped columns around them.
        /// </summary>
        public int com_id { get; set; }

        /// <summary>
        /// id is both IncrementField and KeyField, while formname and colname are also KeyField, so
        /// the key spans three properties.
        /// </summary>
        [FieldType(FieldType.IncrementField), FieldType(FieldType.KeyField)]
        public int id { get; set; }

        [FieldType(FieldType.KeyField)]
        public string formname
        {
            get
            {
                return this._formname;
            }
            set
            {
                this._formname = value;
            }
        }

        [FieldType(FieldType.KeyField)]
        public string colname
        {
            get
            {
                return this._colname;
            }
            set
            {
                this._colname = value;
            }
        }

        [FieldType(FieldType.CommonField)]
        public string coldisp
        {
            get
            {
                return this._coldisp;
            }
            set
            {
                this._coldisp = value;
            }
        }

        [FieldType(FieldType.CommonField)]
        public string iscostprice
        {
            get
            {
                return this._iscostprice;
            }
            set
            {
                this._iscostprice = value;
            }
        }

        [FieldType(FieldType.CommonField)]
        public string visible
        {
            get
            {
                return this._visible;
            }
            set
            {
                this._visible = value;
            }
        }

        /// <summary>
        /// ord and width are auto-properties that start at 0; no range is enforced.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int ord { get; set; }

        [FieldType(FieldType.CommonField)]
        public int width { get; set; }

        [FieldType(FieldType.CommonField)]
        public string colformat
        {
            get
            {
                return this._colformat;
            }
            set
            {
                this._colformat = value;
            }
        }

        [FieldType(FieldType.CommonField)]
        public string isunbound
        {
            get
            {
                return this._isunbound;
            }
            set
            {
                this._isunbound = value;
            }
        }

        [FieldType(FieldType.CommonField)]
        public string dwtname
        {
            get
            {
                return this._dwtname;
            }
            set
            {
                this._dwtname = value;
            }
        }

        [FieldType(FieldType.CommonField)]
        public string dbname
        {
            get
            {
                return this._dbname;
            }
            set
            {
                this._dbname = value;
            }
        }

        [FieldType(FieldType.CommonField)]
        public string editstyle
        {
            get
            {
                return this._editstyle;
            }
            set
            {
                this._editstyle = value;
            }
        }

        [FieldType(FieldType.CommonField)]
        public string allowedit
        {
            get
            {
                return this._allowedit;
            }
            set
            {
                this._allowedit = value;
            }
        }

        [FieldType(FieldType.CommonField)]
        public string tag
        {
            get
            {
                return this._tag;
            }
            set
            {
                this._tag = value;
            }
        }

        [FieldType(FieldType.CommonField)]
        public string datatype
        {
            get
            {
                return this._datatype;
            }
            set
            {
                this._datatype = value;
            }
        }

        [FieldType(FieldType.CommonField)]
        public string hitinfo
        {
            get
            {
                return this._hitinfo;
            }
            set
            {
                this._hitinfo = value;
            }
        }

        public string filter { get; set; }

        /// <summary>
        /// isprint, issum and band are auto-properties without the backing-field defaults used
        /// above, so they start null.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string isprint { get; set; }
        [FieldType(FieldType.CommonField)]
        public string issum { get; set; }
        [FieldType(FieldType.CommonField)]
        public string band { get; set; }
    }
}
