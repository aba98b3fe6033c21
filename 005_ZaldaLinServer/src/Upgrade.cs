/*
 * Downloads update files from head office in the background. UpgradeFile starts a task that
 * creates the update folders and then handles main, server and selfpos in turn. For each type, it
 * fetches the remote file list, compares it with update\<type>\UpdateList.xml, downloads new or
 * newer files, and saves the remote list as the local one. The localver setting chooses between
 * the 8.5 remote calls and the default ones.
 */
using System;
using System.Linq;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using FenveRex.Core;
using ZaldaLin.DataAccess;
using System.Diagnostics;
using FenveRex.Entities;

namespace ZaldaLin.Server
{
    public class Upgrade
    {


        /// <summary>
        /// Returns at once, and progress is reported through GlobalVar.ServerLog.
        /// </summary>
        public static void UpgradeFile()
        {
            //获取对比文件
            Task.Factory.StartNew(() =>
            {
                // Each folder is created only when missing, so a name that appears more than once
                // does no harm.
                string[] pathlist = { "update", "update\\main", "update\\server", "update\\selfpos", "update\\main\\set", "update\\main\\layout", "update\\main\\layout_con", "update\\main\\label_normal", "update\\main\\layout_con", "update\\main\\label_dm", "update\\main\\layout_con", "update\\main\\report", "update\\main\\layout_con", "update\\main\\label_normal", "update\\main\\layout_con", "update\\main\\voice" };

                foreach (string ss in pathlist)
                {
                    string path = CurConfig.StartupPath + "\\" + ss;
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                }

                string[] types = { "main", "server", "selfpos" };

                foreach (string type in types)
                {
                    // The try sits inside the loop, so a failure for one type is logged and the
                    // next type is still processed.
                    try
                    {
                        string verid = CurConfig.GetAppSettingValue("localver");
                        if (type == "main" || type == "selfpos")
                        {
                            GlobalVar.ServerLog("正在检查程序升级文件...");
                        }
                        else
                        {
                            GlobalVar.ServerLog("正在检查服务程序升级文件");
                        }

                        //获取总部文件列表
                        DataTable dt_server = null;
                        if (verid == "8.5")
                        {
                            dt_server = Sys.GetUpdateFileList_85(type);
                        }
                        else
                        {
                            dt_server = Sys.GetUpdateFileList(type);
                        }

                        if (dt_server == null || dt_server.Rows.Count == 0)
                        {
                            GlobalVar.ServerLog(type + "未能获取到升级文件列表！");
                            continue;
                        }

                        //本地文件列表
                        DataTable dt_local = GetLocalList(type);
                        if (dt_local == null)
                        {
                            // Without a local list, an empty table with the server's columns is
                            // used, so no row finds a local match and nearly every row is
                            // downloaded.
                            dt_local = dt_server.Clone();
                        }

                        //获取升级文件列表
                        DataTable dt = GetUpdateList(type, dt_server, dt_local);

                        if (dt == null || dt.Rows.Count == 0)
                        {
                            continue;
                        }

                        //下载文件
                        foreach (DataRow dr in dt.Rows)
                        {
                            GlobalVar.ServerLog("正在下载文件:" + dr["filename"].ToString());
                            DownLoadFile(type, dr["filename"].ToString());
                        }

                        //写本地列表
                        using (FileStream fstream = new FileStream(CurConfig.StartupPath + "\\update\\" + type + "\\UpdateList.xml", FileMode.Create))
                        {
                            dt_server.WriteXml(fstream, XmlWriteMode.WriteSchema);
                        }

                    }
                    catch (Exception ex)
                    {
                        GlobalVar.ServerLog("警告:" + ex.Message);
                        Log.Error("Upgrade From Server", ex.Message + ex.StackTrace);
                    }
                }


                GlobalVar.ServerLog("升级完成！");
            });
        }

        /// <summary>
        /// Fetches one file's bytes and writes them under the target folder. A null result writes
        /// nothing, and any exception is only logged.
        /// </summary>
        private static void DownLoadFile(string type, string filename)
        {
            try
            {
                string verid = CurConfig.GetAppSettingValue("localver");
                byte[] binary = null;
                if (verid == "8.5")
                {
                    binary = Sys.GetUpdateFile_85(type, filename);
                }
                else
                {
                    binary = Sys.GetUpdateFile(type, filename);
                }

                if (binary != null)
                {
                    string folder;
                    // For server, a name with a backslash after its first character is a path
                    // relative to the startup folder, so such files are written in place rather
                    // than staged.
                    if (type == "server" && filename.IndexOf("\\") > 0)
                    {
                        folder = CurConfig.StartupPath + "\\";
                    }
                    else
                    {
                        folder = CurConfig.StartupPath + "\\update\\" + type + "\\";
                    }
                    string target = folder + filename;
                    if (!IsInFolder(folder, target))
                    {
                        Log.Error("download file", "写文件" + filename + "错误:文件路径不在目录内");
                        return;
                    }
                    File.WriteAllBytes(target, binary);
                }
            }
            catch (Exception ex)
            {
                Log.Error("download file", "写文件" + filename + "错误:" + ex.Message + ex.StackTrace);
            }
        }

        private static bool IsInFolder(string folder, string path)
        {
            string root = Path.GetFullPath(folder).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <param name="dtServer">服务器文件列表</param>
        /// <param name="dtLocal">本地文件列表</param>
        private static DataTable GetUpdateList(string type, DataTable dtServer, DataTable dtLocal)
        {
            // The clone is an empty table with the server's columns. A null local list returns the
            // server table itself.
            DataTable dt = dtServer.Clone();

            if (dtLocal == null)
            {
                return dtServer;
            }

            foreach (DataRow row in dtServer.Rows)
            {
                int index = 0;
                index = 0;
                for (; index < dtLocal.Rows.Count; index++)
                {
                    if (dtLocal.Rows[index]["filename"].ToString().ToLower().Trim() == row["filename"].ToString().Trim().ToLower())
                    {
                        break;
                    }
                }
                // Server files in a subfolder that already exist in the startup folder are never
                // listed again, whatever their version.
                if (type == "server" && row["filename"].ToString().IndexOf("\\") > 0 && File.Exists(CurConfig.StartupPath + "\\" + row["filename"].ToString()))
                {
                    continue;
                }
                else if (File.Exists(CurConfig.StartupPath + "\\update\\" + type + "\\" + row["filename"].ToString())
                    && index < dtLocal.Rows.Count
                    )
                {
                    int i = CompareVersion(row["filever"].ToString(), dtLocal.Rows[index]["filever"].ToString());

                    if (i <= 0)
                    {
                        continue;
                    }

                }

                DataRow dr = dt.NewRow();
                dr.ItemArray = row.ItemArray;
                dt.Rows.Add(dr);

            }
            return dt;
        }

        /// <summary>
        /// Compares as System.Version when both strings parse, so 1.10.0 ranks above 1.9.0.
        /// Otherwise it falls back to a culture-sensitive string comparison, where 1.10.0 ranks
        /// below 1.9.0. Callers use only the sign of the result.
        /// </summary>
        internal static int CompareVersion(string a, string b)
        {
            Version va, vb;
            if (Version.TryParse(a.Trim(), out va) && Version.TryParse(b.Trim(), out vb))
            {
                return va.CompareTo(vb);
            }
            return a.CompareTo(b);
        }

        /// <summary>
        /// Does the same refresh as ServerUpgrade.GetLocalList, but for update\&lt;type&gt;:
        /// recorded versions of staged dll and exe files are replaced by their real FileVersion.
        /// The file is rewritten only on change, and null means there is no list or the read
        /// failed.
        /// </summary>
        private static DataTable GetLocalList(string type)
        {
            try
            {
                string fname = CurConfig.StartupPath + "\\update\\" + type + "\\UpdateList.xml";
                if (!File.Exists(fname))
                {
                    return null;
                }

                DataTable dt = new DataTable();
                using (FileStream fstream = new FileStream(fname, FileMode.Open))
                {
                    dt.ReadXml(fstream);
                }

                string filepath = CurConfig.StartupPath + "\\update\\" + type;
                bool isChange = false;
                foreach (DataRow row in dt.Rows)
                {
                    if (File.Exists(filepath + "\\" + row["filename"].ToString()))
                    {
                        if (row["filename"].ToString().ToLower().EndsWith(".dll")
                            || row["filename"].ToString().ToLower().EndsWith(".exe"))
                        {
                            string filever = FileVersionInfo.GetVersionInfo(filepath + "\\" + row["filename"].ToString()).FileVersion;
                            if (row["filever"].ToString().Trim() != filever)
                            {
                                row["filever"] = filever;
                                isChange = true;
                            }
                        }
                    }
                }



                if (isChange)
                {
                    using (FileStream fstream1 = new FileStream(fname, FileMode.Create))
                    {
                        dt.WriteXml(fstream1, XmlWriteMode.WriteSchema);
                    }
                }

                return dt;
            }
            catch
            {
                return null;
            }
        }
    }
}
