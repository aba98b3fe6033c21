/*
 * Runs the DAOs against daotest.db, which the static constructor builds once per run by deleting
 * any old file and running schema.sql's statements through DbHelper.ExecuteSqlTran.
 * DbHelper.DbFile is global, so the static constructor switches it only for the build, each test
 * instance points it at the test file, and Dispose restores the file that was set when the
 * instance was made. Rows persist across the tests of a run, so each test uses its own gids and
 * adjust ids. The tests cover keyed add, get, update and delete, batch replace by key, label
 * prices under a DM adjust, CM rules matched by month day, and UpgradeDb's version sections.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FenveRex.Entities;
using FenveRex.SQLiteDao;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ZaldaLin.Tests
{
    /// <summary>
    /// The store database through the DAOs, on a fresh file built from schema.sql the way the server does.
    /// Classes that use DbHelper share the "StoreDb" collection so they do not run at the same time.
    /// </summary>
    [Collection("StoreDb")]
    public class SQLiteDaoTests : IDisposable
    {
        static readonly string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "daotest.db");
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the file in use
        /// before the test switches it.
        /// </summary>
        readonly string before = DbHelper.DbFile;

        static SQLiteDaoTests()
        {
            // Deleting the old file makes each run start from the schema alone.
            if (File.Exists(file)) File.Delete(file);
            string old = DbHelper.DbFile;
            DbHelper.DbFile = file;
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
            DbHelper.ExecuteSqlTran(schema.Split(';').Select(s => s.Trim()).ToList());
            // The previous file is restored so that building the test database leaves the global
            // setting as it was.
            DbHelper.DbFile = old;
        }

        public SQLiteDaoTests()
        {
            DbHelper.DbFile = file;
        }

        public void Dispose()
        {
            DbHelper.DbFile = before;
        }

        static GoodsInfo Goods(int gid, string no, string barcode, decimal price)
        {
            // Each goods row gets name "goods" plus its gid and fixed isxs, status and isdis
            // flags.
            return new GoodsInfo { gid = gid, goodsno = no, name = "goods" + gid, barcode = barcode, retailprice = price, isxs = "1", status = "1", isdis = "0", mdate = DateTime.Now };
        }

        [Fact]
        public void Goods_AddGetUpdateDeleteByKey_AndGetByNo()
        {
            var dao = new BaseDao();
            dao.Add(Goods(101, "G101", "690101", 3.5m));
            dao.Add(Goods(102, "G102", "690102", 4m));

            GoodsInfo g = dao.Get<GoodsInfo>(101);
            Assert.Equal("G101", g.goodsno);
            Assert.Equal(3.5m, g.retailprice);

            g.name = "renamed";
            Assert.True(dao.Update(g));
            Assert.Equal("renamed", dao.Get<GoodsInfo>(101).name);

            // the no column, not the first row
            Assert.Equal(102, dao.GetByNo<GoodsInfo>("G102").gid);
            // An unknown goods no gives null rather than throwing.
            Assert.Null(dao.GetByNo<GoodsInfo>("none"));

            Assert.True(dao.Delete<GoodsInfo>(101));
            Assert.Null(dao.Get<GoodsInfo>(101));
        }

        [Fact]
        public void BatchUpdate_ReplacesRowsWithTheSameKey()
        {
            var dao = new BaseDao();
            dao.BatchUpdate(new List<BarcodeInfo> { new BarcodeInfo { barid = 1, gid = 1, barcode = "A1" }, new BarcodeInfo { barid = 2, gid = 1, barcode = "A2" } });
            // Barid 2 is in both batches, so the second batch replaces A2 with B2, leaves barid 1
            // as it was and adds barid 3, giving A1, B2, B3 in barid order.
            dao.BatchUpdate(new List<BarcodeInfo> { new BarcodeInfo { barid = 2, gid = 1, barcode = "B2" }, new BarcodeInfo { barid = 3, gid = 1, barcode = "B3" } });

            var list = dao.GetModelList<BarcodeInfo>("gid=1", "barid");
            Assert.Equal(new[] { "A1", "B2", "B3" }, list.Select(b => b.barcode).ToArray());
        }

        [Fact]
        public void GoodsDao_PricesLabelsWithTodaysDm()
        {
            var dao = new GoodsDao();
            dao.Add(Goods(201, "G201", "690201", 3.5m));
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            // An audited DM adjust, valid only today and on every weekday, sets gid 201's price to
            // 2.5.
            new AdjustDao().BatchUpdate(new List<AdjustInfo> {
                new AdjustInfo { adjustid = 1, adjustno = "DM1", pricetype = "DM", auditflag = "1", adate = DateTime.Now, startdate = today, enddate = today, weekdays = "1111111" } });
            new AdjustDetailDao().BatchUpdate(new List<AdjustDetailInfo> {
                new AdjustDetailInfo { adjustid = 1, adjustno = "DM1", gid = 201, startdate = today, enddate = today, nretailprice = 2.5m } });

            // The label row carries the DM price 2.5 as retailprice, the goods price 3.5 as
            // oretailprice, isdm "1", and the adjust no as labelremark.
            var row = dao.GetLabelData("gid=201", today).Tables[0].Rows[0];
            Assert.Equal(2.5m, Convert.ToDecimal(row["retailprice"]));
            Assert.Equal(3.5m, Convert.ToDecimal(row["oretailprice"]));
            Assert.Equal("1", row["isdm"].ToString());
            Assert.Equal("DM1", row["labelremark"].ToString());
        }

        [Fact]
        public void CmRule_AppliesOnItsMonthDaysThroughCharindex()
        {
            string from = DateTime.Today.AddDays(-40).ToString("yyyy-MM-dd"), to = DateTime.Today.AddDays(40).ToString("yyyy-MM-dd");
            // With no weekdays allowed, only the month-day list "99,DD," can match, for example
            // "99,07," on the 7th; 99 matches no day, and the ±40-day range covers month ends.
            new AdjustDao().BatchUpdate(new List<AdjustInfo> {
                new AdjustInfo { adjustid = 2, adjustno = "CM2", pricetype = "CM", gradeid = -1, adate = DateTime.Now, startdate = from, enddate = to, weekdays = "0000000", monthdays = "99," + DateTime.Today.Day.ToString("00") + "," } });
            new AdjustDetailDao().BatchUpdate(new List<AdjustDetailInfo> {
                new AdjustDetailInfo { adjustid = 2, adjustno = "CM2", gid = 301, goodsno = "01", startdate = from, enddate = to, discount = 0.8m } });

            Assert.Equal("CM2", new DMDataDao().Get("CM", 301, -1).adjustno);
            Assert.Single(new DMDataDao().GetModelList("CM", -1, DateTime.Today));
            // Tomorrow's day is not in the list, so no CM rule applies then.
            Assert.Empty(new DMDataDao().GetModelList("CM", -1, DateTime.Today.AddDays(1)));
        }

        [Fact]
        public void UpgradeDb_RunsOnlySectionsPastTheStoredDbver()
        {
            var dao = new BaseDao();
            // The 7.90 section is skipped because the fresh database's stored dbver is already at
            // or past it; the 8.10 statement is split over two array elements and still creates
            // up_new, and dbver becomes 8.10.
            dao.UpgradeDb(new JArray("[7.90]", "create table up_old(a int);", "[8.10]", "create table if not exists", "up_new(a int);"));
            Assert.False(dao.TableExist("up_old"));
            Assert.True(dao.TableExist("up_new"));
            Assert.Equal("8.10", new SysParamsDao().Get("sqlite", "dbver").value);

            // The 8.10 section equals the stored dbver and is skipped, because only sections past
            // it run; 8.20 runs, and dbver becomes 8.20.
            dao.UpgradeDb(new JArray("[8.10]", "create table up_again(a int);", "[8.20]", "create table up_820(a int);"));
            Assert.False(dao.TableExist("up_again"));
            Assert.True(dao.TableExist("up_820"));
            Assert.Equal("8.20", new SysParamsDao().Get("sqlite", "dbver").value);
        }
    }
}
