/*
 * Edits the three BelneDor connection values. They are stored as one JSON record named belnedor in
 * the system settings table. On save the record is added or updated, the global copy is replaced,
 * the working folder is ensured and the same JSON is sent to the server through Sys.UpdateSet.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FenveRex.Core;
using FenveRex.Entities;
using FenveRex.SQLiteDao;
using Newtonsoft.Json;
using ZaldaLin.DataAccess;

namespace ZaldaLin.Server
{
    /// <summary>
    /// 浦商设置：BelneDorInfo 存为系统设置 belnedor，BlsTasks 按此推送销售到卖场
    /// </summary>
    public partial class Form_belnedor : Form
    {
        public Form_belnedor()
        {
            InitializeComponent();
        }

        private void Form_belnedor_Load(object sender, EventArgs e)
        {
            // If no record exists yet, the boxes stay empty.
            BelneDorInfo info = new SystemSetDao().GetBelneDorSet();
            if (info != null)
            {
                t_uuid.Text = info.UUID;
                t_boothnumber.Text = info.BoothNumber;
                t_localstoreid.Text = info.LocalStoreID;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            BelneDorInfo info = new BelneDorInfo()
            {
                UUID = t_uuid.Text.Trim(),
                BoothNumber = t_boothnumber.Text.Trim(),
                LocalStoreID = t_localstoreid.Text.Trim()
            };
            string str = JsonConvert.SerializeObject(info);
            SystemSetDao dao = new SystemSetDao();
            // There is one record per setting name, so an existing record is overwritten rather
            // than duplicated.
            SystemSetInfo m = dao.Get("belnedor");
            if (m == null)
            {
                // A new record takes its shop and store ids from GlobalVar, so both must already
                // be loaded.
                m = new SystemSetInfo() { shopid = GlobalVar.mShop.shopid, storeid = GlobalVar.mStore.storeid, setname = "belnedor", content = str };
                dao.Add(m);
            }
            else
            {
                m.content = str;
                dao.Update(m);
            }
            // Other code sees the new values at once, without reloading them from the database.
            GlobalVar.mBelneDorInfo = info;
            //待推送卖场的销售目录
            Directory.CreateDirectory(CurConfig.StartupPath + "\\belnedor");
            Sys.UpdateSet("belnedor", str);//上传服务器
            MessageBox.Show("保存成功！");
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
