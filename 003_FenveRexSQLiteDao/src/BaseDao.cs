/*
 * Maps entity classes onto SQLite tables by reflection. The class's TableNameAttribute gives the
 * table, properties carrying FieldTypeAttribute give the columns, and a FieldType of KeyField or
 * UniqueNo marks the lookup column. Writes build SQL whose column and parameter names are the
 * property names, while reads go through GetModelByDataReader, which copies each non-null result
 * column into the property of the same name. BatchUpdate chains a keyed delete with GetInsertCmd
 * inserts in one DbHelper.ExecuteSqlTran call, and derived DAOs override it or reuse GetInsertCmd.
 * Conditions and orderings from callers are spliced into the SQL text as given, while string key
 * values are quoted through EscapeLiteral.
 */
using FenveRex.Core;
using FenveRex.Entities;
using FenveRex.SQLiteDao;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;

namespace FenveRex.SQLiteDao
{
    /// <summary>
    /// Methods that take a type argument or a model need its class to carry TableNameAttribute;
    /// without it attrTable is null and reading TableName throws.
    /// </summary>
    public class BaseDao
    {
        #region 批量操作数据 

        public void  ClearBaseData()
        {

           // The empty where string means no filter, so every DownTableInfo row is read.
           IList<DownTableInfo> tables =   this.GetModelList<DownTableInfo>("");
           string sql = "";
           foreach (DownTableInfo dt in tables)
           {
              // Each listed table is emptied by its own delete statement, run one at a time rather
              // than as a batch.
              sql = "delete from "+ dt.tname ;
              DbHelper.ExecuteSql(sql);
           }
        }


        /// <summary>
        /// 表是否存在
        /// </summary>
        /// <param name="tname"></param>
        /// <returns></returns>
        public bool TableExist(string tname)
        {
            // The stored name is lower-cased before comparing, so tname must be passed in lower
            // case to be found; quotes in it are doubled by EscapeLiteral.
            string sql = "select count(*) from sqlite_master where lower(name)='"+EscapeLiteral(tname)+"' and type='table'";
            return DbHelper.GetSingle(sql).ToInt()>0;
        }

        /// <summary>
        /// 获取实体对象的插入语句
        /// </summary>
        /// <returns></returns>
        public virtual SQLiteCommand GetInsertCmd(object model)
        {
            // Builds the insert but does not run it; the caller executes the command, e.g. inside
            // a BatchUpdate batch.
            Type type = model.GetType();


            #region 根据实体类得到表名
            TableNameAttribute attrTable = (TableNameAttribute)Attribute.GetCustomAttribute(type,
                                                        typeof(TableNameAttribute));
            #endregion
            SQLiteCommand cmd = new SQLiteCommand();
            PropertyInfo[] properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            //保存属性名的数组
            string sqlfield = "";
            string sqlvalue = "";
            string tname = attrTable.TableName;
            // Columns are the properties with FieldTypeAttribute, plus the two special cases
            // below, each bound to a parameter named @ plus the property name.
            foreach (PropertyInfo property in properties)
            {
                object[] fieldType = property.GetCustomAttributes(typeof(FieldTypeAttribute), true);
                if (fieldType.Length > 0)
                {
                    sqlfield = sqlfield + property.Name + ",";
                    SQLiteParameter pm = new SQLiteParameter("@" + property.Name, property.GetValue(model, null));
                    cmd.Parameters.Add(pm);
                }
                else if (tname == "hnerp_goods" && property.Name.ToLower() == "curqty")
                {
                    // curqty is written for hnerp_goods even though that property has no
                    // FieldTypeAttribute.
                    sqlfield = sqlfield + property.Name + ",";
                    SQLiteParameter pm = new SQLiteParameter("@" + property.Name, property.GetValue(model, null));
                    cmd.Parameters.Add(pm);

                }
                else if (ver == "8.5" && property.Name.ToLower() == "com_id")
                {
                    // When the configured ver is "8.5", com_id is written under a fixed lower-case
                    // column and parameter name, whatever the property's casing.
                    sqlfield += "com_id,";
                    SQLiteParameter pm = new SQLiteParameter("@com_id", property.GetValue(model, null));
                    cmd.Parameters.Add(pm);
                }
            }
            // At least one column must have been chosen, or Remove gets index -1 and throws.
            string fsql = sqlfield.Remove(sqlfield.Length - 1);
            // The VALUES list is derived from the column list by prefixing each name with @, e.g.
            // "id,name" becomes "@id,@name", giving INSERT INTO t(id,name)VALUES(@id,@name).
            string vsql = "@" + fsql.Replace(",", ",@");
            sqlvalue = "INSERT INTO " + tname + "(" + fsql + ")VALUES(" + vsql + ")";
            cmd.CommandText = sqlvalue;
            return cmd;

        }
        /// <summary>
        /// 根据模型将数据插入Sqlite表中(此方法适应于所有数据表的插入操作)
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public virtual int Add(object model)
        {
           
            Type type = model.GetType();


            #region 根据实体类得到表名
            TableNameAttribute attrTable = (TableNameAttribute)Attribute.GetCustomAttribute(type,
                                                        typeof(TableNameAttribute));
            #endregion
            PropertyInfo[] properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            //保存属性名的数组
            string sqlfield = "";
            string sqlvalue = "";
            SQLiteParameter[] pms = new SQLiteParameter[properties.Length];
            int k = 0;

            // Unlike GetInsertCmd, a parameter is bound for every public property, while only the
            // attributed ones appear as columns in the SQL text.
            foreach (PropertyInfo property in properties)
            {

                object[] fieldType = property.GetCustomAttributes(typeof(FieldTypeAttribute), true);
                if (fieldType.Length > 0)
                {
                    sqlfield = sqlfield + property.Name + ",";

                }
                pms[k] = new SQLiteParameter("@" + property.Name, property.GetValue(model, null));//给参数赋值
                k++;
            }
            string tname = attrTable.TableName;
            string fsql = sqlfield.Remove(sqlfield.Length - 1);
            string vsql = "@" + fsql.Replace(",", ",@");
            sqlvalue = "INSERT INTO " + tname + "(" + fsql + ")VALUES(" + vsql + ")";

            // Runs at once and returns what DbHelper.ExecuteSql reports for the insert.
            return DbHelper.ExecuteSql(sqlvalue, pms);
        }


        public int GetId(string tname)
        {
            // SQLite tracks last_insert_rowid() per connection, not per table; tname only supplies
            // the FROM clause.
            string sql = "select last_insert_rowid() from "+tname ;

            return DbHelper.GetSingle(sql).ToInt();
        }



        /// <summary>
        /// 根据模型修改数据表对应的数据
        /// </summary>
        /// <param name="model">修改的实体模型</param>
        /// <returns>受影响的行数</returns>
        public virtual bool Update(object model)
        {
            Type type = model.GetType();


            #region 根据实体类得到表名
            TableNameAttribute attrTable = (TableNameAttribute)Attribute.GetCustomAttribute(type,
                                                        typeof(TableNameAttribute));
            #endregion
            PropertyInfo[] properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            //要修改的字段
            string fields = "";
            //条件
            string swhere = "";
            SQLiteParameter[] pms = new SQLiteParameter[properties.Length];
            int k = 0;
            foreach (PropertyInfo property in properties)
            {

                object[] fieldType = property.GetCustomAttributes(typeof(FieldTypeAttribute), true);
                if (fieldType.Length > 0)
                {

                    // Key-marked columns go to the WHERE clause joined by AND, all other
                    // attributed columns go to SET, and both use the same @Name parameters.
                    if (IsKeyField(fieldType))
                    {
                        swhere = swhere + property.Name + "=@" + property.Name + " AND ";
                    }
                    else
                    {
                        fields = fields + property.Name + "=@" + property.Name + ",";
                    }
                    pms[k] = new SQLiteParameter("@" + property.Name, property.GetValue(model, null));
                    k++;
                }

            }
            string tname = attrTable.TableName;
            string ffields = fields.Remove(fields.Length - 1);
            // Cutting four characters drops the trailing "AND " of the last condition, e.g.
            // "id=@id AND " becomes "id=@id ". The type needs at least one key field and one
            // non-key field, or a Remove call gets a negative index and throws.
            string fwhere = swhere.Remove(swhere.Length - 4);
            string sql = "update " + tname + " set " + ffields + " where " + fwhere;
            // True when at least one row matched the key.
            return DbHelper.ExecuteSql(sql, pms) > 0;
        }

        /// <summary>
        /// 根据某表的中的某个数值型的键(如主键)判断是否存在该数据
        /// </summary>
        /// <param name="keyfield">数值型的键</param>
        /// <returns>存在true,不存在false</returns>
        public virtual bool Exists<T>(long keyfield)
        {
            Type type = typeof(T);
            TableNameAttribute attrTable = (TableNameAttribute)Attribute.GetCustomAttribute(type, typeof(TableNameAttribute));
            #region 读取主键
            PropertyInfo[] properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            string sql = " ";//组装sql语句
            string keyFieldName = "";
            // Only the first key-marked property is used, and T needs one for the WHERE clause to
            // be complete.
            foreach (PropertyInfo property in properties)
            {
                object[] fieldType = property.GetCustomAttributes(typeof(FieldTypeAttribute), true);
                if (fieldType.Length > 0)
                {
                    if (IsKeyField(fieldType))
                    {
                        // The number is written into the SQL as a literal, e.g. id=42.
                        keyFieldName = keyFieldName + property.Name + "=" + keyfield;
                        break;
                    }
                }
            }
            sql = "select count(*) FROM " + attrTable.TableName + " WHERE " + keyFieldName;
            #endregion

            return DbHelper.Exists(sql);
        }

        /// <summary>
        /// 根据某表的唯一性的键(如档案号recno)判断是否存在该数据
        /// </summary>
        /// <param name="keyfield">唯一性的键</param>
        /// <returns>存在true,不存在false</returns>
        public virtual bool Exists<T>(string keyfield)
        {
            Type type = typeof(T);
            TableNameAttribute attrTable = (TableNameAttribute)Attribute.GetCustomAttribute(type, typeof(TableNameAttribute));
            #region 读取主键
            PropertyInfo[] properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            string sql = " ";//组装sql语句
            string keyFieldName = "";
            foreach (PropertyInfo property in properties)
            {
                object[] fieldType = property.GetCustomAttributes(typeof(FieldTypeAttribute), true);
                if (fieldType.Length > 0)
                {
                    if (IsKeyField(fieldType))
                    {
                        // The value is quoted with embedded quotes doubled, e.g. a'b becomes
                        // 'a''b'.
                        keyFieldName = keyFieldName + property.Name + "='" + EscapeLiteral(keyfield) + "'";
                        break;
                    }
                }
            }
            sql = "select count(*) FROM " + attrTable.TableName + " WHERE " + keyFieldName;
            #endregion


            return DbHelper.Exists(sql);
        }

        /// <summary>
        /// 根据当前表中的某个整型(如主键)主键获得一个数据实体
        /// </summary>
        /// <param name="keyField">整型主键(或相当)</param>
        /// <returns>指定的数据模型</returns>
        public virtual T Get<T>(long keyField) where T : new()
        {
            Type type = typeof(T);
            T entity = new T();
            #region 根据实体类得到表名
            TableNameAttribute attrTable = (TableNameAttribute)Attribute.GetCustomAttribute(type, typeof(TableNameAttribute));
            #endregion
            PropertyInfo[] properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            string keyFieldName = "";
            foreach (PropertyInfo property in properties)
            {
                object[] fieldType = property.GetCustomAttributes(typeof(FieldTypeAttribute), true);

                if (fieldType.Length > 0)
                {
                    if (IsKeyField(fieldType))
                    {

                        // The key is written as a numeric literal on the first key-marked
                        // property.
                        keyFieldName = keyFieldName + property.Name + "=" + keyField.ToString();
                        break;
                    }
                }
            }
            //组装查询的SQL语句
           keyFieldName = "SELECT * FROM " + attrTable.TableName + " WHERE " + keyFieldName;
            // The using disposes the reader on both paths, including the early return.
            using (IDataReader rpdr = DbHelper.ExecuteReader(keyFieldName))
            {
                if (rpdr.Read())
                {
                    entity = GetModelByDataReader<T>(rpdr);
                }
                else
                {
                    // When no row matches, default(T) (null for a class) is returned instead of
                    // the instance created above.
                    return default(T);
                }
            }
            return entity;
        }

        /// <summary>
        /// 根据当前表中的某个字符串(如唯一性的no)主的得到一个数据实体
        /// </summary>
        /// <param name="keyField">字符串主键(或相当)</param>
        /// <returns>指定的数据模型</returns>
        public virtual T Get<T>(string keyField) where T : new()
        {
            Type type = typeof(T);
            T entity = new T();
            #region 根据实体类得到表名
            TableNameAttribute attrTable = (TableNameAttribute)Attribute.GetCustomAttribute(type, typeof(TableNameAttribute));
            #endregion
            PropertyInfo[] properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            string keyFieldName = "";
            foreach (PropertyInfo property in properties)
            {
                object[] fieldType = property.GetCustomAttributes(typeof(FieldTypeAttribute), true);

                if (fieldType.Length > 0)
                {
                    if (IsKeyField(fieldType))
                    {

                        // Same as the numeric overload except that the key is compared as a
                        // quoted, escaped string.
                        keyFieldName = keyFieldName + property.Name + "='" + EscapeLiteral(keyField) + "'";
                        break;
                    }
                }
            }
            //组装查询的SQL语句
            keyFieldName = "SELECT * FROM " + attrTable.TableName + " WHERE " + keyFieldName;
            using (IDataReader rpdr = DbHelper.ExecuteReader(keyFieldName))
            {
                if (rpdr.Read())
                {
                    entity = GetModelByDataReader<T>(rpdr);
                }
                else
                {
                    return default(T);
                }
            }
            return entity;
        }

        /// <summary>
        /// 根据阅读器返回一个相应实体对象(此方法唯一)
        /// </summary>
        /// <param name="reader">阅读器</param>
        /// <returns>实体对象</returns>
        public virtual T GetModelByDataReader<T>(IDataReader reader) where T : new()
        {
            //反射实体类
            Type type = typeof(T);
            T entity = default(T);

            #region 扩展可空类型部分
            //泛型类型处理(如T为可空类型)
            int count = reader.FieldCount;
            // For a class T, entity is null here, so the model is a fresh new T().
            T model = (entity != null) ? entity : new T();
            // Maps only the current row; the caller must already have called Read() and advances
            // the reader itself.
            for (int i = 0; i < count; i++)
            {
                // Null columns are skipped, so the property keeps the value the new instance gave
                // it.
                if (reader[i] != DBNull.Value)
                {
                    // Columns match properties by name ignoring case, e.g. column QTY fills
                    // property qty; columns with no matching property are ignored.
                    PropertyInfo property = type.GetProperty(reader.GetName(i),
                        BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty);
                    if (property != null)
                    {
                        Type convertType = property.PropertyType;

                        //如果T是如int?
                        if (convertType.IsGenericType && convertType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
                        {
                            //获取真实类型
                            System.ComponentModel.NullableConverter nullableConverter = new System.ComponentModel.NullableConverter(convertType);
                            // A Nullable<int> property is filled through its underlying int, so
                            // the conversion target is never a Nullable type.
                            convertType = nullableConverter.UnderlyingType;
                        }

                        //判断转化类型是否是枚举
                        if (convertType.IsEnum)
                        {
                            // Enums are built from the stored number with Enum.ToObject, since
                            // Convert.ChangeType cannot produce an enum.
                            object convertedEnumVal = Enum.ToObject(convertType, reader[i]);
                            property.SetValue(model, convertedEnumVal, null);
                        }
                        else
                        {
                            // Convert.ChangeType converts the stored value to the property type,
                            // e.g. a long becomes an int; values out of range or in an
                            // incompatible form throw.
                            object convertedVal = Convert.ChangeType(reader[i], convertType);
                            if (convertType.Equals(typeof(string)) && convertedVal == null)
                                convertedVal = String.Empty;
                            property.SetValue(model, convertedVal, null);
                        }
                    }
                }
            }
            return model;
            #endregion

        }

        /// <summary>
        /// 根据当前表和条件和排序方式得到相应实体
        /// </summary>
        /// <param name="wherestr">查询的条件</param>
        /// <param name="orderby">排序方式</param>
        /// <returns>实体列表</returns>
        public virtual IList<T> GetModelList<T>(string wherestr, string orderby = "") where T : new()
        {
            //反射实体类
            Type type = typeof(T);

            IList<T> entity = new List<T>();
            TableNameAttribute attrTable = (TableNameAttribute)Attribute.GetCustomAttribute(type,
                                                                                            typeof(TableNameAttribute));


            //组装查询实体SQL语句
            string sql = @"select  * FROM " + attrTable.TableName + " Where 1=1  ";

            //条件处理
            if (wherestr.Length > 0)
            {

                // wherestr and orderby must not be null, since their Length is read; both go into
                // the SQL as raw text.
                sql = sql + "and " + wherestr;

            }

            if (orderby.Length > 0)
            {
                sql = sql + " order by " + orderby;
            }

            using (IDataReader rpdr = DbHelper.ExecuteReader(sql))
            {
                while (rpdr.Read())
                {
                    entity.Add(GetModelByDataReader<T>(rpdr));
                }
                rpdr.Close();
            }

            return entity;
        }

        /// <summary>
        /// 获取某（复数）模型
        /// </summary>
        /// <param name="wherestr"></param>
        /// <param name="pagesize"></param>
        /// <param name="pageindex"></param>
        /// <param name="orderby"></param>
        /// <returns></returns>
        public virtual IList<T> GetModelListByPage<T>(string wherestr, int pagesize, int pageindex, string orderby = "") where T : new()
        {
            //反射实体类
            Type type = typeof(T);

            IList<T> entity = new List<T>();
            TableNameAttribute attrTable = (TableNameAttribute)Attribute.GetCustomAttribute(type,
                                                                                            typeof(TableNameAttribute));


            //组装查询实体SQL语句
            string sql = @"select  * FROM " + attrTable.TableName + " Where 1=1  ";

            //条件处理
            if (wherestr.Length > 0)
            {

                sql = sql + "and " + wherestr;

            }

            if (orderby.Length > 0)
            {
                sql = sql + " order by " + orderby;
            }
           
            // pageindex counts from 1: pagesize 20 and pageindex 3 give limit 20 offset 20 * 2,
            // which SQLite evaluates to skip 40 rows. pageindex 0 gives a negative offset, which
            // SQLite treats as zero.
            sql += string.Format(" limit {0} offset {0} * {1}", pagesize, pageindex - 1);
            using (IDataReader rpdr = DbHelper.ExecuteReader(sql))
            {
                while (rpdr.Read())
                {
                    entity.Add(GetModelByDataReader<T>(rpdr));
                }
            }

            return entity;
        }


        #region 获取数据列表

        /// <summary>
        /// 得到键值对(DataSet)
        /// </summary>
        /// <param name="wherestr"></param>
        /// <param name="orderby"></param>
        /// <returns></returns>
        public virtual DataSet GetList<T>(string wherestr, string orderby = "")
        {
              //反射实体类
            Type type = typeof(T);
           
            TableNameAttribute attrTable = (TableNameAttribute)Attribute.GetCustomAttribute(type,
                                                                                            typeof(TableNameAttribute));

              //组装查询实体SQL语句
            string sql = "select * from " +attrTable.TableName +" where 1=1 ";
            if (wherestr.Length > 0)
            {
                sql = sql + " and "+wherestr;
            }

            if (orderby.Length > 0)
            {
                // Unlike the other queries, orderby is appended without an "order by" keyword, so
                // the caller passes the whole clause, e.g. "order by id desc".
                sql = sql + " " + orderby;
            }
            // Returns the raw DataSet from DbHelper.Query rather than mapped entities.
            return DbHelper.Query(sql);
        }

        /// <summary>
        /// 获取Dataset分页数据集
        /// </summary>
        /// <param name="wherestr"></param>
        /// <param name="pageindex"></param>
        /// <param name="pagesize"></param>
        /// <param name="orderby"></param>
        /// <returns></returns>
        public virtual DataSet GetListByPage<T>(string wherestr,int pageindex,int pagesize=5000, string orderby = "")
        {
            //反射实体类
            Type type = typeof(T);

            TableNameAttribute attrTable = (TableNameAttribute)Attribute.GetCustomAttribute(type,
                                                                                            typeof(TableNameAttribute));

            //组装查询实体SQL语句
            string sql = @"select  * FROM " + attrTable.TableName + " Where 1=1  ";

            //条件处理
            if (wherestr.Length > 0)
            {

                sql = sql + "and " + wherestr;

            }

            if (orderby.Length > 0)
            {
                sql = sql + " order by " + orderby;
            }


            // pageindex comes before pagesize here, the reverse of GetModelListByPage; the
            // LIMIT/OFFSET arithmetic is the same, with 5000 rows per page by default.
            sql += string.Format(" limit {0} offset {0} * {1}", pagesize, pageindex - 1);
          
            return DbHelper.Query(sql);
        }

        #endregion



        /// <summary>
        /// 是否包含关键字
        /// </summary>
        /// <param name="fieldTypes"></param>
        /// <returns></returns>
        private bool IsKeyField(object[] fieldTypes)
        {
            // The cast in foreach holds because callers pass only arrays from
            // GetCustomAttributes(typeof(FieldTypeAttribute)); the result is true if any attribute
            // on the property is marked KeyField.
            foreach (FieldTypeAttribute filedType in fieldTypes)
            {
                if (filedType.FieldType == FieldType.KeyField)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 是否唯一编号字段
        /// </summary>
        /// <param name="fieldTypes"></param>
        /// <returns></returns>
        private static string EscapeLiteral(string value)
        {
            // Doubles single quotes so the value stays inside a SQL string literal, e.g. a'b
            // becomes a''b; null is returned unchanged and then concatenates as empty text.
            return value == null ? value : value.Replace("'", "''");
        }

        private bool IsUniqueNoField(object[] fieldTypes)
        {
            // Same test as IsKeyField but for FieldType.UniqueNo, which GetByNo uses to find the
            // number column.
            foreach (FieldTypeAttribute filedType in fieldTypes)
            {
                if (filedType.FieldType == FieldType.UniqueNo)
                    return true;
            }
            return false;
        }

       



  /// <summary>
        /// 根据字符串格式号（类似prono）获取相应数据对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="no"></param>
        /// <returns></returns>
        public virtual T GetByNo<T>(string no) where T : new()
        {
            Type type = typeof(T);
            T entity = new T();
            entity = default(T);
            #region 根据实体类得到表名
            TableNameAttribute attrTable = (TableNameAttribute)Attribute.GetCustomAttribute(type, typeof(TableNameAttribute));
            #endregion
            PropertyInfo[] properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            SQLiteCommand cmd = new SQLiteCommand();
            // Starting from 1=1 means a type with no UniqueNo property is queried without a filter
            // and gets the table's first row.
            string keyFieldName = " 1=1 ";
            foreach (PropertyInfo property in properties)
            {
                object[] fieldType = property.GetCustomAttributes(typeof(FieldTypeAttribute), true);

                if (fieldType.Length > 0)
                {
                    if (IsUniqueNoField(fieldType))
                    {
                        // Produces e.g. " 1=1 and prono='x1'" from the first UniqueNo property
                        // only.
                        keyFieldName = keyFieldName + "and " + property.Name + "='" + EscapeLiteral(no) + "'";
                        break;
                    }
                }
            }
            //组装查询的SQL语句
            string strSql = "SELECT * FROM " + attrTable.TableName + " WHERE " + keyFieldName;

            //执行T-SQL语句
            using (IDataReader rpdr = DbHelper.ExecuteReader(strSql))
            {
                // Only the first matching row is mapped; when none matches, default(T) is
                // returned.
                if (rpdr.Read())
                {
                    entity = GetModelByDataReader<T>(rpdr);
                    return entity;
                }
                else
                {
                    return default(T);
                }
            }
        }

        #endregion


        /// <summary>
        /// 批量修改数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        public virtual void BatchUpdate<T>(IList<T> list)
        {

            // Returning early on a null or empty list also keeps the key list below from being
            // trimmed to a negative length.
            if (list == null || list.Count == 0)
                return;

            string keyWords = "";
            List<SQLiteCommand> cmds = new List<SQLiteCommand>();
            Type type = typeof(T);
            Activator.CreateInstance<T>();
            TableNameAttribute attrTable = (TableNameAttribute)Attribute.GetCustomAttribute(type, typeof(TableNameAttribute));

            #region 实体主键

            PropertyInfo[] properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            string keyFieldName = "";
            PropertyInfo keyproperty = null;
            // T must have a key-marked property, and only the first one is used; otherwise
            // keyproperty stays null and the first GetValue throws.
            foreach (PropertyInfo property in properties)
            {
                object[] fieldType = property.GetCustomAttributes(typeof(FieldTypeAttribute), true);
                if (fieldType.Length > 0)
                {

                    if (IsKeyField(fieldType))
                    {
                        keyFieldName = property.Name;
                        keyproperty = property;
                        break;
                    }
                }
            }
            #endregion

            //实体最后修改时间
            PropertyInfo dateProperty = properties.FirstOrDefault(p => p.Name.ToLower() == "mdate");
            List<SQLiteParameter> keyParams = new List<SQLiteParameter>();

            foreach (var r in list)
            {

                //设置主键：暂时只处理int类型的，以及整个事务批量处理
                SQLiteParameter keyParam = new SQLiteParameter("@key" + keyParams.Count, keyproperty.GetValue(r, null));
                keyParams.Add(keyParam);
                keyWords += keyParam.ParameterName + ",";

                //给最后操作时间赋值
                if (dateProperty != null)
                {
                    dateProperty.SetValue(r, DateTime.Now, null);
                }

                //添加到批量
                cmds.Add(GetInsertCmd(r));
            }

            // For three items this gives (@key0,@key1,@key2), so the delete removes those rows and
            // the inserts put them back, acting as an upsert on the key property.
            keyWords = "(" + keyWords.Substring(0, keyWords.Length - 1) + ")";

            SQLiteCommand delcmd = new SQLiteCommand("delete from " + attrTable.TableName + " where " + keyFieldName + " in " + keyWords);
            delcmd.Parameters.AddRange(keyParams.ToArray());

            // The delete goes in front so it runs before the inserts in the same ExecuteSqlTran
            // call; run after them, it would remove the new rows.
            cmds.Insert(0, delcmd);
            DbHelper.ExecuteSqlTran(cmds);
        }

        /// <summary>
        /// 删除一个实体对象
        /// </summary>
        /// <param name="keyField">整型主键</param>
        /// <returns>是否删除成功</returns>
        public virtual bool Delete<T>(long keyField)
        {
            Type type = typeof(T);
            TableNameAttribute attrTable = (TableNameAttribute)Attribute.GetCustomAttribute(type, typeof(TableNameAttribute));

            #region 读取主键
            PropertyInfo[] properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            string sql = " ";//组装sql语句
            string keyFieldName = "";
            foreach (PropertyInfo property in properties)
            {
                object[] fieldType = property.GetCustomAttributes(typeof(FieldTypeAttribute), true);
                if (fieldType.Length > 0)
                {
                    if (IsKeyField(fieldType))
                    {
                        // The key is written into the SQL as a numeric literal on the first
                        // key-marked property.
                        keyFieldName = keyFieldName + property.Name + "=" + keyField.ToString();
                        break;
                    }
                }
            }
            #endregion
            sql = "DELETE FROM " + attrTable.TableName + " WHERE " + keyFieldName;

            // True when at least one row was removed.
            return DbHelper.ExecuteSql(sql) >= 1;
        }


        /// <summary>
        /// 获取总个数
        /// </summary>
        /// <param name="tname"></param>
        /// <returns></returns>
        public virtual int GetCount(string tname,string strWhere)
        {

            // tname and strWhere go into the SQL as given, and strWhere must not be null.
            string sql = "select count(*) from "+tname +" where 1=1 ";
            if (strWhere.Length > 0)
                sql = sql + " and "+strWhere;

            return DbHelper.GetSingle(sql).ToInt();
        }

        /// <summary>
        /// 根据条件删除相应的数据
        /// </summary>
        /// <param name="tname"></param>
        /// <param name="strWhere"></param>
        public void DeleteByWhere(string tname, string strWhere="")
        {
            string sql = "delete from "+tname +" where 1=1 ";
            // An empty or null strWhere leaves only 1=1, so every row of tname is deleted.
            if (!string.IsNullOrEmpty(strWhere))
                sql = sql + " and " + strWhere;

            DbHelper.ExecuteSql(sql);
        }

        /// <summary>
        /// 获取最近修改日期
        /// </summary>
        /// <param name="tname"></param>
        /// <returns></returns>
        public virtual string GetMaxMdate(string tname)
        {
            string sql = "select max(mdate) from " + tname;
            object obj = DbHelper.GetSingle(sql);
            // When the query yields null, a fixed early date is the starting point; otherwise the
            // stored text is returned without reformatting.
            if (obj == null)
            {
                return "2000-01-01";
            }
            else
            {
                return obj.ToString();
            }

        }


        #region 获取时间戳


        public virtual int GetMaxTime(string tname)
        {
            // Takes the largest com_id of tname as an int, or 0 when the query yields null;
            // AdjustDao's parameterless GetMaxTime is a separate overload based on adate.
            string sql = "select max(com_id) from " + tname;
            object obj = DbHelper.GetSingle(sql);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return obj.ToInt();
            }

        }

        #endregion


        /// <summary>
        /// 升级本地数据库
        /// </summary>
        /// <param name="ja"></param>
        public void UpgradeDb(JArray ja)
        {
            // The schema version is kept in the sqlite/dbver system parameter; a missing row is
            // treated as version 8.00.
            SysParamsDao sysparamDao = new SysParamsDao();
            SysparamsInfo info = sysparamDao.Get("sqlite", "dbver");
            if (info == null)
                info = new SysparamsInfo { section = "sqlite", name = "dbver", value = "8.00" };
            string curVer = info.value;
            bool isNewer = false;//是否更新以下内容
            string sql = "";
            //数据库修改
            for (int i = 0; i < ja.Count; i++)
            {
                // ja holds the lines of an upgrade script, mixing "[version]" header lines with
                // SQL lines; blank lines are skipped.
                string item = ja[i].ToNullString().Trim();
                if (item == "")
                    continue;
                if (item.StartsWith("["))
                {
                    // Strips the first and last character, e.g. "[8.05]" becomes "8.05".
                    item = item.Substring(1, item.Length - 2);
                    // Versions are compared as strings against the stored version, not the running
                    // curVer: "8.05" is newer than "8.00", but "8.10" sorts before "8.9". Once a
                    // newer header is seen, isNewer stays true, so SQL under later, older headers
                    // also runs; curVer moves only on newer headers.
                    if (item.CompareTo(info.value) > 0)
                    {
                        isNewer = true;
                        curVer = item;
                    }
                }
                else if (isNewer)
                {
                    // SQL lines build up with spaces between them until one ends in ";", then the
                    // gathered text runs as one statement and the buffer is cleared.
                    if (item.Trim().EndsWith(";"))
                    {
                        sql += item.Trim();
                        sql.Remove(sql.Length - 1);
                        try
                        {
                            DbHelper.ExecuteSql(sql);                              
                        }
                        catch (Exception e)
                        {
                            // A failing statement is logged and skipped; later statements still
                            // run and the version is still saved.
                            Log.Error("upgradedb", e.Message + e.StackTrace);
                        }
                        sql = "";
                    }
                    else
                        sql += item + " ";
                }
            }

            // The row is replaced by a delete and then an add holding curVer; with no newer header
            // the stored value is rewritten unchanged.
            info.value = curVer;
            sysparamDao.Delete("sqlite", "dbver");
            sysparamDao.Add(info);
        }

        /// <summary>
        /// Page size available to derived DAOs; the paging methods here take their own page size
        /// argument.
        /// </summary>
        protected int pageSize = 5000;

        /// <summary>
        /// Read once as each DAO instance is created; GetInsertCmd writes com_id only when this
        /// equals "8.5".
        /// </summary>
        protected string ver = CurConfig.GetAppSettingValue("localver");
     
    }
}
