/*
 * Reads and writes appSettings in the running program's .config file. Writes are saved to disk
 * under a lock and also kept in an in-memory dictionary. Reads check that dictionary first, so a
 * value set here is returned even when the runtime does not reload the section.
 */
using System;
using System.Collections.Concurrent;
using System.Configuration;

namespace FenveRex.Core
{
    /// <summary>
    /// 读写当前程序的 .config（appSettings）
    /// </summary>
    public class ConfigHelper
    {
        private static readonly object locker = new object();
        //本进程改过的值：Mono 下 RefreshSection 不会重读 appSettings
        private static readonly ConcurrentDictionary<string, string> updated = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// 读取 appSettings，没有时返回 ""
        /// </summary>
        public static string GetConfigString(string key)
        {
            string value;
            // Values written by UpdateConfig take precedence over ConfigurationManager for the
            // rest of the process.
            if (updated.TryGetValue(key, out value)) return value;
            return ConfigurationManager.AppSettings[key] ?? "";
        }

        /// <summary>
        /// 修改 appSettings 的值，没有该项时添加；保存后刷新，随后的读取即得新值
        /// </summary>
        public static void UpdateConfig(string key, string value)
        {
            // Serializes open, modify and save, so two concurrent writers cannot overwrite each
            // other's saved file.
            lock (locker)
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                var settings = config.AppSettings.Settings;
                if (settings[key] == null)
                {
                    settings.Add(key, value);
                }
                else
                {
                    settings[key].Value = value;
                }
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
                // Recorded only after Save succeeds; if Save throws, the dictionary is unchanged.
                updated[key] = value;
            }
        }
    }
}
