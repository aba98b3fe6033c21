/*
 * Reads and writes sys_querycols rows through the inherited DbHelper with parameterized SQL.
 * Update overrides the generic reflection update so rows are matched on qname and colname while
 * width, ord, isvisible, isprint and id are left alone; UpdateShopSet writes exactly those four
 * display columns. DownLoad merges incoming rows with local ones by id, keeping local display
 * settings, then batch-updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenveRex.Entities;
using System.Data;
using System.Reflection;

namespace FenveRex.SQLiteDao
{
    public class QuerycolsDao : BaseDao
    {
        /// <summary>
        /// True when at least one row has the model's id.
        /// </summary>
        public bool Exists(QueryColsInfo model)
        {
            string sql = string.Format("select count(*) from sys_querycols where id={0}", model.id);
            return Core.ObjectExtends.ToInt(DbHelper.GetSingle(sql)) > 0;
        }

        /// <summary>
        /// Property lists are cached per table name in AspNetCache and reflected only on a miss.
        /// Only properties with FieldTypeAttribute take part.
        /// </summary>
        public override bool Update(object model)
        {
            Type t = model.GetType();
            TableNameAttribute tableAttr = (TableNameAttribute)Attribute.GetCustomAttribute(t, typeof(TableNameAttribute));

            PropertyInfo[] props = new Core.AspNetCache().Get<PropertyInfo[]>(string.Format("Table-PropertyInfo-{0}", tableAttr.TableName));
            if (props == null)
            {
                props = t.GetProperties(BindingFlags.Instance | BindingFlags.Public);
                new Core.AspNetCache().Insert(string.Format("Table-PropertyInfo-{0}", tableAttr.TableName), props);
            }
            string strfield = "";
            string strwhere = "";
            System.Data.SQLite.SQLiteParameter[] sps = new System.Data.SQLite.SQLiteParameter[props.Length];
            int ind = 0;
            foreach (PropertyInfo prop in props)
            {
                object[] att = prop.GetCustomAttributes(typeof(FieldTypeAttribute), true);
                if (att.Length > 0)
                {
                    // continue here moves to the next property, so skipped columns get neither SQL
                    // text nor a parameter.
                    switch (prop.Name)
                    {
                        case "width":
                            continue;
                        case "ord":
                            continue;
                        case "isvisible":
                            continue;
                        case "isprint":
                            continue;
                        case "id":
                            continue;
                        case "qname":
                        case "colname":
                            strwhere += prop.Name + "=@" + prop.Name + " AND ";
                            break;
                        default:
                            strfield += prop.Name + "=@" + prop.Name + ",";
                            break;
                    }
                    sps[ind] = new System.Data.SQLite.SQLiteParameter("@" + prop.Name, prop.GetValue(model, null));

                    ind++;
                }
            }
            string tbname = tableAttr.TableName;
            // Trims the trailing comma and the last "AND "; if no set column or no key column was
            // found, Remove gets -1 and throws.
            string setstr = strfield.Remove(strfield.Length - 1);
            string wherestr = strwhere.Remove(strwhere.Length - 4);
            string sqlstring = "update " + tbname + " set " + setstr + " where " + wherestr;
            return DbHelper.ExecuteSql(sqlstring, sps) > 0;
        }

        /// <summary>
        /// Writes only the display columns Update skips, keyed the same way by qname and colname.
        /// </summary>
        public bool UpdateShopSet(QueryColsInfo model)
        {
            string sql = "update sys_querycols set width=@width,ord=@ord,isvisible=@isvisible,isprint=@isprint where qname=@qname and colname=@colname";
            System.Data.SQLite.SQLiteParameter[] sps = new System.Data.SQLite.SQLiteParameter[]
            {
                new System.Data.SQLite.SQLiteParameter("@width", model.width),
                new System.Data.SQLite.SQLiteParameter("@ord", model.ord),
                new System.Data.SQLite.SQLiteParameter("@isvisible", model.isvisible),
                new System.Data.SQLite.SQLiteParameter("@isprint", model.isprint),
                new System.Data.SQLite.SQLiteParameter("@qname", model.qname),
                new System.Data.SQLite.SQLiteParameter("@colname", model.colname)
            };
            return Core.ObjectExtends.ToInt(DbHelper.ExecuteSql(sql, sps)) > 0;
        }

        /// <summary>
        /// Returns early for an empty list or a missing local table. Incoming rows with a local id
        /// keep the local width, ord and isvisible but take isprint as received; rows without a
        /// local match go unchanged to BatchUpdate.
        /// </summary>
        public void DownLoad(IList<QueryColsInfo> list)
        {
            if (list == null || list.Count == 0) return;
            if(!new BaseDao().TableExist("sys_querycols"))//检测本地pos的表
            {//是否存在
                return;
            }
            IList<QueryColsInfo> oList = GetModelList<QueryColsInfo>("1=1", "");
            QueryColsInfo m;
            foreach (QueryColsInfo p in list)
            {
                m = oList.FirstOrDefault(s => s.id == p.id);
                if (m != null)
                {
                    p.width = m.width;
                    p.ord = m.ord;
                    p.isvisible = m.isvisible;
                }
            }
            new BaseDao().BatchUpdate<QueryColsInfo>(list);
        }
    }
}
