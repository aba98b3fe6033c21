/*
 * Reads and clears held retail tickets in hnerp_tempretail, where each ticket is the set of lines
 * sharing a retailno.
 */
using System;
using System.Data;
using System.Data.SQLite;
using FenveRex.Core;

namespace FenveRex.SQLiteDao
{
    /// <summary>
    /// 数据访问类:TempRetailDao
    /// </summary>
    public class TempRetailDao:BaseDao
    {
        /// <summary>
        /// 得到销售合计
        /// </summary>
        /// <param name="storeid"></param>
        /// <param name="posno"></param>
        /// <returns></returns>
        public DataSet GetTempRetail_Sum(int storeid, string posno)
        {
            // One row per ticket, grouped also by posno, opid, cardid and cardno: amt, qty and
            // disamt are summed and inputdate takes the latest, e.g. lines of amt 5 and 7 give amt
            // 12. The operator name comes from a subquery on the grouped opid.
            string strSql = "select retailno,posno,sum(amt) amt,sum(qty) qty,(select name from hnerp_operator where opid=hnerp_tempretail.opid) opname,cardid,cardno,sum(disamt) disamt,max(inputdate) inputdate from hnerp_tempretail where   storeid=" + storeid.ToString();
            // Without a posno every till in the store is listed; with one, its quotes are doubled
            // before it goes into the literal.
            if (!string.IsNullOrEmpty(posno))
            {
                strSql += " and posno='"+posno.Replace("'", "''")+"'";
            }
            strSql += " group by retailno,posno,opid,cardid,cardno";
            strSql += " order by retailno";
            return DbHelper.Query(strSql);
        }

        /// <summary>
        /// 得到临时零售记录
        /// </summary>        
        /// <param name="storeid"></param>
        /// <param name="retailno"></param>
        /// <returns></returns>
        public DataSet GetTempRetail(int storeid, string retailno)
        {
            string strSql = "select '' inputno, a.*,b.barcode,b.name,b.saleunit,b.spec,b.memberprice,b.ispoints,b.points,b.saleprice,round(a.retailprice * a.qty,2) retailamt,b.isweight,b.brandid,b.vendorid,b.model,b.isdis, c.name salername ";
            // Left joins keep lines whose goods or saler row is missing, with nulls in those
            // columns.
            strSql += " from hnerp_tempretail a left join hnerp_goods b on a.gid=b.gid  left join hnerp_operator c on a.salerid=c.opid where  a.storeid=" + storeid + " and a.retailno='" + (retailno ?? "").Replace("'", "''") + "'";
            return DbHelper.Query(strSql);
        }

        //删除临时销售单
        public void Delete(int storeid,string retailno)
        {
            string strSql = "delete from hnerp_tempretail where retailno=@retailno";
            DbHelper.ExecuteSql(strSql, new SQLiteParameter[] { new SQLiteParameter("@retailno", retailno ?? "") });
        }

        /// <summary>
        /// 得到零售临时单记录数
        /// </summary>
        /// <param name="storeid"></param>
        /// <returns></returns>
        public int GetCount(int storeid)
        {
            // Counts tickets, not lines: five lines across two retailno values give 2.
            return DbHelper.GetSingle("select count(distinct retailno) from hnerp_tempretail where storeid=" + storeid).ToInt();
        }
    }
}
