using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading;
using FenveRex.Core;
using FenveRex.Entities;
using FenveRex.SQLiteDao;
using Newtonsoft.Json.Linq;
using Xunit;
using ZaldaLin.DataAccess;
using ZaldaLin.Server;
using static ZaldaLin.Tests.TestSetup;

namespace ZaldaLin.Tests
{
    // The store server's sync from HQ (DownData) and its POS API, reached as a POS does (LocalServer over HttpServer).
    public class SyncTests : IClassFixture<SyncTests.Store>
    {
        static readonly string Dir = CurConfig.StartupPath;

        readonly Store store;

        public SyncTests(Store store)
        {
            this.store = store;
            store.Start();
        }

        static string One(string sql, params SQLiteParameter[] pms) => DbHelper.GetSingle(sql, pms)?.ToString();

        // Start: every download table lands, the upgrade SQL past dbver runs, zaldalin.db is copied to pos.db.
        // Then a new goods item, a price change and a deletion at HQ show locally after the notices.
        [Fact]
        public void Sync_BringsGoodsPriceChangeAndDeletion()
        {
            Assert.Equal("苹果", One("select name from hnerp_goods where gid=3"));
            Assert.Equal("2", One("select retailprice from hnerp_goods where gid=1"));
            Assert.Equal("800001", One("select cardno from aspnet_members where UserId=1"));
            Assert.Equal("1", One("select count(*) from aspnet_membergrades"));
            Assert.Equal("1", One("select count(*) from hnerp_adjustdetail where gid=2"));
            Assert.Equal("8.02", GlobalVar.GetDbVer());
            Assert.True(new BaseDao().TableExist("hnerp_navflow"));
            using (var pos = new SQLiteConnection("Data Source=" + Path.Combine(Dir, "data", "pos.db")))
            {
                pos.Open();
                Assert.Equal("苹果", new SQLiteCommand("select name from hnerp_goods where gid=3", pos).ExecuteScalar());
            }

            Assert.True(Info.SaveGoods(true, new GoodsInfo { shopid = 1, goodsno = "01010003", name = "绿茶500ml", barcode = "6900000000059", retailprice = 3m, isxs = "1", status = "1" }, null, 0, out int gid));
            Assert.True(Info.PosAdjustPrice(new AdjustDetailInfo { gid = 1, goodsno = "01010001", nretailprice = 2.2m }));
            // HQ's change stamps here run past the int range; the store keeps the deletion's stamp as its mark.
            File.WriteAllText(Path.Combine(store.hq.Data, "hnerp_deletedata.json"), "[{\"id\":1,\"tname\":\"hnerp_goods\",\"keyname\":\"gid\",\"keyid\":999,\"_ts\":3000000000}]");
            Assert.True(ServerHttp.GetData(new Dictionary<string, string> { { "deltype", "goods" }, { "goodsno", "01020001" } }, "DeleteData", ServerHttp.SysUrl, out _));
            LocalServer.GoToDown("deletedata");

            Assert.True(WaitFor(() => One("select count(*) from hnerp_goods where gid=3") == "0"));
            Assert.True(WaitFor(() => One("select name from hnerp_goods where gid=@gid", new SQLiteParameter("@gid", gid)) == "绿茶500ml"));
            Assert.True(WaitFor(() => One("select retailprice from hnerp_goods where gid=1") == "2.2"));
            Assert.True(WaitFor(() => One("select maxtime from hnerp_downtables where tname='hnerp_deletedata'") == "3000000001"));
        }

        // A POS looks a goods item up by its second barcode and gets the DM price of the synced promotion,
        // still there after a later full sync (?action=RequestDownData&infotype=all).
        [Fact]
        public void GoodsByBarcode_WithDmPrice()
        {
            LocalServer.GoToDown("all");
            GoodsInfo g = LocalServer.GetGoodsByBacode("6900000000042");
            Assert.Equal(2, g.gid);
            Assert.Equal(3.5m, g.retailprice);
            DmDataInfo dm = LocalServer.GetDMList("DM", g.gid, 0).Single();
            Assert.Equal(2.5m, dm.nretailprice);
        }

        // Settings saved through /PostData are what the Get actions return (self-service POS set, goods export set).
        [Fact]
        public void SettingsSaved_AreReadBack()
        {
            Assert.True(LocalServer.SaveSelfPosSet("{\"scale\":\"1\"}"));
            Assert.Equal("{\"scale\":\"1\"}", LocalServer.GetSelfPosSet()["Data"].ToString());
            Assert.True(LocalServer.SaveGoodsExportSet(new List<ExportSet> { new ExportSet { colname = "goodsno", coldisp = "货号", ord = 1 } }));
            Assert.Equal("货号", LocalServer.GetGoodsExportSet().Single().coldisp);
        }

        // A sale posted by a POS is kept in topost\, uploaded to HQ (SaveRetail) and then removed.
        [Fact]
        public void RetailPost_ReachesHq()
        {
            string no = "0009" + DateTime.Now.ToString("HHmmssfff");
            Assert.True(LocalServer.SaveRetail(new Dictionary<string, object>
            {
                { "retaildata", new List<RetailInfo> { new RetailInfo { retailno = no, shopid = 1, storeid = 1, gid = 1, goodsno = "01010001", qty = 1, price = 2m, amt = 2m, posno = "0009", inputdate = DateTime.Now } } },
                { "paydata", new List<RPayInfo> { new RPayInfo { retailno = no, shopid = 1, storeid = 1, payid = 1, paymode = "01", payname = "现金", amt = 2m, posno = "0009", inputdate = DateTime.Now } } },
            }));
            Assert.True(WaitFor(() => RetailAccess.RetailNoCheck(no, 1) == 1));
            Assert.True(WaitFor(() => Directory.GetFiles(Path.Combine(Dir, "topost")).Length == 0));
        }

        // The store server set to the HQ stand-in with the synced tables emptied, its HTTP service on a free port
        // (LocalServer points at it) and the download loop started as Form_Server starts it.
        public class Store : IDisposable
        {
            public readonly DialogsTests.Hq hq = new DialogsTests.Hq();
            HttpServer server;

            public void Start()
            {
                if (server != null) return;
                string url = hq.Url();
                GlobalVar.mShop = GlobalVar.mCardShop = ServerHttp.mShop = new ShopInfo { shopid = 1, shopno = "1001", shopkey = "k3y4shop1001", dataurl = url, cardurl = url };
                GlobalVar.mStore = ServerHttp.mStore = new StoreInfo { storeid = 1, shopid = 1, storeno = "01", name = "总店" };
                ServerHttp.SetUrl();
                ServerHttp.UpdateUrl = url + "/syshandler.ashx";
                GlobalVar.isOnLine = true;
                GlobalVar.CreateDb();
                foreach (string t in new[] { "hnerp_downtables", "hnerp_deletedata", "hnerp_goods", "aspnet_members", "aspnet_membergrades" }) DbHelper.ExecuteSql("delete from " + t);
                File.Delete(Path.Combine(Dir, "data", "pos.db"));
                foreach (string d in new[] { "topost", "set" }) Directory.CreateDirectory(Path.Combine(Dir, d));

                LocalServer.port = FreePort().ToString();
                LocalServer.serverip = "127.0.0.1";
                server = new HttpServer(new List<string> { "127.0.0.1" }, LocalServer.port, Dir, "pic");
                server.Start();

                // A started server has an empty notice queue: not the backlog an earlier Store (another class's HQ) left.
                while (DownData.downQueue.TryDequeue(out _)) { }
                DownData.TokenInit();
                DownData.DownLoading();
                Assert.True(WaitFor(() => File.Exists(Path.Combine(Dir, "data", "pos.db"))));
            }

            public void Dispose()
            {
                if (server != null)
                {
                    DownData.TokenCancel();
                    server.Stop();
                    WaitFor(() => !DownData.isDowning);
                    Thread.Sleep(1500);
                }
                hq.Dispose();
            }
        }
    }
}
