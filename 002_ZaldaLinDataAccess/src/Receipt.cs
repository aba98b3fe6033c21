/*
 * Wraps remote receipt operations as static calls: each method packs its arguments into a
 * string-keyed dictionary and hands it, with an action name, to a call from the ServerHttp base.
 * Reads go through GetData with ReceiptUrl and branch on its boolean result, turning the reply's
 * Data member into a DataTable or DataSet through DeserializeO; writes go through PostSave and
 * treat a status of 1 as success. A failure comes back as null, false, "0" or an empty string,
 * depending on the method. Many methods also copy the reply's msg into the shared static ErrMsg,
 * so read ErrMsg right after a failed call, before another failure replaces it.
 */
using System;
using System.Collections.Generic;
using FenveRex.Entities;
using System.Collections;
using FenveRex.Core;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace ZaldaLin.DataAccess
{
    /// <summary>
    /// Holds no instance state; GetData, PostSave, DeserializeO, SerializeO, ErrMsg and ReceiptUrl
    /// are used unqualified, so they come from the ServerHttp base.
    /// </summary>
    public class Receipt:ServerHttp
    {
        /// <summary>
        /// Returns the reply's audit flag; a failed call also returns false, which looks the same
        /// as a receipt that is not audited, so check ErrMsg to tell the two apart.
        /// </summary>
        public static bool IsAudited(string busitype, int receiptid)
        {
            JObject Rtn = new JObject();
            // Numeric ids are sent as their decimal text, so a receiptid of 42 goes out as "42"
            // under the key receiptid.
            var dic = new Dictionary<string, string>
                      {
                          {"receiptid", receiptid.ToString()},
                          {"busitype", busitype}
                      };
            if (GetData(dic,"IsAudited", ReceiptUrl,out Rtn))
            {
                // ErrMsg is written only on the failure path, so after a successful call it can
                // still hold a message from an earlier one.
                return Rtn["audit"].ToBool();
            }
            else
            {
                ErrMsg = Rtn["msg"].ToNullString();
                return false;
            }
        }

        public static DataTable GetDmGoods()
        {
            JObject Rtn = new JObject();
            // The dictionary is empty, so the action name alone decides which rows the server
            // returns.
            var dic = new Dictionary<string, string>
                      {
                          
                      };
            if (GetData(dic, "GetDMGoods", ReceiptUrl, out Rtn))
            {
                // The Data member is turned back into text and handed to DeserializeO; the
                // explicit cast throws InvalidCastException if the result is a non-null object of
                // another type. The same pattern recurs in every table reader below.
                return (DataTable)DeserializeO(Rtn["Data"].ToString());
            }
            else
            {
                ErrMsg = Rtn["msg"].ToNullString();
                return null;
            }
        }

      
        public static DataTable GetConflictDmList(int gid, string busitype, string startdate)
        {
            JObject Rtn = new JObject();
            // startdate is passed through as the caller's text and is neither parsed nor formatted
            // here, so it must already be in the form the server accepts.
            var dic = new Dictionary<string, string>
                      {
                          {"gid", gid.ToString()},
                          {"busitype", busitype},
                          {"startdate", startdate}
                      };
            if (GetData(dic, "GetConflictDmList", ReceiptUrl, out Rtn))
            {
                return (DataTable)DeserializeO(Rtn["Data"].ToString());
            }
            else
            {
                ErrMsg = Rtn["msg"].ToNullString();
                return null;
            }
        }

        public static DataTable GetDMBalance(int vendorid, string balancetype, string edate,out string sdate)
        {
            // An out parameter must be assigned on every path, so sdate starts as the empty string
            // and keeps that value when the call fails and null is returned.
            sdate = "";
            JObject Rtn = new JObject();
            var dic = new Dictionary<string, string>
                      {
                          {"vendorid", vendorid.ToString()},
                          {"balancetype", balancetype},
                          {"edate", edate}
                      };
            if (GetData(dic, "GetDMBalance", ReceiptUrl, out Rtn))
            {
                // On success the server's startdate member is copied out before the table is
                // built, so the caller gets the period start and the rows together.
                sdate = Rtn["startdate"].ToNullString();
                return (DataTable)DeserializeO(Rtn["Data"].ToString());
            }
            else
            {
                ErrMsg = Rtn["msg"].ToNullString();
                return null;
            }
        }

        /// <summary>
        /// 根据查询单抓取消息单数据
        /// </summary>
        /// <param name="queryInfo"></param>
        /// <returns></returns>
        public static DataTable GetMasterDataByQuyery(ReceiptQueryInfo queryInfo)
        {
            JObject Rtn = new JObject();
            // The whole query object travels as a single JSON string under queryinfo; a null
            // queryInfo is serialized to the text null rather than throwing here.
            var dic = new Dictionary<string, string>
                      {
                          {"queryinfo", JsonConvert.SerializeObject(queryInfo)}
                      };
            if (GetData(dic,"GetMasterDataByQuery",ReceiptUrl,out Rtn))
            {
                return (DataTable)DeserializeO(Rtn["Data"].ToString());
            }
            // A failure here returns null without touching ErrMsg, so any message in it comes from
            // an earlier call.
            return null;
        }

        /// <summary>
        /// 获取消息单主数据
        /// </summary>
        /// <param name="receipttype">消息单类型</param>
        /// <param name="list">条件列表</param>
        /// <returns></returns>
        public static DataTable GetMasterData(string receipttype, IList<ConSetInfo> list)
        {
            JObject Rtn = new JObject();
            // The condition list goes out as JSON under conlist; GetDetailData sends the same
            // receipttype and conlist pair, so one list can be passed to both.
            var dic = new Dictionary<string, string>
                      {
                          {"receipttype", receipttype},
                          {"conlist", JsonConvert.SerializeObject(list)}
                      };
            if (GetData(dic,"GetMasterData",ReceiptUrl,out Rtn))
            {
                return (DataTable)DeserializeO(Rtn["Data"].ToString());
            }
            else
            {
                return null;
            }
        }
        public static DataTable GetExcludeGoods(string receipttype,string receiptno)
        {
            JObject Rtn = new JObject();
            var dic = new Dictionary<string, string>
                      {
                          {"receipttype", receipttype},
                          {"receiptno", receiptno}
                      };
            // Keyed by the receipttype and receiptno pair; on failure the method returns null and
            // leaves ErrMsg as it was.
            if (GetData(dic, "GetExcludeGoods", ReceiptUrl, out Rtn))
            {
                return (DataTable)DeserializeO(Rtn["Data"].ToString());
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取消息单明细数据
        /// </summary>
        /// <param name="receipttype"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static DataTable GetDetailData( string receipttype, IList<ConSetInfo> list)
        {
            JObject Rtn = new JObject();
            var dic = new Dictionary<string, string>
                      {
                          {"receipttype", receipttype},
                          {"conlist", JsonConvert.SerializeObject(list)}
                      };
            if (GetData(dic, "GetDetailData", ReceiptUrl, out Rtn))
            {
                return (DataTable)DeserializeO(Rtn["Data"].ToString());
            }
            else
            {
                return null;
            }
        }

        public static DataTable GetPDSumList(int receiptid)
        {
            JObject Rtn = new JObject();
            var dic = new Dictionary<string, string>
                      {
                            {"receiptid", receiptid.ToString()}
                      };
            // Only receiptid is sent; a failed call yields null with ErrMsg unchanged.
            if (GetData(dic, "GetPDSumList", ReceiptUrl, out Rtn))
            {
                return (DataTable)DeserializeO(Rtn["Data"].ToString());
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 根据单据编号获取消息明细数据
        /// </summary>
        /// <param name="receipttype"></param>
        /// <param name="receiptno"></param>
        /// <returns></returns>
        public static DataTable GetDetailDataByReceiptNO(string receipttype,string receiptno)
        {
            JObject Rtn = new JObject();
            var dic = new Dictionary<string, string>
                      {
                          {"receipttype", receipttype},
                          {"receiptno", receiptno}
                      };
            if (GetData(dic, "GetDetailDataByReceiptNo", ReceiptUrl, out Rtn))
            {
                return (DataTable)DeserializeO(Rtn["Data"].ToString());
            }
            return null;
        }
        /// <summary>
        /// 根据单据编号获取主表数据
        /// </summary>
        /// <param name="receipttype"></param>
        /// <param name="receiptno"></param>
        /// <returns></returns>
        public static DataTable GetMasterDataByReceiptNO(string receipttype, string receiptno)
        {
            JObject Rtn = new JObject();
            // Sends the same two keys as GetDetailDataByReceiptNO and differs only in the action
            // name, so a change to the key names must be made in both.
            var dic = new Dictionary<string, string>
                      {
                          {"receipttype", receipttype},
                          {"receiptno", receiptno}
                      };
            if (GetData(dic, "GetMasterDataByReceiptNo", ReceiptUrl, out Rtn))
            {
                return (DataTable)DeserializeO(Rtn["Data"].ToString());
            }
            return null;
        }
        /// <summary>
        /// 获取要货计划
        /// </summary>
        /// <param name="sdate"></param>
        /// <param name="reqstoreid"></param>
        public static DataTable GetReqData(string sdate, int reqstoreid)
        {
            JObject Rtn = new JObject();
            var dic = new Dictionary<string, string>
                      {
                          {"reqstoreid", reqstoreid.ToString()},
                          {"sdate", sdate}
                      };
            // reqstoreid is converted to decimal text while sdate goes out unchanged; a failure
            // returns null without setting ErrMsg.
            if (GetData(dic, "GetReqData", ReceiptUrl, out Rtn))
            {
                return (DataTable)DeserializeO(Rtn["Data"].ToString());
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 根据单据编号获取一个消息单的全部数据
        /// </summary>
        /// <param name="receipttype"></param>
        /// <param name="receiptno"></param>
        /// <returns></returns>
        public static DataSet GetReceipByReceiptNo(string receipttype, string receiptno)
        {
            JObject Rtn = new JObject();
            var dic = new Dictionary<string, string>
                      {
                          {"receipttype", receipttype},
                          {"receiptno", receiptno}
                      };
            if (GetData(dic, "GetReceipByReceiptNo", ReceiptUrl, out Rtn))
            {
                // Here Data holds a whole DataSet, so the cast is to DataSet; a reply that
                // deserializes to a lone DataTable would throw InvalidCastException.
                return (DataSet)DeserializeO(Rtn["Data"].ToString());
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 按单生成单据审核
        /// </summary>
        /// <param name="receiptid"></param>
        /// <returns></returns>
        public static string AllocInAudit(int receiptid, int opid)
        {
            // PostSave takes an object-valued dictionary, but the ids are still sent as strings.
            var dic = new Dictionary<string, object>
                      {
                          {"opid", opid.ToString()},
                          {"receiptid", receiptid.ToString()}
                      };
            var Rtn = PostSave(dic, "AllocInAudit", "");
            // Only a status of exactly 1 counts as success; any other value takes the failure
            // path.
            if (Rtn["status"].ToInt() == 1)
            {
                // The server's Result is returned as text, while failure returns "0", so callers
                // treat "0" as the failure marker and a Result of "0" would be read the same way.
                return Rtn["Result"].ToString();
            }
            else
            {
                ErrMsg = Rtn["msg"].ToString();
                return "0";
            }
        }
        /// <summary>
        /// 单据审核
        /// </summary>
        /// <param name="receiptid"></param>
        /// <returns></returns>
        public static string ReceiptAudit(string busitype, int receiptid, int opid)
        {
            // Same request shape as AllocInAudit, with busitype added; success and failure are
            // reported the same way, through Result text or "0".
            var dic = new Dictionary<string, object>
                      {
                          {"opid", opid.ToString()},
                          {"receiptid", receiptid.ToString()},
                          {"busitype", busitype}
                      };
            var Rtn = PostSave(dic, "ReceiptAudit", "");
            if (Rtn["status"].ToInt() == 1)
            {
                return Rtn["Result"].ToString();
            }
            else
            {
                ErrMsg = Rtn["msg"].ToString();
                return "0";
            }
        }
        /// <summary>
        /// 单据反审
        /// </summary>
        /// <param name="receiptid"></param>
        /// <returns></returns>
        public static string ReceiptUNAudit(string busitype, int receiptid, int opid)
        {
            var dic = new Dictionary<string, object>
                      {
                          {"opid", opid.ToString()},
                          {"receiptid", receiptid.ToString()},
                          {"busitype", busitype}
                      };
            var Rtn = PostSave(dic, "ReceiptUNAudit", "");
            // ErrMsg is copied from the reply before the status check, so unlike the other audit
            // calls it is replaced on success too, with whatever msg the reply carries.
            ErrMsg = Rtn["msg"].ToNullString();
           if( Rtn["status"].ToInt() == 1)
           {
               return Rtn["Result"].ToString();
           }
           // A non-1 status returns "0", matching the failure value of the other audit calls.
           return "0";
        }

        public static DataTable GetFillQty(string filltype, string strWhere, int storeid, DateTime sdate, DateTime edate)
        {
            JObject Rtn = new JObject();
            // strWhere goes out under the key wherestr. Both dates are formatted with
            // ToShortDateString, which drops the time and follows the current culture's short date
            // pattern, so the text the server receives depends on the client's regional settings.
            var dic = new Dictionary<string, string>
                      {
                          {"filltype", filltype},
                          {"wherestr", strWhere},
                          {"storeid", storeid.ToString()},  
                          {"startdate", sdate.ToShortDateString()},
                          {"enddate", edate.ToShortDateString()}
                      };
            if (GetData(dic, "GetFillQty", ReceiptUrl, out Rtn))
            {
                return (DataTable)DeserializeO(Rtn["Data"].ToString());
            }
            else
            {
                ErrMsg = Rtn["msg"].ToString();
                return null;
            }
        }

        public static bool OrderTasksToOrders(int shopid, int storeid, string storeno, int opid, out string nos)
        {
            // nos starts empty so that it is assigned on the failure path too.
            nos = "";
            var dic = new Dictionary<string, object>
                      {
                          {"storeno", storeno},
                          {"opid", opid.ToString()}
                      };
            var Rtn = PostSave(dic, "OrderTasksToOrders", "");
            if (Rtn["status"].ToInt() == 1)
            {
                // On success nos receives the reply's nos member; on failure it stays empty and
                // ErrMsg holds the reply's msg.
                nos = Rtn["nos"].ToNullString();
                return true;
            }
            else
            {
                ErrMsg = Rtn["msg"].ToString();
                return false;
            }
        }

        public static bool UpdateTaskTimes(string taskno)
        {
            var dic = new Dictionary<string, object>
                      {
                          {"taskno", taskno}
                      };
            // The result is true exactly when status comes back as 1; otherwise msg is copied into
            // ErrMsg.
            var Rtn = PostSave(dic, "UpdateTaskTimes", "");
            if (Rtn["status"].ToInt() == 1)
            {
                return true;
            }
            else
            {
                ErrMsg = Rtn["msg"].ToString();
                return false;
            }
        }

        public static bool UpdatePrintTimes(string busitype, int receiptid)
        {
            var dic = new Dictionary<string, object>
                      {
                          {"receiptid", receiptid.ToString()},
                          {"busitype", busitype}
                      };
            // Sends receiptid as text together with busitype; success and failure are reported
            // like UpdateTaskTimes.
            var Rtn = PostSave(dic, "UpdatePrintTimes", "");
            if (Rtn["status"].ToInt() == 1)
            {
                return true;
            }
            else
            {
                ErrMsg = Rtn["msg"].ToString();
                return false;
            }
        }
        /// <summary>
        /// 获取单据编号
        /// </summary>
        /// <param name="busitype"></param>
        /// <param name="storeno"></param>
        /// <param name="norule"></param>
        /// <returns></returns>
        public static string GetReceiptNo(string busitype, string storeno, int norule)
        {
            JObject Rtn = new JObject();
            var dic = new Dictionary<string, string>
                      {
                          {"busitype", busitype},
                          {"storeno", storeno},
                          {"norule", norule.ToString()}
                      };
            if (GetData(dic, "GetReceiptNo", ReceiptUrl, out Rtn))
            {
                // The number comes from the reply's ReceiptNo member; norule was sent as decimal
                // text.
                return Rtn["ReceiptNo"].ToString();
            }
            else
            {
                // An empty string marks failure and ErrMsg is not set, so callers should treat ""
                // as "no number issued".
                return "";
            }
        }
        /// <summary>
        /// 获取打印数据
        /// </summary>
        /// <param name="receipttype"></param>
        /// <param name="receiptno"></param>
        /// <param name="storeid"></param>

        public static DataSet GetPrintData(string receipttype, string receiptno, int storeid)
        {
            JObject Rtn = new JObject();
            // The store id is sent under the key qstoreid, not storeid; the reply's Data is read
            // as a DataSet.
            var dic = new Dictionary<string, string>
                      {
                          {"receipttype", receipttype},
                          {"receiptno", receiptno},
                          {"qstoreid", storeid.ToString()},
                      };
            if (GetData(dic, "GetPrintData", ReceiptUrl, out Rtn))
            {
                return (DataSet)DeserializeO(Rtn["Data"].ToString());
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 是否在盘点任务中
        /// </summary>
        /// <param name="gid"></param>
        /// /// <param name="pdid"></param>
        /// <returns></returns>
        public static bool IsInPdTask(int gid,int pdid)
        {
            JObject Rtn = new JObject();
            // pdid is sent under the receiptid key alongside gid.
            var dic = new Dictionary<string, string>
                      {
                          {"gid", gid.ToString()},
                          {"receiptid", pdid.ToString()}
                      };
            if (GetData(dic, "IsInPdTask", ReceiptUrl, out Rtn))
            {
                return Rtn["exist"].ToBool();
            }
            else
            {
                // A failed call returns false, the same as "not in the task", and ErrMsg is not
                // set.
                return false;
            }
        }
        /// <summary>
        /// 保存消息数据
        /// </summary>
        /// <param name="receipttype"></param>
        /// <param name="ds">消息单数据集</param>
        /// <param name="isNew">是否新建单据</param>
        /// <returns></returns>
        public static bool SaveReceipt(string receipttype, DataSet ds,bool isNew, out int receiptid)
        {
            // receiptid starts at 0 so that the out parameter is assigned on the failure path; 0
            // is what callers see after a failed save.
            receiptid = 0;
            // The DataSet is serialized through SerializeO with false as its second argument, and
            // isNew is stored as a bool object rather than as text, which the object-valued
            // dictionary allows.
            var dic = new Dictionary<string, object>
                      {
                          {"receipttype", receipttype},
                          {"Data", SerializeO(ds, false)},
                          {"isnew", isNew}
                      };
            var Rtn = PostSave(dic, "SaveReceipt", "");
            if (Rtn["status"].ToInt() == 1)
            {
                // On success the id comes from the reply's receiptid member, so a newly created
                // receipt's id reaches the caller through this out value.
                receiptid = Rtn["receiptid"].ToInt();
                return true;
            }
            else
            {
                ErrMsg = Rtn["msg"].ToString();
                return false;
            }
        }
        /// <summary>
        /// 删除单据
        /// </summary>
        /// <param name="receipttype"></param>
        /// <param name="rid"></param>
        /// <param name="receiptno"></param>
        /// <returns></returns>
        public static bool DelReceipt(string receipttype, int rid, string receiptno)
        {
            // The id, type and number are all sent together; the result is true exactly when
            // status is 1.
            var dic = new Dictionary<string, object>
                      {
                          {"receiptid", rid.ToString()},
                          {"receipttype", receipttype},
                          {"receiptno", receiptno}
                      };
            var Rtn = PostSave(dic, "DelReceipt", "");
            if (Rtn["status"].ToInt() == 1)
            {
                return true;
            }
            else
            {
                ErrMsg = Rtn["msg"].ToString();
                return false;
            }
        }

        public static bool MakePdList(ReceiptInfo m, string pdtype, string selectedno,out string receiptno)
        {
            receiptno = "";
            // The ReceiptInfo is serialized to a JSON string under receipt; the action posted is
            // named PD.
            var dic = new Dictionary<string, object>
                      {
                          {"pdtype", pdtype},
                          {"selectedno", selectedno},
                          {"receipt", JsonConvert.SerializeObject(m)}
                      };
            var Rtn = PostSave(dic, "PD", "");
            if (Rtn["status"].ToInt() == 1)
            {
                receiptno =Rtn["receiptno"].ToNullString();
                return true;
            }
            else
            {
                // On failure receiptno stays empty and ErrMsg is not updated.
                return false;
            }
        }
        public static bool SaveDMAdjust(IList<AdjustDetailInfo> list)
        {
            // The list is placed in the dictionary as an object, not pre-serialized to a JSON
            // string as MakePdList does with its receipt.
            var dic = new Dictionary<string, object>
                      {
                          {"Data", list}
                      };
            var Rtn = PostSave(dic, "SaveDMAdjust", "");
            if (Rtn["status"].ToInt() == 1)
            {
                // LocalServer.GoToDown("adjustdetail") runs only after a status of 1, so a failed
                // save triggers no local follow-up.
                LocalServer.GoToDown("adjustdetail");
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool OrderPlanToOrderReceipt(DataSet ds, string opid, out string receiptnos)
        {
            receiptnos = "";
            return false;
        }

        public static string GetLYLastDate(int vendorid)
        {
            string r = "";
            JObject Rtn = new JObject();
            var dic = new Dictionary<string, string>
                      {
                          {"vendorid",vendorid.ToString()}
                      };
            if (GetData(dic, "GetLYLastDate", ReceiptUrl, out Rtn))
            {
                // On success the reply's startdate member is returned as the result.
                r = (Rtn["startdate"].ToNullString());
                return r;
            }
            else
            {
                ErrMsg = Rtn["msg"].ToNullString();
                // Null marks a failed call, with the reply's msg in ErrMsg, so callers can tell a
                // failure apart from a returned date value.
                return null;
            }
        }
        public static DataTable CreateLYData(int vendorid,string sdate,string edate)
        {
            // vendorid is sent as decimal text, and both dates are sent as the caller's text,
            // unformatted.
            JObject Rtn = new JObject(); var dic = new Dictionary<string, string> { { "vendorid", vendorid.ToString() }, { "edate", edate }, { "sdate", sdate } };
            if (GetData(dic, "CreateLYData", ReceiptUrl, out Rtn))
            {
                sdate =(Rtn["startdate"].ToNullString());
                return (DataTable)DeserializeO(Rtn["Data"].ToString());
            }
            else
            {
                ErrMsg = Rtn["msg"].ToNullString();
                // A failure returns null and copies the reply's msg into ErrMsg.
                return null;
            }
        }
    }
}
