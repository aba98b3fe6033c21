/*
 * Works out which staged server files are newer than the installed ones. GetUpdateList compares
 * update\server\UpdateList.xml with the local UpdateList.xml, whose dll and exe versions
 * GetLocalList first refreshes from disk. It returns the rows to install, and Program.Upgrade
 * hands those rows to the updater.
 */
using System;
using System.Linq;
using System.Data;
using System.IO;
using FenveRex.Core;
using ZaldaLin.DataAccess;
using System.Diagnostics;
using FenveRex.Entities;

namespace ZaldaLin.Server
{
    public class ServerUpgrade
    {
        /// <summary>
        /// Returns null when the local list is missing or anything fails. For each listed dll or
        /// exe present in the startup folder, the recorded filever is replaced by the file's real
        /// FileVersion. The XML is rewritten only if a value changed.
        /// </summary>
        private static DataTable GetLocalList()
        {
            try
            {
                string fname = CurConfig.StartupPath + "\\UpdateList.xml";
                if (!File.Exists(fname))
                {
                    return null;
                }

                DataTable dt = DataHelper.DataTableFromFile(fname);

                bool isChange = false;

                foreach (DataRow row in dt.Rows)
                {
                    if (File.Exists(CurConfig.StartupPath + "\\" + row["filename"].ToString()))
                    {
                        if (row["filename"].ToString().ToLower().EndsWith(".dll")
                            || row["filename"].ToString().ToLower().EndsWith(".exe"))
                        {
                            string filever = FileVersionInfo.GetVersionInfo(CurConfig.StartupPath + "\\" + row["filename"].ToString()).FileVersion;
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
                    using (FileStream fstream = new FileStream(fname, FileMode.Create))
                    {
                        dt.WriteXml(fstream, XmlWriteMode.WriteSchema);
                    }
                }

                return dt;
            }
            catch
            {
                return null;
            }
        }


        public static DataTable GetUpdateList()
        {
            DataTable dtLocal = GetLocalList();

            string filename = CurConfig.StartupPath + "\\update\\server\\UpdateList.xml";


            if (!File.Exists(filename))
            {
                return null;
            }

            DataTable dt_server = DataHelper.DataTableFromFile(filename);

            if (dt_server == null)
            {
                return null;
            }

            if (dtLocal == null)
            {
                // Without a local list, the server list is copied. Each file then matches itself
                // with an equal version and is picked only if it is not installed yet.
                dtLocal = dt_server.Copy();
            }

            DataTable dt = dt_server.Clone();
            foreach (DataRow row in dt_server.Rows)
            {
                // Only files already staged in update\server are candidates. A row whose file was
                // not downloaded is ignored.
                if (!File.Exists(CurConfig.StartupPath + "\\update\\server\\" + row["filename"].ToString().Trim()))
                {
                    continue;
                }
                int index = 0;
                index = 0;
                for (; index < dtLocal.Rows.Count; index++)
                {
                    if (dtLocal.Rows[index]["filename"].ToString().ToLower().Trim() == row["filename"].ToString().ToLower().Trim())
                    {
                        break;
                    }
                }
               
                if (File.Exists(CurConfig.StartupPath + "\\" + row["filename"].ToString()) && index < dtLocal.Rows.Count)
                {
                    int i = Upgrade.CompareVersion(row["filever"].ToString(), dtLocal.Rows[index]["filever"].ToString());

                    if (i <= 0)
                    {
                        
                        continue;
                    }

                }
                
                if (index >= dtLocal.Rows.Count)
                {
                    // Names unknown to the local list are appended to it, and the list is saved
                    // before the result is returned.
                    dtLocal.ImportRow(row);
                }
                DataRow drl = dt.NewRow();
                drl.ItemArray = row.ItemArray;
                dt.Rows.Add(drl);

            }
            dtLocal.WriteXml(CurConfig.StartupPath + "\\UpdateList.xml", XmlWriteMode.WriteSchema);
            return dt;
        }

        
    }
}
