/*
 * Reads retail lines joined with their goods data.
 */
using System.Data;
using FenveRex.Core;

namespace FenveRex.SQLiteDao
{
    /// <summary>
    /// 数据访问类:RetailDao
    /// </summary>
    public class RetailDao:BaseDao
    {
        /// <summary>
        /// 得到零售明细
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetRetailData(string strWhere)
        {
            // Lines without a matching goods row drop out of the inner join; retailamt is price
            // times qty rounded to two places, e.g. 2.5 x 1.333 = 3.3325 gives 3.33.
            string strSql = "select '' inputno, a.*,b.barcode,b.name,b.saleunit,b.spec,b.memberprice,b.ispoints,b.points,b.saleprice,round(a.retailprice * a.qty,2) retailamt,b.isweight,b.brandid,b.vendorid,b.model,b.isdis,(select name from hnerp_operator where opid=a.salerid) salername ";
            strSql += " from hnerp_retail a,hnerp_goods b where a.gid=b.gid";
            // An empty strWhere returns every joined line; otherwise it is appended as raw SQL.
            if (strWhere.Length > 0)
            {
                strSql = strSql + " and " + strWhere;
            }
            return DbHelper.Query(strSql);
        }
    }
}
