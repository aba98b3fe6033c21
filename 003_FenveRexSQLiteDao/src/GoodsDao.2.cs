/*
 * Reads and updates goods rows in hnerp_goods by building SQL text, running it through the
 * inherited DbHelper or GetModelList, and returning DataSets or entity objects. The lookup methods
 * try looser and looser matches (exact code or barcode, the hnerp_barcodes table, suffix LIKE,
 * name, remno) and stop at the first non-empty result. GetLabelData loads goods rows, then
 * overlays promotional prices in a fixed order using GetTimePrice, GetQtyPrice and the four
 * discount pickers. Each picker checks its candidate with DMDataDao.IsExcluded for the goods id,
 * and every query reading hnerp_goods filters on isxs='1'.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using FenveRex.Entities;
using FenveRex.Core;

namespace FenveRex.SQLiteDao
{
    public class GoodsDao : BaseDao
    {
        /// <summary>
        /// Doubles every single quote so the text can sit inside a single-quoted SQL literal, e.g.
        /// O'Neil becomes O''Neil; null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Sends two statements joined by a semicolon: one for the goods row and one for its
        /// hnerp_barcodes rows. The result is true when DbHelper reports more than zero affected
        /// rows for the batch, so it does not say which statement matched.
        /// </summary>
        public bool Delete(int gid)
        {
            string sqlstr = "delete from hnerp_goods where gid=" + gid + ";";
            sqlstr = sqlstr + "delete from hnerp_barcodes where gid=" + gid;
            return DbHelper.ExecuteSql(sqlstr) > 0;
        }

        /// <summary>
        /// Changes every row carrying this plu, not just the first, and stamps mdate with SQLite's
        /// local current time; true if any row changed.
        /// </summary>
        public bool UpdatePriceWithPlu(string plu, decimal price)
        {
            plu = EscapeSql(plu);
            string sqlstr = "update hnerp_goods set retailprice=" + price + ",mdate=datetime(CURRENT_TIMESTAMP,'localtime')  where plu='" + plu + "'";
            return DbHelper.ExecuteSql(sqlstr) > 0;
        }

        /// <summary>
        /// gids must not be null. A failed delete only clears the result flag and the loop goes on,
        /// so for "4,9" with 4 missing, 9 is still deleted and false is returned.
        /// </summary>
        public bool BatchDel(string gids)
        {
            string[] strGids = gids.Split(',');
            bool result = true;
            if (strGids.Length > 0)
            {
                foreach (string p in strGids)
                {
                    if (!Delete(p.ToInt()))
                    {
                        result = false;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// An exact match on trimmed goodsno wins first. Otherwise the first entry in list order
        /// whose trimmed goodsno is a prefix of catno is used, so for catno "0102" an entry "01"
        /// applies when "0102" is absent or excluded; a blank goodsno is a prefix of every code.
        /// Excluded entries are skipped; null means none applies.
        /// </summary>
        public DmDataInfo GetCatDis(IList<DmDataInfo> list, string catno,int gid)
        {
            DmDataInfo catdis = list.FirstOrDefault(p => p.goodsno.Trim() == catno.Trim());
            if (catdis != null&&!new DMDataDao().IsExcluded(catdis.adjustid,gid))
            {
                return catdis;
            }
            foreach (DmDataInfo p in list)
            {
                if (catno.StartsWith(p.goodsno.Trim())&&!new DMDataDao().IsExcluded(p.adjustid,gid))
                {
                    return p;
                }
            }
            return null;
        }

        /// <summary>
        /// Brand id 0 returns null at once. The brand id is compared with each entry's gid field
        /// and only the first match is considered; if it is excluded for this goods id, later
        /// entries are not tried.
        /// </summary>
        public DmDataInfo GetBrandDis(IList<DmDataInfo> list, int brandid, int gid)
        {
            if (brandid == 0) return null;
            DmDataInfo branddis = list.FirstOrDefault(p => p.gid == brandid);
            if (branddis != null && !new DMDataDao().IsExcluded(branddis.adjustid,gid))
            {
                return branddis;
            }
            return null;
        }

        /// <summary>
        /// Same rule as GetBrandDis, keyed on the vendor id.
        /// </summary>
        public DmDataInfo GetVendorDis(IList<DmDataInfo> list, int vendorid, int gid)
        {
            if (vendorid == 0) return null;
            DmDataInfo venderdis = list.FirstOrDefault(p => p.gid == vendorid);
            if (venderdis != null && !new DMDataDao().IsExcluded(venderdis.adjustid,gid))
            {
                return venderdis;
            }
            return null;
        }

        /// <summary>
        /// Sorting builds a new list, so the caller's order is untouched. Only the newest entry by
        /// adate is tried; if it is excluded, null is returned even when an older entry would
        /// apply.
        /// </summary>
        public AdjustInfo GetAmDis(IList<AdjustInfo> list, int gid)
        {
            if (list == null || list.Count == 0) return null;
            list = list.OrderByDescending(p => p.adate).ToList();
            if (!new DMDataDao().IsExcluded(list[0].adjustid,gid))
            {
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// Reads a flag string of at least seven characters, index 0 for Sunday to 6 for Saturday,
        /// "1" meaning active: "0111110" is active Monday to Friday. Null, empty or shorter strings
        /// give false. It uses the machine's current day, not a requested price date.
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
            int index = -1;
            switch (DateTime.Now.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    index = 0;
                    break;
                case DayOfWeek.Monday:
                    index = 1;
                    break;
                case DayOfWeek.Tuesday:
                    index = 2;
                    break;
                case DayOfWeek.Wednesday:
                    index = 3;
                    break;
                case DayOfWeek.Thursday:
                    index = 4;
                    break;
                case DayOfWeek.Friday:
                    index = 5;
                    break;
                case DayOfWeek.Saturday:
                    index = 6;
                    break;
            }
            if (weekdays.Substring(index, 1) == "1")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 返回时段特价
        /// </summary>
        /// <param name="gid"></param>
        /// <param name="sdate"></param>
        /// <param name="edate"></param>
        /// <param name="remark"></param>
        /// <returns></returns>
        public static decimal GetTimePrice(int gid, out string sdate, out string edate, out string remark)
        {
            // Loads the "TM" record and returns 0 when there is none, when trandistype is 1 or
            // when today's weekday flag is off. discontent holds up to three start;end;price
            // triples: with "08:00;10:00;5.5;18:00;20:00;4.8", 09:00 returns 5.5 and 19:00 returns
            // 4.8. Bounds are strict, so exactly 10:00 matches nothing. sdate and edate are filled
            // once the weekday check passes, even if no window matches.
            remark = "";
            sdate = "";
            edate = "";
            DmDataInfo dis = new DMDataDao().Get("TM", gid, -1);
            if (dis == null)
            {
                return 0;
            }
            if (dis.trandistype == 1)
            {
                return 0;
            }
            if (!IsDisWeekDay(dis.weekdays))
            {
                return 0;
            }
            sdate = dis.startdate.ToString("yyyy-MM-dd");
            edate = dis.enddate.ToString("yyyy-MM-dd");
            string[] str1 = dis.discontent.Split(';');
            if (str1.Length > 2)
            {//一时段
                // Each bound is today's date followed by the stored time text, so every window is
                // read as lying on the current day.
                DateTime st1 = DateTime.Parse(DateTime.Now.ToString("yyyy-M-d ") + str1[0]);
                DateTime ed1 = DateTime.Parse(DateTime.Now.ToString("yyyy-M-d ") + str1[1]);
                // remark is overwritten for each window examined, so after no match it describes
                // the last window present.
                remark = "时段:" + st1 + "---" + ed1;
                if (DateTime.Now > st1 && DateTime.Now < ed1)
                {
                    return str1[2].ToDecimal();
                }
            }
            if (str1.Length > 5)
            {//二时段
                DateTime st1 = DateTime.Parse(DateTime.Now.ToString("yyyy-M-d ") + str1[3]);
                DateTime ed1 = DateTime.Parse(DateTime.Now.ToString("yyyy-M-d ") + str1[4]);
                remark = "时段:" + st1 + "---" + ed1;
                if (DateTime.Now > st1 && DateTime.Now < ed1)
                {
                    return str1[5].ToDecimal();
                }
            }
            if (str1.Length > 8)
            {//三时段
                DateTime st1 = DateTime.Parse(DateTime.Now.ToString("yyyy-M-d ") + str1[6]);
                DateTime ed1 = DateTime.Parse(DateTime.Now.ToString("yyyy-M-d ") + str1[7]);
                remark = "时段:" + st1 + "---" + ed1;
                if (DateTime.Now > st1 && DateTime.Now < ed1)
                {
                    return str1[8].ToDecimal();
                }
            }
            return 0;
        }
        /// <summary>
        /// 购买数量特价
        /// </summary>
        /// <param name="gid"></param>
        /// <returns></returns>
        public static decimal GetQtyPrice(int gid, out string sdate, out string edate, out string remark)
        {
            // Same zero cases as GetTimePrice, for the "QM" record. discontent is quantity;price,
            // e.g. "3;9.9" returns 9.9; the quantity is only written into remark and is not
            // compared with anything here.
            remark = "";
            sdate = edate = "";
            DmDataInfo dis = new DMDataDao().Get("QM", gid, -1);
            if (dis == null)
            {
                return 0;
            }
            if (dis.trandistype == 1)
            {
                return 0;
            }
            if (!IsDisWeekDay(dis.weekdays))
            {
                return 0;
            }
            sdate = dis.startdate.ToString("yyyy-MM-dd");
            edate = dis.enddate.ToString("yyyy-MM-dd");
            string[] str1 = dis.discontent.Split(';');
            if (str1.Length > 1)
            {
                decimal oDec = str1[0].ToDecimal();
                remark = "购买数量：" + oDec;
                return str1[1].ToDecimal();
            }
            return 0;
        }

        public DataSet GetLabelData(string strWhere, string pricedate)
        {
            // The today-only step below compares this string with today's yyyy-MM-dd text exactly,
            // so a same-day date written another way, such as with an unpadded month, skips time
            // and quantity prices.
            if (string.IsNullOrEmpty(pricedate))
            {
                pricedate = DateTime.Today.ToString("yyyy-MM-dd");
            }
            StringBuilder sb = new StringBuilder();
            // copys, busitype, rowno, oretailprice, startdate, enddate, pricetype and isdm are
            // placeholders the promotion steps overwrite per row; isdm '0' marks a row still at
            // its plain retail price.
            sb.Append("select 1 as copys,'BQ' busitype,gid,goodsno,'" + DateTime.Now.ToShortDateString() + "' as mdate,' ' as remark,name,spec,parea,retailprice,0 rowno,");
            sb.Append("memberprice,saleprice,vendorid,saleunit,catid,brandid,barcode,model,isweight,catno,deptno,deptid,vendorno,lastprice,remark,isdis,");
            sb.Append("validdays,grade,status,saleprice2,0.00 oretailprice,'' startdate,'' enddate,'0' pricetype,'0' isdm ");

            sb.Append(" from hnerp_goods where 1=1  and isxs='1' ");
            // strWhere must not be null; the parentheses keep an OR inside it within this
            // condition.
            if (strWhere.Length > 0)
            {
                sb.Append(" and (" + strWhere + ")");
            }

            DataSet ds = DbHelper.Query(sb.ToString());
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                //获取定价中的正常打折
                sb = new StringBuilder();
                sb.Append("select a.gid,a.startdate,a.enddate,a.nretailprice,d.pricetype,a.adjustno ");
                sb.Append(" from hnerp_adjustdetail a ");
                // Only audited adjustments of type DM, MM or OM whose detail range covers the
                // price date are used.
                sb.Append(" inner join hnerp_adjust d on a.adjustid=d.adjustid and d.auditflag='1' and (d.pricetype='DM' or d.pricetype='MM' or d.pricetype='OM') ");
                sb.Append(" where  '" + EscapeSql(pricedate) + "' between  a.startdate and  a.enddate ");
                string gids = "";
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    gids = gids + dr["gid"].ToInt() + ",";
                }
                // Ids are collected as "3,8,15," and the trailing comma dropped; the list cannot
                // be empty because the row count was checked above.
                sb.Append(" and a.gid in (" + gids.Remove(gids.Length - 1) + ")");
                // With the isdm='0' filter below, the newest adjustment per goods id sets its
                // price and flips isdm to '1', so older rows for the same goods match nothing.
                sb.Append(" order by d.adate desc");
                DataTable dtAdjust = DbHelper.Query(sb.ToString()).Tables[0];
                foreach (DataRow dr in dtAdjust.Rows)
                {
                    DataRow[] ps = ds.Tables[0].Select("gid=" + dr["gid"].ToInt() + " and isdm='0'");
                    if (ps.Length > 0)
                    {
                        ps[0]["startdate"] = dr["startdate"];
                        ps[0]["enddate"] = dr["enddate"];
                        ps[0]["oretailprice"] = ps[0]["retailprice"];
                        ps[0]["retailprice"] = dr["nretailprice"];
                        ps[0]["isdm"] = "1";
                        ps[0]["pricetype"] = dr["pricetype"];
                        ps[0]["remark"] = dr["adjustno"];
                    }
                }

                //如果是当天的，则表示需要计算动态折扣
                if (pricedate == DateTime.Now.ToString("yyyy-MM-dd"))
                {
                    //时段特价和购买数量特价
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        string remark = "";
                        string s1 = "", s2 = "";
                        // TM is tried before QM. Neither looks at isdm, so a positive price
                        // replaces an adjustment price set above, and oretailprice then holds that
                        // adjusted price.
                        decimal price = GetTimePrice(dr["gid"].ToInt(), out s1, out s2, out remark);
                        if (price > 0)
                        {
                            dr["oretailprice"] = dr["retailprice"];
                            dr["startdate"] = s1;
                            dr["enddate"] = s2;
                            dr["retailprice"] = price;
                            dr["isdm"] = "1";
                            dr["pricetype"] = "TM";
                            dr["remark"] = remark;
                        }
                        else
                        {
                            price = GetQtyPrice(dr["gid"].ToInt(), out s1, out s2, out remark);
                            if (price > 0)
                            {
                                dr["oretailprice"] = dr["retailprice"];
                                dr["startdate"] = s1;
                                dr["enddate"] = s2;
                                dr["retailprice"] = price;
                                dr["isdm"] = "1";
                                dr["pricetype"] = "QM";
                                dr["remark"] = remark;
                            }
                        }
                    }
                }
                //商品类促销
                IList<DmDataInfo> catdislist = new DMDataDao().GetModelList("CM", -1, DateTime.Parse(pricedate));
                IList<DmDataInfo> venderdislist = new DMDataDao().GetModelList("VM", -1, DateTime.Parse(pricedate));
                IList<DmDataInfo> branddislist = new DMDataDao().GetModelList("BM", -1, DateTime.Parse(pricedate));
                DateTime dtp = DateTime.Parse(pricedate);
                // SQLite substr is 1-based, so a Wednesday price date (DayOfWeek 3) reads
                // character 4 of weekdays. This uses the price date's weekday, unlike the TM and
                // QM steps.
                int dayindex = (int)(dtp.DayOfWeek) + 1;
                IList<AdjustInfo> amdislist = new AdjustDao().GetModelList<AdjustInfo>("pricetype='AM' and tranamt=0 and discount<1 and substr(weekdays," + dayindex.ToString() + ",1)='1' and gradeid=-1 and '" + EscapeSql(pricedate) + "' between startdate and enddate ", "");
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Only rows with isdis set and no promotion yet get a percentage discount, in
                    // the order category, vendor, brand, AM; a candidate whose discount is not
                    // strictly between 0 and 1 falls through to the next kind.
                    if (dr["isdis"].ToInt() != 0 && dr["isdm"].ToInt() != 1)
                    {
                        DmDataInfo adist = null;
                        adist = GetCatDis(catdislist, dr["catno"].ToString(), dr["gid"].ToInt());
                        if (adist != null && (adist.discount > 0 && adist.discount < 1))
                        {
                            dr["startdate"] = adist.startdate;
                            dr["enddate"] = adist.enddate;
                            dr["oretailprice"] = dr["retailprice"];
                            // Rounded to two places, midpoint away from zero: 12.35 at 0.9 is
                            // 11.115, stored as 11.12.
                            dr["retailprice"] = Math.Round((dr["retailprice"].ToDecimal() * adist.discount), 2, MidpointRounding.AwayFromZero);
                            dr["isdm"] = "1";
                            dr["pricetype"] = "CM";
                            dr["remark"] = adist.adjustno;
                        }
                        else
                        {
                            adist = GetVendorDis(venderdislist, dr["vendorid"].ToInt(), dr["gid"].ToInt());
                            if (adist != null && (adist.discount > 0 && adist.discount < 1))
                            {
                                dr["startdate"] = adist.startdate;
                                dr["enddate"] = adist.enddate;
                                dr["oretailprice"] = dr["retailprice"];
                                dr["retailprice"] = Math.Round((dr["retailprice"].ToDecimal() * adist.discount), 2, MidpointRounding.AwayFromZero);
                                dr["isdm"] = "1";
                                dr["pricetype"] = "VM";
                                dr["remark"] = adist.adjustno;
                            }
                            else
                            {
                                adist = GetBrandDis(branddislist, dr["brandid"].ToInt(), dr["gid"].ToInt());
                                if (adist != null && (adist.discount > 0 && adist.discount < 1))
                                {
                                    dr["startdate"] = adist.startdate;
                                    dr["enddate"] = adist.enddate;
                                    dr["oretailprice"] = dr["retailprice"];
                                    dr["retailprice"] = Math.Round((dr["retailprice"].ToDecimal() * adist.discount), 2, MidpointRounding.AwayFromZero);
                                    dr["isdm"] = "1";
                                    dr["pricetype"] = "BM";
                                    dr["remark"] = adist.adjustno;
                                }
                                else
                                {
                                    // GetAmDis uses the goods id only for exclusion, so the same
                                    // newest AM adjustment is offered to every remaining row.
                                    AdjustInfo adist1 = GetAmDis(amdislist, dr["gid"].ToInt());
                                    if (adist1 != null && (adist1.discount > 0 && adist1.discount < 1))
                                    {
                                        dr["startdate"] = adist1.startdate;
                                        dr["enddate"] = adist1.enddate;
                                        dr["oretailprice"] = dr["retailprice"];
                                        dr["retailprice"] = Math.Round((dr["retailprice"].ToDecimal() * adist1.discount), 2, MidpointRounding.AwayFromZero);
                                        dr["isdm"] = "1";
                                        dr["pricetype"] = "AM";
                                        dr["remark"] = adist1.adjustno;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ds;
        }

        /// <summary>
        /// 获取称重商品
        /// </summary>
        /// <param name="goodsno"></param>
        /// <param name="CreateNoMethod"></param>
        /// <returns></returns>
        public DataSet GetWeightGoods(string goodsno, string CreateNoMethod)
        {
            // Empty input returns null; input for which IsDecimal holds goes to
            // PosGetGoodsByInput. Otherwise remno substring match first, name substring match only
            // if that finds nothing, both limited to weighed goods with status above '0', ordered
            // by plu.
            if (string.IsNullOrEmpty(goodsno)) return null;
            DataSet ds = null;
            if (goodsno.IsDecimal())
            {
                return PosGetGoodsByInput(goodsno, CreateNoMethod);
            }
            goodsno = EscapeSql(goodsno);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            { 
                ds = new GoodsDao().GetList("remno like '%" + goodsno + "%' and isweight>'0' and isxs='1' and status>'0'", " order by plu ");
            }
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                ds = new GoodsDao().GetList("name like '%" + goodsno + "%'  and isweight>'0' and isxs='1' and status>'0'", " order by plu ");
            }
            return ds;
        }

        /// <summary>
        /// 获取称重商品所有
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetWeightGoodsList(string strWhere)
        {
            // dmprice is the retail price of the newest DM adjustment with trandistype '0'
            // covering today, or null when none exists. strWhere must not be null and, unlike
            // GetLabelData, is appended without parentheses.
            StringBuilder sb = new StringBuilder();
            sb.Append("select  ");
            sb.Append(" '1' as isselected,plu,'0' as ischangeprice,gid,goodsno,name,catid,catno,barcode,deptid,spec,retailprice,memberprice,saleunit,model,parea,validdays,isweight,vendorid,mdate,remark,isfresh,");
            sb.Append(" (select   a.nretailprice from hnerp_adjustdetail a ");
            sb.Append("  inner join hnerp_adjust b on a.adjustid=b.adjustid and b.pricetype='DM' and b.trandistype='0' ");
            sb.Append("  where  a.gid=hnerp_goods.gid and  '" + DateTime.Now.ToString("yyyy-MM-dd") + "' between a.startdate and a.enddate ");
            sb.Append(" order by b.adate desc limit 1) dmprice");
            sb.Append(" from hnerp_goods where isweight>'0' and isxs='1' ");
            if (strWhere.Length > 0)
            {
                sb.Append(" and "+strWhere);
            }
            sb.Append(" order by plu");
            DataSet ds = DbHelper.Query(sb.ToString());
            return ds;
        }

        /// <summary>
        /// 录入商品获取列表
        /// </summary>
        /// <param name="goodsno"></param>
        /// <returns></returns>
        public DataSet PosGetGoodsByInput(string goodsno,string CreateNoMethod)
        {
            // Each fallback runs only when the previous step found no rows. With CreateNoMethod
            // "2", input shorter than 8 characters becomes a 13-character goods code ("1234" to
            // "2000000001234") while barcode tests keep the raw input. Steps: goods code or
            // barcode, with a barcode suffix match for a 6-character code; an exact hit in the
            // barcode table via its first row's gid; for input over 5 characters, a suffix match
            // in either barcode source. All steps require status above '0'.
            if (string.IsNullOrEmpty(goodsno)) return null;
            goodsno = EscapeSql(goodsno);
            string goodsno1 = goodsno;
            if (CreateNoMethod == "2" && goodsno.Length < 8)
            {//补货号
                goodsno1 = "2" + goodsno1.PadLeft(12, '0');
            }
            string strwhere = "(goodsno='" + goodsno1 + "' or barcode='" + goodsno + "') and isxs='1' and status>'0'";
            if (goodsno1.Length == 6)
            {
                strwhere = "(goodsno='" + goodsno1 + "' or barcode like '%"+goodsno+"') and isxs='1' and status>'0' ";
            }
            DataSet ds = new GoodsDao().GetList(strwhere, "");
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {//通过其他条码表
                IList<BarcodeInfo> blist = new BaseDao().GetModelList<BarcodeInfo>("barcode='" + goodsno + "'", "");
                if (blist != null && blist.Count > 0)
                {
                    ds = new GoodsDao().GetList("gid=" + blist[0].gid.ToString() + " and isxs='1' and status>'0'", "");
                }
            }
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {//00181这类条码数据库没有，需要截取
                if (goodsno.Length > 5)
                {
                    ds = new GoodsDao().GetList("(barcode like '%" + goodsno + "' or gid in ( select gid from hnerp_barcodes where barcode like '%" + goodsno + "')) and isxs='1' and status>'0'", "");
                }
            }
            return ds;
        }

        public DataSet GetGoodsByInput(string goodsno,string CreateNoMethod)
        {
            // Broader than PosGetGoodsByInput: the first query also checks hnerp_barcodes, suffix
            // matching covers inputs of 6 to 12 characters, then name and remno substring searches
            // follow. No status filter applies.
            if (string.IsNullOrEmpty(goodsno)) return null;
            goodsno = EscapeSql(goodsno);
            string goodsno1 = goodsno;
            if (CreateNoMethod == "2" && goodsno.Length < 8)
            {//补货号
                goodsno1 = "2" + goodsno1.PadLeft(12, '0');
            }
            string strwhere = "(goodsno='" + goodsno1 + "' or barcode='" + goodsno + "' or gid in ( select gid from hnerp_barcodes where barcode='" + goodsno + "') )";
            if (goodsno.Length >= 6 && goodsno.Length<13)
            {
                strwhere = "(goodsno='"+goodsno1+"' or barcode like '%"+goodsno+"' or gid in ( select gid from hnerp_barcodes where barcode like '%"+goodsno+"') )";
            }
            DataSet ds = new GoodsDao().GetList(strwhere, "");
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    ds = new GoodsDao().GetList("name like '%" + goodsno + "%'  ", "");
                }
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {//通过助记码
                    ds = new GoodsDao().GetList("remno like '%" + goodsno + "%' ", "");
                }
            }
            return ds;
        }

        /// <summary>
        /// 根据商品编码或条码获取商品
        /// </summary>
        /// <param name="goodsno"></param>
        /// <returns></returns>
        public GoodsInfo GetGoodsByGoodsno(string goodsno)
        {
            // The extra barcode table is not consulted; the first matching row or null is
            // returned.
            goodsno = EscapeSql(goodsno);
            IList<GoodsInfo> modelList = GetModelList<GoodsInfo>("(goodsno='" + goodsno + "' or barcode='" + goodsno + "') and isxs='1'", "");
            if (modelList != null && modelList.Count > 0)
            {
                return modelList[0];
            }
            return null;
        }
        /// <summary>
        /// 根据条码获取商品
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public GoodsInfo GetGoodsByBarcode(string barcode)
        {
            // Falls back to hnerp_barcodes when the goods table has no match.
            barcode = EscapeSql(barcode);
            IList<GoodsInfo> modelList = GetModelList<GoodsInfo>("(goodsno='" + barcode + "' or barcode='" + barcode + "') and isxs='1'", "");
            if (modelList == null || modelList.Count == 0)
            {
                modelList = GetModelList<GoodsInfo>(" gid in ( select gid from hnerp_barcodes where barcode = '" + barcode + "') and isxs='1'", "");
            }
            if (modelList != null && modelList.Count > 0)
            {
                return modelList[0];
            }
            return null;
        }
        /// <summary>
        /// 根据plu码获取商品
        /// </summary>
        /// <param name="plu"></param>
        /// <returns></returns>
        public GoodsInfo GetGoodsByPlu(string plu)
        {
            // Short input is left-padded with zeros, "12" to "00012"; plu must not be null.
            plu = plu.PadLeft(5, '0');
            plu = EscapeSql(plu);
            IList<GoodsInfo> modelList = GetModelList<GoodsInfo>("plu='" + plu + "' and isxs='1'", "");
            if (modelList != null && modelList.Count > 0)
            {
                return modelList[0];
            }
            return null;
        }

        /// <summary>
        /// pprofit is (retailprice minus lastprice, rounded to 2) over retailprice, rounded to 5:
        /// retail 10 and lastprice 7.5 give 0.25; a retail price of 0 or less yields 0.00 instead
        /// of dividing. packprice is lastprice times packratio: 1.25 × 12 = 15.00. orderby is
        /// appended verbatim and must carry its own leading space and order by keyword.
        /// </summary>
        public DataSet GetList(string strWhere,string orderby="")
        {
            string sql = "select *,case when retailprice>0 then " +
                " round(round(retailprice - lastprice,2)/retailprice,5) else 0.00 end as pprofit,round(lastprice * packratio,2) packprice " +
                " from hnerp_goods " +
                " where isxs='1'";

            if (!string.IsNullOrEmpty(strWhere))
            {
                sql += "  and " + strWhere;
            }
            if (string.IsNullOrEmpty(orderby))
            {
                sql += " order by  goodsno";
            }
            else
            {
                sql += orderby;
            }
            return DbHelper.Query(sql);
        }

        /// <summary>
        /// Hides the base paging method. The page count is computed only for page 1 and stays 0
        /// otherwise, so callers keep the first value: 45 rows with pageSize 20 give (45 + 19) / 20
        /// = 3. Here orderby is only the column list.
        /// </summary>
        new public DataSet GetListByPage(string strWhere, string orderby, int pageindex, out int pagecount)
        {
            pagecount = 0;
            if (pageindex == 1)
            {
                string countSql = "select count(*) from hnerp_goods where isxs='1' ";
                if (!string.IsNullOrEmpty(strWhere))
                {
                    countSql += "  and " + strWhere;
                }
                int count = DbHelper.GetSingle(countSql).ToInt();
                pagecount = (count + pageSize - 1) / pageSize;
            }
            
            string sql = "select *,case when retailprice>0 then " +
                " round(round(retailprice - lastprice,2)/retailprice,5) else 0.00 end as pprofit,round(lastprice * packratio,2) packprice from hnerp_goods  where isxs='1' ";

            if (!string.IsNullOrEmpty(strWhere))
            {
                sql += "  and " + strWhere;
            }
            if (string.IsNullOrEmpty(orderby))
            {
                sql += " order by goodsno";
            }
            else
            {
                sql += " order by " + orderby;
            }
            // SQLite evaluates the offset, so page 3 with pageSize 20 skips 40 rows.
            sql = string.Format(sql+" limit {0} offset {0} * {1}", pageSize, pageindex-1);
            return DbHelper.Query(sql);
        }
    }
}
