/*
 * Describes one menu entry stored in the sys_funcs table. Each mapped property carries a FieldType
 * attribute. Only name is tagged as the key, and every other mapped property is tagged as a common
 * field. Each property reads and writes its own private backing field and does no checking, so
 * null or empty values pass through unchanged.
 */
using System;

namespace FenveRex.Entities
{
    /// <summary>
    /// 菜单对象
    /// </summary>
    [TableName("sys_funcs")]
    [Serializable]
    public class FuncsInfo
    {
        /// <summary>
        /// com_id has no FieldType attribute, so it is left out of the tags that the other
        /// properties carry.
        /// </summary>
        public int com_id { get; set; }

        /// <summary>
        /// id is tagged only as a common field. It carries neither the key nor the increment tag,
        /// unlike the id fields of other records.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public int id { get; set; }

        private string _name;
        /// <summary>
        /// name is the only property tagged as a key, so it is the value that identifies a menu
        /// row.
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        private string _disp;
        [FieldType(FieldType.CommonField)]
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

        private string _window;
        [FieldType(FieldType.CommonField)]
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

        private string _wtype;
        [FieldType(FieldType.CommonField)]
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


        private string _pname;
        [FieldType(FieldType.CommonField)]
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

        private string _ord;
        [FieldType(FieldType.CommonField)]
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

        private string _bmp;

        private string _microhelp;
        [FieldType(FieldType.CommonField)]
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

        private string _rpname;

        private string _rfname;

        private string _shoptype;
        [FieldType(FieldType.CommonField)]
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

        private string _params;
        [FieldType(FieldType.CommonField)]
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
        /// funcdetail is an auto-property tagged as a common field, so it stays null until it is
        /// set.
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string funcdetail { get; set; }

    }
}
