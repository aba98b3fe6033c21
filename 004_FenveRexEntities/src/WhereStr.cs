/*
 * Turns lists of ConSetInfo conditions into SQL WHERE text. GetSingleCon, GetAllCon and
 * GetEmptyDataCon each wrap one condition in a new list. GetWhereStr and GetWhereStr_ORA then walk
 * such a list and append a clause for each condition that has a value to text that starts as "1=1
 * ". Each condition's datatype picks the clause form: dec and int values are checked by CheckNum,
 * and date and datetime values are parsed and reformatted. Anything else becomes a quoted literal,
 * with like patterns widened and in-lists rebuilt by InList. The two builders differ only in their
 * date branch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


namespace FenveRex.Entities
{
    /// <summary>
    /// 所有acticon查询条件分析类
    /// </summary>
    public class WhereStr
    {
        /// <summary>
        /// datatype defaults to "string", which matches none of the builders' typed cases, so such
        /// a condition is written as a quoted text comparison.
        /// </summary>
        public static IList<ConSetInfo> GetSingleCon(string colname,string op,string value,string datatype="string")
        {
            ConSetInfo coninfo;
            
            coninfo = new ConSetInfo(colname, op, value,datatype);

            IList<ConSetInfo> conlist = new List<ConSetInfo>();
            conlist.Add(coninfo);
            return conlist;
        
        }//方法
        /// <summary>
        /// The condition pairs the literal 1 with "=" and 1, typed int. That comparison holds for
        /// every row, so the list works as a match-all filter.
        /// </summary>
        public static IList<ConSetInfo> GetAllCon()
        {
            ConSetInfo coninfo;

            coninfo = new ConSetInfo("1","=", "1","int");

            IList<ConSetInfo> conlist = new List<ConSetInfo>();
            conlist.Add(coninfo);
            return conlist;

        }//方法


        /// <summary>
        /// Same shape as GetAllCon but compares 1 with 0, which no row satisfies, so a query
        /// filtered by it returns no rows.
        /// </summary>
        public static IList<ConSetInfo> GetEmptyDataCon()
        {
            ConSetInfo coninfo;

            coninfo = new ConSetInfo("1", "=", "0", "int");

            IList<ConSetInfo> conlist = new List<ConSetInfo>();
            conlist.Add(coninfo);
            return conlist;

        }//方法

        /// <summary>
        /// Validates numeric condition text and returns it unchanged. It throws ArgumentException
        /// if the text does not parse as a decimal under the invariant culture with Float styles:
        /// "12.5", " -3e2 " and "7" pass, while "1,000", "abc" and an empty string throw. A null
        /// value or op fails with NullReferenceException.
        /// </summary>
        private static string CheckNum(string value, string op)
        {
            string lop = op.ToLower();
            // The in and not in test ignores case. The list loses its outer brackets, is split on
            // commas and each item is checked alone, then the original text is returned. So "(1,
            // 2,3)" is emitted as written, while "(1,a)", "(1,,2)" or "()" throw because an item
            // is not a number.
            if (lop == "in" || lop == "not in")
            {
                foreach (string item in value.Trim().TrimStart('(').TrimEnd(')').Split(',')) CheckNum(item, "=");
                return value;
            }
            decimal d;
            if (!decimal.TryParse(value.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
                throw new ArgumentException("数值条件格式不正确: " + value);
            return value;
        }

        // An in-list such as "('a',b)" is written again item by item, each quoted, so no item can end its quotes.
        private static string InList(string value)
        {
            // Trace for (a, 'b',O''Neil): items are trimmed, outer quotes removed, doubled quotes
            // collapsed and then every quote doubled, giving ('a','b','O''Neil'). Numbers are
            // quoted too, so (1,2) becomes ('1','2'), and an empty list () becomes ('').
            return "(" + string.Join(",", value.Trim().TrimStart('(').TrimEnd(')').Split(',').Select(v => "'" + v.Trim().Trim('\'', '"').Replace("''", "'").Replace("'", "''") + "'")) + ")";
        }

        /// <summary>
        /// The text always starts as "1=1 ", so each clause can begin with "and" and a null or
        /// empty list returns just "1=1 ". A bad number from CheckNum or an unparseable date aborts
        /// the whole call with an exception instead of skipping that condition.
        /// </summary>
        public static string GetWhereStr(IList<ConSetInfo> conlist)
        {
            StringBuilder wherestr = new StringBuilder();
            wherestr.Append("1=1 ");
            if (conlist != null && conlist.Count > 0)
            {

             
                // A condition is skipped when its dbname is "params" or its value is null or
                // empty; only the rest add text.
                foreach(ConSetInfo info in conlist)
                {
                    //动态传参忽略,其他一般控件输出调用
                    if (info.dbname == "params") continue;
                    string colvalue = info.colvalue;
                    if (!string.IsNullOrEmpty(colvalue))
                    {
                        // Quotes are stripped from every value except in-lists, so O'Neil is
                        // compared as ONeil. In-list text keeps its quotes because CheckNum
                        // returns it as written and InList redoes the quoting itself.
                        if (info.conop.ToLower() != "in" && info.conop.ToLower() != "not in")
                        {
                            colvalue = colvalue.Replace("'", "");
                            colvalue = colvalue.Replace("\"", "");
                        }

                        // Only the exact lowercase names dec, int, date and datetime are matched;
                        // any other datatype, including null or "string", goes to the default text
                        // branch.
                        switch (info.datatype)
                        {
                            #region dec
                            // dec has no code of its own and falls into int, so both are checked
                            // by decimal parsing.
                            case "dec":
                            #endregion
                            #region int
                            case "int":
                                {
                                    // When dbname and conop each hold two or more comma-separated
                                    // parts, they form an OR group matched by position. Otherwise
                                    // the whole condition is one comparison, e.g. " and qty >= 5 "
                                    // or, for in, " and id in (1,2) ".
                                    string[] numnames = info.dbname.Split(',');
                                    string[] numops = info.conop.Split(',');
                                    if (numnames.Length < 2 || numops.Length < 2)
                                    {
                                        wherestr.Append(" and " + info.dbname + " " + info.conop + " " + CheckNum(colvalue, info.conop) + " ");
                                    }
                                    else
                                    {
                                        // Parts are paired by index, so conop and the value need
                                        // at least as many parts as dbname, or indexing throws
                                        // IndexOutOfRangeException; surplus parts are ignored. For
                                        // example, dbname "qty,price", conop ">=,<" and value
                                        // "5,10" give "and (qty >= 5  or price < 10 )".
                                        string[] numvalues = colvalue.Split(',');
                                        int n = 0;
                                        string numwhere = "";
                                        foreach (string numname in numnames)
                                        {
                                            if (n > 0)
                                                numwhere = numwhere + " or " + numname + " " + numops[n] + " " + CheckNum(numvalues[n], numops[n]) + " ";
                                            else
                                                numwhere = numwhere + numname + " " + numops[n] + " " + CheckNum(numvalues[n], numops[n]) + " ";
                                            n++;
                                        }

                                        if (numwhere.Length > 0)
                                            wherestr.Append("and (" + numwhere + ")");
                                    }
                                }
                                break;
                            #endregion
                            #region date
                            // The value is cut to its day, yyyy-MM-dd, and compared as a quoted
                            // literal. For "<=" the day is moved on by one and the operator
                            // becomes "<", so times later on the end day are not cut off at its
                            // start.
                            case "date":
                                DateTime dt;
                                // DateTime.Parse reads the raw info.colvalue, not the
                                // quote-stripped copy, in the current culture, and throws
                                // FormatException on text it cannot read.
                                dt = DateTime.Parse(info.colvalue);
                                switch (info.conop)
                                {
                                    case "<": if (info.dbname != "params") wherestr.Append(" and " + info.dbname + "<'" + dt.ToString("yyyy-MM-dd") + "'"); break;
                                    case "<=": if (info.dbname != "params") wherestr.Append(" and " + info.dbname + "<'" + dt.AddDays(1).ToString("yyyy-MM-dd") + "'"); break;
                                    case ">=": if (info.dbname != "params") wherestr.Append(" and " + info.dbname + info.conop + "'" + dt.ToString("yyyy-MM-dd") + "'"); break;
                                    case "=": if (info.dbname != "params") wherestr.Append(" and " + info.dbname + "='" + dt.ToString("yyyy-MM-dd") + "'"); break;
                                    default: if (info.dbname != "params") wherestr.Append(" and " + info.dbname + info.conop + "'" + dt.ToString("yyyy-MM-dd") + "'"); break;
                                }
                                break;
                            #endregion

                            #region datetime
                            // Column and value both become fixed-width yyyy-mm-dd hh24:mi:ss text,
                            // the column through to_char, so comparing the strings orders them as
                            // times. Unlike the date branch, "<=" keeps its operator and exact
                            // time.
                            case "datetime":
                                DateTime dt2 = DateTime.Parse(info.colvalue);
                                if (info.conop == "<=")
                                {
                                    wherestr.Append(" and to_char(" + info.dbname + ",'yyyy-mm-dd hh24:mi:ss') <='" + dt2.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                                }
                                else
                                {
                                    wherestr.Append(" and to_char(" + info.dbname + ",'yyyy-mm-dd hh24:mi:ss')" + info.conop + "'" + dt2.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                                }
                                break;
                            #endregion


                            #region default
                            // If conop contains "like" and the value has no %, wildcards are added
                            // according to the bare column name: catno gets value%, barcode gets
                            // %value, and any other column gets %value%. The test is
                            // case-sensitive, so LIKE adds nothing, while not like is widened too.
                            default:
                                if (info.conop.IndexOf("like") >= 0)
                                {
                                    // This writes into the caller's condition object: an empty
                                    // colname is set to dbname, and a prefix such as p.catno is
                                    // cut to catno. Both changes remain after the call.
                                    if (string.IsNullOrEmpty(info.colname)) info.colname = info.dbname;
                                    if (info.colname.IndexOf(".") >= 0)
                                        info.colname = info.colname.Substring(info.colname.IndexOf(".") + 1);                                    
                                    if (colvalue.IndexOf("%") < 0)
                                    {
                                        switch (info.colname)
                                        {
                                                case "catno":colvalue = colvalue + "%"; break;//产品编码开头匹配
                                                case "barcode": colvalue = "%" + colvalue; break;//条码结尾的匹配
                                                default: colvalue = "%" + colvalue + "%"; break;
                                        }
                                    }

                                }
                                // in and not in lists go through InList, e.g. dbname code with
                                // value (a,b) gives " and code in ('a','b') ".
                                if (info.conop.ToLower() == "in" || info.conop.ToLower() == "not in")
                                    wherestr.Append(" and " + info.dbname + " " + info.conop + " " + InList(colvalue) + " ");

                                else//逗号分隔,如辅助分类多选
                                    if (info.dbname != "params")
                                {
                                // Comma-separated dbname and conop lists form a positional OR
                                // group as in the int branch, e.g. t1,t2 with =,= and a,b give
                                // "and (t1 = 'a'  or t2 = 'b' )". Wildcards are added before the
                                // split, so a like value a,b becomes %a and b%.
                                string[] dbnames = info.dbname.Split(',');
                                string[] conops = info.conop.Split(',');
                                if (dbnames.Length < 2 || conops.Length < 2)
                                {
                                    wherestr.Append(" and " + info.dbname + " " + info.conop + " '" + colvalue + "' ");


                                }
                                else {
                                    string[] values = colvalue.Split(',');
                                    int i = 0;
                                    string strwhere = "";
                                    foreach (string dbname in dbnames)
                                    {
                                        if (i > 0)
                                            strwhere = strwhere + " or " + dbname + " " + conops[i] + " '" + values[i] + "' ";
                                        else
                                            strwhere = strwhere + dbname + " " + conops[i] + " '" + values[i] + "' ";
                                        i++;
                                    }

                                    if(strwhere.Length>0)
                                        wherestr.Append("and (" + strwhere + ")");

                                }
                                }

                                break;
                            #endregion

                        }
                    }
                    

                }
                
            }
            return wherestr.ToString();
        }


        /// <summary>
        /// Same as GetWhereStr except in the date branch, where the column is wrapped in
        /// TO_CHAR(...,'yyyy-mm-dd') so that only its day is compared.
        /// </summary>
        public static string GetWhereStr_ORA(IList<ConSetInfo> conlist)
        {
            StringBuilder wherestr = new StringBuilder();
            wherestr.Append("1=1 ");
            if (conlist != null && conlist.Count > 0)
            {


                foreach (ConSetInfo info in conlist)
                {
                    //动态传参忽略,其他一般控件输出调用
                    if (info.dbname == "params") continue;
                    string colvalue = info.colvalue;
                    if (!string.IsNullOrEmpty(colvalue))
                    {
                        if (info.conop.ToLower() != "in" && info.conop.ToLower() != "not in")
                        {
                            colvalue = colvalue.Replace("'", "");
                            colvalue = colvalue.Replace("\"", "");
                        }

                        switch (info.datatype)
                        {
                            #region dec
                            case "dec":
                            #endregion
                            #region int
                            // The numeric branch is the same as in GetWhereStr: CheckNum
                            // validation and positional OR groups for comma lists.
                            case "int":
                                {
                                    string[] numnames = info.dbname.Split(',');
                                    string[] numops = info.conop.Split(',');
                                    if (numnames.Length < 2 || numops.Length < 2)
                                    {
                                        wherestr.Append(" and " + info.dbname + " " + info.conop + " " + CheckNum(colvalue, info.conop) + " ");
                                    }
                                    else
                                    {
                                        string[] numvalues = colvalue.Split(',');
                                        int n = 0;
                                        string numwhere = "";
                                        foreach (string numname in numnames)
                                        {
                                            if (n > 0)
                                                numwhere = numwhere + " or " + numname + " " + numops[n] + " " + CheckNum(numvalues[n], numops[n]) + " ";
                                            else
                                                numwhere = numwhere + numname + " " + numops[n] + " " + CheckNum(numvalues[n], numops[n]) + " ";
                                            n++;
                                        }

                                        if (numwhere.Length > 0)
                                            wherestr.Append("and (" + numwhere + ")");
                                    }
                                }
                                break;
                            #endregion
                            #region date
                            case "date":
                                DateTime dt;
                                dt = DateTime.Parse(info.colvalue);
                                // There is no "<" case here; it reaches default, which writes the
                                // operator with the same TO_CHAR form.
                                switch (info.conop)
                                {
                                    // Since TO_CHAR already cuts the column to its day, "< next
                                    // day" selects the same rows as "<=" on that day.
                                    case "<=": if (info.dbname != "params") wherestr.Append(" and TO_CHAR(" + info.dbname + ",'yyyy-mm-dd') <'" + dt.AddDays(1).ToString("yyyy-MM-dd") + "'"); break;
                                    case ">=": if (info.dbname != "params") wherestr.Append(" and TO_CHAR(" + info.dbname + ",'yyyy-mm-dd')" + info.conop + "'" + dt.ToString("yyyy-MM-dd") + "'"); break;
                                    // Day text is compared with day text, so every time within
                                    // that day matches.
                                    case "=": if (info.dbname != "params") wherestr.Append(" and TO_CHAR(" + info.dbname + ",'yyyy-mm-dd')= '" + dt.ToString("yyyy-MM-dd") + "'"); break;
                                    default: if (info.dbname != "params") wherestr.Append(" and TO_CHAR(" + info.dbname + ",'yyyy-mm-dd')" + info.conop + "'" + dt.ToString("yyyy-MM-dd") + "'"); break;
                                }
                                break;
                            #endregion

                            #region datetime
                            case "datetime":
                                // The datetime branch matches GetWhereStr's apart from the letter
                                // case of TO_CHAR.
                                DateTime dt2 = DateTime.Parse(info.colvalue);
                                if (info.conop == "<=")
                                {
                                    wherestr.Append(" and TO_CHAR(" + info.dbname + ",'yyyy-mm-dd hh24:mi:ss') <='" + dt2.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                                }
                                else
                                {
                                    wherestr.Append(" and TO_CHAR(" + info.dbname + ",'yyyy-mm-dd hh24:mi:ss')" + info.conop + "'" + dt2.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                                }
                                break;
                            #endregion


                            #region default
                            default:
                                // The text branch repeats GetWhereStr's, including the like
                                // widening that rewrites info.colname on the caller's object.
                                if (info.conop.IndexOf("like") >= 0)
                                {
                                    if (string.IsNullOrEmpty(info.colname)) info.colname = info.dbname;
                                    if (info.colname.IndexOf(".") >= 0)
                                        info.colname = info.colname.Substring(info.colname.IndexOf(".") + 1);
                                    if (colvalue.IndexOf("%") < 0)
                                    {
                                        switch (info.colname)
                                        {
                                            case "catno": colvalue = colvalue + "%"; break;//产品编码开头匹配
                                            case "barcode": colvalue = "%" + colvalue; break;//条码结尾的匹配
                                            default: colvalue = "%" + colvalue + "%"; break;
                                        }
                                    }

                                }
                                if (info.conop.ToLower() == "in" || info.conop.ToLower() == "not in")
                                    wherestr.Append(" and " + info.dbname + " " + info.conop + " " + InList(colvalue) + " ");

                                else//逗号分隔,如辅助分类多选
                                    if (info.dbname != "params")
                                    {
                                        string[] dbnames = info.dbname.Split(',');
                                        string[] conops = info.conop.Split(',');
                                        if (dbnames.Length < 2 || conops.Length < 2)
                                        {
                                            wherestr.Append(" and " + info.dbname + " " + info.conop + " '" + colvalue + "' ");


                                        }
                                        else
                                        {
                                            string[] values = colvalue.Split(',');
                                            int i = 0;
                                            string strwhere = "";
                                            foreach (string dbname in dbnames)
                                            {
                                                if (i > 0)
                                                    strwhere = strwhere + " or " + dbname + " " + conops[i] + " '" + values[i] + "' ";
                                                else
                                                    strwhere = strwhere + dbname + " " + conops[i] + " '" + values[i] + "' ";
                                                i++;
                                            }

                                            if (strwhere.Length > 0)
                                                wherestr.Append("and (" + strwhere + ")");

                                        }
                                    }

                                break;
                            #endregion

                        }
                    }


                }

            }
            return wherestr.ToString();
        }
    }

}
