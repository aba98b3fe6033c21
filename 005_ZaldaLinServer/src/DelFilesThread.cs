using System;
using System.IO;
using System.Threading.Tasks;
using FenveRex.Core;

namespace ZaldaLin.Server
{
    /// <summary>
    /// 后台清理过期文件：日志(log)、支付日志(paylog)、胖柚按日存档(pydate)中30天前的文件
    /// </summary>
    public class DelFilesThread
    {
        private static readonly string[] folders = { "log", "paylog", "pydate" };
        private const int KeepDays = 30;

        public static void DelFiles()
        {
            Task.Factory.StartNew(() =>
            {
                DateTime before = DateTime.Now.AddDays(-KeepDays);
                foreach (string folder in folders)
                {
                    string path = CurConfig.StartupPath + "\\" + folder;
                    if (!Directory.Exists(path))
                    {
                        continue;
                    }
                    foreach (string f in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                    {
                        try
                        {
                            if (File.GetLastWriteTime(f) < before)
                            {
                                File.Delete(f);
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Error("delfiles", f + "\r\n" + ex.Message);
                        }
                    }
                }
            });
        }
    }
}
