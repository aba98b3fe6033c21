using System;
using System.Collections.Generic;
using System.Linq;
using FenveRex.Entities;
using FenveRex.Core;
using FenveRex.Entities.Members;
namespace FenveRex.SQLiteDao
{
    /// <summary>
	/// 数据:HNERP_deletedata
	/// </summary>
	public class DeleteDataDao : BaseDao
    {
        #region 数据访问工具方法集合

        /// <summary>
        /// 获取删除表最大ID
        /// </summary>
        /// <param name="tname"></param>
        /// <returns></returns>
        public override int GetMaxTime(string tname)
        {
            // The tname argument is not used; this returns the highest id in the delete log, or 0
            // when GetSingle returns null.
            const string sql = "select max(id) from hnerp_deletedata";
            var obj = DbHelper.GetSingle(sql);

            return obj == null ? 0 : ObjectExtends.ToInt(obj); ;
        }
        #endregion

        #region 增、删、改
        public bool Add(DeleteDataInfo m)
        {
            if (m.id == 0)
            {            
                // A caller that leaves id at 0 gets the next id after the current maximum, e.g.
                // max 41 gives 42.
                int newUid = GetMaxTime("") + 1;
                m.id = newUid;
            }
            var sql = "insert into hnerp_deletedata(id,shopid,opid,tname,keyid,remark,keyname,deldate,deltime) ";           
            // Both deldate and deltime take m.deltime, which DelData sets just before calling Add.
            sql += " values (" + m.id + "," +  m.shopid + "," + m.opid + ",'" + SqlText.Escape(m.tname) + "'," + m.keyid + ",'" + SqlText.Escape(m.remark) + "','" + SqlText.Escape(m.keyname) + "','" + m.deltime + "','" + m.deltime +"')";
            return DbHelper.ExecuteSql(sql) > 0;
        }
        #endregion

        static string GetDelSql(string tname,int keyid)
        {
            string keyfield="id";//主键
            // The table name is matched case-insensitively but is written into the statement
            // exactly as given.
            switch (tname.ToLower())
            {
                case "hnerp_goods": keyfield = "gid"; break;
                case "hnerp_category": keyfield = "catid"; break;
                case "hnerp_vendor": keyfield = "vendorid"; break;
                case "hnerp_cust": keyfield = "custid"; break;
                case "hnerp_area": keyfield = "codeid"; break;
                case "hnerp_dept": keyfield = "deptid"; break;
                case "hnerp_operator": keyfield = "opid"; break;
                case "hnerp_brand": keyfield = "brandid"; break;
                case "hnerp_barcodes": keyfield = "barid"; break;
                case "hnerp_stores": keyfield = "storeid"; break;
                case "hnerp_retailpaymode": keyfield = "payid"; break;
                // Rights rows are keyed by operator, so this removes every rights row of that
                // operator.
                case "hnerp_rights": keyfield = "opid"; break;
                case "aspnet_membergrades": keyfield = "gradeid"; break;
                case "hnerp_exps": keyfield = "expid"; break;
                case "aspnet_members": keyfield = "userid"; break;
                // An unlisted table gives an empty string instead of a delete statement.
                default: return "";
            }
            return "delete from " + tname + " where " + keyfield + "=" + keyid.ToString();
        }

        /// <summary>
        /// A table and key pair that is already in the delete log counts as already applied.
        /// </summary>
        bool isExist(string tname, int keyid)
        {
            string sql = string.Format("select count(*) from hnerp_deletedata where keyid={0} and tname='{1}'", keyid, SqlText.Escape(tname));
            return ObjectExtends.ToInt(DbHelper.GetSingle(sql)) > 0;
 
        }

        /// <summary>
        /// 删除指定数据并记录删除日志
        /// </summary>
        /// <param name="delList"></param>
        public void DelData(IList<DeleteDataInfo> delList,DownTableInfo m,long maxtime)
        { 
            // A null or empty list does nothing, and the sync mark is not moved.
            var sql = new List<string>();
            var logList = new List<DeleteDataInfo>();
            if (delList != null && delList.Count > 0)
            {
                try
                {
                    // This is checked once per batch; log rows are only written when the log table
                    // exists.
                    var isExeist = new BaseDao().TableExist("hnerp_deletedata");
                    foreach (var o in delList)
                    {
                        // Already logged entries are neither deleted again nor logged twice.
                        if (isExeist && (isExist(o.tname, o.keyid)
                            || logList.Any(x => x.tname == o.tname && x.keyid == o.keyid)))
                            continue;
                        o.deltime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        // The remark keeps the business number of the row, such as goods no or
                        // card no. It must be read here because the batch at the end removes the
                        // row.
                        switch (o.tname)
                        {
                            case "hnerp_goods":
                                var gm = new GoodsDao().Get<GoodsInfo>(o.keyid);
                                if (gm != null)
                                {
                                    o.remark = gm.goodsno;
                                    // Weighed goods also keep their barcode, giving
                                    // "goodsno,barcode".
                                    if (ObjectExtends.ToInt(gm.isweight) > 0)
                                    {
                                        o.remark += "," + gm.barcode;
                                    } 
                                }
                                break;
                            case "aspnet_members":
                                var mm = new MemberDao().Get<MemberInfo>(o.keyid);
                                if (mm != null)
                                {
                                    o.remark = mm.cardno;
                                }
                                break;
                            case "hnerp_category":
                                    var cm = new CategoryDao().Get<CatInfo>(o.keyid);
                                    if (cm != null)
                                    {
                                        o.remark = cm.catno;
                                    }
                                    break;
                            case "hnerp_operator":
                                    var opmodel = new OperatorDao().Get<OperatorInfo>(o.keyid);
                                    if (opmodel != null)
                                    {
                                        o.remark = opmodel.operatorno;
                                    }
                                    break;
                            case "hnerp_retailpaymode":
                                var rpmodel = new BaseDao().Get<RetailPayModeInfo>(o.keyid);
                                if (rpmodel != null)
                                {
                                    o.remark = rpmodel.paymode;
                                }
                                break;
                            // A barcode is recorded by the goods number of its owning goods.
                            case "hnerp_barcodes":
                                var bmodel = new BaseDao().Get<BarcodeInfo>(o.keyid);
                                if(bmodel!=null)
                                {
                                    var gmodel = new GoodsDao().Get<GoodsInfo>(bmodel.gid);
                                    if (gmodel != null)
                                    {
                                        o.remark = gmodel.goodsno;
                                    }
                                }
                                break;
                            case "aspnet_membergrades":
                                o.remark = o.keyid.ToString();
                                break;
                        }
                        // The log row is inserted on its own, only after the delete transaction
                        // has committed.
                        if (isExeist)
                        {
                            logList.Add(o);
                        }
                        sql.Add(GetDelSql(o.tname,o.keyid));
                        #region 删除货品时，删除其条码
                        // The barcodes of a deleted goods item are removed in the same
                        // transaction.
                        if (o.tname == "hnerp_goods")
                        {
                            sql.Add("delete from hnerp_barcodes where gid=" + o.keyid);
                        }
                        #endregion
                    }
                    // All deletes commit together. An exception jumps to the catch, so the sync
                    // mark below only moves after a successful commit.
                    DbHelper.ExecuteSqlTran(sql);
                    foreach (var o in logList)
                    {
                        try
                        {
                            Add(o);
                        }
                        catch (Exception ex)
                        {
                            // A failed log insert does not undo the delete of this row.
                            Log.Error("deldata", ex.Message + ex.StackTrace);
                        }
                    }
                    // A maxtime of 0 or less leaves the sync mark unchanged.
                    if (maxtime > 0)
                    {
                        m.maxtime = maxtime;
                        new DownTablesDao().UpdateMaxtime(m.tname, maxtime);
                    }
                }
                catch (Exception ex)
                {
                    // Errors are only logged, so the caller cannot tell that the batch failed.
                    Log.Error("DelData", ex.Message+ex.StackTrace);
                }
            }
        }
    }
}
