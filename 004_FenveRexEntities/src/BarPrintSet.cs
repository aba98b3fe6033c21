/*
 * Keeps barcode printer and label settings: the printer, print type and port, three barcode type
 * names, darkness, speed, narrow and wide values, label size and gaps, column count, bar height,
 * rotation, two on/off switches and the name layout values. It is serializable and does no
 * validation. Every private field except _printer has an initializer, so a new instance is
 * complete except for printer and fonttype, which read null.
 */
using System;

namespace FenveRex.Entities
{
    /// <summary>
    /// 条码打印设置
    /// </summary>
    [Serializable()]
    public class BarPrintSet
    {

        private string _printer;
        /// <summary>
        /// Starts as an empty string rather than null, so printtype reads non-null unless null is
        /// assigned.
        /// </summary>
        private string _printtype = "";
        /// <summary>
        /// LPT1 is the default parallel-port device name; the setter accepts any string and checks
        /// nothing.
        /// </summary>
        private string _port = "LPT1";
        /// <summary>
        /// The three barcode type names stay plain strings, EAN13, EAN8 and CODE128 by default, and
        /// no list of allowed symbologies is enforced here.
        /// </summary>
        private string _bar13 = "EAN13";
        private string _bar8 = "EAN8";
        private string _barqt = "CODE128";
        /// <summary>
        /// Every int setting here is stored as given with no range check, so zero or negative
        /// values pass through to whatever reads them.
        /// </summary>
        private int _darkness = 10;
        private int _speed = 5;
        private int _narrow = 2;
        private int _wide = 2;
        /// <summary>
        /// Label height, width and gap carry no unit in this class, and nothing here converts or
        /// relates them; changing one does not adjust another.
        /// </summary>
        private int _labelheight = 320;
        private int _labelwidth = 250;
        private int _labelgap = 20;
        private int _colgap = 20;
        private int _cols = 3;
        private int _barheight = 50;
        /// <summary>
        /// Rotation is held as text, not a number, so no parsing happens here.
        /// </summary>
        private string _rotation = "0";
        /// <summary>
        /// Both switches default to true, so a new settings object has them on until they are
        /// cleared.
        /// </summary>
        private bool _feedline = true;
        private bool _isprintdigit = true;
        /// <summary>
        /// The four name settings are independent: setting namerows to 1 does not clear namelen2 or
        /// namesep, which keep their own values.
        /// </summary>
        private int _namerows = 1;
        private int _namelen1 = 20;
        private int _namelen2 = 20;
        private int _namesep = 50;

        /// <summary>
        /// The empty constructor adds nothing; all defaults come from the field initializers above.
        /// </summary>
        public BarPrintSet() { }

        /// <summary>
        /// The only auto-property here; unlike the other settings it has no separate private field.
        /// </summary>
        public string fonttype { get; set; }
        public int namesep
        {
            get
            {

                return _namesep;
            }
            set
            {
                this._namesep = value;
            }
        }
        public int namerows
        {
            get
            {

                return _namerows;
            }
            set
            {
                this._namerows = value;
            }
        }
        public int namelen1
        {
            get
            {

                return _namelen1;
            }
            set
            {
                this._namelen1 = value;
            }
        }
        public int namelen2
        {
            get
            {

                return _namelen2;
            }
            set
            {
                this._namelen2 = value;
            }
        }
        public string printer
        {
            get
            {

                return _printer;
            }
            set
            {
                this._printer = value;
            }


        }
        public bool isprintdigit
        {
            get
            {

                return _isprintdigit;
            }
            set
            {
                this._isprintdigit = value;
            }
        }

        public string printtype
        {
            get
            {

                return _printtype;
            }
            set
            {
                this._printtype = value;
            }
        }
        public string port
        {
            get
            {

                return _port;
            }
            set
            {
                this._port = value;
            }
        }
        public string bar13
        {
            get
            {

                return _bar13;
            }
            set
            {
                this._bar13 = value;
            }
        }
        public string bar8
        {
            get
            {

                return _bar8;
            }
            set
            {
                this._bar8 = value;
            }
        }
        public string barqt
        {
            get
            {

                return _barqt;
            }
            set
            {
                this._barqt = value;
            }
        }

        public int narrow
        {
            get
            {

                return _narrow;
            }
            set
            {
                this._narrow = value;
            }
        }

        public int wide
        {
            get
            {

                return _wide;
            }
            set
            {
                this._wide = value;
            }
        }
        public int darkness
        {
            get
            {

                return _darkness;
            }
            set
            {
                this._darkness = value;
            }
        }
        public int speed
        {
            get
            {

                return _speed;
            }
            set
            {
                this._speed = value;
            }
        }
        public int labelwidth
        {
            get
            {

                return _labelwidth;
            }
            set
            {
                this._labelwidth = value;
            }
        }
        public int labelheight
        {
            get
            {

                return _labelheight;
            }
            set
            {
                this._labelheight = value;
            }
        }

        public int labelgap
        {
            get
            {

                return _labelgap;
            }
            set
            {
                this._labelgap = value;
            }
        }

        public int colgap
        {
            get
            {

                return _colgap;
            }
            set
            {
                this._colgap = value;
            }
        }
        public int cols
        {
            get
            {

                return _cols;
            }
            set
            {
                this._cols = value;
            }
        }
        public int barheight
        {
            get
            {

                return _barheight;
            }
            set
            {
                this._barheight = value;
            }
        }





        public string rotation
        {
            get
            {

                return _rotation;
            }
            set
            {
                this._rotation = value;
            }
        }
        public bool feedline
        {
            get
            {

                return _feedline;
            }
            set
            {
                this._feedline = value;
            }
        }

    }
}
