namespace ZaldaLin.Server
{
    partial class Form_Server
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Server));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_poscheck = new System.Windows.Forms.Button();
            this.btn_pycheck = new System.Windows.Forms.Button();
            this.btn_pypos = new System.Windows.Forms.Button();
            this.checkBox_autoweight = new System.Windows.Forms.CheckBox();
            this.btn_belnedor = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.checkBox_upgrade = new System.Windows.Forms.CheckBox();
            this.checkBox_autostart = new System.Windows.Forms.CheckBox();
            this.btn_upgrade = new System.Windows.Forms.Button();
            this.btn_screen2 = new System.Windows.Forms.Button();
            this.btn_shopset = new System.Windows.Forms.Button();
            this.btn_refresh = new System.Windows.Forms.Button();
            this.btn_stop = new System.Windows.Forms.Button();
            this.btn_start = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.t_msg = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.t_client_msg = new System.Windows.Forms.TextBox();
            this.checkBox_clientrequest = new System.Windows.Forms.CheckBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tLabel_ip = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tLabel_port = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tLabel_status = new System.Windows.Forms.ToolStripStatusLabel();
            this.tLabel_shopname = new System.Windows.Forms.ToolStripStatusLabel();
            this.tLabel_storename = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tLabel_net = new System.Windows.Forms.ToolStripStatusLabel();
            this.tLabel_ver = new System.Windows.Forms.ToolStripStatusLabel();
            this.t_label_cardshop = new System.Windows.Forms.ToolStripStatusLabel();
            this.t_url = new System.Windows.Forms.ToolStripStatusLabel();
            this.t_dbver = new System.Windows.Forms.ToolStripStatusLabel();
            this.toollabel_filever = new System.Windows.Forms.ToolStripStatusLabel();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolMenu_Restore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenu_exit = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer_net = new System.Windows.Forms.Timer(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.label_store = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_cache = new System.Windows.Forms.Label();
            this.label_shop = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_acct = new System.Windows.Forms.Panel();
            this.btn_new = new System.Windows.Forms.Button();
            this.comboBox_acct = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel_acct.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_poscheck);
            this.panel1.Controls.Add(this.btn_pycheck);
            this.panel1.Controls.Add(this.btn_pypos);
            this.panel1.Controls.Add(this.checkBox_autoweight);
            this.panel1.Controls.Add(this.btn_belnedor);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.checkBox_upgrade);
            this.panel1.Controls.Add(this.checkBox_autostart);
            this.panel1.Controls.Add(this.btn_upgrade);
            this.panel1.Controls.Add(this.btn_screen2);
            this.panel1.Controls.Add(this.btn_shopset);
            this.panel1.Controls.Add(this.btn_refresh);
            this.panel1.Controls.Add(this.btn_stop);
            this.panel1.Controls.Add(this.btn_start);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 48);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1037, 125);
            this.panel1.TabIndex = 0;
            // 
            // btn_poscheck
            // 
            this.btn_poscheck.Location = new System.Drawing.Point(434, 8);
            this.btn_poscheck.Margin = new System.Windows.Forms.Padding(4);
            this.btn_poscheck.Name = "btn_poscheck";
            this.btn_poscheck.Size = new System.Drawing.Size(130, 36);
            this.btn_poscheck.TabIndex = 13;
            this.btn_poscheck.Text = "收款机数据校验";
            this.btn_poscheck.UseVisualStyleBackColor = true;
            this.btn_poscheck.Click += new System.EventHandler(this.btn_poscheck_Click);
            // 
            // btn_pycheck
            // 
            this.btn_pycheck.Location = new System.Drawing.Point(434, 52);
            this.btn_pycheck.Margin = new System.Windows.Forms.Padding(4);
            this.btn_pycheck.Name = "btn_pycheck";
            this.btn_pycheck.Size = new System.Drawing.Size(130, 36);
            this.btn_pycheck.TabIndex = 12;
            this.btn_pycheck.Text = "胖柚数据校验";
            this.btn_pycheck.UseVisualStyleBackColor = true;
            this.btn_pycheck.Click += new System.EventHandler(this.btn_pycheck_Click);
            // 
            // btn_pypos
            // 
            this.btn_pypos.Location = new System.Drawing.Point(277, 52);
            this.btn_pypos.Margin = new System.Windows.Forms.Padding(4);
            this.btn_pypos.Name = "btn_pypos";
            this.btn_pypos.Size = new System.Drawing.Size(143, 36);
            this.btn_pypos.TabIndex = 11;
            this.btn_pypos.Text = "胖柚收款机设置";
            this.btn_pypos.UseVisualStyleBackColor = true;
            this.btn_pypos.Click += new System.EventHandler(this.btn_pypos_Click);
            // 
            // checkBox_autoweight
            // 
            this.checkBox_autoweight.AutoSize = true;
            this.checkBox_autoweight.Location = new System.Drawing.Point(169, 96);
            this.checkBox_autoweight.Name = "checkBox_autoweight";
            this.checkBox_autoweight.Size = new System.Drawing.Size(119, 19);
            this.checkBox_autoweight.TabIndex = 10;
            this.checkBox_autoweight.Text = "开启自动传秤";
            this.checkBox_autoweight.UseVisualStyleBackColor = true;
            this.checkBox_autoweight.CheckedChanged += new System.EventHandler(this.checkBox_autoweight_CheckedChanged);
            // 
            // btn_belnedor
            // 
            this.btn_belnedor.Location = new System.Drawing.Point(572, 8);
            this.btn_belnedor.Margin = new System.Windows.Forms.Padding(4);
            this.btn_belnedor.Name = "btn_belnedor";
            this.btn_belnedor.Size = new System.Drawing.Size(120, 36);
            this.btn_belnedor.TabIndex = 9;
            this.btn_belnedor.Text = "浦商设置";
            this.btn_belnedor.UseVisualStyleBackColor = true;
            this.btn_belnedor.Visible = false;
            this.btn_belnedor.Click += new System.EventHandler(this.btn_belnedor_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(277, 8);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(143, 36);
            this.button1.TabIndex = 8;
            this.button1.Text = "自助机设置";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // checkBox_upgrade
            // 
            this.checkBox_upgrade.AutoSize = true;
            this.checkBox_upgrade.Location = new System.Drawing.Point(890, 96);
            this.checkBox_upgrade.Name = "checkBox_upgrade";
            this.checkBox_upgrade.Size = new System.Drawing.Size(119, 19);
            this.checkBox_upgrade.TabIndex = 7;
            this.checkBox_upgrade.Text = "程序自动升级";
            this.checkBox_upgrade.UseVisualStyleBackColor = true;
            this.checkBox_upgrade.CheckedChanged += new System.EventHandler(this.checkBox_upgrade_CheckedChanged);
            // 
            // checkBox_autostart
            // 
            this.checkBox_autostart.AutoSize = true;
            this.checkBox_autostart.Location = new System.Drawing.Point(15, 96);
            this.checkBox_autostart.Name = "checkBox_autostart";
            this.checkBox_autostart.Size = new System.Drawing.Size(119, 19);
            this.checkBox_autostart.TabIndex = 6;
            this.checkBox_autostart.Text = "随机自动启动";
            this.checkBox_autostart.UseVisualStyleBackColor = true;
            this.checkBox_autostart.CheckedChanged += new System.EventHandler(this.checkBox_autostart_CheckedChanged);
            // 
            // btn_upgrade
            // 
            this.btn_upgrade.Location = new System.Drawing.Point(771, 8);
            this.btn_upgrade.Margin = new System.Windows.Forms.Padding(4);
            this.btn_upgrade.Name = "btn_upgrade";
            this.btn_upgrade.Size = new System.Drawing.Size(111, 36);
            this.btn_upgrade.TabIndex = 5;
            this.btn_upgrade.Text = "程序升级";
            this.btn_upgrade.UseVisualStyleBackColor = true;
            this.btn_upgrade.Click += new System.EventHandler(this.btn_upgrade_Click);
            // 
            // btn_screen2
            // 
            this.btn_screen2.Location = new System.Drawing.Point(125, 52);
            this.btn_screen2.Margin = new System.Windows.Forms.Padding(4);
            this.btn_screen2.Name = "btn_screen2";
            this.btn_screen2.Size = new System.Drawing.Size(140, 36);
            this.btn_screen2.TabIndex = 4;
            this.btn_screen2.Text = "顾客屏图片设置";
            this.btn_screen2.UseVisualStyleBackColor = true;
            this.btn_screen2.Click += new System.EventHandler(this.btn_screen2_Click);
            // 
            // btn_shopset
            // 
            this.btn_shopset.Location = new System.Drawing.Point(125, 8);
            this.btn_shopset.Margin = new System.Windows.Forms.Padding(4);
            this.btn_shopset.Name = "btn_shopset";
            this.btn_shopset.Size = new System.Drawing.Size(140, 36);
            this.btn_shopset.TabIndex = 3;
            this.btn_shopset.Text = "企业设置";
            this.btn_shopset.UseVisualStyleBackColor = true;
            this.btn_shopset.Click += new System.EventHandler(this.Btn_shopsetClick);
            // 
            // btn_refresh
            // 
            this.btn_refresh.Location = new System.Drawing.Point(890, 8);
            this.btn_refresh.Margin = new System.Windows.Forms.Padding(4);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.Size = new System.Drawing.Size(111, 36);
            this.btn_refresh.TabIndex = 2;
            this.btn_refresh.Text = "数据更新";
            this.btn_refresh.UseVisualStyleBackColor = true;
            this.btn_refresh.Click += new System.EventHandler(this.Btn_refreshClick);
            // 
            // btn_stop
            // 
            this.btn_stop.Location = new System.Drawing.Point(3, 52);
            this.btn_stop.Margin = new System.Windows.Forms.Padding(4);
            this.btn_stop.Name = "btn_stop";
            this.btn_stop.Size = new System.Drawing.Size(111, 36);
            this.btn_stop.TabIndex = 1;
            this.btn_stop.Text = "停止服务";
            this.btn_stop.UseVisualStyleBackColor = true;
            this.btn_stop.Click += new System.EventHandler(this.Btn_stopClick);
            // 
            // btn_start
            // 
            this.btn_start.Location = new System.Drawing.Point(3, 8);
            this.btn_start.Margin = new System.Windows.Forms.Padding(4);
            this.btn_start.Name = "btn_start";
            this.btn_start.Size = new System.Drawing.Size(111, 36);
            this.btn_start.TabIndex = 0;
            this.btn_start.Text = "启动服务";
            this.btn_start.UseVisualStyleBackColor = true;
            this.btn_start.Click += new System.EventHandler(this.Btn_startClick);
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 173);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1037, 334);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.t_msg);
            this.tabPage1.Location = new System.Drawing.Point(4, 4);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage1.Size = new System.Drawing.Size(1029, 305);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "服务端";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // t_msg
            // 
            this.t_msg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.t_msg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.t_msg.Location = new System.Drawing.Point(4, 4);
            this.t_msg.Margin = new System.Windows.Forms.Padding(4);
            this.t_msg.Multiline = true;
            this.t_msg.Name = "t_msg";
            this.t_msg.Size = new System.Drawing.Size(1021, 297);
            this.t_msg.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.t_client_msg);
            this.tabPage2.Controls.Add(this.checkBox_clientrequest);
            this.tabPage2.Location = new System.Drawing.Point(4, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1029, 305);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "客户端";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // t_client_msg
            // 
            this.t_client_msg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.t_client_msg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.t_client_msg.Location = new System.Drawing.Point(3, 22);
            this.t_client_msg.Margin = new System.Windows.Forms.Padding(4);
            this.t_client_msg.Multiline = true;
            this.t_client_msg.Name = "t_client_msg";
            this.t_client_msg.Size = new System.Drawing.Size(1023, 280);
            this.t_client_msg.TabIndex = 4;
            // 
            // checkBox_clientrequest
            // 
            this.checkBox_clientrequest.AutoSize = true;
            this.checkBox_clientrequest.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_clientrequest.Location = new System.Drawing.Point(3, 3);
            this.checkBox_clientrequest.Name = "checkBox_clientrequest";
            this.checkBox_clientrequest.Size = new System.Drawing.Size(1023, 19);
            this.checkBox_clientrequest.TabIndex = 9;
            this.checkBox_clientrequest.Text = "显示客户端请求日志";
            this.checkBox_clientrequest.UseVisualStyleBackColor = true;
            this.checkBox_clientrequest.CheckedChanged += new System.EventHandler(this.checkBox_clientrequest_CheckedChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.tLabel_ip,
            this.toolStripStatusLabel3,
            this.tLabel_port,
            this.toolStripStatusLabel4,
            this.tLabel_status,
            this.tLabel_shopname,
            this.tLabel_storename,
            this.toolStripStatusLabel5,
            this.tLabel_net,
            this.tLabel_ver,
            this.t_label_cardshop,
            this.t_url,
            this.t_dbver,
            this.toollabel_filever});
            this.statusStrip1.Location = new System.Drawing.Point(0, 540);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1037, 25);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(56, 20);
            this.toolStripStatusLabel1.Text = "绑定IP:";
            // 
            // tLabel_ip
            // 
            this.tLabel_ip.Name = "tLabel_ip";
            this.tLabel_ip.Size = new System.Drawing.Size(75, 20);
            this.tLabel_ip.Text = "127.0.0.1";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(54, 20);
            this.toolStripStatusLabel3.Text = "端口：";
            // 
            // tLabel_port
            // 
            this.tLabel_port.Name = "tLabel_port";
            this.tLabel_port.Size = new System.Drawing.Size(45, 20);
            this.tLabel_port.Text = "8078";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(54, 20);
            this.toolStripStatusLabel4.Text = "状态：";
            // 
            // tLabel_status
            // 
            this.tLabel_status.BorderStyle = System.Windows.Forms.Border3DStyle.Raised;
            this.tLabel_status.Name = "tLabel_status";
            this.tLabel_status.Size = new System.Drawing.Size(0, 20);
            // 
            // tLabel_shopname
            // 
            this.tLabel_shopname.Name = "tLabel_shopname";
            this.tLabel_shopname.Size = new System.Drawing.Size(0, 20);
            // 
            // tLabel_storename
            // 
            this.tLabel_storename.Name = "tLabel_storename";
            this.tLabel_storename.Size = new System.Drawing.Size(0, 20);
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(73, 20);
            this.toolStripStatusLabel5.Text = "网络状态:";
            // 
            // tLabel_net
            // 
            this.tLabel_net.BorderStyle = System.Windows.Forms.Border3DStyle.Raised;
            this.tLabel_net.Name = "tLabel_net";
            this.tLabel_net.Size = new System.Drawing.Size(54, 20);
            this.tLabel_net.Text = "联网中";
            // 
            // tLabel_ver
            // 
            this.tLabel_ver.Name = "tLabel_ver";
            this.tLabel_ver.Size = new System.Drawing.Size(0, 20);
            // 
            // t_label_cardshop
            // 
            this.t_label_cardshop.Name = "t_label_cardshop";
            this.t_label_cardshop.Size = new System.Drawing.Size(99, 20);
            this.t_label_cardshop.Text = "会员启用账号";
            // 
            // t_url
            // 
            this.t_url.Name = "t_url";
            this.t_url.Size = new System.Drawing.Size(68, 20);
            this.t_url.Text = "当前URL";
            // 
            // t_dbver
            // 
            this.t_dbver.Name = "t_dbver";
            this.t_dbver.Size = new System.Drawing.Size(87, 20);
            this.t_dbver.Text = "dbver:8.16";
            // 
            // toollabel_filever
            // 
            this.toollabel_filever.Name = "toollabel_filever";
            this.toollabel_filever.Size = new System.Drawing.Size(0, 20);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipText = "星禾POS服务程序";
            this.notifyIcon1.BalloonTipTitle = "星禾POS服务";
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "星禾POS服务";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolMenu_Restore,
            this.toolMenu_exit});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(109, 52);
            // 
            // toolMenu_Restore
            // 
            this.toolMenu_Restore.Name = "toolMenu_Restore";
            this.toolMenu_Restore.Size = new System.Drawing.Size(108, 24);
            this.toolMenu_Restore.Text = "恢复";
            this.toolMenu_Restore.Click += new System.EventHandler(this.toolMenu_Restore_Click);
            // 
            // toolMenu_exit
            // 
            this.toolMenu_exit.Name = "toolMenu_exit";
            this.toolMenu_exit.Size = new System.Drawing.Size(108, 24);
            this.toolMenu_exit.Text = "退出";
            this.toolMenu_exit.Click += new System.EventHandler(this.toolMenu_exit_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer_net
            // 
            this.timer_net.Interval = 5000;
            this.timer_net.Tick += new System.EventHandler(this.timer_net_Tick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label_store);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label_cache);
            this.panel2.Controls.Add(this.label_shop);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 507);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1037, 33);
            this.panel2.TabIndex = 3;
            // 
            // label_store
            // 
            this.label_store.AutoEllipsis = true;
            this.label_store.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_store.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_store.Location = new System.Drawing.Point(506, 0);
            this.label_store.Name = "label_store";
            this.label_store.Size = new System.Drawing.Size(292, 33);
            this.label_store.TabIndex = 15;
            this.label_store.Text = "label4";
            this.label_store.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Location = new System.Drawing.Point(441, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 33);
            this.label2.TabIndex = 13;
            this.label2.Text = "分店:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_cache
            // 
            this.label_cache.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_cache.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_cache.Location = new System.Drawing.Point(926, 0);
            this.label_cache.Name = "label_cache";
            this.label_cache.Size = new System.Drawing.Size(111, 33);
            this.label_cache.TabIndex = 16;
            this.label_cache.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_shop
            // 
            this.label_shop.AutoEllipsis = true;
            this.label_shop.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_shop.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_shop.Location = new System.Drawing.Point(67, 0);
            this.label_shop.Name = "label_shop";
            this.label_shop.Size = new System.Drawing.Size(374, 33);
            this.label_shop.TabIndex = 14;
            this.label_shop.Text = "label3";
            this.label_shop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 33);
            this.label1.TabIndex = 12;
            this.label1.Text = "企业:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_acct
            // 
            this.panel_acct.Controls.Add(this.btn_new);
            this.panel_acct.Controls.Add(this.comboBox_acct);
            this.panel_acct.Controls.Add(this.label3);
            this.panel_acct.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_acct.Location = new System.Drawing.Point(0, 0);
            this.panel_acct.Name = "panel_acct";
            this.panel_acct.Size = new System.Drawing.Size(1037, 48);
            this.panel_acct.TabIndex = 12;
            this.panel_acct.Visible = false;
            // 
            // btn_new
            // 
            this.btn_new.Location = new System.Drawing.Point(351, 10);
            this.btn_new.Margin = new System.Windows.Forms.Padding(4);
            this.btn_new.Name = "btn_new";
            this.btn_new.Size = new System.Drawing.Size(45, 25);
            this.btn_new.TabIndex = 5;
            this.btn_new.Text = "+";
            this.btn_new.UseVisualStyleBackColor = true;
            this.btn_new.Click += new System.EventHandler(this.btn_new_Click);
            // 
            // comboBox_acct
            // 
            this.comboBox_acct.FormattingEnabled = true;
            this.comboBox_acct.Location = new System.Drawing.Point(105, 11);
            this.comboBox_acct.Name = "comboBox_acct";
            this.comboBox_acct.Size = new System.Drawing.Size(239, 23);
            this.comboBox_acct.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "账套选择:";
            // 
            // Form_Server
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1037, 565);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel_acct);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Form_Server";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "星禾商业系统服务";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_ServerFormClosed);
            this.Load += new System.EventHandler(this.Form_ServerLoad);
            this.SizeChanged += new System.EventHandler(this.Form_Server_SizeChanged);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel_acct.ResumeLayout(false);
            this.panel_acct.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_shopset;
        private System.Windows.Forms.Button btn_refresh;
        private System.Windows.Forms.Button btn_stop;
        private System.Windows.Forms.Button btn_start;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox t_msg;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel tLabel_ip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel tLabel_port;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolMenu_Restore;
        private System.Windows.Forms.ToolStripMenuItem toolMenu_exit;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel tLabel_status;
        private System.Windows.Forms.ToolStripStatusLabel tLabel_shopname;
        private System.Windows.Forms.ToolStripStatusLabel tLabel_storename;
        private System.Windows.Forms.Button btn_screen2;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox t_client_msg;
        private System.Windows.Forms.Button btn_upgrade;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox checkBox_autostart;
        private System.Windows.Forms.CheckBox checkBox_upgrade;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel tLabel_net;
        private System.Windows.Forms.Timer timer_net;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label_store;
        private System.Windows.Forms.Label label_shop;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripStatusLabel tLabel_ver;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox checkBox_clientrequest;
        private System.Windows.Forms.Button btn_belnedor;
        private System.Windows.Forms.CheckBox checkBox_autoweight;
        private System.Windows.Forms.ToolStripStatusLabel t_label_cardshop;
        private System.Windows.Forms.ToolStripStatusLabel t_url;
        private System.Windows.Forms.ToolStripStatusLabel t_dbver;
        private System.Windows.Forms.Label label_cache;
        private System.Windows.Forms.Button btn_pypos;
        private System.Windows.Forms.ToolStripStatusLabel toollabel_filever;
        private System.Windows.Forms.Panel panel_acct;
        private System.Windows.Forms.ComboBox comboBox_acct;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_new;
        private System.Windows.Forms.Button btn_pycheck;
        private System.Windows.Forms.Button btn_poscheck;
    }
}
