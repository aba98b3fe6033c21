/*
 * Holds one column's export settings as plain wrappers over private fields, with no TableName,
 * FieldType or Serializable attributes.
 */
using System.Xml.Serialization;

namespace FenveRex.Entities
{
   public class ExportSet
    {
        public ExportSet()
        { }
        #region Model

        /// <summary>
        /// export defaults to the string "1" rather than a bool, so any check of it compares text.
        /// collen and ord default to 0, and colname and coldisp default to null.
        /// </summary>
        private string _export = "1";
        private string _colname;
        private string _coldisp;
        private int _collen;
        private int _ord;

        /// <summary>
        /// 描述
        /// </summary>
        public string export
        {
            set { _export = value; }
            get { return _export; }
        }
        /// <summary>
        /// 描述
        /// </summary>
        public string colname
        {
            set { _colname = value; }
            get { return _colname; }
        }
        /// <summary>
        /// 描述
        /// </summary>
        public string coldisp
        {
            set { _coldisp = value; }
            get { return _coldisp; }
        }
        /// <summary>
        /// 描述
        /// </summary>
        public int collen
        {
            set { _collen = value; }
            get { return _collen; }
        }
        /// <summary>
        /// 描述
        /// </summary>
        public int ord
        {
            set { _ord = value; }
            get { return _ord; }
        }
        #endregion Model

    }
    
}
