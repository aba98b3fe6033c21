/*
 * Holds one sys_conset setting as get/set pairs over private backing fields, with no logic beyond
 * field defaults and one shortcut constructor. conname and colname are the two properties tagged
 * FieldType.KeyField, and every other mapped property is CommonField except com_id, which has no
 * FieldType attribute at all. Nothing validates values, so any string is accepted for conop,
 * datatype, tag or editstyle, and callers must agree on the spellings they use.
 */
using System;
using System.Xml.Serialization;
namespace FenveRex.Entities
{
    [Serializable]
    [TableName("sys_conset")]
    public class ConSetInfo
    {
        public ConSetInfo() { }


        /// <summary>
        /// Fills only dbname, conop, colvalue and datatype. The key properties conname and colname
        /// stay null and com_id stays 0, so they must be set before the object can identify a row.
        /// Unless datatype is passed, this constructor stores lower-case "string", whereas the
        /// parameterless constructor leaves the initializer's "String".
        /// </summary>
        public ConSetInfo(string dbname, string conop, string colvalue, string datatype = "string")
        {
            _dbname = dbname;
            _conop = conop;
            _datatype = datatype;
            _colvalue = colvalue;
        }

        #region Model
        private int _com_id;
        private string _colvalue;
        private string _conname;
        private string _colname;
        private string _coldisp;
        /// <summary>
        /// Field initializers run before either constructor body, so tag and hitinfo start as ""
        /// rather than null in both cases. conop's "=" and datatype's "String" survive only the
        /// parameterless constructor, because the four-argument one overwrites them.
        /// </summary>
        private string _conop = "=";
        private string _dwtname;
        private string _dbname;
        private string _editstyle;
        private string _tag="";
        private string _datatype="String";
        private string _hitinfo="";
        /// <summary>
        /// 商家
        /// </summary>
        public int com_id
        {
            set { _com_id = value; }
            get { return _com_id; }
        }
        /// <summary>
        /// 描述
        /// </summary>
        public string colvalue
        {
            set { _colvalue = value; }
            get { return _colvalue; }
        }

        /// <summary>
        /// 描述
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public string conname
        {
            set { _conname = value; }
            get { return _conname; }
        }
        /// <summary>
        /// 描述
        /// </summary>
        [FieldType(FieldType.KeyField)]
        public string colname
        {
            set { _colname = value; }
            get { return _colname; }
        }
        /// <summary>
        /// 描述
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string coldisp
        {
            set { _coldisp = value; }
            get { return _coldisp; }
        }
        /// <summary>
        /// 描述
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string conop
        {
            set { _conop = value; }
            get { return _conop; }
        }
        /// <summary>
        /// 描述
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string dwtname
        {
            set { _dwtname = value; }
            get { return _dwtname; }
        }
        /// <summary>
        /// 描述
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string dbname
        {
            set { _dbname = value; }
            get { return _dbname; }
        }
        /// <summary>
        /// 编辑状态
        /// </summary>
        [FieldType(FieldType.CommonField)]
        public string editstyle
        {
            set { _editstyle = value; }
            get { return _editstyle; }
        }
        ///tag:-,HideCenter='',ShowCenter=''   FormatText('yyyy-MM-dd HH:mm:ss.ms',datetime),YesOrNo,GoodsPic(),String,Edit=~0/~1,GoodsPickListStat
        [FieldType(FieldType.CommonField)]
        public string tag
        {
            set { _tag = value; }
            get { return _tag; }
        }
        [FieldType(FieldType.CommonField)]
        public string datatype
        {
            set { _datatype = value; }
            get { return _datatype; }
        }
        ///hiteditvalue  box 里面的显示value
        [FieldType(FieldType.CommonField)]
        public string hitinfo
        {
            set { _hitinfo = value; }
            get { return _hitinfo; }
        }
        #endregion Model

    }
}
