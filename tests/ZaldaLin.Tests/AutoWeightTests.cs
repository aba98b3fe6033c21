/*
 * A class fixture seeds the store database with two weighed goods, apple (gid 9001, vendor 7) and
 * banana (gid 9002, vendor 8), starts the store's HTTP server and points LocalServer at it, and
 * launches the panyouscale and labelscale processes; the tests share all of this. Each test goes
 * through Send, which fills GlobalVar.dtWeight with one row per scale spec, runs ToWeight.Execute
 * and returns the text it wrote to a fresh message box. Tests then check the 结果 line for each
 * scale's address and, through Kept, which goods names ended up in the per-scale text files under
 * the scales folder.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FenveRex.Core;
using FenveRex.Entities;
using FenveRex.SQLiteDao;
using Xunit;
using ZaldaLin.AutoWeight;
using ZaldaLin.DataAccess;
using static ZaldaLin.Tests.TestSetup;

namespace ZaldaLin.Tests
{
    /// <summary>
    /// The store server (its HTTP service on a free port, LocalServer pointed at it) with two weighed
    /// goods of vendors 7 and 8, the 胖柚AI scale stand-in on 127.0.0.1:2405 and the network scales
    /// (labelscale), for the whole class.
    /// </summary>
    public class AutoWeightStore : IDisposable
    {
        /// <summary>
        /// Created in the constructor and stopped in Dispose; the two processes are killed there.
        /// </summary>
        readonly ZaldaLin.Server.HttpServer server;
        readonly Process panyou, scales;

        public AutoWeightStore()
        {
            ZaldaLin.Server.GlobalVar.CreateDb();
            DbHelper.ExecuteSql("delete from hnerp_goods");
            // The two goods differ in vendor, so the vendor tests can tell them apart: 苹果 belongs
            // to vendor 7 and 香蕉 to vendor 8.
            new BaseDao().Add(new GoodsInfo { gid = 9001, plu = "00001", name = "苹果", retailprice = 12.5m, saleunit = "kg", validdays = 3, isweight = "1", vendorid = 7, isxs = "1" });
            new BaseDao().Add(new GoodsInfo { gid = 9002, plu = "00002", name = "香蕉", retailprice = 6.8m, saleunit = "个", validdays = 5, isweight = "2", vendorid = 8, isxs = "1" });
            server = StartServer(out string url);
            LocalServer.serverip = "127.0.0.1";
            // The port is everything after the last colon of the URL that StartServer returns.
            LocalServer.port = url.Substring(url.LastIndexOf(':') + 1);
            // Both executables are started from CurConfig.StartupPath and run for the whole class
            // until Dispose kills them.
            panyou = Process.Start(Path.Combine(CurConfig.StartupPath, "panyouscale"));
            scales = Process.Start(Path.Combine(CurConfig.StartupPath, "labelscale"));
            // Gives the two processes 300 ms to start before the first test sends anything.
            Thread.Sleep(300);
        }

        public void Dispose()
        {
            server.Stop();
            panyou.Kill();
            scales.Kill();
        }
    }

    public class AutoWeightTests : IClassFixture<AutoWeightStore>
    {
        static string Scales => Path.Combine(CurConfig.StartupPath, "scales");

        /// <summary>
        /// Each argument describes one scale as "wtype|vendors|ip"; the rows go to ToWeight in the
        /// order given.
        /// </summary>
        static string Send(params string[] scales)
        {
            // the drivers' paths are Windows paths: without the mapping 数衡 waits for its result file forever
            Assert.Equal("all", Environment.GetEnvironmentVariable("MONO_IOMAP"));
            // The folder is removed first, so Kept only ever reads files written during this call.
            if (Directory.Exists(Scales)) Directory.Delete(Scales, true);
            DataTable dt = new DataTable();
            // The table gets one column per WeightDataInfo property, plus "result".
            foreach (var p in typeof(WeightDataInfo).GetProperties()) dt.Columns.Add(p.Name);
            dt.Columns.Add("result");
            foreach (string s in scales)   // wtype|vendors|ip
            {
                string[] ss = (s + "||").Split('|');
                DataRow r = dt.Rows.Add();
                r["wno"] = dt.Rows.Count;
                r["name"] = "秤" + r["wno"];
                r["ip"] = ss[2] == "" ? "127.0.0.1" : ss[2];
                r["isselected"] = "1";
                r["wtype"] = ss[0];
                r["vendors"] = ss[1];
            }
            GlobalVar.dtWeight = dt;
            GlobalVar.mGoodsSet = new GoodsSetInfo();
            // A new multiline TextBox each time, so the returned text holds only this run's
            // messages.
            GlobalVar.txb_msg = new TextBox { Multiline = true };
            ToWeight.Execute();
            return GlobalVar.txb_msg.Text;
        }

        /// <summary>
        /// Reads scales/&lt;name&gt;.txt under the startup folder, the file kept for one scale.
        /// </summary>
        static string Kept(string name) => File.ReadAllText(Path.Combine(Scales, name + ".txt"));

        [Theory]
        [InlineData("托利多", "下传成功", "tuoliduo-127.0.0.1-1")]
        [InlineData("托利多[BCOM]", "下传成功", "tuoliduo-127.0.0.1-1")]
        [InlineData("顶尖", "下传成功", "dingjian-127.0.0.1")]
        [InlineData("大华(旧)", "", "dahua-127.0.0.1")]
        [InlineData("数衡", "下传成功", "shuheng-127.0.0.1")]
        [InlineData("迪宝L", "", "dibao-127.0.0.1-1")]
        [InlineData("容大", "下传成功", "rongda-127.0.0.1")]
        [InlineData("壹加壹", "下传成功", "yijiayi-127.0.0.1")]
        [InlineData("胖柚AI", "下传成功！", null)]
        public void EachBrandSendsTheGoodsAndShowsTheScaleResult(string wtype, string result, string kept)
        {
            // An empty expected result (大华(旧), 迪宝L) means the line has nothing after the colon; a
            // null kept (胖柚AI) skips the file check.
            Assert.Contains("127.0.0.1结果:" + result + "\r\n", Send(wtype));
            if (kept != null)
            {
                Assert.Contains("苹果", Kept(kept));
                Assert.Contains("香蕉", Kept(kept));
            }
        }

        // 容大 at an address where no scale answers: the connect fails and nothing is sent
        [Fact]
        public void ScaleThatDoesNotAnswerIsReportedAsFailed()
        {
            Assert.Contains("127.0.0.2结果:连接失败！\r\n", Send("容大||127.0.0.2"));
        }

        [Fact]
        public void ScaleGetsOnlyItsVendorsGoods()
        {
            // Only vendor 7 is listed, so the kept file must hold the apple and not the banana.
            Send("托利多|7,");
            Assert.Contains("苹果", Kept("tuoliduo-127.0.0.1-1"));
            Assert.DoesNotContain("香蕉", Kept("tuoliduo-127.0.0.1-1"));
            // vendor 18 ends in 8, but vendor 8 is not in the list
            Send("托利多|7,18,");
            // The file is checked again after the second Send, which deleted and rewrote it.
            Assert.DoesNotContain("香蕉", Kept("tuoliduo-127.0.0.1-1"));
        }

        [Fact]
        public void IsVendorsExportsTheBrandAgainForEachScale()
        {
            // ToWeight.isvendors is static, and finally puts it back to false so the classes's
            // other tests run with the default.
            try
            {
                // once per brand: the file of the first scale's vendors goes to both scales
                Send("托利多|7,", "托利多|8,");
                // The second scale (wno 2) has vendor 8, yet without isvendors its file lacks the
                // banana.
                Assert.DoesNotContain("香蕉", Kept("tuoliduo-127.0.0.1-2"));
                ToWeight.isvendors = true;
                // The same two scales again, now with isvendors set, and the second file must hold
                // the banana.
                Send("托利多|7,", "托利多|8,");
                Assert.Contains("香蕉", Kept("tuoliduo-127.0.0.1-2"));
            }
            finally
            {
                ToWeight.isvendors = false;
            }
        }
    }
}
