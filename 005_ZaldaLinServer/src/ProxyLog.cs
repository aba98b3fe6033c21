/*
 * Appends a time-of-day-stamped line to a per-day paylog file named yyyyMMdd.log, and creates the
 * folder on each call if it is missing.
 */
using System;
using System.IO;
using FenveRex.Core;

namespace ZaldaLin.Server
{
    public class ProxyLog
    {
        static string path = CurConfig.StartupPath + "\\paylog";


        public static void WriteLog(string content)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            string filename = path + "/" + DateTime.Now.ToString("yyyyMMdd") + ".log";
            StreamWriter sw = File.AppendText(filename);
            string logLine = DateTime.Now.ToString("HH:mm:ss") + ": " + content;
            sw.WriteLine(logLine);
            sw.Close();
        }
    }
}
