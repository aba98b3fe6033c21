using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using FenveRex.Core;

namespace FenveRex.SQLiteDao
{
    /// <summary>
    /// 本地SQLite数据库(程序目录 data\zaldalin.db)访问。
    /// 全程序共用一个连接，各线程通过锁依次使用。
    /// </summary>
    public class DbHelper
    {
        private static readonly object locker = new object();
        private static SQLiteConnection conn;
        private static string dbFile = Path.Combine(CurConfig.StartupPath, "data", "zaldalin.db");

        static DbHelper()
        {
            SQLiteFunction.RegisterFunction(typeof(CharIndexFunction));
        }

        /// <summary>
        /// 数据库文件，改变时关闭当前连接，下次使用时打开新文件
        /// </summary>
        public static string DbFile
        {
            get { return dbFile; }
            set { lock (locker) { if (conn != null) conn.Dispose(); conn = null; dbFile = value; } }
        }

        private static SQLiteConnection Conn()
        {
            if (conn == null)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(dbFile));
                conn = new SQLiteConnection("Data Source=" + dbFile);
                conn.Open();
            }
            return conn;
        }

        private static SQLiteCommand Cmd(string sql, SQLiteParameter[] pms)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, Conn());
            if (pms != null)
            {
                foreach (SQLiteParameter p in pms)
                {
                    if (p != null) cmd.Parameters.Add(p);
                }
            }
            return cmd;
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string sql, params SQLiteParameter[] pms)
        {
            lock (locker)
            {
                using (SQLiteCommand cmd = Cmd(sql, pms))
                {
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 返回第一行第一列，没有或为NULL时返回null
        /// </summary>
        public static object GetSingle(string sql, params SQLiteParameter[] pms)
        {
            lock (locker)
            {
                using (SQLiteCommand cmd = Cmd(sql, pms))
                {
                    object obj = cmd.ExecuteScalar();
                    return obj == null || obj == DBNull.Value ? null : obj;
                }
            }
        }

        /// <summary>
        /// 第一行第一列的数值不为0
        /// </summary>
        public static bool Exists(string sql)
        {
            return GetSingle(sql).ToInt() != 0;
        }

        public static DataSet Query(string sql, params SQLiteParameter[] pms)
        {
            lock (locker)
            {
                DataSet ds = new DataSet();
                DataTable dt = ds.Tables.Add("ds");
                using (SQLiteCommand cmd = Cmd(sql, pms))
                using (SQLiteDataReader rd = cmd.ExecuteReader())
                {
                    //表达式列(如sum)没有声明类型，类型随第一行而定：有一行是小数时整列取小数
                    Type[] types = new Type[rd.FieldCount];
                    string[] decl = new string[rd.FieldCount];
                    for (int i = 0; i < rd.FieldCount; i++)
                    {
                        types[i] = rd.GetFieldType(i);
                        decl[i] = rd.GetDataTypeName(i);
                    }
                    List<object[]> rows = new List<object[]>();
                    while (rd.Read())
                    {
                        object[] v = new object[rd.FieldCount];
                        rd.GetValues(v);
                        rows.Add(v);
                    }
                    for (int i = 0; i < types.Length; i++)
                    {
                        if (decl[i] == "" && rows.Exists(v => v[i] is double)) types[i] = typeof(double);
                        string name = rd.GetName(i);
                        for (int n = 1; dt.Columns.Contains(name); n++) name = rd.GetName(i) + n;
                        dt.Columns.Add(name, types[i]);
                    }
                    foreach (object[] v in rows) dt.Rows.Add(v);
                }
                return ds;
            }
        }

        /// <summary>
        /// 查询结果先读入内存，不占用连接；调用者负责Dispose
        /// </summary>
        public static IDataReader ExecuteReader(string sql, params SQLiteParameter[] pms)
        {
            return Query(sql, pms).Tables[0].CreateDataReader();
        }

        /// <summary>
        /// 在一个事务中执行多条命令，出错时回滚并抛出
        /// </summary>
        public static void ExecuteSqlTran(List<SQLiteCommand> cmds)
        {
            lock (locker)
            {
                using (SQLiteTransaction tran = Conn().BeginTransaction())
                {
                    foreach (SQLiteCommand cmd in cmds)
                    {
                        cmd.Connection = conn;
                        cmd.Transaction = tran;
                        cmd.ExecuteNonQuery();
                    }
                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// 在一个事务中执行多条SQL语句(空语句跳过)
        /// </summary>
        public static void ExecuteSqlTran(List<string> sqls)
        {
            List<SQLiteCommand> cmds = new List<SQLiteCommand>();
            foreach (string sql in sqls)
            {
                if (!string.IsNullOrEmpty(sql)) cmds.Add(new SQLiteCommand(sql));
            }
            ExecuteSqlTran(cmds);
        }
    }

    /// <summary>
    /// charindex(find, text)：find在text中首次出现的位置(从1起)，没有为0，任一为NULL时为NULL
    /// </summary>
    [SQLiteFunction(Name = "charindex", Arguments = 2, FuncType = FunctionType.Scalar)]
    public class CharIndexFunction : SQLiteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == DBNull.Value || args[1] == DBNull.Value) return DBNull.Value;
            return Convert.ToString(args[1]).IndexOf(Convert.ToString(args[0]), StringComparison.Ordinal) + 1;
        }
    }
}
