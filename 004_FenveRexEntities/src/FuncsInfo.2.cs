using System;
using System.Runtime.CompilerServices;
using Hishop.Components.Validation;

namespace FenveRex.Entities
{
	/// <summary>
	/// Menu function row. name is the key field, and id is marked only as a common field.
	/// </summary>
	[TableName("sys_funcs"), Serializable]
	public class FuncsInfo
	{
        private string _name;

        private string _disp;

        private string _window;

        private string _wtype;

        private string _pname;

        private string _ord;

        private string _bmp;

        private string _microhelp;

        private string _rpname;

        private string _rfname;

        private string _shoptype;

        private string _params;

        public FuncsInfo()
		{

		}

        /// <summary>
        /// com_id carries no FieldType attribute.
        /// </summary>
        public int com_id { get; set; }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public int id { get; set; }

        [FieldType(FenveRex.Core.FieldType.KeyField)]
        public string name
        {
            get {
                return _name; }
           
            set
            {
                _name = value;
            }
        }
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string disp
        {
            get
            {
                return _disp;
            }

            set
            {
                _disp = value;
            }
        }

        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string window
        {
            get
            {
                return _window;
            }

            set
            {
                _window = value;
            }
        }
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string wtype
        {
            get
            {
                return _wtype;
            }

            set
            {
                _wtype = value;
            }
        }
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string pname
        {
            get
            {
                return _pname;
            }

            set
            {
                _pname = value;
            }
        }
        /// <summary>
        /// ord is a string, so ordering by it is textual: "10" comes before "9".
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string ord
        {
            get
            {
                return _ord;
            }

            set
            {
                _ord = value;
            }
        }
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string microhelp
        {
            get
            {
                return _microhelp;
            }

            set
            {
                _microhelp = value;
            }
        }
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string shoptype
        {
            get
            {
                return _shoptype;
            }

            set
            {
                _shoptype = value;
            }
        }
        /// <summary>
        /// Lower-case params is a C# keyword, so this is the one capitalised member name.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string Params
        {
            get
            {
                return _params;
            }

            set
            {
                _params = value;
            }
        }
        /// <summary>
        /// funcdetail is an auto-property, with no backing field among those declared above.
        /// </summary>
        [FieldType(FenveRex.Core.FieldType.CommonField)]
        public string funcdetail { get; set; }
        
    }
}
