using System;
using System.Collections.Generic;
using System.Data.SQLite;
using FenveRex.Core;
using FenveRex.Entities;

namespace FenveRex.SQLiteDao
{
    /// <summary>
    /// Reads promotion rules from hnerp_adjust (header) joined to hnerp_adjustdetail (items).
    /// </summary>
    public class DMDataDao :BaseDao
    {
        #region

        /// <summary>
        /// 获取当前会员可用定值促销
        /// </summary>
        /// <param name="bar"></param>
        /// <param name="dmdate"></param>
        /// <returns></returns>
        public IList<DmDataInfo> GetDzm(string bar, DateTime dmdate)
        {
            // Fixed-value 'DZ' rules whose discontent equals bar and whose detail date range
            // covers dmdate. Grade-specific rules come first, then the newest adate.
            string strSql = "select a.*,b.adate,b.pricetype,b.weekdays,b.roundbit,b.disflag,b.gradeid,b.monthdays,b.pointmultiple  from hnerp_adjustdetail a    ";
            strSql += " inner join hnerp_adjust b on a.adjustid=b.adjustid and b.pricetype='DZ' and a.discontent='" + Esc(bar) + "'";
            // Dates are compared as text, so the stored start and end dates must use the same
            // yyyy-MM-dd form.
            strSql += " where  '" + dmdate.ToString("yyyy-MM-dd") + "' between a.startdate and a.enddate    ";
            strSql += " order by b.gradeid desc,b.adate desc";

            var list = new List<DmDataInfo>();
            using (var dr = DbHelper.ExecuteReader(strSql))
            {
                while (dr.Read())
                {
                    list.Add(GetModelByDataReader<DmDataInfo>(dr));
                }
            }
            return list;
        }
        #endregion

        private static string Esc(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// The delete and all inserts share one transaction, so dmdata is replaced as a whole. An
        /// empty list just clears it.
        /// </summary>
        public override void BatchUpdate<T>(IList<T> list)
        {
            var cmdlist = new List<SQLiteCommand>();
            var cmd = new SQLiteCommand("delete from dmdata");
            cmdlist.Add(cmd);

            foreach (var info in list)
            {
                cmdlist.Add(GetInsertCmd(info));
            }
            DbHelper.ExecuteSqlTran(cmdlist);
        }

        /// <summary>
        /// Returns the single best rule of this type for goods id that applies today, or null.
        /// </summary>
        public DmDataInfo Get(string pricetype,int id, int gradeid)
        {
            var strSql = "select a.*,b.adate,b.pricetype,b.weekdays,b.roundbit,b.disflag,b.gradeid,b.monthdays,b.pointmultiple,b.trandistype  from hnerp_adjustdetail a    ";
            strSql += " inner join hnerp_adjust b on a.adjustid=b.adjustid and b.pricetype='" + Esc(pricetype) + "' ";
            // DayOfWeek counts Sunday as 0, so this is the 1-based position in weekdays. For
            // example, Wednesday gives 4 and checks substr(weekdays,4,1).
            var week = (int)DateTime.Today.DayOfWeek + 1;
            switch (pricetype)
            {
                case "DM":
                case "MM":
                    break;
                case "CM":
                case "BM":
                case "VM":
                    // Also matches when today's two-digit day followed by a comma is in monthdays.
                    // For example, the 5th looks for "05,".
                    strSql += "and (substr(b.weekdays," + week.ToString() + ",1)='1' or charindex('" + DateTime.Today.Day.ToString().PadLeft(2, '0') + ",',b.monthdays)>0)";
                    break;
                default:
                    strSql += " and substr(b.weekdays," + week.ToString() + ",1)='1'";
                    break;
            }
            // DM rules ignore grade. -1 matches only -1; 0 matches any grade <= 0; a positive
            // grade also matches its own rules.
            if (pricetype != "DM")
            {
                if (gradeid == -1)
                {
                    strSql += " and b.gradeid=-1";
                }
                else if (gradeid == 0)
                {
                    strSql += " and b.gradeid<=0";
                }
                else
                {
                    strSql += " and (b.gradeid<=0 or b.gradeid=" + gradeid.ToString() + ") ";
                }

            }
            strSql += " where  '" + DateTime.Today.ToString("yyyy-MM-dd") + "' between a.startdate and a.enddate    ";
            strSql += " and a.gid =" + id.ToString();
            switch (pricetype)
            {
                case "CM":
                case "BM":
                case "VM":
                    // curqty=1 marks an excluded item (see IsExcluded), so only included items are
                    // kept.
                    strSql += " and a.curqty=0";
                    break;
            }
            // Only the first row is returned, so grade only breaks ties between rules with the
            // same adate.
            strSql += " order by b.adate desc,b.gradeid desc ";//优先多内容时，取最新的设定
            Log.Debug("getdm sql:", strSql);
            var ds = DbHelper.Query(strSql);
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                var dLlist = DataHelper.DataTableToList<DmDataInfo>(ds.Tables[0]);
                if (dLlist != null && dLlist.Count > 0)
                {
                    return dLlist[0];
                }
            }
            return null;
        }

        /// <summary>
        /// Only rules whose adate sorts after lasttime as text are returned.
        /// </summary>
        public IList<DmDataInfo> GetModelList(string pricetype, int gradeid, DateTime dmdate, string lasttime="")
        {
            string strSql = "select a.*,b.adate,b.pricetype,b.weekdays,b.roundbit,b.disflag,b.gradeid,b.monthdays,b.pointmultiple,b.trandistype from hnerp_adjustdetail a    ";
            strSql += " inner join hnerp_adjust b on a.adjustid=b.adjustid and b.pricetype='" + Esc(pricetype) + "' and b.adate>'"+Esc(lasttime)+"'";
            var week = (int)dmdate.DayOfWeek + 1;
            switch (pricetype)
            {
                case "DM":
                case "MM":
                    strSql += " and '" + dmdate.ToString("yyyy-MM-dd") + "' between b.startdate and b.enddate    ";                  
                    break;
                case "OM":
                case "QM":
                case "TM":
                case "PM":
                case "CM":
                case "BM":
                case "VM":
                    strSql += " and (substr(b.weekdays," + week.ToString() + ",1)='1' or charindex('" + dmdate.Day.ToString().PadLeft(2, '0') + ",',b.monthdays)>0)";
                    strSql += " and '" + dmdate.ToString("yyyy-MM-dd") + "' between b.startdate and b.enddate    ";                  
                    break;
                case "AM":
                case "MJ":
                    strSql += " and substr(b.weekdays," + week.ToString() + ",1)='1'";
                    strSql += " and '" + dmdate.ToString("yyyy-MM-dd") + "' between b.startdate and b.enddate    ";
                    break;
                // Types not listed are filtered by weekday only, with no check on the header date
                // range.
                default:
                    strSql += " and substr(b.weekdays," + week.ToString() + ",1)='1'";
                    break;
            }
            // A gradeid of -1000 turns off grade filtering.
            if (pricetype != "DM" && gradeid != -1000)
            {
                if (gradeid == -1)
                {
                    strSql += " and b.gradeid=-1";
                }
                else if (gradeid == 0)
                {
                    strSql += " and b.gradeid<=0";
                }
                else
                {
                    strSql += " and (b.gradeid<=0 or b.gradeid=" + gradeid.ToString() + ") ";
                }

            }

            // Keeps the WHERE clause valid so the optional conditions can all begin with "and".
            strSql += " where 1=1 ";

            switch (pricetype)
            {
                case "CM":
                case "BM":
                case "VM":
                    strSql += " and a.curqty=0";
                    break;
            }
            // Unlike Get, grade sorts before adate here.
            strSql += " order by b.gradeid desc,b.adate desc";
            Log.Info("GETDMLIST", "pricetype:" + pricetype + "\r\nsql:\r\n" + strSql);
            var list = new List<DmDataInfo>();
            using (var dr = DbHelper.ExecuteReader(strSql))
            {
                while (dr.Read())
                {
                    list.Add(GetModelByDataReader<DmDataInfo>(dr));
                }
            }
            return list;
        }


        /// <summary>
        /// 判断是否排除
        /// </summary>
        /// <param name="adjustid"></param>
        /// <param name="gid"></param>
        /// <returns></returns>
        public bool IsExcluded(int adjustid,int gid)
        {
            // A detail row with curqty=1 marks this goods as excluded from the adjustment.
            string strSql = "select count(*) from hnerp_adjustdetail  where adjustid=" + adjustid.ToString() + " and gid=" + gid.ToString() + " and curqty=1";
            return DbHelper.GetSingle(strSql).ToInt() > 0;
        }
    }
}
