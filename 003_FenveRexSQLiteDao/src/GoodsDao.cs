/*
 * Reads and writes goods rows in an SQLite store and works out the price a shelf label should
 * show. Several lookup methods run a chain of queries from most to least exact and stop at the
 * first one that returns rows. GetLabelData loads goods rows and then overlays prices in a fixed
 * order. First come audited DM/MM/OM adjustments, then same-day time or quantity prices from
 * GetTimePrice and GetQtyPrice, and last the category, vendor, brand or AM discounts chosen by
 * GetCatDis, GetVendorDis, GetBrandDis and GetAmDis. Each overlay moves the previous price into
 * oretailprice and marks the row through isdm and pricetype.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FenveRex.Entities;
using System.Data;
using FenveRex.Core;
using System.Data.SQLite;

namespace FenveRex.SQLiteDao
{
	// <summary>
	// 数据访问类:hnerp_goods
	// </summary>
	public class GoodsDao
        : BaseDao
	{

        /// <summary>
        /// 调价界面
        /// </summary>
        /// <param name="a"></param>
        public void Adjust(AdjustDetailInfo a)
        {
            // Sets the goods retail price to the adjustment's nretailprice and stamps mdate with
            // the database's local time. Both the price and a.gid are written into the SQL text as
            // numbers.
            string strSql = "update hnerp_goods set retailprice=" + a.nretailprice + ",mdate=datetime(CURRENT_TIMESTAMP,'localtime')  where gid=" + a.gid;
            DbHelper.ExecuteSql(strSql);
        }

        /// <summary>
        /// 删除货品
        /// </summary>
        public bool Delete(int gid)
        {
            // Removes the goods row and its hnerp_barcodes rows in one batch of two statements
            // separated by a semicolon. The result is true when ExecuteSql reports a count above
            // zero.
            string strSql = "delete from hnerp_goods where gid=" + gid + ";";
            strSql += "delete from hnerp_barcodes where gid=" + gid;

            return DbHelper.ExecuteSql(strSql) > 0;

        }

        /// <summary>
        /// 称重更新价格
        /// </summary>
        /// <param name="plu"></param>
        /// <param name="price"></param>
        /// <returns></returns>
        public bool UpdatePriceWithPlu(string plu, decimal price)
        {
            // Changes the retail price of every goods row whose plu equals the given value and
            // refreshes mdate. The price is written into the SQL text, while plu is bound as the
            // @plu parameter. Returns true when any row was updated.
            string strSql = "update hnerp_goods set retailprice=" + price + ",mdate=datetime(CURRENT_TIMESTAMP,'localtime')  where plu=@plu";

            return DbHelper.ExecuteSql(strSql, new SQLiteParameter[] { new SQLiteParameter("@plu", plu) }) > 0;
        }

        /// <summary>
        /// 批量删除货品
        /// </summary>
        /// <param name="gids"></param>
        public bool BatchDel(string gids)
        {
            // String.Split always yields at least one element, so the length check below always
            // passes. For "3,5,9", Delete runs for gids 3, 5 and 9 in turn. A failed delete does
            // not stop the loop; later ids are still deleted and the result only turns false.
            string[] gidArr = gids.Split(',');
            bool result = true;
            if (gidArr.Length > 0)
            {
                foreach (string gid in gidArr)
                {
                    if (!Delete(gid.ToInt()))
                    {
                        result = false;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Picks the category promotion for a goods category. It first looks for the entry whose
        /// trimmed goodsno equals the trimmed catno. If that entry is missing or excluded for gid,
        /// it takes the first entry in list order whose trimmed goodsno is a prefix of catno. For
        /// catno "010203", an entry "010203" wins; otherwise "01" or "0102" wins, whichever comes
        /// first in the list. Returns null when nothing qualifies, and each exclusion check creates
        /// a new DMDataDao.
        /// </summary>
        public DmDataInfo GetCatDis(IList<DmDataInfo> list, string catno, int gid)
        {
            var cat = list.FirstOrDefault(p => p.goodsno.Trim() == catno.Trim());
            if (cat != null && !new DMDataDao().IsExcluded(cat.adjustid, gid))
            {
                return cat;
            }
            foreach (var p in list)
            {
                // catno itself is not trimmed in this prefix test, so leading spaces in catno
                // prevent a match.
                if (catno.StartsWith(p.goodsno.Trim()) && !new DMDataDao().IsExcluded(p.adjustid, gid))
                {
                    return p;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first brand promotion whose gid field equals brandid, unless it is excluded
        /// for this goods gid. A brandid of 0 means no brand and yields null without searching.
        /// </summary>
        public DmDataInfo GetBrandDis(IList<DmDataInfo> list, int brandid, int gid)
        {
            if (brandid == 0)
            {
                return null;
            }

            var p = list.FirstOrDefault(q => q.gid == brandid);
            if (p != null && !new DMDataDao().IsExcluded(p.adjustid, gid))
            {
                return p;
            }
            else
            {
                return null;
            }

        }
        /// <summary>
        /// Works like GetBrandDis but matches the entry's gid field against vendorid. A vendorid of
        /// 0 yields null.
        /// </summary>
        public DmDataInfo GetVendorDis(IList<DmDataInfo> list, int vendorid, int gid)
        {
            if (vendorid == 0)
            {
                return null;
            }
            var p = list.FirstOrDefault(q => q.gid == vendorid);
            if (p != null && !new DMDataDao().IsExcluded(p.adjustid, gid))
            {
                return p;
            }
            else
            {
                return null;
            }

        }
        /// <summary>
        /// Sorts the AM adjustments newest first by adate into a new list, so the caller's list
        /// order is untouched. Only the newest one is considered: if it is excluded for gid the
        /// result is null, and older entries are not tried.
        /// </summary>
        public AdjustInfo GetAmDis(IList<AdjustInfo> list, int gid)
        {
            if (list == null || list.Count == 0)
            {
                return null;
            }

            list = list.OrderByDescending(p => p.adate).ToList();

            if (!new DMDataDao().IsExcluded(list[0].adjustid, gid))
            {
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, for example
        /// a'b becomes a''b. A null value stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Reads weekdays as a flag string with one character per day, index 0 for Sunday through 6
        /// for Saturday. Returns true when today's character is "1"; for "0111110", Monday gives
        /// true and Sunday gives false. Null, empty or strings shorter than 7 characters give
        /// false.
        /// </summary>
        private static bool IsDisWeekDay(string weekdays)
        {
            if (string.IsNullOrEmpty(weekdays))
            {
                return false;
            }
            if (weekdays.Length < 7)
            {
                return false;
            }

            int day = -1;
            // The switch covers all seven DayOfWeek values, so day is never left at -1 when
            // Substring runs.
            switch (DateTime.Now.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    day = 0;
                    break;
                case DayOfWeek.Monday:
                    day = 1;
                    break;
                case DayOfWeek.Tuesday:
                    day = 2;
                    break;
                case DayOfWeek.Wednesday:
                    day = 3;
                    break;
                case DayOfWeek.Thursday:
                    day = 4;
                    break;
                case DayOfWeek.Friday:
                    day = 5;
                    break;
                case DayOfWeek.Saturday:
                    day = 6;
                    break;
            }

            if (weekdays.Substring(day, 1) == "1")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取时段价，根据当前时间，取满足要求的时段价
        /// </summary>
        /// <param name="gid">商品ID</param>
        /// <param name="sdate">打印时促销开始日期</param>
        /// <param name="edate">打印时促销结束日期</param>
        /// <param name="remark">打印时所需要的备注信息</param>
        /// <returns></returns>
        public static decimal GetTimePrice(int gid, out string sdate, out string edate, out string remark)
        {
            // Looks up the TM record for gid. A missing record, trandistype 1, or a weekdays flag
            // that excludes today gives 0, which callers read as no time price. discontent holds
            // up to three windows as start;end;price triples, for example
            // "08:00;10:00;5.5;18:00;20:00;4.8". Each window's times are joined to today's date
            // and compared strictly. At 19:00 the first window fails and 4.8 is returned; at
            // exactly 18:00 neither window matches.
            remark = "";
            sdate = "";
            edate = "";
            var dm = new DMDataDao().Get("TM", gid, -1);
            if (dm == null || dm.trandistype == 1)
            {
                return 0.00.ToDecimal();
            }
            if (!IsDisWeekDay(dm.weekdays))
            {
                return 0.00.ToDecimal();
            }
            sdate = dm.startdate.ToString("yyyy-MM-dd");
            edate = dm.enddate.ToString("yyyy-MM-dd");

            var discontent = dm.discontent.Split(';');

            if (discontent.Length > 2)
            {
                var sTime = DateTime.Parse(DateTime.Now.ToString("yyyy-M-d ") + discontent[0]);
                var eTime = DateTime.Parse(DateTime.Now.ToString("yyyy-M-d ") + discontent[1]);
                // remark is overwritten by each window examined, so when no window matches it
                // describes the last window tried while the method returns 0.
                remark = "时段:" + sTime + "---" + eTime;
                if (DateTime.Now > sTime && DateTime.Now < eTime)
                {
                    return discontent[2].ToDecimal();
                }
            }
            // Length > 5 requires all six items of the second triple; a partial trailing triple is
            // ignored.
            if (discontent.Length > 5)
            {
                var sTime = DateTime.Parse(DateTime.Now.ToString("yyyy-M-d ") + discontent[3]);
                var eTime = DateTime.Parse(DateTime.Now.ToString("yyyy-M-d ") + discontent[4]);
                remark = "时段:" + sTime + "---" + eTime;
                if (DateTime.Now > sTime && DateTime.Now < eTime)
                {
                    return discontent[5].ToDecimal();
                }
            }
            if (discontent.Length > 8)
            {
                var sTime = DateTime.Parse(DateTime.Now.ToString("yyyy-M-d ") + discontent[6]);
                var eTime = DateTime.Parse(DateTime.Now.ToString("yyyy-M-d ") + discontent[7]);
                remark = "时段:" + sTime + "---" + eTime;
                if (DateTime.Now > sTime && DateTime.Now < eTime)
                {
                    return discontent[8].ToDecimal();
                }
            }
            return 0.00.ToDecimal();
        }

        /// <summary>
        /// 获取数量价，根据输入数量，判断是否满足数量促销
        /// </summary>
        /// <param name="gid">商品ID</param>
        /// <param name="sdate">打印时促销开始日期</param>
        /// <param name="edate">打印时促销结束日期</param>
        /// <param name="remark">打印时所需要的备注信息</param>
        /// <returns></returns>
        public static decimal GetQtyPrice(int gid, out string sdate, out string edate, out string remark)
        {
            remark = "";
            sdate = edate = "";
            // Reads the QM record under the same rules as GetTimePrice, with discontent laid out
            // as quantity;price.
            var dm = new DMDataDao().Get("QM", gid, -1);
            if (dm == null || dm.trandistype == 1)
            {
                return 0.00.ToDecimal();
            }
            if (!IsDisWeekDay(dm.weekdays))
            {
                return 0.00.ToDecimal();
            }
            sdate = dm.startdate.ToString("yyyy-MM-dd");
            edate = dm.enddate.ToString("yyyy-MM-dd");

            var discontent = dm.discontent.Split(';');

            // With at least two items, the second item is returned as the price. The first item
            // only goes into remark; for "3;9.9" the result is 9.9 and remark carries quantity 3.
            if (discontent.Length > 1)
            {
                var lqty = discontent[0].ToDecimal();
                remark = "购买数量：" + lqty;
                return discontent[1].ToDecimal();
            }
            return 0.00.ToDecimal();
        }

        /// <summary>
        /// 根据查询条件取标签数据，改变价格，取出促销价
        /// 货品调价以商品表为主，在本接口增加促销价
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="pricedate">取价格时间</param>
        /// <param name="isorgprice">是否取原价</param>
        /// <returns></returns>
        public DataSet GetLabelData(string strWhere, string pricedate, int isorgprice = 0)
        {
            // An empty pricedate means today. pricedate is later compared with stored dates as
            // yyyy-MM-dd text and also parsed with DateTime.Parse, so it needs that form.
            if (string.IsNullOrEmpty(pricedate))
            {
                pricedate = DateTime.Today.ToString("yyyy-MM-dd");
            }
            StringBuilder strSql = new StringBuilder();
            // Besides the goods columns, the select adds placeholder columns that the promotion
            // steps below fill in. These are copys 1, mdate as today's short date text, a blank
            // labelremark, oretailprice 0, empty startdate and enddate, pricetype '0' and isdm
            // '0'.
            strSql.Append("select 1 as copys,'BQ' busitype,gid,goodsno,'" + DateTime.Now.ToShortDateString() + "' as mdate,' ' as labelremark,name,spec,parea,retailprice,0 rowno,");
            strSql.Append("memberprice,saleprice,vendorid,saleunit,catid,brandid,barcode,model,isweight,catno,deptno,deptid,vendorno,lastprice,remark,isdis,");
            strSql.Append("validdays,grade,status,saleprice2,0.00 oretailprice,'' startdate,'' enddate,'0' pricetype,'0' isdm ");
            strSql.Append(" from hnerp_goods where 1=1  and isxs='1' ");
            // strWhere must not be null because Length is read; its text is inserted unchanged
            // inside parentheses.
            if (strWhere.Length > 0)
            {
                strSql.Append(" and (" + strWhere + ")");
            }
            DataSet ds = DbHelper.Query(strSql.ToString());
            // Promotions are applied only when rows exist and isorgprice is 0; any other
            // isorgprice returns plain goods prices.
            if (ds != null && ds.Tables[0].Rows.Count > 0 && isorgprice == 0)
            {
                strSql = new StringBuilder();
                strSql.Append("select a.gid,a.startdate,a.enddate,a.nretailprice,d.pricetype,a.adjustno ");
                strSql.Append(" from hnerp_adjustdetail a ");
                strSql.Append(" inner join hnerp_adjust d on a.adjustid=d.adjustid and d.auditflag='1' and (d.pricetype='DM' or d.pricetype='MM' or d.pricetype='OM') ");
                // Keeps only audited DM, MM or OM adjustment details whose date range covers
                // pricedate.
                strSql.Append(" where  '" + EscapeSql(pricedate) + "' between  a.startdate and  a.enddate ");

                var ids = "";
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ids += dr["gid"].ToInt() + ",";
                }
                // Remove drops the trailing comma, so gids 4 and 7 give "4,7". Rows exist at this
                // point, so ids is never empty.
                strSql.Append(" and a.gid in (" + ids.Remove(ids.Length - 1) + ")");
                strSql.Append(" order by d.adate desc");
                var dc = DbHelper.Query(strSql.ToString()).Tables[0];
                foreach (DataRow dr in dc.Rows)
                {
                    // Adjustments arrive newest first by adate. Once a row's isdm becomes "1", the
                    // isdm='0' filter no longer finds it, so only the newest adjustment for each
                    // gid is applied.
                    var rows = ds.Tables[0].Select("gid=" + dr["gid"].ToInt() + " and isdm='0'");
                    if (rows.Length > 0)
                    {
                        rows[0]["startdate"] = dr["startdate"];
                        rows[0]["enddate"] = dr["enddate"];
                        rows[0]["oretailprice"] = rows[0]["retailprice"];
                        rows[0]["retailprice"] = dr["nretailprice"];
                        rows[0]["isdm"] = "1";
                        rows[0]["pricetype"] = dr["pricetype"];
                        rows[0]["labelremark"] = dr["adjustno"];
                    }
                }
                // Time and quantity prices are checked only when pricedate is today, because both
                // compare against the current clock. This loop does not test isdm, so a TM or QM
                // price replaces any DM price set above, and oretailprice then holds that DM
                // price. QM is tried only when the time price is not above zero.
                if (pricedate == DateTime.Now.ToString("yyyy-MM-dd"))
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        string remark = "";
                        string sdate = "";
                        string edate = "";
                        decimal price = GetTimePrice(dr["gid"].ToInt(), out sdate, out edate, out remark);
                        if (price > 0)
                        {
                            dr["oretailprice"] = dr["retailprice"];
                            dr["startdate"] = sdate;
                            dr["enddate"] = edate;
                            dr["retailprice"] = price;
                            dr["isdm"] = "1";
                            dr["pricetype"] = "TM";
                            dr["labelremark"] = remark;
                        }
                        else
                        {
                            price = GetQtyPrice(dr["gid"].ToInt(), out sdate, out edate, out remark);
                            if (price > 0)
                            {
                                dr["oretailprice"] = dr["retailprice"];
                                dr["startdate"] = sdate;
                                dr["enddate"] = edate;
                                dr["retailprice"] = price;
                                dr["isdm"] = "1";
                                dr["pricetype"] = "QM";
                                dr["labelremark"] = remark;
                            }
                        }
                    }
                }
                // The category, vendor and brand promotion lists are loaded once for pricedate and
                // shared by every row.
                var catlist = new DMDataDao().GetModelList("CM", -1, DateTime.Parse(pricedate), "");
                var venlist = new DMDataDao().GetModelList("VM", -1, DateTime.Parse(pricedate), "");
                var brandlist = new DMDataDao().GetModelList("BM", -1, DateTime.Parse(pricedate), "");
                // DayOfWeek counts Sunday as 0 and SQLite substr is 1-based, so adding 1 selects
                // the same flag character that IsDisWeekDay reads. A Wednesday pricedate gives
                // weekdate 4.
                var weekdate = (int)DateTime.Parse(pricedate).DayOfWeek + 1;
                // Loads AM adjustments with tranamt 0, a discount below 1, gradeid -1, today's
                // weekday flag set, and a date range covering pricedate.
                IList<AdjustInfo> amlist = new AdjustDao().GetModelList<AdjustInfo>("pricetype='AM' and tranamt=0 and discount<1 and substr(weekdays," + weekdate.ToString() + ",1)='1' and gradeid=-1 and '" + EscapeSql(pricedate) + "' between startdate and enddate ", "");
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Only rows with a nonzero isdis and no price from the earlier steps get a
                    // discount. The sources are tried in the order category, vendor, brand, then
                    // AM, and the first whose discount lies strictly between 0 and 1 is used.
                    if (dr["isdis"].ToInt() != 0 && dr["isdm"].ToInt() != 1)
                    {
                        DmDataInfo dis = null;
                        dis = GetCatDis(catlist, dr["catno"].ToString(), dr["gid"].ToInt());
                        if (dis != null && dis.discount > 0 && dis.discount < 1)
                        {
                            dr["startdate"] = dis.startdate;
                            dr["enddate"] = dis.enddate;
                            dr["oretailprice"] = dr["retailprice"];
                            // Rounds to two places with midpoints away from zero: 12.35 × 0.85 =
                            // 10.4975 becomes 10.50.
                            dr["retailprice"] = Math.Round(dr["retailprice"].ToDecimal() * dis.discount, 2, MidpointRounding.AwayFromZero);
                            dr["isdm"] = "1";
                            dr["pricetype"] = "CM";
                            dr["labelremark"] = dis.adjustno;
                        }
                        else
                        {
                            dis = GetVendorDis(venlist, dr["vendorid"].ToInt(), dr["gid"].ToInt());
                            if (dis != null && dis.discount > 0 && dis.discount < 1)
                            {
                                dr["startdate"] = dis.startdate;
                                dr["enddate"] = dis.enddate;
                                dr["oretailprice"] = dr["retailprice"];
                                dr["retailprice"] = Math.Round(dr["retailprice"].ToDecimal() * dis.discount, 2, MidpointRounding.AwayFromZero);
                                dr["isdm"] = "1";
                                dr["pricetype"] = "VM";
                                dr["labelremark"] = dis.adjustno;
                            }
                            else
                            {
                                dis = GetBrandDis(brandlist, dr["brandid"].ToInt(), dr["gid"].ToInt());
                                if (dis != null && dis.discount > 0 && dis.discount < 1)
                                {
                                    dr["startdate"] = dis.startdate;
                                    dr["enddate"] = dis.enddate;
                                    dr["oretailprice"] = dr["retailprice"];
                                    dr["retailprice"] = Math.Round(dr["retailprice"].ToDecimal() * dis.discount, 2, MidpointRounding.AwayFromZero);
                                    dr["isdm"] = "1";
                                    dr["pricetype"] = "BM";
                                    dr["labelremark"] = dis.adjustno;
                                }
                                else
                                {
                                    AdjustInfo am = GetAmDis(amlist, dr["gid"].ToInt());
                                    if (am != null && am.discount > 0 && am.discount < 1)
                                    {
                                        dr["startdate"] = am.startdate;
                                        dr["enddate"] = am.enddate;
                                        dr["oretailprice"] = dr["retailprice"];
                                        dr["retailprice"] = Math.Round(dr["retailprice"].ToDecimal() * am.discount, 2, MidpointRounding.AwayFromZero);
                                        dr["isdm"] = "1";
                                        dr["pricetype"] = "AM";
                                        dr["labelremark"] = am.adjustno;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ds;
        }

        //获取秤货品
        public DataSet GetWeightGoods(string goodsno, string CreateNoMethod, string catno = "")
        {
            if (string.IsNullOrEmpty(goodsno))
            {
                return null;
            }
            DataSet ds = null;
            // Numeric input is treated as a code and resolved by PosGetGoodsByInput instead.
            if (goodsno.IsDecimal())
            {
                return PosGetGoodsByInput(goodsno, CreateNoMethod);
            }
            // Searches weighed, active goods whose remno contains the input, optionally limited to
            // catno as a prefix, ordered by plu.
            string where = "remno like '%" + EscapeSql(goodsno) + "%' and isweight>'0' and isxs='1' and status>'0' ";
            if (!string.IsNullOrEmpty(catno))
            {
                where += " and catno like '" + EscapeSql(catno) + "%'";
            }
            // ds is still null here, so the remno search always runs, and the name search below
            // runs only when it found no rows.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                ds = new GoodsDao().GetList(where, " order by plu ");
            }
            where = "name like '%" + EscapeSql(goodsno) + "%'  and isweight>'0' and isxs='1' and status>'0'";
            if (!string.IsNullOrEmpty(catno))
            {
                where += " and catno like '" + EscapeSql(catno) + "%'";
            }
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                ds = new GoodsDao().GetList(where, " order by plu ");
            }
            return ds;
        }

        /// <summary>
        /// 称重货品数据集
        ///  商品列表VIEW，提供给秤货移动端使用
        /// </summary>
        /// <returns></returns>
        public DataSet GetWeightGoodsList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  ");
            // dmprice is the price of the newest DM adjustment, by adate, with trandistype '0'
            // whose date range covers today. It is null when there is none; isselected and
            // ischangeprice are constant columns.
            strSql.Append(" '1' as isselected,plu,'0' as ischangeprice,gid,goodsno,name,catid,catno,barcode,deptid,spec,retailprice,memberprice,saleunit,model,parea,validdays,isweight,vendorid,mdate,remark,isfresh,");
            strSql.Append(" (select   a.nretailprice from hnerp_adjustdetail a ");
            strSql.Append("  inner join hnerp_adjust b on a.adjustid=b.adjustid and b.pricetype='DM' and b.trandistype='0' ");
            strSql.Append("  where  a.gid=hnerp_goods.gid and  '" + DateTime.Now.ToString("yyyy-MM-dd") + "' between a.startdate and a.enddate ");
            strSql.Append(" order by b.adate desc limit 1) dmprice");
            strSql.Append(" from hnerp_goods where isweight>'0' and isxs='1' ");
            // strWhere must not be null because its Length is read.
            if (strWhere.Length > 0)
            {
                strSql.Append(" and " + strWhere);
            }
            strSql.Append(" order by plu");
            DataSet ds = DbHelper.Query(strSql.ToString());
            return ds;
        }


        /// <summary>
        /// 查询包含输入值
        /// </summary>
        /// <param name="goodsno"></param>
        /// <param name="CreateNoMethod"></param>
        /// <returns></returns>
        public DataSet PosGetGoodsByInput(string goodsno, string CreateNoMethod)
        {
            if (string.IsNullOrEmpty(goodsno))
            {
                return null;
            }
            var barcode = goodsno;
            // With CreateNoMethod "2", input shorter than 8 characters is left-padded with zeros
            // to 12 and prefixed with "2", so "123" becomes "2000000000123". goodsno is compared
            // with this form, and barcode with the raw input.
            if (CreateNoMethod == "2" && goodsno.Length < 8)
            {
                barcode = "2" + barcode.PadLeft(12, '0');
            }
            var where = "(goodsno='" + EscapeSql(barcode) + "' or barcode='" + EscapeSql(goodsno) + "') and isxs='1' and status>'0'";
            // A padded value has 13 characters, so only unpadded six-character input gets here. In
            // that case the barcode is matched by suffix instead of by equality.
            if (barcode.Length == 6)
            {
                where = "(goodsno='" + EscapeSql(barcode) + "' or barcode like '%" + EscapeSql(goodsno) + "') and isxs='1' and status>'0' ";
            }
            var ds = new GoodsDao().GetList(where, "");
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                // First fallback: an exact match among BarcodeInfo records, loading the goods of
                // the first hit's gid.
                var barcodes = new BaseDao().GetModelList<BarcodeInfo>("barcode='" + EscapeSql(goodsno) + "'", "");
                if (barcodes != null && barcodes.Count > 0)
                {
                    ds = new GoodsDao().GetList("gid=" + barcodes[0].gid + " and isxs='1' and status>'0'", "");
                }
            }
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                // Last resort for input longer than five characters: a suffix match on the main
                // barcode or on any barcode in hnerp_barcodes.
                if (goodsno.Length > 5)
                {
                    ds = new GoodsDao().GetList("(barcode like '%" + EscapeSql(goodsno) + "' or gid in ( select gid from hnerp_barcodes where barcode like '%" + EscapeSql(goodsno) + "')) and isxs='1' and status>'0'", "");
                }
            }
            return ds;
        }
        public DataSet GetGoodsByInput(string goodsno, string CreateNoMethod)
        {
            if (string.IsNullOrEmpty(goodsno))
            {
                return null;
            }
            var barcode = goodsno;
            if (CreateNoMethod == "2" && goodsno.Length < 8)
            {
                barcode = "2" + barcode.PadLeft(12, '0');
            }
            // Unlike PosGetGoodsByInput, the first query also checks hnerp_barcodes and has no
            // status filter. Input of 6 to 12 characters switches the barcode checks to suffix
            // matches.
            var where = "(goodsno='" + EscapeSql(barcode) + "' or barcode='" + EscapeSql(goodsno) + "' or gid in ( select gid from hnerp_barcodes where barcode='" + EscapeSql(goodsno) + "') )";
            if (goodsno.Length >= 6 && goodsno.Length < 13)
            {
                where = "(goodsno='" + EscapeSql(barcode) + "' or barcode like '%" + EscapeSql(goodsno) + "' or gid in ( select gid from hnerp_barcodes where barcode like '%" + EscapeSql(goodsno) + "') )";
            }
            var ds = new GoodsDao().GetList(where, "");
            // When nothing matched by code, the method falls back to name containing the input,
            // then to remno containing it.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    ds = new GoodsDao().GetList("name like '%" + EscapeSql(goodsno) + "%' and isxs='1'  ", "");
                }
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    ds = new GoodsDao().GetList("remno like '%" + EscapeSql(goodsno) + "%' and isxs='1'  ", "");
                }
            }
            return ds;
        }

        /// <summary>
        /// 根据货号取货品模型
        /// </summary>
        /// <param name="goodsno"></param>
        /// <returns></returns>
        public GoodsInfo GetGoodsByGoodsno(string goodsno)
        {
            // Returns the first goods whose goodsno or main barcode equals the input, or null when
            // there is none.
            var ms = GetModelList<GoodsInfo>("(goodsno='" + EscapeSql(goodsno) + "' or barcode='" + EscapeSql(goodsno) + "') and isxs='1'", "");
            if (ms != null && ms.Count > 0)
            {
                return ms[0];
            }
            return null;
        }

        /// <summary>
        /// 根据条码取货品模型
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public GoodsInfo GetGoodsByBarcode(string barcode)
        {
            var ms = GetModelList<GoodsInfo>("(goodsno='" + EscapeSql(barcode) + "' or barcode='" + EscapeSql(barcode) + "') and isxs='1'", "");
            if (ms == null || ms.Count == 0)
            {
                // When no goods matched on goodsno or main barcode, the method retries through the
                // extra barcodes in hnerp_barcodes.
                ms = GetModelList<GoodsInfo>(" gid in ( select gid from hnerp_barcodes where barcode = '" + EscapeSql(barcode) + "') and isxs='1'", "");
            }
            if (ms != null && ms.Count > 0)
            {
                return ms[0];
            }
            return null;
        }

        /// <summary>
        /// 根据PLU取货品模型
        /// </summary>
        /// <param name="plu"></param>
        /// <returns></returns>
        public GoodsInfo GetGoodsByPlu(string plu)
        {
            // Left-pads the PLU with zeros to five characters before matching, so "12" becomes
            // "00012".
            plu = plu.PadLeft(5, '0');
            var ms = GetModelList<GoodsInfo>("plu='" + EscapeSql(plu) + "' and isxs='1'", "");
            if (ms != null && ms.Count > 0)
            {
                return ms[0];
            }
            return null;
        }

        /// <summary>
        /// 根据查询条件取货品集
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns></returns>
        public DataSet GetList(string strWhere, string orderby = "")
        {
            // pprofit is the margin over retail price, rounded to five places; retail 10 and last
            // 7.5 give 0.25, and it is 0 when retailprice is not above zero. packprice is
            // lastprice times packratio, rounded to two places.
            string strSql = "select *,case when retailprice>0 then  round(round(retailprice - lastprice,2)/retailprice,5) else 0.00 end as pprofit,round(lastprice * packratio,2) packprice from hnerp_goods  where isxs='1'";
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql += "  and " + strWhere;
            }
            if (string.IsNullOrEmpty(orderby))
            {
                strSql += " order by  goodsno";
            }
            else
            {
                // A non-empty orderby is appended as is, so it must supply its own leading space
                // and "order by", unlike in GetListByPage.
                strSql += orderby;
            }

            return DbHelper.Query(strSql);
        }

        /// <summary>
        /// 根据查询条件分页，取货品集合
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="orderby">排序</param>
        /// <param name="pageindex">页码</param>
        /// <param name="pagecount">总页数，用于赋值</param>
        /// <param name="isdown">是否包含下级门店和分公司商品</param>
        /// <returns></returns>
        public DataSet GetListByPage(string strWhere, string orderby, int pageindex, out int pagecount, bool isdown = false)
        {
            pagecount = 0;
            // The page total is counted only for page 1; other pages leave pagecount at 0.
            if (pageindex == 1)
            {
                string sqlCount = "select count(*) from hnerp_goods where 1=1 ";
                // isdown true drops the isxs filter from both the count and the page query.
                if (!isdown)
                {
                    sqlCount += " and isxs='1' ";
                }
                if (!string.IsNullOrEmpty(strWhere))
                {
                    sqlCount += "  and " + strWhere;
                }
                var c = DbHelper.GetSingle(sqlCount).ToInt();
                // Ceiling division: 45 rows with pageSize 20 give (45 + 19) / 20 = 3 pages.
                pagecount = (c + pageSize - 1) / pageSize;
            }

            string strSql = "select *,case when retailprice>0 then  round(round(retailprice - lastprice,2)/retailprice,5) else 0.00 end as pprofit,round(lastprice * packratio,2) packprice from hnerp_goods  where 1=1 ";
            if (!isdown)
            {
                strSql += "  and isxs='1' ";
            }
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql += "  and " + strWhere;
            }
            if (string.IsNullOrEmpty(orderby))
            {
                strSql += " order by goodsno";
            }
            else
            {
                strSql += " order by " + orderby;
            }
            // pageindex is 1-based. Page 3 with pageSize 20 yields "limit 20 offset 20 * 2", which
            // skips 40 rows.
            strSql = string.Format(strSql + " limit {0} offset {0} * {1}", pageSize, pageindex - 1);
            return DbHelper.Query(strSql);
        }
	}
}
