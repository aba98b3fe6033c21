using System;
using System.Collections.Generic;
using FenveRex.Entities;
using FenveRex.Core;
using System.Data;
using System.Data.SQLite;
namespace FenveRex.SQLiteDao
{
    /// <summary>
	/// 数据:DMDate
	/// </summary>
	public class DMDataDao : BaseDao
    {
        public IList<DmDataInfo> GetDzm(string bar, int gradeid,DateTime dmdate)
        { 
            string sql = "select a.*,b.adate,b.pricetype,b.weekdays,b.roundbit,b.disflag,b.gradeid,b.monthdays,b.pointmultiple  from hnerp_adjustdetail a    ";
            // DZM schemes are matched by the barcode stored in the detail remark.
            sql += " inner join hnerp_adjust b on a.adjustid=b.adjustid and b.pricetype='DZM' and a.remark='"+SqlText.Escape(bar)+"'";
            // DayOfWeek counts Sunday as 0, so adding 1 gives a 1-based substr position. Sunday
            // reads character 1 of weekdays and Wednesday reads character 4.
            var weekday=(int)dmdate.DayOfWeek+1;
            sql += " and substr(b.weekdays,"+weekday.ToString()+",1)='1'";
            //批发处理
            if (gradeid == -1)//全批
            {
                // With -1, only wholesale-all schemes match. With 0, only schemes with grade 0 or
                // below match. A positive grade matches the general schemes plus that grade.
                sql += " and b.gradeid=-1";
            }
            else if (gradeid == 0)//排除批级的方案
            {
                sql += " and b.gradeid<=0";
            }
            else //指定的等级或任意级
            {
                sql += " and (b.gradeid<=0 or b.gradeid=" + gradeid.ToString() + ") ";
            }
            // The date is compared as yyyy-MM-dd text, inclusive at both ends, so startdate and
            // enddate must be stored in the same format.
            sql += " where  '" + dmdate.ToString("yyyy-MM-dd")+"' between a.startdate and a.enddate    ";
        
            // Grade-specific schemes come first, then the newest adate.
            sql += " order by b.gradeid desc,b.adate desc";

            var lst = new List<DmDataInfo>();
            using (IDataReader dr = DbHelper.ExecuteReader(sql))
            {
                while (dr.Read())
                {
                    lst.Add(GetModelByDataReader<DmDataInfo>(dr));
                }
            }
            return lst;
        }
        public override void BatchUpdate<T>(IList<T> list)
        {
            var lst = new List<SQLiteCommand>();
            // The table is emptied and refilled in one transaction. An empty list leaves dmdata
            // empty.
            var cmdtruncate = new SQLiteCommand("delete from dmdata");
            lst.Add(cmdtruncate);
            foreach(var o in list)
            {
                lst.Add( GetInsertCmd(o));
            }
            DbHelper.ExecuteSqlTran(lst);
               
        }
        /// <summary>
        /// 得到指定商品当天可用的促销方案
        /// </summary>
        /// <param name="pricetype"></param>
        /// <param name="id"></param>
        /// <param name="gradeid"></param>
        /// <returns></returns>
        public DmDataInfo Get(string pricetype,int id, int gradeid)
        { 
            string sql = "select a.*,b.adate,b.pricetype,b.weekdays,b.roundbit,b.disflag,b.gradeid,b.monthdays,b.pointmultiple,b.trandistype  from hnerp_adjustdetail a    ";
            sql += " inner join hnerp_adjust b on a.adjustid=b.adjustid and b.pricetype='"+SqlText.Escape(pricetype)+"' ";
            var weekday=(int)DateTime.Today.DayOfWeek+1;
            //促销,均价，特价 可指定多个具体的日
            if (pricetype == "CM" || pricetype == "BM" || pricetype == "VM")
            {
                // For CM, BM and VM a scheme also applies on any day of the month listed in
                // monthdays as two digits followed by a comma, e.g. the 5th matches "05,".
                sql += "and (substr(b.weekdays," + weekday.ToString() + ",1)='1' or charindex('"+ DateTime.Today.Day.ToString().PadLeft(2,'0')+ ",',b.monthdays)>0)";
            }
            else if (pricetype != "DM" && pricetype != "MM")
            {
                sql += " and substr(b.weekdays," + weekday.ToString() + ",1)='1'";
            }

            // DM schemes ignore the customer grade.
            if (pricetype != "DM")
            {//批发处理
                if (gradeid == -1)//全批
                {
                    sql += " and b.gradeid=-1";
                }
                else if (gradeid == 0)//排除批级的方案
                {
                    sql += " and b.gradeid<=0";
                }
                else //指定的等级或任意级
                {
                    sql += " and (b.gradeid<=0 or b.gradeid=" + gradeid.ToString() + ") ";
                }
            }
            sql += " where  '" + DateTime.Today.ToString("yyyy-MM-dd") + "' between a.startdate and a.enddate    ";
            sql += " and a.gid =" + id.ToString();
            //排除商品
            if (pricetype == "CM" || pricetype == "BM" || pricetype == "VM" )
            {
                // Rows with curqty 1 mark excluded goods (see IsExcluded) and must not be returned
                // as the scheme.
                sql += " and a.curqty=0";
            }
            sql += " order by b.gradeid desc,b.adate desc";
            Log.Debug("getdm sql:",sql);
            DataSet ds=DbHelper.Query(sql);
            // Only the first row is returned, the one with the highest gradeid and then the latest
            // adate. The result is null when nothing matches.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                var lst=DataHelper.DataTableToList<DmDataInfo>(ds.Tables[0]);
                if(lst!=null&&lst.Count>0)
                    return lst[0];
            }
            return null;
        }

        /// <summary>
        /// 指定日期的折扣方案列表
        /// </summary>
        /// <returns></returns>
        public IList<DmDataInfo> GetModelList(string pricetype, int gradeid, DateTime dmdate)
        {
            string sql = "select a.*,b.adate,b.pricetype,b.weekdays,b.roundbit,b.disflag,b.gradeid,b.monthdays,b.pointmultiple,b.trandistype from hnerp_adjustdetail a    ";
            sql += " inner join hnerp_adjust b on a.adjustid=b.adjustid and b.pricetype='" + SqlText.Escape(pricetype) + "' ";
            var weekday = (int)dmdate.DayOfWeek + 1;
            //促销,均价，特价 可指定多个具体的日
            if (pricetype == "CM" || pricetype == "BM" || pricetype == "VM")
            {
                sql += "and (substr(b.weekdays," + weekday.ToString() + ",1)='1' or charindex('" + dmdate.Day.ToString().PadLeft(2, '0') + ",',b.monthdays)>0)";
            }
            else if (pricetype != "DM" && pricetype != "MM")
            {
                sql += " and substr(b.weekdays," + weekday.ToString() + ",1)='1'";
            }

            // A gradeid of -1000 skips the grade filter.
            if (pricetype != "DM" && gradeid != -1000)
            {//批发处理   -1000-不限等级
                if (gradeid == -1)//全批
                {
                    sql += " and b.gradeid=-1";
                }
                else if (gradeid == 0)//排除批级的方案
                {
                    sql += " and b.gradeid<=0";
                }
                else //指定的等级或任意级
                {
                    sql += " and (b.gradeid<=0 or b.gradeid=" + gradeid.ToString() + ") ";
                }
            }
            sql += " where  '" + dmdate.ToString("yyyy-MM-dd") + "' between a.startdate and a.enddate    ";
            if (pricetype == "CM" || pricetype == "BM" || pricetype == "VM")
            {
                sql += " and a.curqty=0";
            }
            sql += " order by b.gradeid desc,b.adate desc";
            Log.Info("GETDMLIST", "pricetype:" + pricetype + "\r\nsql:\r\n" + sql);
            var lst = new List<DmDataInfo>();
            using (IDataReader dr = DbHelper.ExecuteReader(sql))
            {
                while (dr.Read())
                {
                    lst.Add(GetModelByDataReader<DmDataInfo>(dr));
                }
            }
            return lst;

        }

        /// <summary>
        /// Returns true when the goods has a curqty=1 row in that scheme.
        /// </summary>
        public bool IsExcluded(int adjustid,  int gid)
        {
            string sql = "select count(*) from hnerp_adjustdetail  where adjustid=" + adjustid.ToString() + " and gid="+gid.ToString();
            sql += " and curqty=1"; 
            return ObjectExtends.ToInt(DbHelper.GetSingle(sql)) > 0;
        }
    }
}
