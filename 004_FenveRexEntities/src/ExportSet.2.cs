namespace FenveRex.Entities
{
    /// <summary>
    /// Export column setting with no table or field attributes. export defaults to "1", collen and
    /// ord to 0, and colname and coldisp to null.
    /// </summary>
    public class ExportSet
    {

        //导出配置表
        public ExportSet()
        {

        }

        private string _export = "1";
        private string _colname;
        private string _coldisp;
        private int _collen;
        private int _ord;

        public string export
        {
            get { return _export; }
            set { _export = value; }
        }
        public string colname
        {
            get { return _colname; }
            set { _colname = value; }
        }
        public string coldisp
        {
            get { return _coldisp; }
            set { _coldisp = value; }
        }
        public int collen
        {
            get { return _collen; }
            set { _collen = value; }
        }
        public int ord
        {
            get { return _ord; }
            set { _ord = value;}
        }

    }
}
