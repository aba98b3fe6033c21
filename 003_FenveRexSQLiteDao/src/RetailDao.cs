/*
 * Returns retail lines from hnerp_retail joined to their goods rows. Each line gets an empty
 * inputno column, a retailamt computed as retailprice times qty rounded to two places, and the
 * saler's name looked up from hnerp_operator.
 */
using System.Linq;
using FenveRex.Entities;
using FenveRex.Core;
using System.Data.SQLite;
using System.Data;

namespace FenveRex.SQLiteDao
{
    public class RetailDao:BaseDao
   {
        public DataSet GetRetailData(string strWhere)
        {
            // For example, retailprice 3.333 and qty 3 give round(9.999, 2), which is 10.0.
            string strSql = "select '' inputno, a.*,b.barcode,b.name,b.saleunit,b.spec,b.memberprice,b.ispoints,b.points,b.saleprice,round(a.retailprice * a.qty,2) retailamt,b.isweight,b.brandid,b.vendorid,b.model,b.isdis,(select name from hnerp_operator where opid=a.salerid) salername ";
            // The comma join keeps only lines whose gid exists in hnerp_goods.
            strSql += " from hnerp_retail a,hnerp_goods b where a.gid=b.gid";
            // strWhere must not be null; an empty string adds no filter, and any other text is
            // appended as written after AND.
            if (strWhere.Length > 0)
            {
                strSql += " and " + strWhere;                
            }
            return DbHelper.Query(strSql);
        }
    }
}
