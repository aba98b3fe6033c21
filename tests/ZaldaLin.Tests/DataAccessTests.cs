/*
 * One test checks how ServerHttp.GetData signs a request to HQ. An HttpListener on a free local
 * port answers the single request with status 1 and hands back the raw body; the sign field in
 * that JSON body is compared with an MD5 computed the same way here.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using FenveRex.Entities;
using Newtonsoft.Json.Linq;
using Xunit;
using ZaldaLin.DataAccess;

namespace ZaldaLin.Tests
{
    public class DataAccessTests
    {
        // HQ request: sign = lowercase md5 of the non-empty pairs sorted by key, "&key=" + shop key appended
        [Fact]
        public async Task GetData_SignsSortedPairsWithShopKey()
        {
            int port = TestSetup.FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var served = Task.Run(() =>
            {
                var ctx = listener.GetContext();
                string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                byte[] rtn = Encoding.UTF8.GetBytes("{\"status\":1,\"msg\":\"\"}");
                ctx.Response.OutputStream.Write(rtn, 0, rtn.Length);
                ctx.Response.Close();
                return body;
            });
            ServerHttp.mShop = new ShopInfo { shopid = 7, shopkey = "KEY7" };
            // The empty "name" pair is the one that must be left out of the signed string.
            var paras = new Dictionary<string, string> { { "storeid", "3" }, { "shopid", "7" }, { "no", "A01" }, { "name", "" } };

            Assert.True(ServerHttp.GetData(paras, "GetModelByNo", "http://127.0.0.1:" + port + "/api/infohandler.ashx", out JObject jo));
            string sent = await served;
            listener.Stop();

            // Sorted by key with the action added: action, no, shopid, storeid, then "&key=KEY7"
            // from ServerHttp.mShop; the hash is then written as lowercase two-digit hex.
            byte[] md5 = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("action=GetModelByNo&no=A01&shopid=7&storeid=3&key=KEY7"));
            var expected = new StringBuilder();
            foreach (byte b in md5) expected.Append(b.ToString("x2"));
            Assert.Equal(expected.ToString(), (string)JObject.Parse(sent)["sign"]);
        }
    }
}
