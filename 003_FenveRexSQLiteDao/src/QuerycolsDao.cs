/*
 * Reads and writes per-query column settings in sys_querycols. Update builds its UPDATE statement
 * by reflection over the model's FieldTypeAttribute properties. qname and colname form the WHERE
 * keys, width, ord, isvisible, isprint and id are left out, and every other marked property is
 * set. UpdateShopSet writes exactly those display settings for one qname and colname pair.
 * DownLoad keeps local display settings for matching ids and then batch-updates the downloaded
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenveRex.Entities;
using FenveRex.Core;
using System.Data.SQLite;

namespace FenveRex.SQLiteDao
{
	/// <summary>
	/// 数据访问类:sys_querycols
	/// </summary>
	public class QuerycolsDao
        : BaseDao
	{
        public bool Exists(QueryColsInfo m)
        {
            // Checks existence by id alone.
            string sql = string.Format("select count(*) from sys_querycols where id={0}", m.id);
            int count = ObjectExtends.ToInt(DbHelper.GetSingle(sql));
            return count > 0;
        }
        /// <summary>
        /// 根据泛型对象做更新
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override bool Update(object model)
        {
            var type = model.GetType();
            //获取表名
            var table = (TableNameAttribute)Attribute.GetCustomAttribute(type, typeof(TableNameAttribute));
            var cacheKey = "Table-PropertyInfo-" + table.TableName;
            var cache = new AspNetCache();
            // The reflected property array is cached per table name, so GetProperties runs once
            // per table.
            var propertys = cache.Get<System.Reflection.PropertyInfo[]>(cacheKey);
            if (propertys == null)
            {
                propertys = type.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                cache.Insert(cacheKey, propertys);
            }
            string hua = "";
            string hua2 = "";
            SQLiteParameter[] parameters = new SQLiteParameter[propertys.Length];
            int j = 0;
            foreach (var p in propertys)
            {
                // Only properties marked with FieldTypeAttribute take part; the continue inside
                // the switch moves on to the next property without creating a parameter.
                var fea = p.GetCustomAttributes(typeof(FieldTypeAttribute), true);
                if (fea.Length > 0)
                {
                    switch (p.Name)
                    {
                        case "width":
                        case "ord":
                        case "isvisible":
                        case "isprint":
                        case "id":
                            continue;
                        case "qname":
                        case "colname":
            hua2 +=p.Name + "=@" + p.Name + " AND ";
                            break;
                        default:
            hua += p.Name + "=@" + p.Name + ",";
                            break;
                    }
                    parameters[j] = new SQLiteParameter("@" + p.Name, p.GetValue(model, null));
                    j++;
                }
            }

            string tablename = table.TableName;
            // Remove trims the trailing comma and the final "AND " (four characters), so
            // "qname=@qname AND colname=@colname AND " becomes "qname=@qname AND colname=@colname
            // ". Both lists must be non-empty, because otherwise Remove receives a negative index
            // and throws.
            string key1 = hua.Remove(hua.Length - 1);
            string key2 = hua2.Remove(hua2.Length - 4);
            var strSql = "update " + tablename + " set " + key1 + " where " + key2;
            return DbHelper.ExecuteSql(strSql, parameters) > 0;
        }

        /// <summary>
        /// 更新设置
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public bool UpdateShopSet(QueryColsInfo m)
        {
            // width and ord are formatted into the SQL as numbers, while the flags and the
            // qname/colname key are bound as parameters.
            string sql = string.Format("update sys_querycols set width={0},ord={1},isvisible=@isvisible,isprint=@isprint where qname=@qname and colname=@colname",
                    m.width, m.ord);
            SQLiteParameter[] parameters = new SQLiteParameter[]
            {
                new SQLiteParameter("@isvisible", m.isvisible),
                new SQLiteParameter("@isprint", m.isprint),
                new SQLiteParameter("@qname", m.qname),
                new SQLiteParameter("@colname", m.colname)
            };
            return ObjectExtends.ToInt(DbHelper.ExecuteSql(sql, parameters)) > 0;
        }

        /// <summary>
        /// 模板设置下载
        /// </summary>
        public void DownLoad(IList<QueryColsInfo> list)
        {
            if (list == null || list.Count == 0)
            {
                return;
            }
            if (!new BaseDao().TableExist("sys_querycols"))
            {
                return;
            }
            //下载时不改变isprint值
            //没建模板前，仓库中的自建列与上级不一样，以门店为准，只改宽度和顺序
            var locallist = GetModelList<QueryColsInfo>("1=1", "");
            // Incoming models are changed in place: for an id that exists locally, width, ord and
            // isvisible take the local values. Ids with no local row keep the downloaded values.
            foreach (var m in list)
            {
                var p = locallist.FirstOrDefault(q => q.id == m.id);
                if (p != null)
                {
                    m.width = p.width;
                    m.ord = p.ord;
                    m.isvisible = p.isvisible;
                }
            }
            new BaseDao().BatchUpdate(list);
        }
    }
}
