/*
 * Keeps grid column settings in sys_gridset, finding a row by id or by formname and colname. The
 * reflective Update writes each attributed column except width, ord, visible, isprint and id,
 * while UpdateShopSet writes just those four layout fields. DownLoad carries local layout values
 * onto an incoming list by id and saves it through BaseDao.BatchUpdate.
 */
using FenveRex.Core;
using FenveRex.Entities;
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace FenveRex.SQLiteDao
{
    public class GridSetDao : BaseDao
    {
        public bool Exists(GridSetInfo g)
        {
            string sql = string.Format("select count(*) from sys_gridset where id={0}", g.id);
            return DbHelper.GetSingle(sql).ToInt() > 0;
        }

        public override bool Update(object model)
        {
            Type type = model.GetType();
            // The model's type must carry TableNameAttribute; otherwise tname is null and building
            // the cache key throws.
            TableNameAttribute tname = (TableNameAttribute)Attribute.GetCustomAttribute(type, typeof(TableNameAttribute));
            var cache = new AspNetCache();
            // The cache key holds only the table name, so the first type read for a table supplies
            // the property list for later calls.
            PropertyInfo[] Props = cache.Get<PropertyInfo[]>("Table-PropertyInfo-" + tname.TableName);
            if (Props == null)
            {
                Props = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
                cache.Insert("Table-PropertyInfo-" + tname.TableName, Props);
            }

            string s1 = "";
            string s2 = "";
            SQLiteParameter[] sqlps = new SQLiteParameter[Props.Length]; //sql参数 
            int p = 0; //sql参数计数
            foreach (PropertyInfo pi in Props)
            {
                //获取特性数组
                object[] objAttributes = pi.GetCustomAttributes(typeof(FieldTypeAttribute), true);

                #region 组合sql语句    update
                if (objAttributes.Length != 0)
                {
                    // Layout columns and id are skipped before any parameter is made; formname and
                    // colname form the AND-joined key and every other attributed property goes
                    // into SET.
                    switch (pi.Name)
                    {
                        case "width":
                            continue;
                        case "ord":
                            continue;
                        case "visible":
                            continue;
                        case "isprint":
                            continue;
                        case "id":
                            continue;
                        case "formname":
                        case "colname":
                            s2 += pi.Name + "=@" + pi.Name + " AND ";
                            break;
                        default:
                            s1 += pi.Name + "=@" + pi.Name + ",";
                            break;
                    }

                    sqlps[p] = new SQLiteParameter("@" + pi.Name, pi.GetValue(model, null));
                    p++;
                }
                #endregion

            }

            #region 组合sql语句
            string tablename = tname.TableName;
            // At least one attributed property must reach SET, or Remove gets index -1 on the
            // empty string and throws.
            string _s1 = s1.Remove(s1.Length - 1); //移除字段名尾部","
            // Cutting four characters from a trailing " AND " turns "...colname=@colname AND "
            // into "...colname=@colname ", whose space SQLite ignores; an empty key throws the
            // same way.
            string _s2 = s2.Remove(s2.Length - 4); //移除字段名尾部AND 
            string sql = "update " + tablename + " set " + _s1 + " where " + _s2;
            #endregion

            #region 执行 sql
            int save = DbHelper.ExecuteSql(sql, sqlps);
            #endregion

            return save > 0;
        }

        /// <summary>
        /// 修改超市设定
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public bool UpdateShopSet(GridSetInfo m)
        {
            // The row is chosen by formname and colname; width and ord go into the text while the
            // flags are bound in string form.
            string sql = string.Format("update sys_gridset set width={0},ord={1},isprint=@isprint,visible=@visible where formname=@formname and colname=@colname",m.width,m.ord);
            SQLiteParameter[] ps = new SQLiteParameter[]
            {
                new SQLiteParameter("@isprint", Convert.ToString(m.isprint)),
                new SQLiteParameter("@visible", Convert.ToString(m.visible)),
                new SQLiteParameter("@formname", Convert.ToString(m.formname)),
                new SQLiteParameter("@colname", Convert.ToString(m.colname))
            };
            return ((object)DbHelper.ExecuteSql(sql, ps)).ToInt() > 0;
        }

        /// <summary>
        /// 下载，
        /// </summary>
        /// <param name="list"></param>
        public void DownLoad(IList<GridSetInfo> list)
        {
            if (!new BaseDao().TableExist("sys_gridset"))
            {
                return;
            }

            if (list == null || list.Count == 0)
            {
                return;
            }

            // Each incoming item whose id matches a local row takes its width, ord, visible and
            // isprint, so local layout choices survive.
            IList<GridSetInfo> ls= this.GetModelList<GridSetInfo>("1=1", "");
            if (ls != null)
            {
                foreach (GridSetInfo g in list)
                {
                    var line = ls.FirstOrDefault(p => p.id == g.id);
                    if (line != null)
                    {
                        g.width = line.width;
                        g.ord = line.ord;
                        g.visible = line.visible;
                        g.isprint = line.isprint;
                    }
                }
            }

            // Items with no local match are saved with their incoming values.
            new BaseDao().BatchUpdate(list);
        }

    }
}
