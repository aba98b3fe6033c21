/*
 * Carries one column queued for barcode label printing: its name, display text and value, a data
 * type, the istitle and isselected marks, and the px, py, fsize, weight, italic and underline
 * numbers. The class is serializable and does no validation. Apart from the auto-property istitle,
 * each property just reads and writes its own private field.
 */
using System;

namespace FenveRex.Entities
{
      /// <summary>
    /// 把打印的数据加入列队,用于条码打印
    /// </summary>
    [Serializable()]
    public class BarPrintCols
    {

       
        /// <summary>
        /// Starts as the string "1", so a new column reads as selected until isselected is set; the
        /// flag is text, not a bool, so readers must compare strings.
        /// </summary>
        private string _isselected="1";
        private string _datatype;
        private string _colname;
        private string _coldisp;
        /// <summary>
        /// The numeric layout and style values all default to 0 and take any int, including
        /// negatives, with no range check.
        /// </summary>
        private int _px;
        private int _py;
        private int _fsize;
        private int _weight;
        private int _italic;
        private int _underline;
        /// <summary>
        /// colvalue starts null, as do datatype, colname and coldisp, since none of them has an
        /// initializer.
        /// </summary>
        private string _colvalue;
        public BarPrintCols() { }

        /// <summary>
        /// istitle has no backing field or initializer, so it reads null until assigned.
        /// </summary>
        public string istitle { get; set; }
        public string isselected
        {
            get
            {
                return _isselected;
            }
            set
            {
                this._isselected = value;
            }


        }
        public string datatype
        {
            get
            {
                return _datatype;
            }
            set
            {
                this._datatype = value;
            }
        }
        public string colname
        {
            get
            {

                return _colname;
            }
            set
            {
                this._colname = value;
            }
        }
        public string coldisp
        {
            get
            {

                return _coldisp;
            }
            set
            {
                this._coldisp = value;
            }
        }
        public int px
        {
            get
            {

                return _px;
            }
            set
            {
                this._px = value;
            }
        }
        public int py
        {
            get
            {

                return _py;
            }
            set
            {
                this._py = value;
            }
        }
        public int fsize
        {
            get
            {

                return _fsize;
            }
            set
            {
                this._fsize = value;
            }
        }

        public int weight
        {
            get
            {

                return _weight;
            }
            set
            {
                this._weight = value;
            }
        }
        public int italic
        {
            get
            {

                return _italic;
            }
            set
            {
                this._italic = value;
            }
        }

        public int underline
        {
            get
            {

                return _underline;
            }
            set
            {
                this._underline = value;
            }
        }
        public string colvalue
        {
            get
            {

                return _colvalue;
            }
            set
            {
                this._colvalue = value;
            }
        }

    }
}
