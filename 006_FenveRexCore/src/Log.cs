/*
 * Appends timestamped entries to text files in a log folder below CurConfig.StartupPath. The
 * public methods only pick a relative file name and build the text with Format. All of them then
 * go through Write, which resolves the full path, creates missing folders, appends the text and
 * swallows any failure.
 */
using System;
using System.IO;

namespace FenveRex.Core
{
    /// <summary>
    /// 文本日志，写在程序目录 log 下：
    /// DEBUG/INFO/ERROR + 日期.log；Fixed 写固定文件名；Info_File 写 log\子目录\文件名+日期.log。
    /// 多线程调用时逐条加锁写入。
    /// </summary>
    public class Log
    {
        private static readonly object locker = new object();

        public static string LogPath
        {
            get { return Path.Combine(CurConfig.StartupPath, "log"); }
        }

        public static void Debug(string title, string content)
        {
            Write(new LogInfo { filename = "DEBUG" + DateTime.Now.ToString("yyyyMMdd") + ".log", content = Format(title, content) });
        }

        public static void Info(string title, string content)
        {
            Write(new LogInfo { filename = "INFO" + DateTime.Now.ToString("yyyyMMdd") + ".log", content = Format(title, content) });
        }

        public static void Error(string title, string content)
        {
            Write(new LogInfo { filename = "ERROR" + DateTime.Now.ToString("yyyyMMdd") + ".log", content = Format(title, content) });
        }

        /// <summary>
        /// 写入固定文件 log\filename（无扩展名时加 .txt）
        /// </summary>
        public static void Fixed(string filename, string content)
        {
            // "sync" becomes log\sync.txt, while "sync.csv" stays as it is; no date is added, so
            // the same file keeps growing across days.
            if (!Path.HasExtension(filename)) filename += ".txt";
            Write(new LogInfo { filename = filename, content = Format("", content) });
        }

        /// <summary>
        /// 写入 log\folder\filename+日期.log
        /// </summary>
        public static void Info_File(string folder, string filename, string content)
        {
            Write(new LogInfo { filename = Path.Combine(folder, filename + DateTime.Now.ToString("yyyyMMdd") + ".log"), content = Format("", content) });
        }

        private static string Format(string title, string content)
        {
            // Each entry is a header line (millisecond timestamp, a space and the title) followed
            // by the content, each ended by CRLF; Fixed and Info_File pass an empty title, which
            // leaves a trailing space on the header.
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + title + "\r\n" + content + "\r\n";
        }

        private static void Write(LogInfo info)
        {
            try
            {
                lock (locker)
                {
                    string file = Path.Combine(LogPath, info.filename);
                    // Needed for Info_File subfolders and for the very first write;
                    // CreateDirectory does nothing when the folder already exists.
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.AppendAllText(file, info.content);
                }
            }
            catch
            {
                //写日志失败不影响调用方
            }
        }
    }
}
