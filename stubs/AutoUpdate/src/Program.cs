// Stand-in for AutoUpdate.exe, the maker's updater (outside this code). The store server's
// Program.Upgrade() writes upgrade.xml (a DataTable: filename, filever) beside itself, starts
//   AutoUpdate.exe <type> <host> <port> <program>      e.g. "server localhost 8891 zaldalin.server"
// and exits. This plain stand-in waits (up to 5 s) for <program> to end, copies each file upgrade.xml lists from
// update\<type>\ into the program folder, records the copied versions in the folder's UpdateList.xml
// (so the same update is not found pending again) and starts <program>.exe again. <host> and <port>
// are not used.
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace AutoUpdate
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            //启动路径可能带"\"（MONO_IOMAP），取完整路径
            string dir = Path.GetDirectoryName(Path.GetFullPath(Assembly.GetEntryAssembly().Location));
            string type = args.Length > 0 ? args[0] : "server";
            string program = args.Length > 3 ? args[3] : "zaldalin.server";
            try
            {
                //等待原程序退出
                for (int i = 0; i < 50 && Process.GetProcessesByName(program).Length > 0; i++) Thread.Sleep(100);

                DataTable upgrade = ReadTable(Path.Combine(dir, "upgrade.xml"));
                string listfile = Path.Combine(dir, "UpdateList.xml");
                DataTable local = File.Exists(listfile) ? ReadTable(listfile) : null;
                foreach (DataRow row in upgrade.Rows)
                {
                    string name = row["filename"].ToString().Trim();
                    string target = Path.Combine(dir, Local(name));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(Path.Combine(dir, "update", type, Local(name)), target, true);
                    Console.WriteLine("updated " + name);
                    DataRow lr = local?.Rows.Cast<DataRow>().FirstOrDefault(r => string.Equals(r["filename"].ToString().Trim(), name, StringComparison.OrdinalIgnoreCase));
                    if (lr != null) lr["filever"] = row["filever"];
                    else local?.ImportRow(row);
                }
                local?.WriteXml(listfile, XmlWriteMode.WriteSchema);
            }
            catch (Exception ex)
            {
                Console.WriteLine("升级失败:" + ex.Message);
            }
            //重新启动程序
            string exe = Directory.GetFiles(dir, "*.exe").FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), program, StringComparison.OrdinalIgnoreCase));
            if (exe == null) return 1;
            Process.Start(new ProcessStartInfo(exe) { WorkingDirectory = dir });
            return 0;
        }

        static string Local(string name) => name.Replace('\\', Path.DirectorySeparatorChar);

        static DataTable ReadTable(string file)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(file);
            DataTable dt = ds.Tables[0];
            ds.Tables.Remove(dt);
            return dt;
        }
    }
}
