using System;
using System.Data;
using System.IO;
using System.Linq;
using FenveRex.Core;
using FenveRex.Entities;
using FenveRex.SQLiteDao;
using Newtonsoft.Json.Linq;
using Xunit;
using ZaldaLin.DataAccess;
using ZaldaLin.Server;

namespace ZaldaLin.Tests
{
    // What a POS asks the running store server through LocalServer (GET ?action=..., POST /PostData),
    // on a store synced from the HQ stand-in (which also stands in for Douyin); the payment channel stand-in answers unpaid.
    public class LocalServerTests : IClassFixture<SyncTests.Store>
    {
        static readonly string Dir = CurConfig.StartupPath;

        // The rights come only from the sync that the first test starts.
        static LocalServerTests()
        {
            GlobalVar.CreateDb();
            DbHelper.ExecuteSql("delete from hnerp_rights");
        }

        public LocalServerTests(SyncTests.Store store)
        {
            store.Start();
            GlobalVar.mStore = ServerHttp.mStore = new StoreInfo { storeid = 1, shopid = 1, storeno = "01", name = "总店", zfset = "{\"channel_wx\":0}" };
        }

        static WzfDataInfo Wzf(string no, bool refund) => new WzfDataInfo { shopid = 1, storeid = 1, posno = "0077", opid = "1", zfmode = "wx", authcode = "134567890123456789",
            out_trade_no = no, retailno = "00770001", scene = "bar", total_amt = 5.5m, isRefund = refund, inputdate = DateTime.Now, updatedate = DateTime.Now };

        // A held sale of two lines that till posno hands to the store server.
        static string Hold(string posno)
        {
            string no = posno + DateTime.Now.ToString("HHmmssfff");
            Assert.True(LocalServer.SaveTempRetail(new[] {
                new TempRetailInfo { retailno = no, rowno = 1, shopid = 1, storeid = 1, gid = 1, goodsno = "01010001", qty = 2, price = 2m, retailprice = 2m, amt = 4m, opid = 1, posno = posno, inputdate = DateTime.Now },
                new TempRetailInfo { retailno = no, rowno = 2, shopid = 1, storeid = 1, gid = 2, goodsno = "01010002", qty = 1, price = 3.5m, retailprice = 3.5m, amt = 3.5m, opid = 1, posno = posno, inputdate = DateTime.Now } }));
            return no;
        }

        [Fact]
        public void IsLocalProxy_TrueForACallerOnTheServerMachine()
        {
            Assert.True(LocalServer.IsLocalProxy());
        }

        [Fact]
        public void ServerTime_IsNow()
        {
            Assert.InRange(LocalServer.GetSeverTime(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void ServerVer_IsTheServiceVersion()
        {
            Assert.Equal(GlobalVar.Ver, LocalServer.GetSeverVer());
        }

        // The held sale's lines with the goods names; an unknown retailno has none.
        [Fact]
        public void TempRetail_LinesOfTheHeldSale()
        {
            string no = Hold("0071");
            DataTable dt = LocalServer.GetTempRetail(no).Tables[0];
            Assert.Equal(new[] { "矿泉水550ml", "可乐330ml" }, dt.Rows.Cast<DataRow>().OrderBy(r => r["rowno"].ToInt()).Select(r => r["name"].ToString()));
            Assert.Equal(0, LocalServer.GetTempRetail("NONE" + no).Tables[0].Rows.Count);
        }

        // One summary row per held sale of the till; a weighed sale after a whole-numbered one keeps its fraction;
        // a held sale taken back is gone, the other stays.
        [Fact]
        public void TempSumData_TotalsPerHeldSaleOfThePos()
        {
            string no = Hold("0072");
            Assert.True(LocalServer.SaveTempRetail(new[] { new TempRetailInfo { retailno = no + "1", rowno = 1, shopid = 1, storeid = 1, gid = 1, goodsno = "01010001", qty = 0.5m, price = 2m, retailprice = 2m, amt = 1m, opid = 1, posno = "0072", inputdate = DateTime.Now } }));
            DataRow[] rs = LocalServer.GetTempSumData("0072").Tables[0].Rows.Cast<DataRow>().Where(x => x["retailno"].ToString().StartsWith(no)).ToArray();
            Assert.Equal(new[] { 7.5m, 3m, 1m, 0.5m }, new[] { rs[0]["amt"].ToDecimal(), rs[0]["qty"].ToDecimal(), rs[1]["amt"].ToDecimal(), rs[1]["qty"].ToDecimal() });
            Assert.Equal("管理员", rs[0]["opname"].ToString());
            Assert.True(LocalServer.DeleteTempRetail(no));
            Assert.Equal(new[] { no + "1" }, LocalServer.GetTempSumData("0072").Tables[0].Rows.Cast<DataRow>().Select(x => x["retailno"].ToString()).Where(x => x.StartsWith(no)));
        }

        [Fact]
        public void PDData_CountedLinesOfTheWhere()
        {
            string no = "PD" + DateTime.Now.ToString("HHmmssfff");
            Assert.True(LocalServer.SavePDData(new[] { new ReceiptDetailInfo { receiptno = no, receiptid = 1, rowno = 1, shopid = 1, gid = 1, goodsno = "01010001", qty = 12, acctqty = 10 },
                new ReceiptDetailInfo { receiptno = no, receiptid = 1, rowno = 2, shopid = 1, gid = 2, goodsno = "01010002", qty = 5, acctqty = 6 } }));
            DataTable dt = LocalServer.GetPDData("receiptno='" + no + "'");
            Assert.Equal(new[] { 12m, 5m }, dt.Rows.Cast<DataRow>().OrderBy(r => r["rowno"].ToInt()).Select(r => r["qty"].ToDecimal()));
            Assert.Equal(0, LocalServer.GetPDData("receiptno='NONE'").Rows.Count);
        }

        // The coupon's face value; issku when its goods is among the sale's; an unknown code is worth nothing.
        [Fact]
        public void DyCouponAmt_FromTheDouyinCoupon()
        {
            Directory.CreateDirectory(Path.Combine(Dir, "set"));
            File.WriteAllText(Path.Combine(Dir, "set", "dyet.txt"), "{\"appid\":\"dyapp0001\",\"secret\":\"dysecret0001\",\"poi_id\":\"7000000000000000001\"}");
            ConfigHelper.UpdateConfig("dyhost", ServerHttp.mShop.dataurl);
            Dy.DyInit();
            Assert.Equal(25m, LocalServer.GetDyCouponAmt("102345678901", "01010001,01010002", out string code, out bool issku, out string sku));
            Assert.Equal(new object[] { "CgYIASAHKAESLgosZW5jMTAyMzQ1Njc4OTAx", true, "01010001" }, new object[] { code, issku, sku });
            Assert.Equal(15m, LocalServer.GetDyCouponAmt("102345678902", "01010001", out code, out issku, out sku));
            Assert.Equal(new object[] { false, "01010002" }, new object[] { issku, sku });
            Assert.Equal(0m, LocalServer.GetDyCouponAmt("109999999999", "01010001", out code, out issku, out sku));
        }

        // The channel answers unpaid, a refund of it fails; HQ keeps the failed payment.
        [Fact]
        public void Wzf_AnsweredUnpaidAndKeptAtHq()
        {
            string no = "W" + DateTime.Now.Ticks;
            JObject jo = LocalServer.Wzf(Wzf(no, false));
            Assert.Equal(new[] { "1", "0" }, new[] { jo["status"].ToString(), jo["ret"].ToString() });
            Assert.Contains("未支付", jo["msg"].ToString());
            Assert.Equal("支付失败", RetailAccess.GetWzfData(no, "0077").status);
            Assert.Contains("退款失败", LocalServer.Wzf(Wzf(no, true))["msg"].ToString());
        }

        // An order the channel never had is unknown; one the test alone marks paid is reported paid.
        [Fact]
        public void WzfQuery_ReportsTheOrderState()
        {
            string no = "Q" + DateTime.Now.Ticks;
            Assert.Equal("订单不存在", LocalServer.WzfQuery(Wzf(no, false))["msg"].ToString());
            LocalServer.Wzf(Wzf(no, false));
            var orders = (System.Collections.Generic.Dictionary<string, bool>)typeof(FenveRex.WzfPay.Pay).GetField("orders", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            lock (orders) orders[no] = true;
            Assert.Equal("1", LocalServer.WzfQuery(Wzf(no, false))["ret"].ToString());
        }

        // The operator's rights synced from HQ; an operator with none gets empty rights.
        [Fact]
        public void PosRights_TheOperatorsOwn()
        {
            RightsInfo ri = LocalServer.GetPosRights(1);
            Assert.Equal(1, ri.opid);
            Assert.Equal(0.8m, ri.rightsdetail.discount);
            Assert.Contains(ri.rightsdetail.funcList, f => f.func == "#ret");
            Assert.Equal(0, LocalServer.GetPosRights(99).opid);
        }
    }
}
