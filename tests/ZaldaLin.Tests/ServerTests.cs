using System.IO;
using System.Net;
using System.Text;
using FenveRex.Core;
using FenveRex.Entities;
using FenveRex.SQLiteDao;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using ZaldaLin.DataAccess;
using ZaldaLin.Server;
using static ZaldaLin.Tests.TestSetup;

namespace ZaldaLin.Tests
{
    // The store server's HTTP service (ZaldaLin.Server.HttpServer) on a free 127.0.0.1 port.
    public class ServerTests
    {
        static string Get(string url)
        {
            using (var wc = new WebClient { Encoding = Encoding.UTF8 })
                return wc.DownloadString(url);
        }

        // Program's start with a shop set and no HQ: the shop from data\shop.txt, the store by its no
        // from the local db (created by GlobalVar.CreateDb); LocalServer.GetShop/GetStore then get them.
        [Fact]
        public void StartWithShopSet_StoreServerAnswersShopAndStore()
        {
            GlobalVar.CreateDb();
            new BaseDao().Add(new StoreInfo { storeid = 9051, shopid = 1, storeno = "T9051", name = "测试分店" });
            File.WriteAllText(CurConfig.StartupPath + "\\data\\shop.txt", JsonConvert.SerializeObject(new ShopInfo { shopid = 1, shopno = "1001", name = "示例超市", shopkey = "k" }));

            GlobalVar.mShop = JsonConvert.DeserializeObject<ShopInfo>(File.ReadAllText(CurConfig.StartupPath + "\\data\\shop.txt"));
            GlobalVar.mCardShop = GlobalVar.mShop;
            GlobalVar.mStore = new BaseDao().GetByNo<StoreInfo>("T9051");

            var server = StartServer(out string url);
            try
            {
                LocalServer.serverip = "127.0.0.1";
                LocalServer.port = url.Substring(url.LastIndexOf(':') + 1);
                Assert.Equal("示例超市", LocalServer.GetShop().name);
                StoreInfo store = LocalServer.GetStore();
                Assert.Equal(9051, store.storeid);
                Assert.Equal("测试分店", store.name);
                // LocalServer encodes query values as GB2312: a Chinese POS name arrives intact
                Assert.True(LocalServer.PosOnline("91", "收银台", "127.0.0.1", "0", out string msg));
                Assert.Contains(GlobalVar.onLinePos, p => p.posno == "91" && p.posname == "收银台");
            }
            finally { server.Stop(); }
        }

        // One request of each kind: MobileProcess action, POST /PostData, blsapi, /DownFile, pic;
        // the service starts again after a stop.
        [Fact]
        public void EachRouteKindIsAnswered()
        {
            string root = CurConfig.StartupPath;
            Directory.CreateDirectory(root + "/set");
            Directory.CreateDirectory(root + "/update/main");
            Directory.CreateDirectory(root + "/pic");
            File.WriteAllText(root + "/update/main/pos.txt", "v2");
            File.WriteAllBytes(root + "/pic/srvtest_a.jpg", new byte[] { 1, 2, 3 });
            var server = StartServer(out string url);
            server.Stop();
            Assert.False(server.IsRunning);
            server.Start();
            try
            {
                Assert.Equal("0", JObject.Parse(Get(url + "/?action=GetUser&userno=nobody"))["status"].ToString());

                string rtn = LocalServer.PostbyJson(url + "/PostData", "{\"action\":\"SaveKeySet\",\"keyset\":\"F1=现金\"}");
                Assert.Equal("1", JObject.Parse(rtn)["status"].ToString());
                Assert.Equal("F1=现金", File.ReadAllText(root + "/set/keyset.txt"));

                Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$", LocalServer.PostbyJson(url + "/blsapi/api/system/of_get_datetime", "{}"));

                using (var wc = new WebClient())
                {
                    Assert.Equal("v2", Encoding.UTF8.GetString(wc.DownloadData(url + "/DownFile?filename=pos.txt&filetype=pos")));
                    Assert.Equal(new byte[] { 1, 2, 3 }, wc.DownloadData(url + "/pic/srvtest_a.jpg"));
                }
            }
            finally { server.Stop(); File.Delete(root + "/pic/srvtest_a.jpg"); }
        }

        // A handler that throws (GetNavFlow without navno) is answered as status 0 with its message.
        [Fact]
        public void HandlerErrorIsAnsweredAsStatus0()
        {
            var server = StartServer(out string url);
            try
            {
                JObject jo = JObject.Parse(Get(url + "/?action=GetNavFlow"));
                Assert.Equal("0", jo["status"].ToString());
                Assert.False(string.IsNullOrEmpty(jo["msg"].ToString()));
            }
            finally { server.Stop(); }
        }
    }
}
