/*
 * Loads settings lists from XML files in the set folder under the startup path. Each method reads
 * one file into a DataTable, maps its rows to entity objects through DataHelper.DataTableToList,
 * and keeps the rows whose name field matches the argument case-insensitively. Any exception along
 * the way, such as a missing file, malformed XML or a null argument, makes the method return null.
 * A file with no matching rows gives an empty list, or null from GetQuery.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using FenveRex.Core;
using FenveRex.Entities;

namespace ZaldaLin.DataAccess
{
    /// <summary>
    /// 参数设置文件访问
    /// </summary>
    public class SetFile
    {
        /// <summary>
        /// 获取条件列表
        /// </summary>
        /// <param name="conName"></param>
        /// <returns></returns>
        public static IList<ConSetInfo> GetConList(string conName)
        {
            var ds = new DataTable();
            try
            {
                //加载ds路径下的xml文件，并将其内容存放到ds变量中
                var path = CurConfig.StartupPath + "\\set\\conset.xml";
                // FileShare.Read lets other readers keep the file open at the same time, but a
                // process holding it open for writing makes the open fail, and the method then
                // returns null.
                using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    ds.ReadXml(fs);
                    // The using block closes the file handle, also when ReadXml throws.
                }
                var list = DataHelper.DataTableToList<ConSetInfo>(ds);
                // Both sides are lowered with the current culture, so "Stock" matches "STOCK"; a
                // row whose conname is null throws inside the filter, and the whole call then
                // returns null.
                list = list.Where(qq => qq.conname.ToLower() == conName.ToLower()).ToList();
                return list;
            }
            catch
            {
                return null;
            }
        }
        public static IList<GridSetInfo> GetGridSetList(string qName)
        {
            var ds = new DataTable();
            try
            {
                //加载ds路径下的xml文件，并将其内容存放到ds变量中
                var path = CurConfig.StartupPath + "\\set\\gridset.xml";
                using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    ds.ReadXml(fs);
                }
                var list = DataHelper.DataTableToList<GridSetInfo>(ds);
                // Same filtering rule as GetConList, applied to the formname column.
                list = (from qq in list where qq.formname.ToLower() == qName.ToLower() select qq).ToList();
                return list;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 获取查询选项
        /// </summary>
        /// <param name="qname"></param>
        /// <returns></returns>
        public static IList<QueryColsInfo> GetQueryCols(string qname)
        {
            var ds = new DataTable();
            try
            {
                //加载ds路径下的xml文件，并将其内容存放到ds变量中
                var path = CurConfig.StartupPath + "\\set\\querycols.xml";
                using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    ds.ReadXml(fs);
                }
                var list = DataHelper.DataTableToList<QueryColsInfo>(ds);
                list = list.Where(qq => qq.qname.ToLower() == qname.ToLower()).ToList();
                return list;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 获取查询设置
        /// </summary>
        /// <param name="qname"></param>
        /// <returns></returns>
        public static QueryInfo GetQuery( string qname)
        {
            var path = CurConfig.StartupPath + "\\set\\query.xml";
            var ds = new DataTable();
            try
            {
                //访问xml文件
                using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    ds.ReadXml(fs);
                }
                var list = DataHelper.DataTableToList<QueryInfo>(ds);
                // FirstOrDefault returns the first match in file order, so later rows with the
                // same qname are ignored; when nothing matches, the result is also null.
                var q = list.FirstOrDefault(p => p.qname.ToLower() == qname.ToLower());
                return q;
            }
            catch
            {
                return null;
            }
        }
    }
}
