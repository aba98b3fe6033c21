/*
 * Exposes the program directory and appSettings reads, and rebuilds UpdateList.xml manifests: one
 * for the program directory and one for each subdirectory of update. Each manifest lists relative
 * file names with file versions. It is read, stripped of rows for missing files, refreshed with
 * current dll/exe versions, extended with new files and written back with its schema.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;

namespace FenveRex.Core
{
    /// <summary>
    /// 当前程序的路径与配置
    /// </summary>
    public class CurConfig
    {
        /// <summary>
        /// 程序所在目录（不带结尾分隔符）
        /// </summary>
        public static string StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');

        /// <summary>
        /// 读取 appSettings，没有时返回 ""
        /// </summary>
        public static string GetAppSettingValue(string key)
        {
            return ConfigHelper.GetConfigString(key);
        }

        /// <summary>
        /// 重建更新列表：程序目录的 UpdateList.xml（本程序文件），
        /// 以及 update 下每个目录（main、server、selfpos...）的 UpdateList.xml（该目录下已有文件）。
        /// 列表为 DataTable（filename, filever），filename 用 "\" 分隔子目录；已列出的文件保留原有行。
        /// </summary>
        public static void MakeUpdateList()
        {
            try
            {
                // For the program directory only top-level files are listed.
                MakeList(StartupPath, false);
                string update = Path.Combine(StartupPath, "update");
                if (Directory.Exists(update))
                {
                    foreach (string dir in Directory.GetDirectories(update))
                    {
                        // Each update subdirectory also lists nested files, named by backslash
                        // relative paths such as "plugins\a.dll".
                        MakeList(dir, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure stops the remaining folders and is only logged.
                Log.Error("MakeUpdateList", ex.Message + ex.StackTrace);
            }
        }

        private static void MakeList(string folder, bool subdirs)
        {
            string fname = Path.Combine(folder, "UpdateList.xml");
            // An unreadable file throws out to MakeUpdateList; a table without a filename column
            // is replaced by an empty one, losing its rows.
            DataTable dt = File.Exists(fname) ? DataHelper.DataTableFromFile(fname) : null;
            if (dt == null || !dt.Columns.Contains("filename"))
            {
                dt = new DataTable("UpdateList");
                dt.Columns.Add("filename", typeof(string));
            }
            if (!dt.Columns.Contains("filever")) dt.Columns.Add("filever", typeof(string));
            if (string.IsNullOrEmpty(dt.TableName)) dt.TableName = "UpdateList";

            // Ensures root ends with exactly one separator, so Substring yields the relative name.
            string root = folder.TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            var files = Directory.GetFiles(folder, "*", subdirs ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
            // Case-insensitive, so a table row "A.DLL" removes the file found as "a.dll".
            var names = new System.Collections.Generic.Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string f in files)
            {
                string name = f.Substring(root.Length).Replace('/', '\\');
                // Only a top-level UpdateList.xml is skipped; one in a nested folder has a longer
                // name and is listed.
                if (name.Equals("UpdateList.xml", StringComparison.OrdinalIgnoreCase)) continue;
                names[name] = f;
            }
            //去掉已不存在的文件，更新 dll/exe 版本
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                DataRow row = dt.Rows[i];
                string name = row["filename"].ToNullString().Trim();
                string f = Path.Combine(folder, name.Replace('\\', Path.DirectorySeparatorChar));
                if (name == "" || !File.Exists(f))
                {
                    dt.Rows.RemoveAt(i);
                    continue;
                }
                // Names left after this loop are files not yet in the table.
                names.Remove(name);
                // Rows for other files keep whatever filever they had.
                if (IsBinary(name)) row["filever"] = FileVer(f);
            }
            foreach (var kv in names)
            {
                DataRow row = dt.NewRow();
                row["filename"] = kv.Key;
                row["filever"] = FileVer(kv.Value);
                dt.Rows.Add(row);
            }
            // WriteSchema lets DataTableFromFile read the columns back with their types.
            dt.WriteXml(fname, XmlWriteMode.WriteSchema);
        }

        private static bool IsBinary(string name)
        {
            string n = name.ToLower();
            return n.EndsWith(".dll") || n.EndsWith(".exe");
        }

        /// <summary>
        /// dll/exe 取文件版本；其它文件（及无版本的）为空，与任何版本比较都旧，升级时取总部的
        /// </summary>
        private static string FileVer(string f)
        {
            // Example: "readme.txt" gives "".
            if (!IsBinary(f)) return "";
            try
            {
                return FileVersionInfo.GetVersionInfo(f).FileVersion ?? "";
            }
            catch
            {
                return "";
            }
        }
    }
}
