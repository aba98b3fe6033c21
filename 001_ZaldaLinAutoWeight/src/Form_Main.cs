using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FenveRex.Core;
using FenveRex.Entities;
using ZaldaLin.DataAccess;

namespace ZaldaLin.AutoWeight
{
    /// <summary>
    /// 电子秤自动下传：本店的秤设置（总部取来，修改后保存回总部）、下传按钮、定时下传和下传消息
    /// </summary>
    public class Form_Main : Form
    {
        private DataGridView grid = new DataGridView();
        private Button btn_send = new Button();
        private Timer timer = new Timer();

        public Form_Main()
        {
            Text = "电子秤自动下传";
            Width = 900;
            Height = 600;
            GlobalVar.txb_msg = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, ReadOnly = true, Dock = DockStyle.Bottom, Height = 220 };
            btn_send.Text = "下传";
            btn_send.Dock = DockStyle.Top;
            btn_send.Click += (s, e) => ToWeight.Execute();
            grid.Dock = DockStyle.Fill;
            // 改完一格或删行即保存到总部
            grid.CellEndEdit += (s, e) => BeginInvoke(new Action(SaveWeight));
            grid.UserDeletedRow += (s, e) => BeginInvoke(new Action(SaveWeight));
            Controls.Add(grid);
            Controls.Add(btn_send);
            Controls.Add(GlobalVar.txb_msg);
            // 定时下传，间隔分钟数取 appSettings 的 interval
            timer.Interval = Math.Max(1, CurConfig.GetAppSettingValue("interval").ToInt()) * 60000;
            timer.Tick += (s, e) => ToWeight.Execute();
            Load += Form_Main_Load;
        }

        private void Form_Main_Load(object sender, EventArgs e)
        {
            ServerHttp.mShop = LocalServer.GetShop();
            ServerHttp.mStore = LocalServer.GetStore();
            if (ServerHttp.mShop == null || ServerHttp.mStore == null)
            {
                GlobalVar.txb_msg.Text = "连接门店服务失败：" + LocalServer.serverip + ":" + LocalServer.port + "\r\n";
                return;
            }
            ServerHttp.shopid = ServerHttp.mShop.shopid;
            ServerHttp.SetUrl();
            GlobalVar.mGoodsSet = LocalServer.GetGoodsSet();
            LoadWeight();
            timer.Start();
        }

        private void LoadWeight()
        {
            DataTable dt = Info.GetList(InfoType.InfoWeight, new List<ConSetInfo>() { new ConSetInfo("storeid", "=", ServerHttp.mStore.storeid.ToString(), "int") }) ?? new DataTable();
            foreach (var p in typeof(WeightDataInfo).GetProperties())
            {
                if (!dt.Columns.Contains(p.Name))
                    dt.Columns.Add(p.Name);
            }
            dt.Columns["shopid"].DefaultValue = ServerHttp.mShop.shopid;
            dt.Columns["storeid"].DefaultValue = ServerHttp.mStore.storeid;
            dt.Columns.Add("result");
            GlobalVar.dtWeight = dt;
            grid.DataSource = dt;
            grid.Columns["result"].ReadOnly = true;
        }

        private void SaveWeight()
        {
            if (Info.SaveWeight(DataHelper.DataTableToList<WeightDataInfo>(GlobalVar.dtWeight.DefaultView.ToTable())))
                LoadWeight();
            else
                GlobalVar.txb_msg.Text += "保存失败：" + ServerHttp.ErrMsg + "\r\n";
        }
    }
}
