using System;
using System.Runtime.CompilerServices;
using Hishop.Components.Validation;

namespace FenveRex.Entities
{
	[TableName("sys_dddwcols"), Serializable]
	public class DddwColsInfo
	{
		public DddwColsInfo()
		{
		}

	    public int com_id { get; set; }

	    [FieldType(FenveRex.Core.FieldType.KeyField)]
	    public int id { get; set; }

	    /// <summary>
	    /// colname is marked both as a common field and as a unique number, while id alone is the
	    /// key field.
	    /// </summary>
	    [FieldType(FenveRex.Core.FieldType.CommonField), FieldType(FenveRex.Core.FieldType.UniqueNoField)]
        public string colname { get; set; }

	    [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string tname { get; set; }


        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string datacol { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string dispcol { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string dddwcols { get; set; }

        /// <summary>
        /// colno is a string, so any numeric use needs parsing first.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string colno { get; set; }
	}
}
