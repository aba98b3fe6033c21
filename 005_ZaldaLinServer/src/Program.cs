/*
 * Starts the server application. Main creates the working folders and lets a pending upgrade
 * replace the process. If no other copy of the same executable is running, it loads the shop, card
 * shop and store into GlobalVar, using remote data when the connection check passes and local
 * copies otherwise. Missing shop or store settings open Form_ShopSet, and the app then restarts or
 * exits. Otherwise Form_Server runs, and a second launch only brings the running copy's window to
 * the front.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ZaldaLin.DataAccess;
using FenveRex.Core;
using FenveRex.Entities;
using FenveRex.SQLiteDao;
using Newtonsoft.Json;

namespace ZaldaLin.Server
{
    static class Program
    {
        private const int WS_SHOWNORMAL = 1;
        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // These folders are created before anything else, so later code that writes into them
            // can assume they exist.
            string path_data = CurConfig.StartupPath + "\\data";
            if (!Directory.Exists(path_data))
            {
                Directory.CreateDirectory(path_data);
            }
            string path_topost = CurConfig.StartupPath + "\\topost";
            if (!Directory.Exists(path_topost))
            {
                Directory.CreateDirectory(path_topost);
            }
            string path_upfile = CurConfig.StartupPath + "\\upfile";
            if (!Directory.Exists(path_upfile))
            {
                Directory.CreateDirectory(path_upfile);
            }
            string path_paylog = CurConfig.StartupPath + "\\paylog";
            if (!Directory.Exists(path_paylog))
            {
                Directory.CreateDirectory(path_paylog);
            }
            string path_cache = CurConfig.StartupPath + "\\cache";
            if (!Directory.Exists(path_cache))
            {
                Directory.CreateDirectory(path_cache);
            }
            if (!Directory.Exists(CurConfig.StartupPath + "\\belnedor"))
            {
                Directory.CreateDirectory(CurConfig.StartupPath + "\\belnedor");
            }
            // When Upgrade finds staged files, it launches AutoUpdate.exe and ends this process.
            // False means there is nothing to update or it failed, and startup continues.
            if (Upgrade())
            {
                return;
            }

            // Registered before any form runs, so unhandled UI-thread exceptions show a message
            // box instead of ending the application.
            Application.ThreadException += new ThreadExceptionEventHandler(MainThreadExceptionHandler);
            var p = RunningInstance();
            if (p == null)      //p为null,则当前没有应用程序实例在运行
            {
                

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                string shopno = CurConfig.GetAppSettingValue("shopno");

                // Only a failed check changes isOnLine here. CreateDb and every remote lookup
                // below depend on it.
                if (!Sys.ConnectCheck())
                {
                    GlobalVar.isOnLine = false;
                }

                if (GlobalVar.isOnLine)
                {
                    GlobalVar.CreateDb();
                }

                if (shopno != "")
                {
                    string path = CurConfig.StartupPath + "\\data\\shop.txt";

                    if (GlobalVar.isOnLine)
                    {
                        // When online, the shop is read by shopno, its connstr is blanked, and the
                        // record is cached in data\shop.txt. When offline, or when the lookup
                        // returns null, that cached file is used instead, and this code never
                        // writes the connection string into it.
                        ShopInfo model = Info.GetShop(shopno);
                        if (model != null)
                        {
                            model.connstr = "";
                            GlobalVar.mShop = model;
                            File.WriteAllText(path, JsonConvert.SerializeObject(GlobalVar.mShop));
                        }
                    }
                    if (GlobalVar.mShop == null)
                    {
                        if (File.Exists(path))
                        {
                            GlobalVar.mShop = JsonConvert.DeserializeObject<ShopInfo>(File.ReadAllText(path));
                        }
                    }

                    if (GlobalVar.mShop != null)
                    {
                        ServerHttp.mShop = GlobalVar.mShop;
                        ServerHttp.SetUrl();

                        // A positive cardshopid names a separate card shop, which is fetched only
                        // when online. In every other case, including a lookup that returns null,
                        // the main shop doubles as the card shop.
                        if (GlobalVar.mShop.cardshopid > 0 && GlobalVar.isOnLine)
                        {
                            GlobalVar.mCardShop = ZaldaLin.DataAccess.Info.GetShop(GlobalVar.mShop.cardshopid);
                        }

                        if (GlobalVar.mCardShop == null)
                        {
                            GlobalVar.mCardShop = GlobalVar.mShop;
                        }

                        string storeno = CurConfig.GetAppSettingValue("storeno");
                        if (GlobalVar.isOnLine)
                        {
                            // The store is looked up by the storeno setting in the remote stores
                            // table when online, and otherwise in the local database through
                            // BaseDao.
                            GlobalVar.mStore = Info.GetModelByNo<StoreInfo>("stores", storeno);
                        }
                        if (GlobalVar.mStore == null)
                        {
                            GlobalVar.mStore = new BaseDao().GetByNo<StoreInfo>(storeno);
                        }

                        ServerHttp.mStore = GlobalVar.mStore;
                    }
                }

                // If shopno is empty or no shop could be loaded, the settings form opens. OK
                // restarts the application so Main runs again with the new settings, and any other
                // result exits. The store check below follows the same pattern.
                if (GlobalVar.mShop == null)
                {

                    MessageBox.Show("请先设置你的企业信息");
                    Form form = new Form_ShopSet();
                    if (form.ShowDialog() != DialogResult.OK)
                    {
                        Application.Exit();
                        return;
                    }
                    else
                    {
                        Application.Restart();
                        return;
                    }
                }
                if (GlobalVar.mStore == null)
                {
                    MessageBox.Show("分店号设置错误，请设置！");
                    Form form = new Form_ShopSet();
                    if (form.ShowDialog() != DialogResult.OK)
                    {
                        Application.Exit();
                        return;
                    }
                    else
                    {
                        Application.Restart();
                        return;
                    }
                }

                Application.Run(new Form_Server());
            }
            else      //有程序正在运行,则将它激活
            {
                HandleRunningInstance(p);
            }

        }

        /// <summary>
        /// Writes the pending file list as upgrade.xml with its schema and records the current time
        /// under lasttime. It then starts AutoUpdate.exe with fixed arguments and exits. Any
        /// exception is logged and reported as false, so normal startup is not blocked.
        /// </summary>
        private static bool Upgrade()
        {
            try
            {
                DataTable dt = ServerUpgrade.GetUpdateList();
                if (dt == null || dt.Rows.Count == 0)
                { return false; }

                if (File.Exists(CurConfig.StartupPath + "\\upgrade.xml"))
                {
                    File.Delete(CurConfig.StartupPath + "\\upgrade.xml");
                }
                dt.TableName = "upgrade";
                using (FileStream fstream = new FileStream(CurConfig.StartupPath + "\\upgrade.xml", FileMode.Create))
                {
                    dt.WriteXml(fstream, XmlWriteMode.WriteSchema);
                }

                ConfigHelper.UpdateConfig("lasttime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                Process process = new Process();
                process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                process.StartInfo.FileName = CurConfig.StartupPath + "\\AutoUpdate.exe";
                process.StartInfo.Arguments = "server localhost 8891 zaldalin.server";
                process.Start();
                Environment.Exit(0);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("upgrade", ex.Message + ex.StackTrace);
                return false;
            }
        }

        public static void MainThreadExceptionHandler(Object sender, ThreadExceptionEventArgs ex)
        {
            // ServiceNotification shows the box on the active desktop even when no form owns it.
            MessageBox.Show("应用程序发生异常：\r\r" + ex.Exception.Message + "！\r\r", "异常信息", MessageBoxButtons.OK,
                    MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.ServiceNotification);
        }

        /// <summary>
        /// Finds another process with the same name whose main module path matches this one,
        /// ignoring case, so an unrelated program with the same name is not mistaken for a running
        /// copy. Returns null when there is none.
        /// </summary>
        public static Process RunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);//根据进程名称遍历进程

            foreach (Process process in processes)
            {
                //根据进程ID和进程打开的文件名确定进程是否已经在执行
                if (process.Id != current.Id)
                {
                    if (process.MainModule.FileName.ToLower() == current.MainModule.FileName.ToLower())
                    {
                        return process;
                    }
                }
            }
            return null;//返回null,表示当前没有其他进程运行
        }

        public static void HandleRunningInstance(Process instance)
        {
            Log.Info("server", "程序已经启动！");
            // WS_SHOWNORMAL restores a minimized window before SetForegroundWindow brings it to
            // the front.
            ShowWindowAsync(instance.MainWindowHandle, WS_SHOWNORMAL);
            SetForegroundWindow(instance.MainWindowHandle);
        }
    }
}
