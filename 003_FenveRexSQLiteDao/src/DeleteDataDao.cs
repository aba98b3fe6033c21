using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using FenveRex.Core;
using FenveRex.Entities;
using FenveRex.Entities.Members;

namespace FenveRex.SQLiteDao
{
    /// <summary>
    /// Records server-pushed deletions in hnerp_deletedata and removes the matching rows from the
    /// local synced tables.
    /// </summary>
    public class DeleteDataDao : BaseDao
    {

        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="m">数据模型</param>
        /// <returns>操作状态</returns>
        public bool Add(DeleteDataInfo m)
        {
            // An id of 0 means none was given; the next id is one above the largest logged id, so
            // when GetMaxTime returns 0 the new id is 1.
            if (m.id == 0)
            {
                m.id = GetMaxTime("") + 1;
            }
            string strSql = "insert into hnerp_deletedata(id,shopid,opid,tname,keyid,remark,keyname,deldate,deltime) ";
            strSql += " values (" + m.id + "," + m.shopid + "," + m.opid + ",'" + Esc(m.tname) + "'," + m.keyid
                      + ",'" + Esc(m.remark) + "','" + Esc(m.keyname) + "','" + Esc(m.deltime) + "','" + Esc(m.deltime) + "')";
            return DbHelper.ExecuteSql(strSql) > 0;
        }

        /// <summary>
        /// tname is not used; this returns the largest id in the deletion log, or 0 when the query
        /// yields null.
        /// </summary>
        public override int GetMaxTime(string tname)
        {
            string sql = "select max(id) from hnerp_deletedata";
            object obj = DbHelper.GetSingle(sql);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return obj.ToInt();
            }
        }

        /// <summary>
        /// 获取数据的删除sql
        /// </summary>
        /// <param name="tname"></param>
        /// <param name="keyid"></param>
        /// <returns></returns>
        private static string GetDelSql(string tname, int keyid)
        {
            // Maps each synced table to its key column, matched case-insensitively. Any other
            // table yields an empty string instead of a delete statement.
            string keyname = "id";
            string sql;
            switch (tname.ToLower())
            {
                case "hnerp_goods":
                    keyname = "gid";
                    break;
                case "hnerp_category":
                    keyname = "catid";
                    break;
                case "hnerp_vendor":
                    keyname = "vendorid";
                    break;
                case "hnerp_cust":
                    keyname = "custid";
                    break;
                case "hnerp_area":
                    keyname = "codeid";
                    break;
                case "hnerp_dept":
                    keyname = "deptid";
                    break;
                case "hnerp_operator":
                    keyname = "opid";
                    break;
                case "hnerp_brand":
                    keyname = "brandid";
                    break;
                case "hnerp_barcodes":
                    keyname = "barid";
                    break;
                case "hnerp_stores":
                    keyname = "storeid";
                    break;
                case "hnerp_retailpaymode":
                    keyname = "payid";
                    break;
                case "hnerp_rights":
                    keyname = "opid";
                    break;
                case "aspnet_membergrades":
                    keyname = "gradeid";
                    break;
                case "hnerp_exps":
                    keyname = "expid";
                    break;
                case "aspnet_members":
                    keyname = "userid";
                    break;
                default:
                    return "";
            }
            sql = "delete from " + tname + " where " + keyname + "=" + keyid;
            return sql;
        }

        /// <summary>
        /// True when this table and key pair is already in the deletion log.
        /// </summary>
        private bool isExist(string tname, int keyid)
        {
            int count = DbHelper.GetSingle("select count(*) from hnerp_deletedata where keyid=" + keyid + " and tname='" + Esc(tname) + "'").ToInt();
            return count > 0;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a SQL string literal; null becomes an
        /// empty string.
        /// </summary>
        private static string Esc(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }


        /// <summary>
        /// 增加删除数据日志
        /// </summary>
        /// <param name="delList"></param>
        /// <param name="m"></param>
        /// <param name="maxtime"></param>
        public void DelData(IList<DeleteDataInfo> delList, DownTableInfo m, long maxtime)
        {
            // Logs each deletion, runs all deletes in one transaction, and only then advances the
            // table's download mark. A null or empty list does nothing and leaves the mark as it
            // is.
            var sql = new List<string>();
            var logged = new List<DeleteDataInfo>();
            //需要删除记录数不为0时
            if (delList != null && delList.Count > 0)
            {
                try
                {
                    // Checked once before the loop. If the log table is missing, rows are still
                    // deleted but nothing is logged.
                    bool HaveDelDataTable = new BaseDao().TableExist("hnerp_deletedata");
                    foreach (var info in delList)
                    {
                        // A pair that is already logged is skipped entirely, so it is neither
                        // logged nor deleted again.
                        if (HaveDelDataTable && (isExist(info.tname, info.keyid)
                            || logged.Any(x => x.tname == info.tname && x.keyid == info.keyid))) continue;
                        // Add writes this one value into both deldate and deltime.
                        info.deltime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        //取得对应表的编码名称
                        switch (info.tname)
                        {
                            // The readable code is read here, before the delete runs, because the
                            // row is gone afterwards. Weighed goods also append their barcode,
                            // giving "goodsno,barcode".
                            case "hnerp_goods":
                                {
                                    GoodsInfo goods = new GoodsDao().Get<GoodsInfo>(info.keyid);
                                    if (goods != null)
                                    {
                                        info.remark = goods.goodsno;
                                        if (goods.isweight.ToInt() > 0)
                                        {
                                            info.remark += "," + goods.barcode;
                                        }
                                    }
                                }
                                break;
                            case "aspnet_members":
                                {
                                    var mem = new MemberDao().Get<MemberInfo>(info.keyid);
                                    if (mem != null)
                                    {
                                        info.remark = mem.cardno;
                                    }
                                }
                                break;
                            case "hnerp_category":
                                {
                                    CatInfo cat = new CategoryDao().Get<CatInfo>(info.keyid);
                                    if (cat != null)
                                    {
                                        info.remark = cat.catno;
                                    }
                                }
                                break;
                            case "hnerp_operator":
                                {
                                    OperatorInfo model = new OperatorDao().Get<OperatorInfo>(info.keyid);
                                    if (model != null)
                                    {
                                        info.remark = model.operatorno;
                                    }
                                }
                                break;
                            case "hnerp_retailpaymode":
                                {
                                    RetailPayModeInfo model = new BaseDao().Get<RetailPayModeInfo >(info.keyid);
                                    if (model != null)
                                    {
                                        info.remark = model.paymode;
                                    }
                                }
                                break;
                            // A barcode row is described by the goods number of the goods it
                            // belongs to.
                            case "hnerp_barcodes":
                                {
                                    BarcodeInfo barcode = new BaseDao().Get<BarcodeInfo>(info.keyid);
                                    if (barcode != null)
                                    {
                                        GoodsInfo model = new GoodsDao().Get<GoodsInfo>(barcode.gid);
                                        if (model != null)
                                        {
                                            info.remark = model.goodsno;
                                        }
                                    }
                                }
                                break;
                            case "aspnet_membergrades":
                                {
                                    // Grades are not looked up; the key itself is stored as the
                                    // remark.
                                    info.remark = info.keyid.ToString();
                                }
                                break;

                        }
                        //插入删除日志表
                        if (HaveDelDataTable)
                        {
                            // Logged only after the deletes below have succeeded.
                            logged.Add(info);
                        }
                        //根据日志进行在线对应表数据的删除
                        sql.Add(GetDelSql(info.tname, info.keyid));
                        if (info.tname == "hnerp_goods")
                        {
                            // Deleting goods also removes every barcode with that gid.
                            sql.Add("delete from hnerp_barcodes where gid=" + info.keyid);
                        }
                    }


                    // If the transaction throws, the download mark below is not advanced, and the
                    // outer catch logs the error.
                    DbHelper.ExecuteSqlTran(sql);
                    foreach (var info in logged)
                    {
                        // A failed log insert is only written to the error log; the row is
                        // still deleted.
                        try
                        {
                            Add(info);
                        }
                        catch (Exception ex)
                        {
                            Log.Error("deldata", ex.Message + ex.StackTrace);
                        }
                    }
                    // A maxtime of 0 or less leaves the mark unchanged.
                    if (maxtime > 0)
                    {
                        // The caller's DownTableInfo is updated in memory as well as in
                        // hnerp_downtables.
                        m.maxtime = maxtime;
                        new DownTablesDao().UpdateMaxtime(m.tname, maxtime);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("DelData", ex.Message + ex.StackTrace);
                }
            }
        }
    }
}
