using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FenveRex.Core;
using FenveRex.Entities;
using FenveRex.Entities.pypos;
using FenveRex.SQLiteDao;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using ZaldaLin.DataAccess;
using ZaldaLin.Server;
using static ZaldaLin.Tests.TestSetup;

namespace ZaldaLin.Tests
{
    // The store server's setting and data-check dialogs (Form_Server's buttons): each save read back by its user.
    public class DialogsTests : IClassFixture<DialogsTests.Hq>
    {
        static readonly string Dir = CurConfig.StartupPath;
        readonly Hq hq;

        public DialogsTests(Hq hq)
        {
            this.hq = hq;
        }

        /// <summary>
        /// The default HQ address is only used by tests that never call the Hq fixture.
        /// </summary>
        static void InitStore(string hq = "http://127.0.0.1:1")
        {
            var shop = new ShopInfo { shopid = 1, shopno = "1001", shopkey = "k3y4shop1001", dataurl = hq, cardurl = hq };
            var store = new StoreInfo { storeid = 1, shopid = 1, storeno = "01", name = "总店" };
            // The same shop object serves as the data shop, the card shop and the HTTP client's
            // shop.
            GlobalVar.mShop = GlobalVar.mCardShop = ServerHttp.mShop = shop;
            GlobalVar.mStore = ServerHttp.mStore = store;
            ServerHttp.shopid = 1;
            ServerHttp.SetUrl();
            GlobalVar.mCardSet = new CardSetInfo();
            // The data and set folders must exist before CreateDb and before any dialog saves its
            // files.
            Directory.CreateDirectory(Path.Combine(Dir, "data"));
            Directory.CreateDirectory(Path.Combine(Dir, "set"));
            GlobalVar.CreateDb();
        }

        [Fact]
        public void Screen2PicturesAddedAndDeletedAreWhatGetPicFileListLists()
        {
            // A 4×4 PNG in the temp folder stands for the picture the user picks.
            string src = Path.Combine(Path.GetTempPath(), "dlgtest_pic.png");
            using (var b = new Bitmap(4, 4)) b.Save(src, ImageFormat.Png);
            // GetPicFileList returns JSON whose Data field holds the picture names as a JSON array
            // of strings.
            Func<string[]> pics = () => JsonConvert.DeserializeObject<string[]>(JObject.Parse(GetProcess.GetPicFileList(null))["Data"].ToString());
            var f = new Form_Screen2_Set();
            Run(f, "Form_Screen2_Set_Load");
            // The file array is wrapped in an object array, so AddPics gets it as its single
            // argument.
            Run(f, "AddPics", new object[] { new[] { src } });
            Assert.Contains("dlgtest_pic.png", pics());

            Ctl<ListBox>(f, "listBox_pic").SelectedItem = "dlgtest_pic.png";
            Run(f, "btn_del_Click");
            Assert.DoesNotContain("dlgtest_pic.png", pics());
        }

        [Fact]
        public void BelnedorSaveIsTheBelnedorSystemSetTheServerReads()
        {
            InitStore();
            var f = new Form_belnedor();
            Ctl<TextBox>(f, "t_uuid").Text = "uuid-1";
            Ctl<TextBox>(f, "t_boothnumber").Text = "B07";
            Ctl<TextBox>(f, "t_localstoreid").Text = "S01";
            Run(f, "btn_ok_Click");

            BelneDorInfo info = new SystemSetDao().GetBelneDorSet();
            Assert.Equal(new[] { "uuid-1", "B07", "S01" }, new[] { info.UUID, info.BoothNumber, info.LocalStoreID });
            Assert.Equal("B07", GlobalVar.mBelneDorInfo.BoothNumber);
        }

        [Fact]
        public void PyposSaveHidesShortkeysAndRenamesPayways()
        {
            Directory.CreateDirectory(Path.Combine(Dir, "set"));
            File.WriteAllText(Path.Combine(Dir, "set", "pypaymode.txt"), JsonConvert.SerializeObject(new[] {
                new pyPaymodeInfo { payway = "OT1", payname = "团购券", payed = "30", rate = 1 } }));
            // Removing any saved pypayset.txt makes the dialog load from pypaymode.txt alone.
            File.Delete(Path.Combine(Dir, "set", "pypayset.txt"));
            var f = new Form_pypos();
            Run(f, "Form_pypos_Load");
            var keys = Ctl<CheckedListBox>(f, "checkedListBox_key");
            // Checking 银行卡 in this list is what must take it out of the shortkeys.
            keys.SetItemChecked(keys.Items.IndexOf("银行卡"), true);
            ((List<pyPaymodeInfo>)Ctl<DataGridView>(f, "dataGridView1").DataSource)[0].payway = "OT5";
            Run(f, "btn_ok_Click");

            // After saving, 银行卡 is gone, 现金 is kept, and the pay mode 团购券 carries the new code OT5
            // set through the grid's list.
            var shortkeys = JArray.Parse(BlsApi.Process("/blsapi/api/basicdata/of_down_shortkey", "{}"));
            Assert.DoesNotContain(shortkeys, k => (string)k["funname"] == "银行卡");
            Assert.Contains(shortkeys, k => (string)k["funname"] == "现金");
            Assert.Contains(shortkeys, k => (string)k["funname"] == "团购券" && (string)k["funcode"] == "OT5");
        }

        [Fact]
        public void AppPosSetSaveIsWhatOfDownParmSendsAndHqKeeps()
        {
            InitStore(hq.Url());
            GlobalVar.mRetailSet = new RetailSetInfo();
            GlobalVar.mGoodsSet = new GoodsSetInfo();
            var f = new Form_AppPosSet();
            Ctl<TextBox>(f, "txb_title").Text = "自助收银";
            // The test expects index 3 to save pos_point_deal_way as "0.1", and the weigh check
            // box to give ele_plu_format "1/5".
            Ctl<ComboBox>(f, "comboBox_round").SelectedIndex = 3;
            Ctl<CheckBox>(f, "checkBox_isweight").Checked = true;
            Run(f, "btn_ok_Click");

            // varcode to ivalue pairs from of_down_parm; ToDictionary assumes each varcode appears
            // once.
            var parm = JArray.Parse(BlsApi.Process("/blsapi/api/basicdata/of_down_parm", "{}")).ToDictionary(p => (string)p["varcode"], p => (string)p["ivalue"]);
            Assert.Equal(new[] { "自助收银", "0.1", "1/5" }, new[] { parm["pos_prt_maintitle"], parm["pos_point_deal_way"], parm["ele_plu_format"] });
            Assert.Equal("自助收银", JObject.Parse(Sys.GetSet("selfposset-1"))["title"]);
        }

        // A PyPos sale of a goods item the store has, paid in cash at POS 0009, under a new sale number.
        static pyRetailData PySale()
        {
            // Cash pay mode 01 and goods 01010001 are added only when missing, so repeated calls
            // keep one of each.
            var dao = new BaseDao();
            if (dao.GetModelList<RetailPayModeInfo>("paymode='01'", "").Count == 0)
                dao.Add(new RetailPayModeInfo { shopid = 1, payid = 1, paymode = "01", payname = "现金", mratio = 1 });
            if (new GoodsDao().GetGoodsByGoodsno("01010001") == null)
                dao.Add(new GoodsInfo { gid = 1, shopid = 1, goodsno = "01010001", name = "矿泉水550ml", isxs = "1", deptno = "1", deptid = 1 });

            // The sale number is POS code 0009 plus the time to the millisecond, e.g. 0009 and
            // 14:30:15.123 give "0009143015123", so each call gets a number HQ has not seen.
            string idnum = "0009" + DateTime.Now.ToString("HHmmssfff");
            return new pyRetailData
            {
                listp = new List<pyPayInfo> { new pyPayInfo { idnum = idnum, payway = "RMB", sellway = "A", payamt = 2, saleamt = 2, operdate = DateTime.Now, poscode = "0009", opercode = "" } },
                listr = new List<pyRetailInfo> { new pyRetailInfo { idnum = idnum, itemcode = "01010001", yprice = 2, rprice = 2, rqty = 1, rmoney = 2, sellway = "A", operdate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), poscode = "0009" } },
                filename = idnum + ".txt"
            };
        }

        [Fact]
        public void PyDataCheckUploadsTheSaleOfTheFileHqDoesNotHave()
        {
            InitStore(hq.Url());
            var sale = PySale();
            string idnum = sale.listp[0].idnum, file = Path.Combine(Path.GetTempPath(), "dlgtest_pysales.txt");
            // The check file holds the sale as one JSON line ending in \r\n.
            File.WriteAllText(file, JsonConvert.SerializeObject(sale) + "\r\n");
            // RetailNoCheck gives 0 before the check and 1 after, showing the dialog uploaded the
            // sale.
            Assert.Equal(0, RetailAccess.RetailNoCheck(idnum, 1));

            var f = new Form_PyDataCheck();
            Ctl<TextBox>(f, "t_file").Text = file;
            Run(f, "btn_check_Click");

            Assert.Equal(1, RetailAccess.RetailNoCheck(idnum, 1));
            Assert.Equal(idnum, Ctl<TextBox>(f, "t_loss").Text.Trim());
        }

        [Fact]
        public void PyDataCheckResendIsPushedToTheMarket()
        {
            InitStore(hq.Url());
            ConfigHelper.UpdateConfig("markethost", hq.Url());
            GlobalVar.mBelneDorInfo = new BelneDorInfo { UUID = "uuid-9", BoothNumber = "B09", LocalStoreID = "S01" };
            Directory.CreateDirectory(Path.Combine(Dir, "belnedor"));
            var sale = PySale();
            string idnum = sale.listp[0].idnum, file = Path.Combine(Path.GetTempPath(), "dlgtest_pysales.txt");
            File.WriteAllText(file, JsonConvert.SerializeObject(sale) + "\r\n");
            var f = new Form_PyDataCheck();
            Ctl<TextBox>(f, "t_file").Text = file;
            Run(f, "btn_ps_Click");
            // The resend first writes the sale to belnedor/<number>.txt; the file is expected to
            // be gone once SaveToBelneDor has sent it.
            string pushed = Path.Combine(Dir, "belnedor", idnum + ".txt");
            Assert.True(File.Exists(pushed));

            BlsTasks.SaveToBelneDor();
            // Waits up to 100 × 100 ms, 10 s in all, for the pushed file to disappear.
            for (int i = 0; i < 100 && File.Exists(pushed); i++) Thread.Sleep(100);
            var order = JArray.Parse(File.ReadAllText(Path.Combine(hq.Data, "mcorder.json"))).Single(o => (string)o["FlowNo"] == idnum);
            Assert.Equal(new[] { "uuid-9", "B09", "2.00", "01010001", "矿泉水550ml" }, new[] { (string)order["UUID"], (string)order["BoothNumber"], (string)order["TotalSum"], (string)order["items"][0]["CommodityNo"], (string)order["items"][0]["CommodityName"] });
        }

        [Fact]
        public void PosDataCheckUploadsTheSaleHqDoesNotHave()
        {
            InitStore(hq.Url());
            var sale = PySale();
            string idnum = sale.listp[0].idnum;
            Directory.CreateDirectory(Path.Combine(Dir, "pydate"));
            // The file name joins the sale's POS code 0009 with today's date, so the dialog finds
            // it with no path given.
            File.AppendAllText(Path.Combine(Dir, "pydate", "0009_" + DateTime.Now.ToString("yyyyMMdd") + ".txt"), JsonConvert.SerializeObject(sale) + "\r\n");
            Assert.Equal(0, RetailAccess.RetailNoCheck(idnum, 1));

            var f = new Form_PosDataCheck();
            Run(f, "btn_check_Click");

            Assert.Equal(1, RetailAccess.RetailNoCheck(idnum, 1));
            Assert.Contains(idnum, Ctl<TextBox>(f, "t_loss").Text);
        }

        // The HQ stand-in (stubs/HqServer, built with the solution) on a free port with a copy of its seed data,
        // started by the first test that needs it and ended with the class.
        public class Hq : IDisposable
        {
            /// <summary>
            /// p, url and data stay null until Url is first called; Dispose checks p.
            /// </summary>
            Process p;
            string url, data;
            public string Data => data;

            public string Url()
            {
                // Later calls get the cached URL and reuse the running server.
                if (url != null) return url;
                int port = FreePort();
                // Four levels up from the startup folder, then stubs/HqServer, where its data and
                // bin/Debug/HqServer.exe are.
                string stub = Path.GetFullPath(Path.Combine(Dir, "..", "..", "..", "..", "stubs", "HqServer"));
                data = Path.Combine(Path.GetTempPath(), "dlgtest_hq_" + port);
                foreach (string file in Directory.GetFiles(Path.Combine(stub, "data"), "*", SearchOption.AllDirectories))
                {
                    string to = Path.Combine(data, file.Substring(Path.Combine(stub, "data").Length + 1));
                    Directory.CreateDirectory(Path.GetDirectoryName(to));
                    File.Copy(file, to, true);
                }
                var started = new ManualResetEventSlim();
                // Arguments are the port and the data folder, each path in quotes; standard output
                // is redirected so its first line can be seen.
                p = new Process { StartInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(stub, "bin", "Debug", "HqServer.exe") + "\" " + port + " \"" + data + "\"") { UseShellExecute = false, RedirectStandardOutput = true } };
                p.OutputDataReceived += (s, e) => started.Set();
                p.Start();
                p.BeginOutputReadLine();
                // Any output line counts as started; the wait gives up after 20 s.
                started.Wait(20000);
                return url = "http://127.0.0.1:" + port;
            }

            public void Dispose()
            {
                // Nothing to stop or delete when no test asked for the HQ.
                if (p == null) return;
                if (!p.HasExited) p.Kill();
                p.WaitForExit();
                // Deletes the copied data once the process has exited.
                Directory.Delete(data, true);
            }
        }
    }
}
