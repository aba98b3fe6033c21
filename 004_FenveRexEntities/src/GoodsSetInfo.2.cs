/*
 * Holds goods-module settings as public properties over private fields, and the field initializers
 * give a new instance its defaults. The category layout is kept in two forms. The catset property
 * holds it as JSON text, and that text is what gets serialized. The catSetInfo property is a
 * CatSetInfo view that parses that text on every read and writes it back on every set. The other
 * members are plain pass-throughs with no validation, so any value, including zero or negative
 * counts, is stored as given.
 */
namespace FenveRex.Entities
{
    using Newtonsoft.Json;
    using System;

    [Serializable]
    public class GoodsSetInfo
    {
        /// <summary>
        /// These initial values are what a newly constructed instance reports, and Newtonsoft.Json
        /// deserialization leaves a field at its initial value when the matching property is absent
        /// from the input. Several flags default to true, so a missing flag does not read as false.
        /// </summary>
        private bool _dupbar = false;
        private bool _isquerydict = false;
        private bool _isnewtask = true;
        private bool _ismodifytask = true;
        private bool _isadjusttask = true;
        private bool _retailprice;
        private bool _isdupname = true;
        /// <summary>
        /// _createnomethod, _retailpriceinput, _memberpriceinput and _weightno hold their settings
        /// as text such as "1", not as numbers, so they compare as strings.
        /// </summary>
        private string _createnomethod = "1";
        private int _newgoodsdays = 30;
        /// <summary>
        /// _nos, _custnos and _vendornos are int settings defaulting to 4, 3 and 3; nothing in this
        /// class limits their range.
        /// </summary>
        private int _nos = 4;
        /// <summary>
        /// _startbarbit keeps "22" as a string, so its leading characters and its length are
        /// preserved exactly; nothing in this class parses it.
        /// </summary>
        private string _startbarbit = "22";
        private string _retailpriceinput = "1";
        private string _memberpriceinput = "1";
        /// <summary>
        /// The M suffix makes 0.95 and 0.15 exact decimal values rather than rounded binary
        /// doubles.
        /// </summary>
        private decimal _memberper = 0.95M;
        private decimal _retailpratio = 0.15M;
        /// <summary>
        /// _weightamt is free text; nothing in this class checks or parses its format.
        /// </summary>
        private string _weightamt = "0.分";
        private bool _isvendor = false;
        private string _weightno = "1";
        private bool _isretrieve = true;
        private bool _ispriceeditable = true;
        private bool _ismsgpack = true;
        private bool _isdispstoped = false;
        private CatSetInfo _catset;
        private bool _isautocustno = true;
        private bool _isautovendorno = true;
        private int _custnos = 3;
        private int _vendornos = 3;

        /// <summary>
        /// JSON text of the category layout; this is the form that is persisted, and a null or
        /// empty value makes catSetInfo fall back to its default layout.
        /// </summary>
        public string catset { get; set; }

        /// <summary>
        /// JsonIgnore keeps this computed view out of Newtonsoft.Json output, so a serialized
        /// GoodsSetInfo carries the layout only once, as the catset string.
        /// </summary>
        [JsonIgnore]
        public CatSetInfo catSetInfo
        {
            get
            {
                // A null or empty catset yields a default three-level layout: a settings record
                // saved without catset reads back as levels = 3 with nos = {2, 2, 2}.
                if (string.IsNullOrEmpty(this.catset))
                {
                    CatSetInfo info = new CatSetInfo();
                    info.levels = 3;
                    info.nos = new int[] { 2, 2, 2 };
                    return info;
                }
                // Each read parses catset anew and returns a new object, so edits to a returned
                // CatSetInfo are lost unless it is assigned back through the setter. Text that is
                // not valid JSON makes this throw a JsonException.
                return JsonConvert.DeserializeObject<CatSetInfo>(this.catset);
            }
            set
            {
                // Stores the value in _catset and writes it to catset as JSON, so the getter
                // returns it.
                this._catset = value;
                // Assigning null stores null in catset, so the next read returns the default
                // three-level layout rather than null.
                this.catset = value == null ? null : JsonConvert.SerializeObject(value);
            }
        }

        public bool isquerydict
        {
            get
            {
                return this._isquerydict;
            }
            set
            {
                this._isquerydict = value;
            }
        }

        public bool isnewtask
        {
            get
            {
                return this._isnewtask;
            }
            set
            {
                this._isnewtask = value;
            }
        }

        public bool ismodifytask
        {
            get
            {
                return this._ismodifytask;
            }
            set
            {
                this._ismodifytask = value;
            }
        }

        public bool isadjusttask
        {
            get
            {
                return this._isadjusttask;
            }
            set
            {
                // The setter stores the assigned value.
                this._isadjusttask = value;
            }
        }

        public bool retailprice
        {
            get
            {
                return this._retailprice;
            }
            set
            {
                this._retailprice = value;
            }
        }

        public bool isdupname
        {
            get
            {
                return this._isdupname;
            }
            set
            {
                this._isdupname = value;
            }
        }

        public string createnomethod
        {
            get
            {
                return this._createnomethod;
            }
            set
            {
                this._createnomethod = value;
            }
        }

        public int newgoodsdays
        {
            get
            {
                return this._newgoodsdays;
            }
            set
            {
                this._newgoodsdays = value;
            }
        }

        public int nos
        {
            get
            {
                return this._nos;
            }
            set
            {
                this._nos = value;
            }
        }

        public string startbarbit
        {
            get
            {
                return this._startbarbit;
            }
            set
            {
                this._startbarbit = value;
            }
        }

        public bool dupbar
        {
            get
            {
                return this._dupbar;
            }
            set
            {
                this._dupbar = value;
            }
        }

        public string retailpriceinput
        {
            get
            {
                return this._retailpriceinput;
            }
            set
            {
                this._retailpriceinput = value;
            }
        }

        public string memberpriceinput
        {
            get
            {
                return this._memberpriceinput;
            }
            set
            {
                this._memberpriceinput = value;
            }
        }

        public decimal memberper
        {
            get
            {
                return this._memberper;
            }
            set
            {
                this._memberper = value;
            }
        }

        public decimal retailpratio
        {
            get
            {
                return this._retailpratio;
            }
            set
            {
                this._retailpratio = value;
            }
        }

        /// <summary>
        /// weight_unit and the auto-properties further down have no initializer, so they start as
        /// null or false, unlike the field-backed settings, several of which start true.
        /// </summary>
        public string weight_unit { get; set; }

        public string weightamt
        {
            get
            {
                return this._weightamt;
            }
            set
            {
                this._weightamt = value;
            }
        }

        public bool isvendor
        {
            get
            {
                return this._isvendor;
            }
            set
            {
                this._isvendor = value;
            }
        }

        public string weightno
        {
            get
            {
                return this._weightno;
            }
            set
            {
                this._weightno = value;
            }
        }

        public bool isretrieve
        {
            get
            {
                return this._isretrieve;
            }
            set
            {
                this._isretrieve = value;
            }
        }

        public bool ispriceeditable
        {
            get
            {
                return this._ispriceeditable;
            }
            set
            {
                this._ispriceeditable = value;
            }
        }

        public bool ismsgpack
        {
            get
            {
                return this._ismsgpack;
            }
            set
            {
                this._ismsgpack = value;
            }
        }

        public string dzmid { get; set; }

        public bool isop_del { get; set; }

        public bool isop_stop { get; set; }

        public bool isxs_all { get; set; }

        public bool isfinalcat { get; set; }

        public bool isdispstoped
        {
            get
            {
                return this._isdispstoped;
            }
            set
            {
                this._isdispstoped = value;
            }
        }

        public bool isautocustno
        {
            get
            {
                return this._isautocustno;
            }
            set
            {
                this._isautocustno = value;
            }
        }

        public bool isautovendorno
        {
            get
            {
                return this._isautovendorno;
            }
            set
            {
                this._isautovendorno = value;
            }
        }

        public int custnos
        {
            get
            {
                return this._custnos;
            }
            set
            {
                this._custnos = value;
            }
        }

        public int vendornos
        {
            get
            {
                return this._vendornos;
            }
            set
            {
                this._vendornos = value;
            }
        }

        /// <summary>
        /// isnamequery, goodsvnos and storeinput also start at false or 0; any other starting value
        /// has to come from whatever fills the object.
        /// </summary>
        public bool isnamequery { get; set; }

        public int goodsvnos { get; set; }

        public bool storeinput { get; set; }
    }
}
