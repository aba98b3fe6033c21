using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using Newtonsoft.Json;
using FenveRex.Core;
using FenveRex.Entities;
using ZaldaLin.DataAccess;
using FenveRex.SQLiteDao;
using Microsoft.Win32;
			


namespace ZaldaLin.Server
{
    ///  <summary>
    /// 
    /// ZaldaLin.Server服务程序主类
    /// 
    /// </summary>
    public partial class Form_Server: Form
	{
        private HttpServer httpServer;
        private bool autoUpgrade;
        private int delcount;
        private bool isNeedRestart;
        private List<string> hosts = new List<string>();
        private string port = "8090";
        private string autoWeight = CurConfig.StartupPath + @"\autoweight\zaldalin.autoweight.exe";

        #region 初始化

		public Form_Server()
		{
			this.InitializeComponent();
		}

		void Btn_shopsetClick(object sender, EventArgs e)
		{
            new Form_ShopSet().ShowDialog();
		}

	    private void checkBox_autostart_CheckedChanged(object sender, EventArgs e)
	    {
	        this.SetAutoStart(this.checkBox_autostart.Checked);
	    }

	    private void GetAutoSartSet()
	    {
	        try
	        {
	            RegistryKey keylocalm = Registry.LocalMachine;
	            RegistryKey key =
	                keylocalm.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
	            //1创建/打开注册表信息
	            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);

	            string str = key.GetValue("LordaRo").ToNullString();
	            key.Close();
	            // Both sides are lowercased because SetAutoStart writes "ZaldaLin.Server.exe" in
	            // mixed case. A missing Run key throws, and the empty catch leaves the box
	            // unchecked.
	            if (str.ToLower() == CurConfig.StartupPath.ToLower()+@"\zaldalin.server.exe")
	            {
	                // Setting Checked fires checkBox_autostart_CheckedChanged, which rewrites the
	                // same Run value.
	                this.checkBox_autostart.Checked = true;
	            }
	        }
	        catch
	        {
	        }
	    }



	    //自动启动
	    private void SetAutoStart(bool autostart)
        {
            try
            {
                RegistryKey keylocalm = Registry.LocalMachine;
                RegistryKey key =
                    keylocalm.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                //1创建/打开注册表信息
                key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                  
                if (autostart)
                {
                    key.SetValue("LordaRo", CurConfig.StartupPath+@"\ZaldaLin.Server.exe");

                }
                else
                {
                    // DeleteValue throws when the value is absent, and the catch below only logs
                    // it.
                    key.DeleteValue("LordaRo");
                }
                key.Close();

            }
            catch (Exception ex)
            {
                Log.Error("setautostart", ex.Message+ex.StackTrace);
              
            }
        }

        /// <summary>
        /// 读取账套列表
        /// </summary>
        private void GetAcctList()
        {
            string path = CurConfig.StartupPath + @"\data\acct.txt";
            if (File.Exists(path))
            {
                IList<AcctInfo> list = JsonConvert.DeserializeObject<List<AcctInfo>>(File.ReadAllText(path));
                // The account selector appears only with two or more accounts. With no file,
                // nothing is shown. An empty ValueMember makes each AcctInfo item its own value.
                if (list.Count > 1)
                {
                    panel_acct.Visible = true;
                    comboBox_acct.DataSource = list;
                    comboBox_acct.DisplayMember = "shopname";
                    comboBox_acct.ValueMember = "";
                }
            }
        }


		void Form_ServerLoad(object sender, EventArgs e)
		{
			try
			{
                Text = "新零售系统服务V8   [" + GlobalVar.Ver + "]";

				String autoupgrade = SysParamsHelper.GetParams("sys", "autoupgrade");
				// Any value other than "0" or "1" leaves autoUpgrade at its default of false.
				if(autoupgrade=="0")
				{
					autoUpgrade = false;
				}
				else if (autoupgrade == "1")
				{
					autoUpgrade = true;
				}
				// Changing Checked here fires checkBox_upgrade_CheckedChanged, which writes the
				// value straight back to the params.
				checkBox_upgrade.Checked = autoUpgrade;

                //重建更新
                CurConfig.MakeUpdateList();
				//获得端口来自配置文件port
				string pstmp = CurConfig.GetAppSettingValue("port");
				if (!string.IsNullOrEmpty(pstmp))
				{
					// The configured port is used only when it converts to a number above zero.
					// Otherwise it stays "8090".
					if (pstmp.ToInt() > 0)
					{
						port = pstmp;
					}
				}
				//客户端日志
				GlobalVar.tLines = t_client_msg;
                GlobalVar.tServerLines = t_msg;
				//服务端状态栏：企业名字、分店名字 以及 端口信息、网络服务地址等
				label_shop.Text = GlobalVar.mShop.name + " [" + GlobalVar.mShop.shopno+"]";
				label_store.Text  = GlobalVar.mStore.name+"[" + GlobalVar.mStore.storeno+"]";

				//如果使用非本地会员
                {
                    // The card-shop label shows only when members come from a different shop than
                    // the local one.
                    if (GlobalVar.mCardShop.shopid != GlobalVar.mShop.shopid)
                    {
                        t_label_cardshop.Text = GlobalVar.mCardShop.name + "[" + GlobalVar.mCardShop.shopno + "]";
                    }
                    else
                        t_label_cardshop.Visible = false;
                }


				t_url.Text = GlobalVar.mShop.dataurl;
                tLabel_port.Text = port;

                if (!string.IsNullOrEmpty(GlobalVar.mShop.sysname))
                {
                    // A non-empty sysname replaces the default title set at the top of this
                    // method.
                    Text = GlobalVar.mShop.sysname + "新零售系统服务V8  [" + GlobalVar.Ver + "]";
                }
               
				SetNetLabel();
				//初始化HTTP服务
				InitHttpServer();


				notifyIcon1.BalloonTipText = notifyIcon1.BalloonTipTitle = notifyIcon1.Text = "星禾POS服务-" + GlobalVar.mStore.name + "[" + GlobalVar.mStore.storeno + "]";
				Btn_startClick(btn_start, EventArgs.Empty);

				//定时器7200秒
				timer1.Interval = 7200 * 1000;
				timer1.Enabled = true;
				timer1.Start();
                DownData.TokenInit();
				DownData.DownLoading();
				DownData.StartDownTask();

				//大雁百秤
				Dy.DyInit();

				//得到系统设置
				GlobalVar.mSysSet = GlobalVar.isOnLine ? Sys.GetSysSet() : new SystemSetDao().GetSysSet();

                //博联接口
			    BlsApi.Init();
                //自动启动
                GetAutoSartSet();
                //浦商
                if (File.Exists(autoWeight))
                {
                    if (CurConfig.GetAppSettingValue("autoweight") == "1")
                    {
                        // Setting Checked to a new value fires checkBox_autoweight_CheckedChanged.
                        // So when the config says "1", loading starts the scale process and
                        // rewrites the config.
                        checkBox_autoweight.Checked = true;
                    }
                    else
                    {
                        checkBox_autoweight.Checked = false;
                    }
                }
                else
                {
                    checkBox_autoweight.Visible = false;
                }

                timer_net.Enabled = true;
                timer_net.Start();

                if (CurConfig.GetAppSettingValue("belnedor") == "1")
                {
                    btn_belnedor.Visible = true;
                }

			    t_dbver.Text = "DbVer:"+GlobalVar.GetDbVer();

			}
			catch (Exception ex)
			{
				t_msg.Text = "服务程序启动失败：" + ex.Message;
                Log.Error("formserver load",ex.Message+ex.StackTrace);
			}
		}

        private void AutoWeight()
        {
           
                try
                {
                    if (checkBox_autoweight.Checked)
                    {
                        if (File.Exists(autoWeight))
                        {

                            //如果启动浦商秤
                            Process process = new Process();
                            
                            process.StartInfo.WorkingDirectory = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "autoweight";
                            process.StartInfo.FileName = Path.Combine(process.StartInfo.WorkingDirectory, "zaldalin.autoweight.exe");
                            process.Start();
                        }
                    }
                    else
                    {
                        // GetProcessesByName takes the name without ".exe".
                        Process[] myProc = Process.GetProcessesByName("zaldalin.autoweight");//在进程列表通过进程名称查找进程列表中存在则关闭
                        for (int i = 0; i < myProc.Length; i++)
                        {
                            try
                            {
                                // CloseMainWindow returns false when the process has no main
                                // window or the message could not be posted, and then it is
                                // killed. The inner try keeps one failure from skipping the rest.
                                if (!myProc[i].CloseMainWindow()) //发送关闭主窗口消息，若返回false则由线程强制结束
                                    myProc[i].Kill();
                            }
                            catch { }
                        }
                    }
                }
                catch(Exception ex)
                {
                    Log.Error("autoweight",ex.Message+ex.StackTrace);
                }
        }

		/// <summary>
        /// 导航数据初始化
		/// </summary>
		private void NavInit()
		{
            GlobalVar.InitNavList();
            GlobalVar.InitNavCompany();
            
		}

		/// 升级程序（前台调用）
		void UpgradeFiles()
		{
			t_msg.Text += "正在检查升级文件...\r\n";
			Upgrade.UpgradeFile();
		}




		/// <summary>
		/// 获取指定主机的IP地址列表
		/// </summary>
		private void GetHosts()
        {
            hosts.Clear();
            string hostName = Dns.GetHostName();
			IPAddress[] addresses = Dns.GetHostAddresses(hostName);

            foreach (IPAddress p in addresses)
            {
                // Only IPv4 addresses are kept. Loopback is filtered here and appended once, last,
                // below.
                if (p.AddressFamily == AddressFamily.InterNetwork && p.ToString() != "127.0.0.1")
                {
                    hosts.Add(p.ToString());
                }
               
            }
            //如果hosts没有包含127.0.0.1
            if (hosts.FirstOrDefault(p => p == "127.0.0.1")==null)
            {
                hosts.Add("127.0.0.1");
            }
		}


		/// <summary>
        /// 初始化http服务类
		/// </summary>
		void InitHttpServer()
		{

			GetHosts();
            httpServer = new HttpServer(hosts, port, CurConfig.StartupPath, "pic");

		}

		/// <summary>
		/// 启动http服务
		/// </summary>
		void Btn_startClick(object sender, EventArgs e)
		{
			httpServer.Start();
			string iplist = "[";
			foreach (string p in hosts)
			{
			    //服务端日志
				t_msg.Text += "服务已经启动(ip:"+p+"端口:"+port+")...\r\n";
			    iplist += p + ",";
			   
			}
            //如果现在没有IP，则重新启动一次
			if (hosts.Count==1)
			{
			    isNeedRestart = true;
			}
			iplist=iplist.Substring(0, iplist.Length - 1)+"]";
			tLabel_ip.Text = iplist;
			tLabel_status.Text = "运行中...";
			tLabel_status.BackColor = Color.PaleGreen;
			
			btn_start.Enabled = false;
			btn_stop.Enabled = true;
           
		}

		/// <summary>
		/// 立刻更新从服务器上同步数据
		/// </summary>
		void Btn_refreshClick(object sender, EventArgs e)
		{
			 DownData.DownDataFromServer();
		}

		/// 停止http服务
		void Btn_stopClick(object sender, EventArgs e)
		{
			httpServer.Stop();
			t_msg.Text += "服务停止...\r\n";
			
			tLabel_status.Text = "停止运行";
			tLabel_status.BackColor = Color.Red;
			btn_stop.Enabled = false;
			btn_start.Enabled = true;
		}


		// 窗体关闭时，同时关闭http服务，及停止所有的监听
		void Form_ServerFormClosed(object sender, FormClosedEventArgs e)
		{
            // Background tasks and the download token are stopped before the HTTP server.
            BlsTasks.End();
		    DownData.TokenCancel();
			// httpServer is null if Form_ServerLoad failed before InitHttpServer ran.
			if (httpServer != null && httpServer.IsRunning)
			{
				httpServer.Stop();
			}
			this.notifyIcon1.Dispose();
			// Blocks the UI thread for 3 seconds after cancelling, before the process exits.
			Thread.Sleep(3000);
		    Application.Exit();
		}

        /// <summary>
        /// 最小化的时候
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // 0x0112 is WM_SYSCOMMAND and 0xF020 is SC_MINIMIZE. Returning without calling the
            // base handler swallows the minimize, so the window hides to the tray instead.
            if (m.Msg == 0x0112)
            {
                //判断是否点击的最小化按钮
                if ((int) ((IntPtr) m.WParam) == 0xF020)
                {

                    this.notifyIcon1.ShowBalloonTip(10);
                    this.Hide();
                    return;
                }

            }
            base.WndProc(ref m);
        }


        #endregion

        private void toolMenu_Restore_Click(object sender, EventArgs e)
        {
            Show();

        }

        private void toolMenu_exit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosed, which does the shutdown work before the exit calls.
            this.Close();
            Application.Exit();
            Application.ExitThread();
        }

        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            Show();

        }

        private void Form_Server_SizeChanged(object sender, EventArgs e)
        {
            
                // Hides the window for minimizes that do not come through WM_SYSCOMMAND.
                if (WindowState == FormWindowState.Minimized)
                {
                    Hide();
                }
            
        }

        private void btn_screen2_Click(object sender, EventArgs e)
        {
            new Form_Screen2_Set().ShowDialog();
        }



        private void btn_upgrade_Click(object sender, EventArgs e)
        {
            this.UpgradeFiles();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer stays stopped while the tick runs, so a slow upgrade cannot overlap
                // the next tick. Every path that does not restart the application starts it again.
                timer1.Stop();
                delcount++;
                // At the 2-hour interval set in Form_ServerLoad, 30 ticks is 60 hours between file
                // cleanups.
                if (delcount >= 30)
                {
                    DelFilesThread.DelFiles();
                    delcount = 0;
                }
                if (!autoUpgrade)
                {
                    timer1.Start();
                    return;
                }

                UpgradeFiles();
                DataTable dt = ServerUpgrade.GetUpdateList();
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Restarts only between 01:00 and 05:59. Hour 0 is excluded. Outside that
                    // window the pending update waits for a later tick.
                    if (DateTime.Now.Hour > 0 && DateTime.Now.Hour < 6)
                    {
                        Application.Restart();
                        return;
                    }
                }
                timer1.Start();
            }
            catch (Exception ex)
            {
                Log.Error("timer1",ex.Message+ex.StackTrace);
                timer1.Start();
            }
        }

        private void checkBox_upgrade_CheckedChanged(object sender, EventArgs e)
        {
            // Takes effect at the next timer1 tick. The value is also saved so the next start uses
            // it.
            this.autoUpgrade = checkBox_upgrade.Checked;
             string autoupgrade = "1";
			if (!checkBox_upgrade.Checked)
			{
				autoupgrade = "0";
			}
			SysParamsHelper.UpdateParmas("sys", "autoupgrade", autoupgrade);
        }


        private void SetNetLabel()
        {
            if (GlobalVar.isOnLine)
            {
                tLabel_net.Text = "联网中...";
                tLabel_net.BackColor = Color.Transparent;
                tLabel_net.ForeColor = Color.Black;
            }
            else
            {
                tLabel_net.Text = "网络中断，请尽快修复！";
                tLabel_net.BackColor = Color.Red;
                tLabel_net.ForeColor = Color.Yellow;
            }
        }

        private void timer_net_Tick(object sender, EventArgs e)
        {
            // Stopped during the tick because ConnectCheck and the 500 ms sleep can outlast the
            // 5-second interval.
            timer_net.Stop();
            //每5秒钟检测一次
            bool isconnect = Sys.ConnectCheck();
            // The label is redrawn only when the online state changes.
            if (isconnect != GlobalVar.isOnLine)
            {
                GlobalVar.isOnLine = isconnect;
                SetNetLabel();
            }

            if (isNeedRestart)
            {
                GetHosts();
                Log.Info("hosts", JsonConvert.SerializeObject(hosts));

                // More than one host means a non-loopback address has appeared. The server is
                // stopped and then started again so it binds the new list.
                if (hosts.Count > 1)
                {
                    t_msg.Text += "正在重新启动HTTP服务...\r\n";
                    Btn_stopClick(btn_stop, EventArgs.Empty);
                    Thread.Sleep(500);
                    Btn_startClick(btn_start, EventArgs.Empty);
                    isNeedRestart = false;
                }
            }

            timer_net.Start();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            new Form_AppPosSet().ShowDialog();
        }

        private void checkBox_clientrequest_CheckedChanged(object sender, EventArgs e)
        {
            GlobalVar.isShowClientRequest = checkBox_clientrequest.Checked;
        }

        private void btn_belnedor_Click(object sender, EventArgs e)
        {
            new Form_belnedor().ShowDialog();
        }

        /// <summary>
        /// 自动传秤
        /// </summary>
        private void checkBox_autoweight_CheckedChanged(object sender, EventArgs e)
        {
            var autoweight = checkBox_autoweight.Checked ? "1" : "0";
            // Starts or stops the scale process before the setting is saved.
            AutoWeight();
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // The "autoweight" key must already exist in appSettings, because the indexer returns
            // null for a missing key.
            configuration.AppSettings.Settings["autoweight"].Value = autoweight;
            configuration.Save();
        }

        private void btn_pypos_Click(object sender, EventArgs e)
        {
            new Form_pypos().ShowDialog();
        }

        private void btn_new_Click(object sender, EventArgs e)
        {
            new Form_ShopSet().ShowDialog();
        }

        private void btn_pycheck_Click(object sender, EventArgs e)
        {
            new Form_PyDataCheck().ShowDialog();
        }

        private void btn_poscheck_Click(object sender, EventArgs e)
        {
            new Form_PosDataCheck().ShowDialog();
        }
    }
}
