using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenveRex.Core;
using FenveRex.Entities;
using FenveRex.SQLiteDao;
using Newtonsoft.Json;
using Xunit;
using ZaldaLin.DataAccess;
using ZaldaLin.Tools;
using static ZaldaLin.Tests.TestSetup;

namespace ZaldaLin.Tests
{
    // ZaldaLin.Tools' 一键导出 and goods.txt re-import, driven through Form1's handlers, with the store server
    // and the HQ stand-in of SyncTests.Store and the source databases (Data/Tools/<system>.sql) behind the
    // SQL Server stand-in.
    public class ToolsTests : IClassFixture<SyncTests.Store>
    {
        static readonly string Dir = CurConfig.StartupPath;
        static readonly Lazy<int> SqlPort = new Lazy<int>(() =>
        {
            int port = FreePort();
            string src = Path.Combine(Path.GetTempPath(), "toolstest_src");
            Directory.CreateDirectory(src);
            foreach (string sql in Directory.GetFiles(Path.Combine(Dir, "..", "..", "Data", "Tools"), "*.sql"))
            {
                string db = Path.Combine(src, Path.GetFileNameWithoutExtension(sql) + ".db");
                File.Delete(db);
                using (var c = new SQLiteConnection("Data Source=" + db))
                {
                    c.Open();
                    new SQLiteCommand(File.ReadAllText(sql), c).ExecuteNonQuery();
                }
            }
            SqlServerStandIn.Program.Listen(port, src);
            return port;
        });

        public ToolsTests(SyncTests.Store store)
        {
            store.Start();
        }

        static Form1 Started()
        {
            var f = new Form1();
            Run(f, "Form1_Load");
            return f;
        }

        // Per system: its radio button, the source's top category (its child is cat+"01") and consignment
        // vendor, goods kept under their source nos, the item given a new no ("no=name"), an extra barcode,
        // the goods that becomes a pack ("" where the system has no such box). One export with every box the
        // system offers ticked: the store server downloads the new goods before the barcodes and packs, and a
        // pack's contents with it.
        [Theory]
        [InlineData("radioButton_km", "KMZY", "11", "K01", "1101001,1101002", "", "6911000000099", "11010001")]
        [InlineData("radioButton_zbw", "ZBW", "12", "Z01", "1201001,1201002", "120100301=智百威零食组合", "6912000000097", "120100301")]
        [InlineData("radioButton_siss", "SISS", "13", "S01", "01301001,01301002", "01301003=思迅粮油礼包", "6913000000097", "01301003")]
        [InlineData("radioButton_tigger", "TIGER", "14", "T01", "1401001,1401002", "", "", "")]
        [InlineData("radioButton_hisense", "HS", "15", "H01", "1501001,1501002,1501003", "", "6915000000097", "1501002")]
        [InlineData("radioButton_hn", "HN", "16", "N01", "1601001,1601002,1601003", "", "6916000000097", "1601003")]
        [InlineData("radioButton_soto", "SOTO", "17", "O01", "1701001,1701002,1701003", "", "", "1701002")]
        [InlineData("radioButton_panda", "PANDA", "18", "P01", "1801001,1801002", "18010001=熊猫砧板", "", "")]
        [InlineData("radioButton_fx", "FX", "19", "F01", "1901001,1901002", "19010001=方象速冻组合", "", "1901002")]
        public void OneClickExport_BringsTheSourceSystemIntoHq(string radio, string db, string cat, string consign, string goods, string renumbered, string bar, string pack)
        {
            var f = Started();
            Ctl<RadioButton>(f, radio).Checked = true;
            Ctl<TextBox>(f, "t_server").Text = "127.0.0.1," + SqlPort.Value;
            Ctl<TextBox>(f, "t_dbname").Text = db;
            Run(f, "btn_test_Click");
            Assert.True(Ctl<Button>(f, "button1").Enabled);

            foreach (string box in new[] { "checkBox_cat", "checkBox_vendor", "checkBox_goods" }) Ctl<CheckBox>(f, box).Checked = true;
            Ctl<CheckBox>(f, "checkBox_multibar").Checked = bar != "";
            Ctl<CheckBox>(f, "checkBox_pack").Checked = pack != "";
            Run(f, "button1_Click");
            string[] nos = goods.Split(',');
            Assert.Equal(Info.GetModelByNo<CatInfo>("category", cat).catid, Info.GetModelByNo<CatInfo>("category", cat + "01").upid);
            Assert.Equal(9, Info.GetModelByNo<VendorInfo>("vendor", consign).salemode);
            Assert.All(nos, no => Assert.True(Info.Exists("goods", no), no));
            if (renumbered != "") Assert.Equal(renumbered.Split('=')[1], Info.GetModelByNo<GoodsInfo>("goods", renumbered.Split('=')[0]).name);
            if (bar != "") Assert.True(Info.BarExists(0, bar));
            if (pack == "") return;
            Assert.Equal("1", Info.GetModelByNo<GoodsInfo>("goods", pack).goodstype);
            // The store's download carries the pack's contents: another of the exported goods, a quantity of it.
            GoodsInfo stored = null;
            Assert.True(WaitFor(() => (stored = new GoodsDao().GetByNo<GoodsInfo>(pack)) != null && stored.subgid > 0), pack);
            Assert.Contains(stored.subgid, nos.Where(no => no != pack).Select(no => Info.GetModelByNo<GoodsInfo>("goods", no).gid));
            Assert.True(stored.subqty > 0);
        }

        // 连接测试 on a database the source server does not have: no success, 一键导出 stays off, Tools goes on.
        [Fact]
        public void ConnectionTest_WrongDatabase_DoesNotSucceed()
        {
            var f = Started();
            Ctl<TextBox>(f, "t_server").Text = "127.0.0.1," + SqlPort.Value;
            Ctl<TextBox>(f, "t_dbname").Text = "NOSUCHDB";
            Run(f, "btn_test_Click");
            Assert.False(Ctl<Button>(f, "button1").Enabled);
        }

        // A failed item written to goods.txt is saved by the goods.txt button; ItemProcessor saves an item
        // the store server does not have.
        [Fact]
        public void FailedGoodsAreSavedAgain()
        {
            var f = Started();
            Func<string, GoodsInfo> item = no => new GoodsInfo { shopid = 1, goodsno = no, barcode = "69" + no, name = "重导" + no, catid = 3, catno = "0102", deptid = 1, deptno = "1",
                vendorid = 1, vendorno = "0001", retailprice = 5m, saleunit = "个", isweight = "0", status = "1", inputdate = DateTime.Now, mdate = DateTime.Now };
            File.WriteAllText(Dir + "\\goods.txt", JsonConvert.SerializeObject(item("01029901")) + "\r\n");
            Run(f, "button3_Click");
            Assert.True(Info.Exists("goods", "01029901"));

            new ItemProcessor().Process(item("01029902"));
            Assert.True(Info.Exists("goods", "01029902"));
        }
    }
}
