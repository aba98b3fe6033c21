/*
 * Holds one serializable filter condition made of five strings: column name, operator, value,
 * database type and logical operator. The five-argument constructor takes them in exactly that
 * order, and the empty one leaves every property null.
 */
using System;

namespace FenveRex.Entities
{
    /// <summary>
    /// 过滤条件
    /// </summary>
    [Serializable()]
    public class FilterInfo
    {
        public FilterInfo()
        {        
        }
        public FilterInfo(string _colname, string _op,string _value,string _dbtype,string _logicop)
        {
            this.colname = _colname;
            this.op = _op;
            this.value = _value;
            this.logicop = _logicop;
            this.dbtype = _dbtype;
        
        
        }

        public string colname { get; set; }
        public string op { get; set; }
        public string value { get; set; }
        public string dbtype { get; set; }
        public string logicop { get; set; }
    
    }//类
}//命名空间
