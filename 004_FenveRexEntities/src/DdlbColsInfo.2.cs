using System;
using System.Runtime.CompilerServices;
using Hishop.Components.Validation;

namespace FenveRex.Entities
{
	[TableName("sys_ddlbcols"), Serializable]
	public class DdlbColsInfo
	{
	    /// <summary>
	    /// All text fields start null; nothing here defaults them to empty strings.
	    /// </summary>
	    private string _tname;
	    private string _colname;
	    private string _coldisp;
	    private string _colvalue;
	    private string _remark;
		public DdlbColsInfo()
		{
		}

	    /// <summary>
	    /// com_id carries no FieldType attribute.
	    /// </summary>
	    public int com_id { get; set; }

	    /// <summary>
	    /// Unlike DddwColsInfo.id, this id is marked as an increment field as well as the key.
	    /// </summary>
	    [FieldType(FenveRex.Core.FieldType.IncrementField), FieldType(FenveRex.Core.FieldType.KeyField)]
	    public int id { get; set; }

	    [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string tname
        {
            get { return _tname; }
            set { _tname = value; }
        }
	    [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string colname
        {
            get { return _colname; }
            set { _colname = value; }
        }
	    [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string coldisp
        {
            get { return _coldisp; }
            set { _coldisp = value; }
        }
	    [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string colvalue
        {
            get { return _colvalue; }
            set { _colvalue = value; }
        }
	    [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
	}
}
