/*
 * Reads the settings XML files in the set folder: connection settings, grid settings, query
 * columns and query definitions. Each method loads a whole file into a DataTable, maps it to
 * entities through DataHelper, and filters by a name compared without regard to case. Any
 * exception, such as a missing or malformed file, yields null rather than an empty list, so
 * callers must check for null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenveRex.Core;
using FenveRex.Entities;
using System.Data;
using System.IO;

namespace ZaldaLin.Server
{
    public class SetFile
    {
        public static IList<ConSetInfo> GetConList(string conName)
        {
            DataTable dt = new DataTable();
            try
            {
                string filename = CurConfig.StartupPath + "\\set\\conset.xml";
                // FileShare.Read lets other readers keep the file open at the same time.
                using (FileStream fstream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    dt.ReadXml(fstream);
                }
                IList<ConSetInfo> list = DataHelper.DataTableToList<ConSetInfo>(dt);
                // A null name on either side throws inside ToList, and the catch turns that into
                // null. No match gives an empty list.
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
            DataTable dt = new DataTable();
            try
            {
                string filename = CurConfig.StartupPath + "\\set\\gridset.xml";
                using (FileStream fstream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    dt.ReadXml(fstream);
                }
                IList<GridSetInfo> list = DataHelper.DataTableToList<GridSetInfo>(dt);
                list = list.Where(qq => qq.formname.ToLower() == qName.ToLower()).ToList();
                return list;
            }
            catch
            {
                return null;
            }
        }

        public static IList<QueryColsInfo> GetQueryCols(string qname)
        {
            DataTable dt = new DataTable();
            try
            {
                string filename = CurConfig.StartupPath + "\\set\\querycols.xml";
                using (FileStream fstream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    dt.ReadXml(fstream);
                }
                IList<QueryColsInfo> list = DataHelper.DataTableToList<QueryColsInfo>(dt);
                list = list.Where(qq =>qq.qname.ToLower()==qname.ToLower()).ToList();
                return list;
            }
            catch
            {
                return null;
            }
        }

        public static QueryInfo GetQuery(string qname)
        {
            string filename = CurConfig.StartupPath + "\\set\\query.xml";
            DataTable dt = new DataTable();
            try
            {
                using (FileStream fstream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    dt.ReadXml(fstream);
                }
                IList<QueryInfo> list = DataHelper.DataTableToList<QueryInfo>(dt);
                // Returns only the first matching query, or null when none matches.
                QueryInfo model = list.FirstOrDefault(p=>p.qname.ToLower()==qname.ToLower());
                return model;
            }
            catch
            {
                return null;
            }
        }
    }
}
