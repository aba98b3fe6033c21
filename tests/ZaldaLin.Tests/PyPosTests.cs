/*
 * Sends JSON bodies to BlsApi.Process under /blsapi/api/ routes and checks the JSON, or for count
 * routes the plain number, that comes back, with HQ and the card host both answered by the
 * DialogsTests.Hq fixture. The constructor points the shop at that fixture and downloads the store
 * record from it. It then creates the local database and seeds a weighed goods item, a cash pay
 * mode, an operator and a member, each only when it is missing, so a rerun on the same file adds
 * no duplicates. Tests whose effects land later, such as a sale upload or a scale price push, poll
 * with WaitFor. Several tests share files under the startup path (set, pydate, pydata) and the
 * static order table of FenveRex.WzfPay.Pay, which they reach by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FenveRex.Core;
using FenveRex.Entities;
using FenveRex.Entities.Members;
using FenveRex.Entities.pypos;
using FenveRex.SQLiteDao;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using ZaldaLin.DataAccess;
using ZaldaLin.Server;

namespace ZaldaLin.Tests
{
    // The PyPos cash registers' API (BlsApi.Process on /blsapi/...) against the HQ stand-in (which also stands in for Douyin).
    public class PyPosTests : IClassFixture<DialogsTests.Hq>
    {
        /// <summary>
        /// The set, pydate and pydata folders that the tests write, read or delete are all under
        /// this path.
        /// </summary>
        static readonly string Dir = CurConfig.StartupPath;
        readonly DialogsTests.Hq hq;

        public PyPosTests(DialogsTests.Hq hq)
        {
            this.hq = hq;
            // Data and card URLs are the same fixture, so the card top-up and the sale upload
            // reach the same HQ.
            var shop = new ShopInfo { shopid = 1, shopno = "1001", shopkey = "k3y4shop1001", dataurl = hq.Url(), cardurl = hq.Url() };
            GlobalVar.mShop = GlobalVar.mCardShop = ServerHttp.mShop = shop;
            // A store with ids 1 that serves until the HQ record, fetched two lines down, replaces
            // it.
            GlobalVar.mStore = ServerHttp.mStore = new StoreInfo { storeid = 1, shopid = 1, storeno = "01", name = "总店" };
            ServerHttp.shopid = 1;
            // The HQ store lookup below comes after the shop, shopid and URLs are set, so it goes
            // to the fixture.
            ServerHttp.SetUrl();
            // the store as the download takes it from HQ, with its payment settings
            GlobalVar.mStore = ServerHttp.mStore = Info.GetModelById<StoreInfo>("stores", 1);
            // The set folder must exist because later tests call File.Delete on files in it, and
            // File.Delete throws DirectoryNotFoundException when the folder is missing.
            Directory.CreateDirectory(Path.Combine(Dir, "set"));
            GlobalVar.CreateDb();
            var dao = new BaseDao();
            // Goods 01020001 is weighed, with barcode 2000001 and PLU 00001; the item download,
            // sale, gift and scale tests all use it.
            if (new GoodsDao().GetGoodsByGoodsno("01020001") == null)
                dao.Add(new GoodsInfo { gid = 3, shopid = 1, goodsno = "01020001", barcode = "2000001", plu = "00001", name = "苹果", isweight = "1", isxs = "1", retailprice = 8, deptno = "1", deptid = 1, mdate = DateTime.Now });
            // Pay mode 01 is the cash row that the pay-way test renames and expects to go out as
            // RMB.
            if (dao.GetModelList<RetailPayModeInfo>("paymode='01'", "").Count == 0)
                dao.Add(new RetailPayModeInfo { shopid = 1, payid = 1, paymode = "01", payname = "现金", mratio = 1 });
            if (new OperatorDao().GetByNo<OperatorInfo>("001") == null)
                dao.Add(new OperatorInfo { opid = 1, shopid = 1, operatorno = "001", name = "管理员" });
            // Card 800001 is the member that the top-up test reads and credits.
            if (new MemberDao().GetByNo<MemberInfo>("800001") == null)
                dao.Add(new MemberInfo { UserId = 1, shopid = 1, UserName = "13800000001", cardno = "800001", GradeId = 1, mdate = DateTime.Now });
        }

        /// <summary>
        /// The reply is parsed as a JToken rather than a JObject because some routes return an
        /// array and others an object.
        /// </summary>
        static JToken Api(string route, object body) => JToken.Parse(BlsApi.Process("/blsapi/api/" + route, JsonConvert.SerializeObject(body)));

        /// <summary>
        /// Checks f up to 100 times, 200 ms apart (about 20 s), and returns as soon as it holds;
        /// the final f() call makes the result reflect the state after the last sleep.
        /// </summary>
        static bool WaitFor(Func<bool> f)
        {
            for (int i = 0; i < 100 && !f(); i++) Thread.Sleep(200);
            return f();
        }

        [Fact]
        public void ItemDownloadPageListsChangedSaleItems()
        {
            string since = DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss");
            // The count route returns a bare integer, not JSON, so the raw text is parsed; at
            // least the seeded item should have changed within the last minute.
            Assert.True(int.Parse(BlsApi.Process("/blsapi/api/basicdata/of_count_iteminfo", "{\"updtime\":\"" + since + "\"}")) >= 1);
            var page = (JArray)Api("basicdata/of_down_iteminfo", new { updtime = since, pages = 1 });
            // a weighed item goes out under its scale code, with the goods no in itemnum
            JToken item = page.Single(i => (string)i["itemnum"] == "01020001");
            // A weighed item's itemcode is its barcode 2000001, while itemnum carries the goods
            // no.
            Assert.Equal("2000001", (string)item["itemcode"]);
            // The expected price is read back from the local goods instead of the seeded 8,
            // because the scale test may already have set it to 9.9.
            Assert.Equal(new GoodsDao().GetGoodsByGoodsno("01020001").retailprice, (decimal)item["rprice"]);
        }

        [Fact]
        public void PaidSaleIsKeptAndUploadedToHq()
        {
            // The config flag is written before BlsApi.Init runs, and the finally block ends
            // BlsTasks whatever the assertions do.
            ConfigHelper.UpdateConfig("IsUsingPyPos", "1");
            BlsApi.Init();
            // The till code 0008 plus the time to the millisecond gives a new sale number on each
            // run; the day file checked below is named after the same till.
            string idnum = "0008" + DateTime.Now.ToString("HHmmssfff");
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The pay row's 16 matches the one sale row, 2 × 8 of the weighed item sold under its
            // scale barcode.
            var pay = new[] { new { idnum, payway = "RMB", sellway = "A", payamt = 16m, saleamt = 16m, operdate = now, poscode = "0008", opercode = "001", vipcode = "" } };
            var sale = new[] { new { idnum, itemcode = "2000001", itemnum = "01020001", num3 = "1", yprice = 8m, rprice = 8m, rqty = 2m, rmoney = 16m, sellway = "A", operdate = now, poscode = "0008", opercode = "001" } };
            // The body carries paydata and saledata as JSON strings inside the JSON, hence the
            // inner SerializeObject calls; code 200 means the sale was taken.
            Assert.Equal(200, (int)Api("apipaysale/paysale", new { paydata = JsonConvert.SerializeObject(pay), saledata = JsonConvert.SerializeObject(sale) })["code"]);
            // The sale is already in pydate/<poscode>_<yyyyMMdd>.txt when the call returns, before
            // anything reaches HQ.
            Assert.Contains(idnum, File.ReadAllText(Path.Combine(Dir, "pydate", "0008_" + DateTime.Now.ToString("yyyyMMdd") + ".txt")));

            try
            {
                // The upload finishes later, so the test waits both for HQ's RetailNoCheck to
                // return 1 and for the sale's file under pydata to be removed.
                Assert.True(WaitFor(() => RetailAccess.RetailNoCheck(idnum, 1) == 1));
                Assert.True(WaitFor(() => !File.Exists(Path.Combine(Dir, "pydata", idnum + ".txt"))));
                // the return check then finds the sale at HQ
                Assert.Equal("1", BlsApi.Process("/blsapi/api/returnsheet/of_count_returnonce", "{\"vouchcode\":\"" + idnum + "\"}"));
            }
            finally { BlsTasks.End(); }
        }

        [Fact]
        public void CardTopUpChangesTheBalanceAtTheCardHost()
        {
            // The balance is compared before and after, so the test passes whatever the card held;
            // the idnum from Ticks is new on each run.
            decimal before = (decimal)Api("vipinfo/of_get_cardinfo", new { code = "800001" })["data"]["resultamt"];
            var r = Api("vipplus/of_set_savandzeroplus", new { idcard = "800001", plusamt = 50m, opercode = "001", idnum = "T" + DateTime.Now.Ticks, paytype = "RMB" });
            Assert.Equal(200, (int)r["code"]);
            Assert.Equal(before + 50, (decimal)Api("vipinfo/of_get_cardinfo", new { code = "800001" })["data"]["resultamt"]);
        }

        // The payment channel stand-in answers unpaid; the test alone marks the order paid in it, and the query then says so.
        [Fact]
        public void OnlinePaymentIsAnsweredUnpaid()
        {
            string no = "P" + DateTime.Now.Ticks;
            var wzf = new Dictionary<string, string> { { "authcode", "134567890123456789" }, { "isrefund", "0" }, { "amt", "5.5" }, { "poscode", "0008" },
                { "retailno", "00080001" }, { "paydate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }, { "out_trade_no", no } };
            // Sign input: keys in ordinal order joined as k=v with &, so it begins
            // "amt=5.5&authcode=...&isrefund=0&out_trade_no=..." and continues with paydate,
            // poscode and retailno, then "&token=" plus the secret key; the sign is the lowercase
            // hex of its UTF-8 MD5.
            string data = string.Join("&", wzf.Keys.OrderBy(k => k, StringComparer.Ordinal).Select(k => k + "=" + wzf[k])) + "&token=possecret";
            string sign = string.Concat(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(data)).Select(b => b.ToString("x2")));
            // secretkey is the same value appended as token above, so the server can rebuild the
            // sign.
            var req = new { wzfdata = JsonConvert.SerializeObject(wzf), secretkey = "possecret", sign };

            // The same data with the sign "x" is refused with the message "sign check error".
            Assert.Equal("sign check error", (string)Api("basicdata/of_wzf_pay", new { req.wzfdata, req.secretkey, sign = "x" })["msg"]);
            JToken r = Api("basicdata/of_wzf_pay", req);
            Assert.Equal("0", (string)r["ret"]);
            Assert.Contains("未支付", (string)r["msg"]);
            // HQ keeps the unpaid payment in hnerp_wzfdata.json under the fixture's data folder.
            Assert.Contains(no, File.ReadAllText(Path.Combine(hq.Data, "hnerp_wzfdata.json")));
            // Before the order is marked paid, the query also answers ret 0.
            Assert.Equal("0", (string)Api("basicdata/of_wzf_query", req)["ret"]);

            // The lock is taken on the dictionary itself before the write.
            var orders = (Dictionary<string, bool>)typeof(FenveRex.WzfPay.Pay).GetField("orders", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            lock (orders) orders[no] = true;
            r = Api("basicdata/of_wzf_query", req);
            // Once the order is marked paid, the query answers ret 1 with payway WXF.
            Assert.Equal(new[] { "1", "WXF" }, new[] { (string)r["ret"], (string)r["payway"] });
        }

        // First start: Dy starts before the first download brings HQ's system settings (dy_appid, dy_secret, dy_poid).
        [Fact]
        public void DouyinCouponIsVerifiedOnce()
        {
            // With dyet.txt gone and the sysset row deleted, Dy.DyInit starts with no settings;
            // the hnerp_systemset download after it is what brings them.
            File.Delete(Path.Combine(Dir, "set", "dyet.txt"));
            ConfigHelper.UpdateConfig("dyhost", hq.Url());
            DbHelper.ExecuteSql("delete from hnerp_systemset where setname='sysset'");
            Dy.DyInit();
            Sys.GetDownData(new DownTableInfo { tname = "hnerp_systemset" });
            // The ticket is searched by its code in url; the first certificate's encrypted_code is
            // then verified.
            JToken t = Api("douyin/dy_search_ticket", new { url = "102345678901" });
            Assert.Equal(200, (int)t["code"]);
            string code = (string)t["data"]["certificates"][0]["encrypted_code"];
            Assert.Equal(200, (int)Api("douyin/dy_verification", new { encrypted_codes = code })["code"]);
            // Verifying the same code a second time answers 400.
            Assert.Equal(400, (int)Api("douyin/dy_verification", new { encrypted_codes = code })["code"]);
        }

        // Pay ways go to the POS on every download, a mapped one with the name 胖柚收款机设置 gave it.
        [Fact]
        public void PayWaysGoOutAgainWithTheNameEditedInTheDialog()
        {
            // Without pypaymode.txt, the first download runs on no saved mapping, and its reply is
            // not checked.
            File.Delete(Path.Combine(Dir, "set", "pypaymode.txt"));
            Api("basicdata/of_down_payway", new { });
            var f = new Form_pypos();
            // TestSetup.Run calls the form's handlers by name: load fills the grid, the bound list
            // is edited, and btn_ok_Click saves it.
            TestSetup.Run(f, "Form_pypos_Load");
            ((List<pyPaymodeInfo>)TestSetup.Ctl<DataGridView>(f, "dataGridView1").DataSource).Single(p => p.payed == "01").payname = "人民币";
            TestSetup.Run(f, "btn_ok_Click");
            // The next download shows pay mode 01 under payway RMB with the name edited in the
            // grid.
            JToken cash = ((JArray)Api("basicdata/of_down_payway", new { })).Single(p => (string)p["payed"] == "01");
            Assert.Equal(new[] { "RMB", "人民币" }, new[] { (string)cash["payway"], (string)cash["payname"] });
        }

        // Gift promotions go to the POS; one that its month day lets in on a weekday it is not valid is left out, not sent as null.
        [Fact]
        public void GiftPromotionsGoOutOnlyOnTheirWeekdays()
        {
            // The valid range runs from yesterday to tomorrow, so today falls inside it.
            string from = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"), to = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd");
            // PM71 allows every weekday; PM72 allows none but lists today's two-digit day, for
            // example "07," on the 7th, so only its month day lets it in.
            new AdjustDao().BatchUpdate(new List<AdjustInfo> {
                new AdjustInfo { adjustid = 71, adjustno = "PM71", pricetype = "PM", gradeid = -1, adate = DateTime.Now, startdate = from, enddate = to, weekdays = "1111111" },
                new AdjustInfo { adjustid = 72, adjustno = "PM72", pricetype = "PM", gradeid = -1, adate = DateTime.Now, startdate = from, enddate = to, weekdays = "0000000", monthdays = DateTime.Today.Day.ToString("00") + "," } });
            // Both promotions give one of gid 3 when two of 01020001 are bought.
            new AdjustDetailDao().BatchUpdate(new[] { 71, 72 }.Select(id => new AdjustDetailInfo { adjustid = id, adjustno = "PM" + id, gid = 3, goodsno = "01020001", startdate = from, enddate = to, buyqty = 2, discontent = "[{\"gid\":3,\"qty\":1}]" }).ToList());
            var list = (JArray)Api("basicdata/of_down_specitem_branchcode", new { branchcode = "01" });
            // The list must hold no null entries, and exactly one entry has giftitemcode
            // "01020001/".
            Assert.DoesNotContain(list, i => i.Type == JTokenType.Null);
            Assert.Single(list, i => (string)i["giftitemcode"] == "01020001/");
        }

        // The store's POS registrations at HQ, under the branch the POS asks for.
        [Fact]
        public void PosInfoListsTheStoresRegistrations()
        {
            var pos = (JArray)Api("basicdata/of_down_posinfo", new { branchcode = "01" });
            // The codes are sorted before comparing, so the order of the reply does not matter.
            Assert.Equal(new[] { "0001", "0002" }, pos.Select(p => (string)p["poscode"]).OrderBy(p => p));
            Assert.All(pos, p => Assert.Equal("01", (string)p["branchcode"]));
        }

        // Pay rows of two sales not together: each sale goes once into the day file.
        [Fact]
        public void SaleWithPayRowsApartIsWrittenOnce()
        {
            // Both folders are created here because this test may run before the paysale test.
            Directory.CreateDirectory(Path.Combine(Dir, "pydata"));
            Directory.CreateDirectory(Path.Combine(Dir, "pydate"));
            // a and b share the prefix t but neither contains the other, so Contains counts each
            // sale's own lines.
            string t = "0007" + DateTime.Now.ToString("HHmmssfff"), a = t + "1", b = t + "2", now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The pay rows come in the order a, b, a, so sale a's two pay rows are not next to
            // each other.
            var pay = new[] { a, b, a }.Select(idnum => new { idnum, payway = "RMB", sellway = "A", payamt = 1m, saleamt = 1m, operdate = now, poscode = "0007", opercode = "001", vipcode = "" });
            var sale = new[] { a, b }.Select(idnum => new { idnum, itemcode = "01020001", yprice = 1m, rprice = 1m, rqty = 2m, rmoney = 2m, sellway = "A", operdate = now, poscode = "0007", opercode = "001" });
            Api("apipaysale/paysale", new { paydata = JsonConvert.SerializeObject(pay), saledata = JsonConvert.SerializeObject(sale) });
            string[] day = File.ReadAllLines(Path.Combine(Dir, "pydate", "0007_" + DateTime.Now.ToString("yyyyMMdd") + ".txt"));
            // Each sale number appears on exactly one line of the day file.
            Assert.Equal(new[] { 1, 1 }, new[] { day.Count(l => l.Contains(a)), day.Count(l => l.Contains(b)) });
        }

        // A scale posts its new price by PLU to the store server: the local item and HQ's item take it.
        [Fact]
        public void ScalePriceChangeReachesLocalGoodsAndHq()
        {
            // StartServer gives the base URL, and the finally block stops the server even when an
            // assertion fails.
            var server = TestSetup.StartServer(out string url);
            try
            {
                // The scale sends plu "1", which the local lookup finds as PLU "00001"; code 0
                // means the price was taken.
                using (var wc = new WebClient { Encoding = Encoding.UTF8 })
                    Assert.Equal(0, (int)JObject.Parse(wc.UploadString(url + "/RcvScaleData", "{\"plu\":\"1\",\"price\":9.9}"))["code"]);
                // Both updates happen after the response, so the local goods and then HQ's goods
                // are each polled for 9.9.
                Assert.True(WaitFor(() => new GoodsDao().GetGoodsByPlu("00001").retailprice == 9.9m));
                Assert.True(WaitFor(() => Info.GetModelByNo<GoodsInfo>("goods", "01020001").retailprice == 9.9m));
            }
            finally { server.Stop(); }
        }
    }
}
