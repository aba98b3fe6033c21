/*
 * Describes one column of the receipt print layout: its display name, column name, whether it
 * prints, its length and its sort position. The class is serializable, and its string fields are
 * initialized so they stay non-null until a caller assigns null.
 */
namespace FenveRex.Entities
{
    using System;
    /// <summary>
    /// 收银单打印配置的表格
    /// </summary>    
    [Serializable]
    public class PosPrintCols
    {
        #region Model
        private int _plen;
        private int _sortid;
        /// <summary>
        /// isprint is text that defaults to "0"; plen and sortid start at 0.
        /// </summary>
        private string _isprint="0";
        private string _colname="";
        private string _coldisp="";
        /// <summary>
        /// 排序号
        /// </summary>
        public int sortid
        {
            set { _sortid = value; }
            get { return _sortid; }
        }
        /// <summary>
        /// 中文列名
        /// </summary>
        public string coldisp
        {
            set { _coldisp = value; }
            get { return _coldisp; }
        }
        /// <summary>
        /// 列名
        /// </summary>
        public string colname
        {
            set { _colname = value; }
            get { return _colname; }
        }
        /// <summary>
        /// 是否打印
        /// </summary>
        public string isprint
        {
            set { _isprint = value; }
            get { return _isprint; }
        }
        /// <summary>
        /// 长度
        /// </summary>
        public int plen
        {
            set { _plen = value; }
            get { return _plen; }
        }
        #endregion Model
    }
}
