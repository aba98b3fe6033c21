/*
 * Takes POS sale and operation-log records, turns them into retail, payment, member-points and
 * POS-log rows, saves them, and forwards each saved sale to a market endpoint. Sales arrive as
 * JSON files in the pydata folder, which OnTimer reads every six seconds and passes to AddRetail;
 * log entries arrive through AddLog. While GlobalVar.isOnLine is set, the task from StartSaveTask
 * drains both queues. SaveRetail runs PyToRetail, saves through RetailAccess, deletes the source
 * file and writes a copy into the belnedor folder, which SaveToBelneDor, started from each tick,
 * posts and deletes. TokenInit must run before StartSaveTask, and End stops both the timer and the
 * loop.
 */
using ZaldaLin.DataAccess;
using FenveRex.Core;
using FenveRex.Entities;
using FenveRex.Entities.pypos;
using FenveRex.SQLiteDao;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Timers;
using System.Threading;
using System.Threading.Tasks;
using FenveRex.Entities.Members;

namespace ZaldaLin.Server
{
    public class BlsTasks
    {
        /// <summary>
        /// Created in TokenInit and cancelled through TokenCancel; cancelling it is what ends the
        /// save loop in StartSaveTask.
        /// </summary>
        static CancellationTokenSource cts;
        /// <summary>
        /// The save loop reads this static field on every pass. Until TokenInit runs it holds the
        /// default token, which never reports cancellation, so End cannot stop a loop started
        /// earlier.
        /// </summary>
        static CancellationToken token;
        /// <summary>
        /// These queues are shared by the timer thread, the HTTP handlers and the save task, so they
        /// are concurrent queues.
        /// </summary>
        static ConcurrentQueue<pyRetailData> quRetail = new ConcurrentQueue<pyRetailData>();
        /// <summary>
        /// Filled by AddLog and drained by SavePosLog. Entries have no file behind them, so an
        /// entry dequeued just before an exception is gone.
        /// </summary>
        static ConcurrentQueue<pyAbnormal> quPosLog = new ConcurrentQueue<pyAbnormal>();
        /// <summary>
        /// True for the whole of a SaveRetail call. OnTimer checks it because SaveRetail dequeues a
        /// sale before saving it, so the queue can look empty while a sale is still in progress. It
        /// is volatile because the save task writes it and the timer thread reads it.
        /// </summary>
        static volatile bool retailBusy;
        /// <summary>
        /// A 0/1 gate for SaveToBelneDor, changed only through Interlocked so that only one push
        /// pass runs at a time.
        /// </summary>
        static int pushRunning;
        /// <summary>
        /// Set up in TokenInit and stopped in End; its Elapsed handler runs OnTimer on a
        /// thread-pool thread.
        /// </summary>
        static System.Timers.Timer timer = new System.Timers.Timer();

        public static void End()
        {
            // The timer is stopped first so that no new tick queues files or starts a push while
            // the loop is shutting down. A push task that is already running does not check the
            // token and keeps going.
            timer.Stop();
            TokenCancel();
        }

        /// <summary>
        /// Makes a new cancellation source and starts the six-second timer (6000 ms, repeating
        /// because AutoReset is true).
        /// </summary>
        public static void TokenInit()
        {
            cts = new CancellationTokenSource();
            token = cts.Token;
            // Each call adds one more OnTimer handler to Elapsed.
            timer.Elapsed += OnTimer;
            timer.Interval = 6000;
            timer.AutoReset = true;
            timer.Enabled = true;
            timer.Start();
        }
        /// <summary>
        /// A tick with no sale queued or being saved re-reads all files still in pydata and queues
        /// them. Files are removed only by SaveRetail once they are saved, so an unsaved file is
        /// queued again on a later tick.
        /// </summary>
        static void OnTimer(object sender, ElapsedEventArgs e)
        {
            Log.Fixed("bls_comm.txt", "on timer");
            // This lookup is outside the try, so if the pydata folder is missing the tick ends
            // here, before the push step below.
            string[] files = Directory.GetFiles(CurConfig.StartupPath + "\\pydata", "*.txt");
            // Files are queued only when nothing is waiting and nothing is being saved. This stops
            // the same file from being queued twice while its earlier copy is still being
            // processed.
            if (files.Length > 0 && quRetail.IsEmpty && !retailBusy)
            {
                foreach (var f in files)
                {
                    try
                    {
                        // Each file holds one pyRetailData object as JSON. A file that cannot be
                        // read or parsed is logged and left in place, so it is tried again on
                        // every later tick.
                        var mstr = File.ReadAllText(f);
                        var pr = JsonConvert.DeserializeObject<pyRetailData>(mstr);
                        // A null result is skipped without a log entry.
                        if (pr != null)
                            AddRetail(pr);
                    }
                    catch (Exception ex)
                    {
                        Log.Error("pydata", f + ":" + ex.Message);
                    }
                }
            }
            // The push runs on every tick, whether or not any sales were queued. SaveToBelneDor
            // returns at once if an earlier pass is still running.
            if (GlobalVar.mBelneDorInfo != null)
            {
                SaveToBelneDor();
            }
        }
        static void TokenCancel()
        {
            // The null check lets End run before TokenInit has created a source.
            if (cts != null) cts.Cancel();
        }

        public static void AddRetail(pyRetailData r)
        {
            // There is no duplicate check, so the same sale queued twice is converted and saved
            // twice.
            quRetail.Enqueue(r);
        }

        public static void AddLog(IList<pyAbnormal> list)
        {
            // The list must not be null; foreach over null throws.
            foreach (var a in list)
            {
                quPosLog.Enqueue(a);
            }
        }
        /// <summary>
        /// 转换支付方式
        /// </summary>
        /// <param name="pp"></param>
        /// <returns></returns>
        public static RetailPayModeInfo GetPaymode(pyPayInfo pp)
        {
            // This instance is replaced by the query result below.
            RetailPayModeInfo modeInfo = new RetailPayModeInfo();
            string mpayed = "";
            // Maps the POS payway text to a paymode code. Any payway not listed falls to the
            // default branch and gets "01".
            switch (pp.payway)
            {
                case "CHG":
                    mpayed = "00";
                    break;
                case "RMB":
                    mpayed = "01";
                    break;
                case "CRD":
                    mpayed = "02";
                    break;
                case "SAV":
                    mpayed = "03";
                    break;
                case "SHP":
                    mpayed = "04";
                    break;
                case "WXF":
                    mpayed = "05";
                    break;
                case "ZFB":
                    mpayed = "06";
                    break;
                case "YSF":
                    mpayed = "22";
                    break;
                case "OT1":
                case "OT2":
                case "OT3":
                case "OT4":
                case "OT5":
                case "OT6":
                case "OT7":
                case "OT8":
                    // OT1 to OT8 take the payed code of the first entry in BlsApi.listpy_paymode
                    // whose payway matches.
                    var _paylist = BlsApi.listpy_paymode;
                    var payset = _paylist.FirstOrDefault(p => p.payway == pp.payway);
                    if (payset != null)
                    {
                        mpayed = payset.payed;
                    }
                    break;
                default:
                    mpayed = "01";
                    break;
            }
            // The first row of the query result is taken. A payway with no matching paymode row
            // returns null here. OT1 through OT8 use the
            // configured BlsApi mapping, and their code stays empty when that mapping has no
            // entry.
            modeInfo = new BaseDao().GetModelList<RetailPayModeInfo>("paymode='" + mpayed + "'", "").FirstOrDefault();
            return modeInfo;
        }
        /// <summary>
        /// Maps a line's yhflag to the int value stored as disflag. A flag that matches no case,
        /// including null, leaves 0, the same value that "ep" and "py" set. "mj" gives the literal
        /// 11 instead of an enum member.
        /// </summary>
        static int GetDisType(string yhflag)
        {
            var dmtype = 0;
            // Several flags share a type: "pn" and "jt" both give AutoPromot, "ph" and "mt" both
            // give SingleDis. PyToRetail sets isdm to "1" only when the result equals 1.
            switch (yhflag)
            {
                case "ps":
                    dmtype = (int)ERetailDmType.Marketing;
                    break;
                case "pn":
                    dmtype = (int)ERetailDmType.AutoPromot;
                    break;
                case "ph":
                    dmtype = (int)ERetailDmType.SingleDis;
                    break;
                case "ep":
                    dmtype = 0;
                    break;
                case "py":
                    dmtype = 0;
                    break;
                case "pc":
                case "pcb":
                case "pd":
                case "pdb":
                    dmtype = (int)ERetailDmType.RetailDis;
                    break;
                case "pv":
                    dmtype = (int)ERetailDmType.OrderDis;
                    break;
                case "pu":
                    dmtype = (int)ERetailDmType.Coupons;
                    break;
                case "pg":
                    dmtype = (int)ERetailDmType.ClassDis;//时尚会员价
                    break;
                case "cs":
                    dmtype = (int)ERetailDmType.CsPoints;
                    break;
                case "pe":
                    dmtype = (int)ERetailDmType.EveryOne;
                    break;
                case "jt":
                    dmtype = (int)ERetailDmType.AutoPromot;
                    break;
                case "mt":
                    dmtype = (int)ERetailDmType.SingleDis;
                    break;
                case "mj":
                    dmtype = 11;
                    break;
            }
            return dmtype;
        }
        /// <summary>
        /// 转换零售数据
        /// </summary>
        /// <param name="pr"></param>
        /// <returns></returns>
        public static Dictionary<string, object> PyToRetail(pyRetailData pr)
        {
            //转换零售明细
            IList<RetailInfo> retaillist = new List<RetailInfo>();
            //转换支付方式
            IList<RPayInfo> paylist = new List<RPayInfo>();
            // The member and operator are taken from the first payment row, so pr.listp must have
            // at least one element or the index throws.
            MemberInfo mCard = null;
            var cardno = pr.listp[0].vipcode;
            if (!string.IsNullOrEmpty(cardno))
            {
                // Single quotes in the card number are doubled before it goes into the filter. If
                // no member is found, mCard stays null and each payment row gets cardid 0.
                var list = new BaseDao().GetModelList<MemberInfo>(" cardno='" + cardno.Replace("'", "''") + "'", "");
                if (list != null && list.Count > 0)
                {
                    mCard = list[0];
                }
            }
            // When the operator number is not found, opid stays 0 on all payment and sale rows.
            var o = new BaseDao().GetByNo<OperatorInfo>(pr.listp[0].opercode);
            foreach (var pp in pr.listp)
            {
                // Rows with sellway "D" make no payment row of their own; their amount is taken
                // off a "01" row below.
                if (pp.sellway == "D")
                    continue;
                var p = GetPaymode(pp);
                if (p == null)
                {
                    Log.Error("saveretail", pp.payway + "付款方式无对应！");
                }
                // Rows are merged by payid. The first row of a payid creates an RPayInfo; later
                // rows add their payamt, or subtract it when sellway is "B". For example, two
                // normal rows of 30 and 20 with the same payid give one row with amt 50.
                var pi = paylist.FirstOrDefault(_p => _p.payid == p.payid);
                if (pi == null)
                {
                    pi = new RPayInfo()
                    {
                        retailno = pp.idnum,
                        paymode = p.paymode,
                        amt = pp.payamt,
                        shopid = GlobalVar.mShop.shopid,
                        storeid = GlobalVar.mStore.storeid,
                        bartime = 0,
                        changetime = 0,
                        storeno = GlobalVar.mStore.storeno,
                        cardid = mCard != null ? mCard.UserId : 0,
                        cardno = pp.vipcode,
                        change = 0,
                        classreq = 0,
                        inputdate = pp.operdate,
                        posno = pp.poscode,
                        operatorno = pp.opercode,
                        iscz = "0",
                        mratio = 1,
                        mtype = "",
                        opid = 0,
                        payid = p.payid,
                        payname = p.payname,
                        points = 0,
                        qty = 0,
                        remark = pp.remark
                    };
                    // For paymode "03" the row's remark is replaced by the card code.
                    if (pi.paymode == "03")
                    {
                        pi.remark = pp.cardcode;//储值卡
                    }
                    // Only the first "D" row is used, and only when a "01" row is first created,
                    // so later rows merged into it add their full amount. For example, 100 with a
                    // "D" row of 20 gives amt 80 and change 20.
                    if (pi.paymode == "01")
                    {
                        //有可能找零在另外一条支付方式中,减去找零金额
                        var dyy = pr.listp.FirstOrDefault(_p => _p.sellway == "D");
                        if (dyy != null)
                        {
                            pi.amt -= dyy.payamt;
                            pi.change = dyy.payamt;//记录找零
                        }
                    }
                    // The negation comes after the change is subtracted. A "B" row of 100 with a
                    // "D" row of 20 becomes -(100 - 20) = -80.
                    if (pp.sellway == "B")
                    {
                        pi.amt = -pi.amt;
                    }
                    if (o != null)
                    {
                        pi.opid = o.opid;
                    }
                    paylist.Add(pi);
                }
                else if (pp.sellway == "B")
                {
                    // A merged return row subtracts, so amounts keep the negative sign set when
                    // the row was created.
                    pi.amt -= pp.payamt;
                }
                else
                    pi.amt += pp.payamt;
            }

            //零售明细
            int i = 1;
            // rowno counts from 1 in the order of pr.listr. Because a missing goods code aborts
            // the whole sale, the numbers have no gaps.
            foreach (var rr in pr.listr)
            {
                var itemcode = rr.itemcode;
                // When num3 converts to a positive int and itemnum is set, itemnum is used for the
                // lookup instead of itemcode. The error log below still prints itemcode.
                if (ObjectExtends.ToInt(rr.num3) > 0 && !string.IsNullOrEmpty(rr.itemnum))
                {
                    itemcode = rr.itemnum;
                }
                var goods = new GoodsDao().GetGoodsByGoodsno(itemcode);
                if (goods == null)
                {
                    Log.Error("saveretail", rr.itemcode + "商品没有找到！");
                    // Returning null makes SaveRetail skip the whole sale. Its pydata file is not
                    // deleted, so the sale is queued and retried on later ticks until the goods
                    // exist.
                    return null;//返回null
                }
                // DateTime.Parse uses the current culture and throws on text it cannot read.
                // SaveRetail's catch handles that.
                RetailInfo rl = new RetailInfo()
                {
                    rowno = i++,
                    retailno = rr.idnum,
                    goodsno = goods.goodsno,
                    name = goods.name,
                    gid = goods.gid,
                    deptno = goods.deptno,
                    classseq = 0,
                    salemode = goods.salemode,
                    retailprice = rr.yprice,
                    qty = rr.rqty,
                    inputdate = DateTime.Parse(rr.operdate),
                    price = rr.rprice,
                    amt = rr.rmoney,
                    disamt = rr.prefamt,
                    discount = 1,
                    deptid = goods.deptid,
                    disflag = GetDisType(rr.yhflag),
                    vendorid = goods.vendorid,
                    vendorno = goods.vendorno,
                    barcode = rr.item_subno,
                    salerid = 0,
                    salerno = rr.saleopercode,
                    posno = rr.poscode,
                    shopid = GlobalVar.mShop.shopid,
                    storeid = GlobalVar.mStore.storeid,
                    storeno = GlobalVar.mStore.storeno,
                    taxratio = goods.outtaxratio,
                    subgid = goods.subgid,
                    subqty = goods.subqty,
                    isdis = goods.isdis,
                    operatorno = rr.opercode,
                    goodstype = goods.goodstype,
                    isstock = goods.isstock,
                    busiflag = "0",
                    points = ObjectExtends.ToInt(goods.points),
                    ispoints = goods.ispoints,
                    isdm = "0",
                    isweight = goods.isweight,
                    cardid = 0,
                    cardno = "",
                    catid = goods.catid,
                    catno = goods.catno
                };

                // Return lines get negative qty and amt; disamt, price and retailprice stay
                // positive.
                if (rr.sellway == "B")
                {
                    rl.qty = -rl.qty;
                    rl.amt = -rl.amt;
                }
                // The discount is computed from rr, whose values are not sign-flipped, so return
                // lines get a positive ratio. For example, yprice 10, rqty 3 and rmoney 27 give 27
                // / 30 = 0.9.
                if (rr.yprice > 0 && rr.rqty != 0)
                {
                    rl.discount = Math.Round(rr.rmoney / (rr.yprice * rr.rqty), 4);//2016-07-29添加实际折扣计算
                }
                // Ratios above 1 or below 0 are reset to 1; for example, rmoney 33 on the case
                // above gives 1.1, which becomes 1. The ratio also stays 1 when yprice is not
                // positive or rqty is 0.
                if (rl.discount > 1 || rl.discount < 0)
                {
                    rl.discount = 1;
                }
                if (o != null)
                {
                    rl.opid = o.opid;
                }
                // isdm "1" is what GetCardPoints checks when dmpoints is set.
                if (rl.disflag == 1)
                {
                    rl.isdm = "1";
                }
                retaillist.Add(rl);
            }
            PointDetailInfo pi5 = null;
            // Points are calculated only for a found member and only when everypoints is above 0.
            // GetCardPoints relies on the second condition for its divisions.
            if (mCard != null && mCard != null && GlobalVar.mCardSet.everypoints > 0)
            {
                //获取积分
                pi5 = GetCardPoints(mCard, retaillist, paylist);
                // receiptno comes from the first sale line, so this block needs pr.listr to have
                // at least one line.
                pi5.TradeDate = DateTime.Now;
                pi5.opid = 0;
                pi5.shopid = mCard.shopid;
                pi5.posno = pr.listp[0].poscode;
                pi5.TradeType = PointTradeType.Consume;
                pi5.receiptno = retaillist[0].retailno;
                pi5.storeid = GlobalVar.mStore.storeid;
                pi5.storeno = GlobalVar.mStore.storeno;
                pi5.UserId = mCard.UserId;
                pi5.UserName = mCard.UserName;
                // The member is changed only in memory and is returned under "cardinfo".
                // pi5.Points becomes the new balance; for example, an old balance of 120 and
                // Increased 8 give 128.
                mCard.Expenditure += pi5.camt;
                mCard.mdate = DateTime.Now;
                pi5.Points = pi5.Increased + mCard.Points;
                mCard.Points = pi5.Points;
            }
            // SaveRetail reads "paydata" from this dictionary, and SaveToBelneDor reads
            // "retaildata" and "paydata" back from the JSON copy of it.
            return new Dictionary<string, object>()
            {
                {"retaildata",retaillist},
                {"paydata",paylist },
                {"cardinfo",mCard },
                {"pointsinfo",pi5},
                {"busitype","retail"},
                {"couponsdata",null }
            };
        }
        /// <summary>
        /// 保存
        /// </summary>
        static void SaveRetail()
        {
            // The flag stays set for the whole drain; the finally block clears it even when an
            // exception ends the loop.
            retailBusy = true;
            try
            {
                pyRetailData key;
                // The loop runs until the queue is empty, so sales queued during the call are
                // handled in the same call.
                while (quRetail.TryDequeue(out key))
                {
                    // A null result saves nothing and keeps the file.
                    var retaildata = PyToRetail(key);

                    if (retaildata != null)
                    {
                        // The full payload is logged before the save, so it is on record even if
                        // the save fails.
                        Log.Info_File("blsapi", "retaildata", "----------retaildata:\r\n----------" + JsonConvert.SerializeObject(retaildata) + "\r\n-----------------\r\n");
                        var res = RetailAccess.SaveRetail(retaildata);//保存的结果   
                        // The source file is deleted only on a successful save. The market copy
                        // below is also written only after a successful save.
                        if (res)
                        {
                            // The path uses key.filename, the name stored inside the JSON, not the
                            // path the timer read it from. A file whose stored name differs is not
                            // removed here.
                            File.Delete(CurConfig.StartupPath + "\\pydata\\" + key.filename);
                        }
                        //是否推送到卖场
                        if (res && GlobalVar.mBelneDorInfo != null)
                        {
                            // The copy is named after the first payment row's retailno.
                            // WriteAllText overwrites, so a later sale with the same retailno
                            // replaces a copy that has not been pushed yet.
                            var paylist = (IList<RPayInfo>)retaildata["paydata"];
                            //把数据存入pushan
                            var filename = CurConfig.StartupPath + "\\belnedor\\" + paylist[0].retailno + ".txt";
                            File.WriteAllText(filename, JsonConvert.SerializeObject(retaildata));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends this drain with the current sale already dequeued; the rest
                // stay queued for the next pass, about 50 ms later. The failed sale comes back
                // through its pydata file once the queue is empty and the flag is clear.
                Log.Error("pysaveretail", ex.Message + ex.StackTrace);
            }
            finally
            {
                retailBusy = false;
            }
        }
        /// <summary>
        /// Turns each queued pyAbnormal into a PosLogInfo and saves it one at a time. The operation
        /// type comes from opertype, and the remark is set only for the drawer, delete-item and
        /// cancel-order cases.
        /// </summary>
        static void SavePosLog()
        {
            try
            {
                pyAbnormal a;
                // An exception ends the drain; entries still queued are handled on the next pass.
                while (quPosLog.TryDequeue(out a))
                {
                    // shopid comes from GlobalVar.mStore here, while PyToRetail takes it from
                    // GlobalVar.mShop.
                    PosLogInfo pos = new PosLogInfo()
                    {
                        opdate = a.operdate,
                        shopid = GlobalVar.mStore.shopid,
                        storeid = GlobalVar.mStore.storeid,
                        opid = 0,
                        optype = EnumOpType.CusGet,
                        posno = a.other1,
                        receiptno = a.sheetcode
                    };
                    // Codes that are not listed keep CusGet, the same value the initializer set.
                    switch (a.opertype)
                    {
                        case "RET"://支付
                            pos.optype = EnumOpType.Payment;//付款
                            break;
                        case "OPD"://开抽屉
                            pos.optype = EnumOpType.OpenCashDrawer;
                            pos.remark = "开钱箱";
                            break;
                        case "DEL":
                            pos.optype = EnumOpType.DelGoods;//删除商品
                            // "f2" gives two decimals, so 12.5 is written as 12.50.
                            pos.remark = "删除商品:" + a.itemcode + "金额:" + a.money.ToString("f2");
                            break;
                        case "GDJ":
                            pos.optype = EnumOpType.Discount;//折扣
                            break;
                        case "ALD":
                            pos.optype = EnumOpType.DelOrder;
                            pos.remark = "整单取消，商品:" + a.itemcode + "金额:" + a.money.ToString("f2");
                            break;
                        case "GRA"://折让
                            pos.optype = EnumOpType.MoDis;
                            break;
                        default:
                            pos.optype = EnumOpType.CusGet;
                            break;
                    }
                    RetailAccess.SavePosLog(pos);
                }
            }
            catch (Exception ex)
            {
                Log.Error("blsapi", "saveposlog:" + ex.Message + ex.StackTrace);
            }
        }
        /// <summary>
        /// Starts the background loop that drains both queues. It is not marked long-running, so it
        /// holds a thread-pool thread for as long as it runs.
        /// </summary>
        public static void StartSaveTask()
        {
            Task.Factory.StartNew(() =>
            {
                Log.Info("blsapi", "savetask is running");
                // The token is read on every pass, so End stops the loop within one pass plus the
                // 50 ms sleep.
                while (!token.IsCancellationRequested)
                {
                    // While offline nothing is saved and the queues only grow. Both save methods
                    // catch their own exceptions, so the loop keeps running.
                    if (GlobalVar.isOnLine)
                    {
                        SaveRetail();//保存零售
                        SavePosLog();//保存日志
                    }
                    Thread.Sleep(50);
                }
                Log.Info("blsapi", "savetask is end");
            });
        }

        /// <summary>
        /// 推送数据到卖场
        /// </summary>
        public static void SaveToBelneDor()
        {
            // CompareExchange writes 1 only when the value is 0 and returns the old value, so a
            // non-zero result means a pass is already running.
            if (Interlocked.CompareExchange(ref pushRunning, 1, 0) != 0) return;
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // This runs on its own task at a tick when no earlier pass is still running.
                    var files = Directory.GetFiles(CurConfig.StartupPath + "\\belnedor", "*.txt");
                    // This early return is inside the try, so the finally block still resets the
                    // gate.
                    if (files.Length <= 0) return;

                    // An exception on one file ends the pass. That file and the ones after it stay
                    // in the folder and are tried again on a later tick.
                    foreach (var f in files)
                    {
                        var mstr = File.ReadAllText(f);
                        var wp = JObject.Parse(mstr);
                        // The retail and payment arrays are read back from the copy that
                        // SaveRetail wrote.
                        var listr = JsonConvert.DeserializeObject<IList<RetailInfo>>(ObjectExtends.ToNullString(wp["retaildata"]));
                        var listp = JsonConvert.DeserializeObject<IList<RPayInfo>>(ObjectExtends.ToNullString(wp["paydata"]));
                        JObject root = new JObject();
                        root["UUID"] = GlobalVar.mBelneDorInfo.UUID;
                        // Both flow numbers are the first payment row's retailno.
                        root["FlowNo"] = listp[0].retailno;
                        root["TicketFlowNo"] = listp[0].retailno;
                        root["BoothNumber"] = GlobalVar.mBelneDorInfo.BoothNumber;
                        root["LocalStoreID"] = GlobalVar.mBelneDorInfo.LocalStoreID;
                        // The trade time is the first payment row's inputdate plus ten minutes, in
                        // 24-hour form; for example, 09:55:00 becomes 10:05:00.
                        root["TradeTime"] = listp[0].inputdate.AddMinutes(10).ToString("yyyy-MM-dd HH:mm:ss");
                        root["DeviceID"] = "";
                        root["ScaleNo"] = listp[0].posno;
                        root["SellType"] = "0";//交易类别0-销售1-公司间调拨2-退货3-包装物报溢盘盈4-包装物买入5-包装物退货6-外卖店留存7-未商品化处理8-报损碎物9-客减10-包装物报损
                        // Return payment rows carry negative amounts, so a negative total marks
                        // the sale as type "2"; otherwise it stays "0".
                        if (listp.Sum(p => p.amt) < 0)
                            root["SellType"] = "2";//退货
                        root["CashType"] = "0";//0-现钞1-支票2-信用卡3-电汇4-其他
                        // The three totals are the same absolute payment sum; a total of -45.5 is
                        // sent as "45.50" with SellType "2".
                        root["TotalRoundSum"] = Math.Abs(listp.Sum(p => p.amt)).ToString("f2");//舍去人民币尾数交易额
                        root["ActualPay"] = Math.Abs(listp.Sum(p => p.amt)).ToString("f2");//实付金额
                        root["TotalSum"] = Math.Abs(listp.Sum(p => p.amt)).ToString("f2");//合计金额
                        root["TotalDiscountSum"] = "0.00";//折扣合计
                        // Puts opid, not operatorno, in the operator field.
                        root["OperatorNo"] = listp[0].opid;//经办人代码
                        JArray ja = new JArray();
                        foreach (var p in listr)
                        {
                            JObject p1 = new JObject();
                            p1["CommodityNo"] = p.goodsno;//条码
                            p1["CommodityName"] = p.name;//品名
                            // Absolute values cancel the negative signs set on return lines.
                            // Weight and JiJian both get the quantity.
                            p1["Weight"] = Math.Abs(p.qty);//重量
                            p1["JiJian"] = Math.Abs(p.qty);//数量
                            p1["UnitPrice"] = p.retailprice;//单价
                            p1["TotalPrice"] = Math.Abs(p.amt);//总价
                            p1["EffectivePrice"] = p.price;//折后单价
                            p1["TraceCode"] = "";
                            ja.Add(p1);
                        }
                        root["items"] = ja;
                        // The host comes from the "markethost" app setting, or the built-in
                        // default when it is not set, with a fixed path added.
                        string url = ServerHttp.AppSet("markethost", "http://market.example") + "/interface/mc/mcOrder";
                        // The single order is wrapped in a JSON array.
                        var data = "[" + JsonConvert.SerializeObject(root) + "]";
                        var rtn = HTTP.PostbyJson(data, url);
                        // The file is deleted once PostbyJson returns, whatever the response says;
                        // the response is only logged.
                        File.Delete(f);
                        Log.Fixed("belnedor.txt", "data:" + data + "\r\nrtn:" + rtn);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("SaveToBelneDor", ex.Message + ex.StackTrace);
                }
                finally
                {
                    // Clears the gate on every exit path so that a later tick can start a new
                    // pass.
                    Interlocked.Exchange(ref pushRunning, 0);
                }

            });
        }

        /// <summary>
        /// 获取消费积分 积分有零售返回
        /// </summary>
        /// <param name="mCard">会员</param>
        /// <param name="rList">明细</param>
        /// <param name="mPaylist">付款</param>
        /// <returns></returns>
        public static PointDetailInfo GetCardPoints(MemberInfo mCard, IList<RetailInfo> rList, IList<RPayInfo> mPaylist)
        {
            // Returns the points earned for one sale. pointsrule "2" uses each line's points code;
            // any other value divides amounts by everypoints or a category rate. The result then
            // goes through the birthday and weekday multipliers, and the final cast to int.
            PointDetailInfo pinfo = new PointDetailInfo();
            pinfo.cardno = mCard.cardno;
            pinfo.Remark = "消费积分";
            decimal jf = 0;
            decimal amt = 0;
            decimal disamt = 0;
            // This branch skips the minimum-amount check, the bamt deduction and the rounding
            // setting used in the other branch.
            if (GlobalVar.mCardSet.pointsrule == "2")
            {
                //消费积分规则
                foreach (var _r in rList)
                {
                    // "1" compares greater than "0", so the lines PyToRetail marked isdm "1" are
                    // the ones skipped when dmpoints is set.
                    if (_r.isdm.CompareTo("0") > 0 && GlobalVar.mCardSet.dmpoints)
                        continue;
                    if (_r.disamt > 0 && GlobalVar.mCardSet.dispoints)
                    {
                        continue;
                    }
                    var _amt = _r.amt;//按零售实际累计金额 包括单品折让
                    amt += _amt;
                    disamt += _r.disamt;
                    decimal mratio = 1;
                    // points comes from goods.points. A code outside 0 to 6 adds no points, but
                    // the line's amount is still counted in amt.
                    switch (_r.points)
                    {
                        case 0:
                            //0不累积 
                            break;
                        case 1:
                            // Code 1 gives one point per whole unit of amount; codes 2 to 6 divide
                            // by 5, 10, 50, 100 or 200 and keep the fraction. For example, amt 250
                            // with code 4 gives 5.
                            jf += ObjectExtends.ToInt(_amt) * mratio;
                            break;
                        case 2:
                            jf += _amt / 5 * mratio;
                            break;
                        case 3:
                            jf += _amt / 10 * mratio;
                            break;
                        case 4:
                            jf += _amt / 50 * mratio;
                            break;
                        case 5:
                            jf += _amt / 100 * mratio;
                            break;
                        case 6:
                            jf += _amt / 200 * mratio;
                            break;
                    }
                }
            }
            else
            {
                // bamt adds the first "07" row and the first "08" row, plus the first "03" row
                // when isPointByBamt is set. The total is taken off the points below.
                decimal bamt = 0;
                if (GlobalVar.mCardSet.isPointByBamt)
                {
                    var cpinfo = mPaylist.FirstOrDefault(p => p.paymode == "03");
                    if (cpinfo != null)
                        bamt += cpinfo.amt;
                }
                var cpinfo2 = mPaylist.FirstOrDefault(p => p.paymode == "07");
                if (cpinfo2 != null)
                    bamt += cpinfo2.amt;
                var cpinfo4 = mPaylist.FirstOrDefault(p => p.paymode == "08");
                if (cpinfo4 != null)
                    bamt += cpinfo4.amt;
                foreach (var _r in rList)
                {
                    if (_r.isdm.CompareTo("0") > 0 && GlobalVar.mCardSet.dmpoints)
                        continue;
                    if (_r.disamt > 0 && GlobalVar.mCardSet.dispoints)
                    {
                        continue;
                    }
                    // Lines whose ispoints is "0" add neither points nor amount.
                    if (_r.ispoints == "0")//0不累积 1可以累积 
                        continue;
                    if (GlobalVar.mCardSet.ispprofit)
                    {
                        //按零售毛利比计算 
                        if (_r.amt == 0)
                        {
                            // Skipping zero amounts also prevents dividing by zero in the margin
                            // check below.
                            continue;

                        }
                        //如果是返点商品 单独处理
                        if (_r.salemode == 9)
                        {
                            // Lines with salemode 9 are checked on rtnratio instead of computed
                            // margin.
                            if (_r.rtnratio < GlobalVar.mCardSet.pprofit)
                            {
                                continue;//毛利比不够
                            }
                        }
                        else
                        {
                            //（1-成本金额/金额）*100 =毛利比
                            var rprofit = Math.Abs((_r.amt - _r.costprice * _r.qty) / _r.amt);//计算毛利比
                            // For example, amt 100, costprice 8 and qty 10 give (100 - 80) / 100 =
                            // 0.2, which is 20; with pprofit 25 the line is skipped. Lines with
                            // qty 0 or below are never skipped by this check.
                            if (rprofit * 100 < GlobalVar.mCardSet.pprofit && _r.qty > 0)
                            {
                                continue;//毛利比不够
                            }
                        }
                    }
                    var _amt = _r.amt;//按零售实际累计金额 包括单品折让

                    decimal mratio = 1;
                    string _catno = _r.catno;
                    // everypoints is the amount per point unless a category entry replaces it
                    // below.
                    var ep = (decimal)GlobalVar.mCardSet.everypoints;//获取当前多少钱等于一分
                    #region 分类计算
                    try
                    {
                        var catpointslist = GlobalVar.mCardSet.mCatPoints;
                        // An entry matches when its catno is a prefix of the line's catno and its
                        // catid is above 0. Any exception here, such as a null catno, is swallowed
                        // and leaves ep as everypoints.
                        catpointslist = catpointslist.Where(p => p.catid > 0 && p.catno.Length <= _catno.Length &&
                        p.catno == _catno.Substring(0, p.catno.Length)).ToList();
                        if (catpointslist != null && catpointslist.Count > 0)
                        {
                            //按最大位数排序
                            catpointslist = catpointslist.OrderByDescending(p => p.catno.Length).ToList();
                            // The longest prefix wins. For line catno "010203" with entries "01"
                            // at 5 and "0102" at 2, ep becomes 2.
                            ep = catpointslist[0].amt;
                            // A rate of 0 skips the line completely, so its amount is not counted
                            // in amt either.
                            if (ep == 0)
                            {
                                continue;
                            }
                        }
                    }
                    catch
                    {
                    }
                    #endregion
                    var eq = _amt * mratio;
                    amt += eq;//计算会员消费金额
                    disamt += _r.disamt;
                    // For example, amt 45 with ep 10 adds 4.5.
                    jf += eq / ep;
                }
                //低于设置金额 不累计
                if (Math.Abs(amt) < (decimal)GlobalVar.mCardSet.minamt)
                {
                    // The minimum is compared with the absolute amount, so returns are checked the
                    // same way as sales.
                    jf = 0.00m;
                }
                // For example, amt 100 with everypoints 10 gives jf 10, and bamt 30 lowers it to
                // 7. Only sales with a positive amt are floored at 0, so a return can end
                // negative.
                if (amt != 0 && GlobalVar.mCardSet.everypoints > 0)
                {
                    //扣除支付积分抵扣金额
                    jf -= bamt / (decimal)GlobalVar.mCardSet.everypoints;
                    if (amt > 0)
                    {
                        if (jf < 0)
                        {
                            jf = 0;
                        }
                    }
                }
                // Any round value other than "0" and "1" leaves the fraction, which the cast at
                // the end then drops.
                switch (GlobalVar.mCardSet.round)
                {
                    case "2":
                        break;
                    case "0"://向下取整
                        {
                            try
                            {
                                var jfstr = "";
                                // Truncation is done through the text: 12.99 becomes "12.99",
                                // the part before the dot is "12", and 12 is kept. A value with no
                                // dot is left as it is, and 12.999 also yields 12.
                                if (jf.ToString().IndexOf('.') > 0)
                                {
                                    jfstr = jf.ToString().Substring(0, jf.ToString().IndexOf('.'));
                                }
                                if (jfstr.Trim().Length > 0)
                                {
                                    jf = ObjectExtends.ToInt(jfstr);//直接转换为0舍去小数即可
                                }
                            }
                            catch { }
                        }
                        break;
                    case "1"://
                        // Math.Round with no mode rounds midpoints to the even number, so 2.5
                        // becomes 2 and 3.5 becomes 4.
                        jf = Math.Round(jf, 0);//四舍五入，整数
                        break;
                }
            }

            // camt is the amount of the counted lines; PyToRetail adds it to the member's
            // Expenditure.
            pinfo.camt = amt;
            pinfo.disamt = disamt;
            // Month and day are compared with the server's local date, so a 29 February birthday
            // matches only in leap years.
            if (mCard.BirthDate != null)
            {
                var bd = (DateTime)mCard.BirthDate;
                if (GlobalVar.mCardSet.birthday)
                {
                    // The birthday multiplier is applied first and sets the remark.
                    if (bd.ToString("MMdd") == DateTime.Today.ToString("MMdd") && GlobalVar.mCardSet.birthday_bs > 0)
                    {
                        jf = jf * (decimal)GlobalVar.mCardSet.birthday_bs;
                        pinfo.Remark = "生日" + GlobalVar.mCardSet.birthday_bs.ToString() + "倍积分";
                    }
                }
            }
            // weekdates picks the days: 0 is every day, 1 is Monday to Friday, 2 is Saturday and
            // Sunday, and 3 to 9 each select one day from Sunday to Saturday.
            if (GlobalVar.mCardSet.weekdays && GlobalVar.mCardSet.weekdays_bs != 1)
            {
                // This multiplier is applied after the birthday one, so they stack and the weekday
                // remark replaces the birthday remark. For example, jf 10 with factors 2 and 1.5
                // gives 30.
                var week = DateTime.Today.DayOfWeek;
                switch (week)
                {
                    case DayOfWeek.Sunday:
                        if (GlobalVar.mCardSet.weekdates == 0 || GlobalVar.mCardSet.weekdates == 2 || GlobalVar.mCardSet.weekdates == 3)
                        {
                            jf = jf * (decimal)GlobalVar.mCardSet.weekdays_bs;
                            pinfo.Remark = "周日" + GlobalVar.mCardSet.weekdays_bs.ToString() + "倍积分";
                        }
                        break;
                    case DayOfWeek.Monday:
                        if (GlobalVar.mCardSet.weekdates == 0 || GlobalVar.mCardSet.weekdates == 1 || GlobalVar.mCardSet.weekdates == 4)
                        {
                            jf = jf * (decimal)GlobalVar.mCardSet.weekdays_bs;
                            pinfo.Remark = "周一" + GlobalVar.mCardSet.weekdays_bs.ToString() + "倍积分";
                        }
                        break;
                    case DayOfWeek.Tuesday:
                        if (GlobalVar.mCardSet.weekdates == 0 || GlobalVar.mCardSet.weekdates == 1 || GlobalVar.mCardSet.weekdates == 5)
                        {
                            jf = jf * (decimal)GlobalVar.mCardSet.weekdays_bs;
                            pinfo.Remark = "周二" + GlobalVar.mCardSet.weekdays_bs.ToString() + "倍积分";
                        }
                        break;
                    case DayOfWeek.Wednesday:
                        if (GlobalVar.mCardSet.weekdates == 0 || GlobalVar.mCardSet.weekdates == 1 || GlobalVar.mCardSet.weekdates == 6)
                        {
                            jf = jf * (decimal)GlobalVar.mCardSet.weekdays_bs;
                            pinfo.Remark = "周三" + GlobalVar.mCardSet.weekdays_bs.ToString() + "倍积分";
                        }
                        break;
                    case DayOfWeek.Thursday:
                        if (GlobalVar.mCardSet.weekdates == 0 || GlobalVar.mCardSet.weekdates == 1 || GlobalVar.mCardSet.weekdates == 7)
                        {
                            jf = jf * (decimal)GlobalVar.mCardSet.weekdays_bs;
                            pinfo.Remark = "周四" + GlobalVar.mCardSet.weekdays_bs.ToString() + "倍积分";
                        }
                        break;
                    case DayOfWeek.Friday:
                        if (GlobalVar.mCardSet.weekdates == 0 || GlobalVar.mCardSet.weekdates == 1 || GlobalVar.mCardSet.weekdates == 8)
                        {
                            jf = jf * (decimal)GlobalVar.mCardSet.weekdays_bs;
                            pinfo.Remark = "周五" + GlobalVar.mCardSet.weekdays_bs.ToString() + "倍积分";
                        }
                        break;
                    case DayOfWeek.Saturday:
                        if (GlobalVar.mCardSet.weekdates == 0 || GlobalVar.mCardSet.weekdates == 2 || GlobalVar.mCardSet.weekdates == 9)
                        {
                            jf = jf * (decimal)GlobalVar.mCardSet.weekdays_bs;
                            pinfo.Remark = "周六" + GlobalVar.mCardSet.weekdays_bs.ToString() + "倍积分";
                        }
                        break;
                }
            }
            // The cast drops the fraction toward zero, so 7.9 becomes 7 and -2.6 becomes -2.
            pinfo.Increased = (int)jf;
            pinfo.TradeType = PointTradeType.Consume;
            return pinfo;
        }
    }
}
