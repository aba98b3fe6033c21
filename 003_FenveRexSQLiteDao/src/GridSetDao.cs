/*
 * Reads and writes sys_gridset rows, which the updates here match by formname and colname. Update
 * builds its statement by reflection over the entity's attributed properties and leaves width,
 * ord, visible, isprint and id untouched, while UpdateShopSet writes only those four layout
 * columns. DownLoad copies the local layout values onto incoming rows with the same id before
 * passing the list to BatchUpdate, so the rows it sends on carry the local layout choices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenveRex.Entities;
using FenveRex.Core;
using System.Reflection;
using System.Data.SQLite;

namespace FenveRex.SQLiteDao
{
    public class GridSetDao : BaseDao
    {
        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <param name="g"></param>
        /// <returns></returns>
        public bool Exists(GridSetInfo g)
        {
            // Counts rows with the entity's id; any count above zero means the record exists.
            string strSql = string.Format("select count(*) from sys_gridset where id={0}", g.id);
            return DbHelper.GetSingle(strSql).ToInt() > 0;
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override bool Update(object model)
        {
            Type t = model.GetType();
            // The model's type must carry TableNameAttribute, because tn.TableName is read without
            // a null check.
            TableNameAttribute tn = (TableNameAttribute)Attribute.GetCustomAttribute(t, typeof(TableNameAttribute));
            // Property lists are cached per table name under Table-PropertyInfo-<table>, so
            // reflection over the type runs only when the cache has no entry for that table.
            PropertyInfo[] props = new AspNetCache().Get<PropertyInfo[]>("Table-PropertyInfo-" + tn.TableName);
            if (props == null)
            {
                props = t.GetProperties(BindingFlags.Public | BindingFlags.Instance);
                new AspNetCache().Insert("Table-PropertyInfo-" + tn.TableName, props);
            }
            string strFields = "";
            string strIdFields = "";
            // Sized for every property, but slots are filled from index 0 through i only by
            // attributed properties that are not skipped.
            SQLiteParameter[] parameters = new SQLiteParameter[props.Length];
            int i = 0;
            foreach (PropertyInfo info in props)
            {
                object[] attributes = (object[])info.GetCustomAttributes(typeof(FieldTypeAttribute), true);
                if (attributes.Length > 0)
                {
                    // width, ord, visible, isprint and id get no SET entry, no WHERE entry and no
                    // parameter; formname and colname form the WHERE clause; every other
                    // attributed property becomes a SET assignment.
                    switch (info.Name)
                    {
                        case "width":
                        case "ord":
                        case "visible":
                        case "isprint":
                        case "id":
                            continue;
                        case "formname":
                        case "colname":
                            strIdFields += info.Name + "=@" + info.Name + " AND ";
                            break;
                        default:
                            strFields += info.Name + "=@" + info.Name + ",";
                            break;                            
                    }
                    // WHERE and SET properties both get a parameter here, because only the five
                    // skipped names leave the loop early.
                    parameters[i] = new SQLiteParameter("@" + info.Name, info.GetValue(model, null));
                    i++;
                }
            }
            string tablename = tn.TableName;
            // Drops the trailing comma, so at least one SET property is needed for Remove to have
            // a valid index.
            string fields = strFields.Remove(strFields.Length - 1);
            // Removing four characters strips the final AND but keeps one space:
            // formname=@formname AND colname=@colname AND becomes formname=@formname AND
            // colname=@colname followed by a space.
            string idfields = strIdFields.Remove(strIdFields.Length - 4);
            string stsql = "update " + tablename + " set " + fields + " where " + idfields;
            // True when at least one row matched the formname and colname pair.
            return DbHelper.ExecuteSql(stsql, parameters) > 0;
        }

        /// <summary>
        /// 更新设备定制
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public bool UpdateShopSet(GridSetInfo m)
        {
            // Null formname or colname becomes an empty string and single quotes are doubled, so
            // the name a'b is matched as 'a''b'.
            string strsql = string.Format("update sys_gridset set width={0},ord={1},isprint='{2}',visible='{3}' where formname='{4}' and colname='{5}'", m.width, m.ord,
                m.isprint, m.visible, (m.formname ?? "").Replace("'", "''"), (m.colname ?? "").Replace("'", "''"));
            return DbHelper.ExecuteSql(strsql).ToInt() > 0;
        }

        /// <summary>
        /// 下传
        /// </summary>
        /// <param name="list"></param>
        public void DownLoad(IList<GridSetInfo> list)
        {
            BaseDao baseDao=new BaseDao();
            // The table check comes before the list check, so a missing sys_gridset ends the
            // download even when rows were supplied.
            if (!baseDao.TableExist("sys_gridset"))
            {
                return;
            }
            if (list == null || list.Count == 0)
            {
                return;
            }
            // Loads every existing row once and then matches incoming rows by id in memory; an
            // incoming row with no local match keeps its own width, ord, visible and isprint.
            IList<GridSetInfo> arrShopList = GetModelList<GridSetInfo>("1=1", "");
            foreach (var model in list)
            {
                GridSetInfo info = arrShopList.FirstOrDefault(p => p.id == model.id);
                if (info != null)
                {
                    // Overwrites the incoming layout values with the local ones, so the list
                    // handed on carries the local settings for these columns.
                    model.width = info.width;
                    model.ord = info.ord;
                    model.visible = info.visible;
                    model.isprint = info.isprint;
                }
            }               

            // The whole list is passed on, including rows that had no local match.
            baseDao.BatchUpdate(list);
        }
    }
}
