using System;
using System.Runtime.CompilerServices;
using Hishop.Components.Validation;

namespace FenveRex.Entities
{
	/// <summary>
	/// Settings row for one query condition column. conname and colname are both marked as key
	/// fields, so a row is identified by the pair.
	/// </summary>
	[TableName("sys_conset"), Serializable]
	public class ConSetInfo
	{
		private string _conname;
		private string _colname;
		private string _coldisp;
		private string _editstyle;
		private string _dwtname;
		private string _dbname;
		private string _colvalue;
	    /// <summary>
	    /// Field initializers run before either constructor body. Through the four-argument
	    /// constructor, tag and hitinfo still start as empty strings.
	    /// </summary>
	    private string _conop = "=";
        private string _tag = "";
        private string _datatype = "String";
        private string _hitinfo = "";
        public ConSetInfo()
		{
		}

	    /// <summary>
	    /// The optional datatype here is lowercase "string", while the field default is "String",
	    /// so rows built by the two constructors differ in case. conname, colname and the other
	    /// text fields stay null.
	    /// </summary>
	    public ConSetInfo(string dbname, string conop,string colvalue,string datatype="string")
	    {
	        _dbname = dbname;
            _conop = conop;
	        _datatype = datatype;
	        _colvalue = colvalue;
	    }

	    /// <summary>
	    /// com_id and colvalue carry no FieldType attribute, unlike the marked columns below.
	    /// </summary>
	    public int com_id { get; set; }

	    public string colvalue
	    {
	        get{ return _colvalue; }
	        set{ _colvalue = value; }
	    }

        [FieldType(FenveRex.Core.FieldType.KeyField)]
		public string conname
		{
			get
			{
				return this._conname;
			}
			set
			{
				this._conname = value;
			}
		}
		[FieldType(FenveRex.Core.FieldType.KeyField)]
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
		[FieldType(FenveRex.Core.FieldType.CommonField)]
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
		[FieldType(FenveRex.Core.FieldType.CommonField)]
		public string conop
		{
			get
			{
				return this._conop;
			}
			set
			{
				this._conop = value;
			}
		}
		
        [FieldType(FenveRex.Core.FieldType.CommonField)]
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
        [FieldType(FenveRex.Core.FieldType.CommonField)]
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
        [FieldType(FenveRex.Core.FieldType.CommonField)]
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
        [FieldType(FenveRex.Core.FieldType.CommonField)]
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
        [FieldType(FenveRex.Core.FieldType.CommonField)]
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
        [FieldType(FenveRex.Core.FieldType.CommonField)]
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
	}
}
