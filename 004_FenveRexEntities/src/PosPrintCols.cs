/*
 * Describes one receipt print column: sort order, display caption, column name, print flag and
 * print length. Each value sits in a private field behind a lower-case property. The class is
 * marked Serializable for .NET serialization.
 */
using System;
using System.Runtime.CompilerServices;
using FenveRex.Entities;
namespace FenveRex.Entities
{
    [Serializable]
    public class PosPrintCols
    {
        private int _sortid;
        /// <summary>
        /// coldisp and colname start as empty strings rather than null, and isprint starts as the
        /// string "0".
        /// </summary>
        private string _coldisp = "";
        private string _colname = "";
        private string _isprint = "0";
        private int _plen;
        public int sortid
        {
            get { return this._sortid; }
            set { this._sortid = value; }
            
        }
        public string coldisp
        {
            get { return this._coldisp; }
            set { this._coldisp = value; }
            
        }
        public string colname
        {
            get { return this._colname; }
            set { this._colname = value; }
        }
        public string isprint
        {
            get { return this._isprint; }
            set { this._isprint = value; }
        }
        public int plen
        {
            get { return this._plen; }
            set { this._plen = value; }
        }

    }
}
