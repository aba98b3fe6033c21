/*
 * Queries and clears held bills in hnerp_tempretail, where several line rows share one retailno.
 * GetTempRetail_Sum lists one summary row per group, GetTempRetail returns the lines of one bill
 * with goods and saler details, Delete removes a bill's lines, and GetCount counts the distinct
 * bills of a store.
 */
using System;
using System.Linq;
using FenveRex.Entities;
using FenveRex.Core;
using System.Data.SQLite;
using System.Data;

namespace FenveRex.SQLiteDao
{
    public class TempRetailDao : BaseDao
    {
        /// <summary>
        /// 取挂单汇总
        /// </summary>
        /// <param name="storeid"></param>
        /// <param name="posno"></param>
        /// <returns></returns>
        public DataSet GetTempRetail_Sum(int storeid, string posno)
        {
            // Sums amt, qty and disamt and takes the latest inputdate in each group; opname is
            // looked up in hnerp_operator by the row's opid.
            string strSql = "select retailno,posno,sum(amt) amt,sum(qty) qty,(select name from hnerp_operator where opid=hnerp_tempretail.opid) opname,cardid,cardno,sum(disamt) disamt,max(inputdate) inputdate from hnerp_tempretail where   storeid=" + storeid.ToString();
            // A null or empty posno lists the bills of every pos in the store.
            if (!string.IsNullOrEmpty(posno))
            {
                strSql = strSql + " and posno='" + posno.Replace("'", "''") + "'"; //pos编号
            }
            // Because opid, cardid and cardno are grouped too, lines of one retailno with cardid 5
            // and cardid 7 come back as two rows, while lines with amt 5 and amt 7 and equal keys
            // give one row with amt 12.
            strSql += " group by retailno,posno,opid,cardid,cardno";
            strSql += " order by retailno";
            return DbHelper.Query(strSql);
        }

        /// <summary>
        /// 取单据
        /// </summary>
        /// <param name="storeid"></param>
        /// <param name="retailno"></param>
        /// <returns></returns>
        public DataSet GetTempRetail(int storeid,string retailno)
        {
                        string strSql = "select '' inputno, a.*,b.barcode,b.name,b.saleunit,b.spec,b.memberprice,b.ispoints,b.points,b.saleprice,round(a.retailprice * a.qty,2) retailamt,b.isweight,b.brandid,b.vendorid,b.model,b.isdis, c.name salername ";
            // The left joins keep lines whose gid or salerid has no match, with the joined columns
            // null.
            strSql += " from hnerp_tempretail a left join hnerp_goods b on a.gid=b.gid  left join hnerp_operator c on a.salerid=c.opid where  a.storeid=" + storeid + " and a.retailno='" + (retailno ?? "").Replace("'", "''") + "'";
            return DbHelper.Query(strSql);
        }

        public void Delete(int storeid, string retailno)
        {
            string strSql = "delete from hnerp_tempretail where retailno='" + (retailno ?? "").Replace("'", "''") + "'";
            DbHelper.ExecuteSql(strSql);
        }

        public int GetCount(int storeid)
        {
            // Counts bills, not lines: three lines under two retailnos give 2.
            string strSql = "select count(distinct retailno) from hnerp_tempretail where storeid=" + storeid;
            return DbHelper.GetSingle(strSql).ToInt();
        }
    }
}
