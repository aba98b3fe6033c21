/*
 * Exposes member-card operations as static calls against a remote card service. Most methods pack
 * their arguments into a dictionary and call the inherited PostSave_Card or GetData_Card helper
 * with an action name and a URL (CardPostUrl, CardUrl, SaveUrl or one built from CardHost), then
 * read the JObject reply. Writes usually count as successful when the reply's "status" converts to
 * 1. On failure, the reply's "msg" is copied into the shared static ErrMsg, which callers read
 * after a false return. After certain successful writes, LocalServer.GoToDown or
 * LocalServer.Delete is called so the local side follows the server change.
 */
using ZaldaLin.DataAccess;
using FenveRex.Core;
using FenveRex.Entities;
using FenveRex.Entities.Members;
using FenveRex.Entities.Promotions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ZaldaLin.DataAccess
{
    /// <summary>
    /// Holds no state of its own: it relies on the inherited ErrMsg, mShop, mCardShop and URL
    /// members, so a later failing call overwrites the ErrMsg left by an earlier one.
    /// </summary>
    public class MemCard : ServerHttp
    {
        //积分兑换商品
        public static bool PointsToGoods(Newtonsoft.Json.Linq.JObject jdata)
        {
            // The whole JObject is turned back into one JSON string and sent as the single "Data"
            // entry.
            var dic = new Dictionary<string, object>();
            dic.Add("Data", JsonConvert.SerializeObject(jdata));
            JObject j = PostSave_Card(dic, "PointsToGoods", CardPostUrl);
            if (ObjectExtends.ToInt(j["status"]) == 1)
            {
                // LocalServer.GoToDown("memcard") is called only after the server reports status
                // 1, so a rejected exchange leaves the local side alone.
                LocalServer.GoToDown("memcard");
                return true;
            }
            else
            {
                ErrMsg = j["msg"].ToString();
                return false;
            }
        }

        /// <summary>
        /// 批量保存
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool SaveCard_Batch(DataTable dt)
        {
            var dic = new Dictionary<string, object>();
            // The whole table travels in one "Data" entry, unlike Save, which sends just one row.
            dic.Add("Data", SerializeO(dt, false));

            JObject j = PostSave_Card(dic, "SaveCard_Batch", CardPostUrl);
            if (ObjectExtends.ToInt(j["status"]) == 1)
            {
                LocalServer.GoToDown("memcard");
                return true;
            }
            else
            {
                ErrMsg = j["msg"].ToString();
                return false;
            }
        }
        /// <summary>
        /// Sends one row of dt as a single JSON object under the given infotype. It stamps "mdate"
        /// and "shopid" on that row first, and returns the server's new id through the out
        /// parameter.
        /// </summary>
        public static bool Save(string infotype, DataTable dt, int row, out int id)
        {

            // The timestamp is written into the caller's own table, so it remains in dt whether or
            // not the save succeeds.
            if (dt.Columns.Contains("mdate"))
            {
                dt.Rows[row]["mdate"] = DateTime.Now;
            }


            // The card shop overrides the current shop when one is set. For example, with
            // mShop.shopid 3 and mCardShop.shopid 7, the row gets shopid 7.
            int shopid = mShop.shopid;
            if (mCardShop != null)
            {
                shopid = mCardShop.shopid;
            }
            if (dt.Columns.Contains("shopid"))
            {
                dt.Rows[row]["shopid"] = shopid;
            }
            id = 0;
            var dic = new Dictionary<string, object>();
            dic.Add("infotype", infotype);
            string s = "";


            // Clone copies only the schema, so copying the ItemArray into a fresh row yields a
            // one-row table holding just the chosen row; AcceptChanges marks that row unchanged
            // before serializing.
            DataTable dt2 = dt.Clone();
            DataRow dr = dt2.NewRow();
            dr.ItemArray = dt.Rows[row].ItemArray;
            dt2.Rows.Add(dr);
            dt2.AcceptChanges();
            s = Newtonsoft.Json.JsonConvert.SerializeObject(dt2);
            // Json.NET writes a DataTable as an array, so stripping the first and last characters
            // leaves the lone object: [{"id":5}] becomes {"id":5}. This only gives one object
            // because dt2 holds exactly one row.
            s = s.Substring(1, s.Length - 2);
            dic.Add("Data", s);


            string posturl = SaveUrl;
            // The post goes to the savehandler endpoint under CardHost with the action
            // "infomodel".
            posturl = CardHost + "/api/savehandler.ashx";

            JObject j = PostSave_Card(dic, "infomodel", posturl);
            id = 0;
            if (ObjectExtends.ToInt(j["status"]) == 1)
            {
                // Stays 0 on failure; on success it is whatever the reply's "id" converts to.
                id = ObjectExtends.ToInt(j["id"]);
                // The caller's infotype, not a fixed "memcard", is passed to GoToDown, so the
                // matching local data follows this save.
                LocalServer.GoToDown(infotype);
                return true;
            }
            else
            {
                ErrMsg = j["msg"].ToString();
                return false;
            }
        }

        /// <summary>
        /// Differs from the other writes: it posts to SaveUrl, checks "Result" rather than
        /// "status", and returns the server message through msg instead of ErrMsg.
        /// </summary>
        public static bool Delete(string infotype, int id, out string msg)
        {
            var dic = new Dictionary<string, object>();
            dic.Add("infotype", infotype);
            dic.Add("id", id.ToString());
            msg = "";
            JObject j = PostSave_Card(dic, "Delete", SaveUrl);
            if (ObjectExtends.ToInt(j["Result"]) == 1)
            {
                // The same infotype and id are removed through LocalServer.Delete only after the
                // server confirms the delete.
                LocalServer.Delete(infotype, id);
                return true;
            }
            else
            {
                msg = j["msg"].ToString();
                return false;
            }
        }

        /// <summary>
        /// Returns true only when the fetch succeeds and "Exist" converts to 1; a failed fetch also
        /// yields false, so the caller cannot tell "absent" from "unreachable".
        /// </summary>
        public static bool Exists(string infotype, string nos)
        {
            JObject j = new JObject();
            var dic = new Dictionary<string, string>();
            dic.Add("nos", nos);
            dic.Add("infotype", infotype);
            string posturl = CardHost + "/api/infohandler.ashx";
            if (GetData_Card(dic, "IsExist", posturl, out j))
            {
                if (ObjectExtends.ToInt(j["Exist"]) == 1)
                {
                    return true;
                }
            }
            return false;
        }

        public static IList<T> GetModelList<T>(string infotype, IList<ConSetInfo> list) where T : new()
        {
            // A null from GetList passes straight through, so callers must handle null as well as
            // an empty list.
            DataTable dt = GetList(infotype, list);
            if (dt == null) return null;
            return DataHelper.DataTableToList<T>(dt);
        }

        /// <summary>
        /// Returns the server's "taskid" as a string on status 1, otherwise "".
        /// </summary>
        public static string SndCouponTask(string userids, int nos, int couponid)
        {
            var postdic = new Dictionary<string, object>();
            postdic.Add("userids", userids);
            postdic.Add("nos", nos);
            postdic.Add("couponid", couponid);

            JObject j = PostSave_Card(postdic, "SndCouponTask", CardPostUrl);
            // ErrMsg is overwritten with the reply's message on success as well as failure.
            ErrMsg = j["msg"].ToString();
            if (ObjectExtends.ToInt(j["status"]) == 1)
            {
                return ObjectExtends.ToNullString(j["taskid"]);
            }

            return "";

        }

        /// <summary>
        /// Sends the same fields as SndCouponTask but with the action "SndCoupon", and reports only
        /// true or false.
        /// </summary>
        public static bool SndCoupons(string userids, int nos, int couponid)
        {
            var postdic = new Dictionary<string, object>();
            postdic.Add("userids", userids);
            postdic.Add("nos", nos);
            postdic.Add("couponid", couponid);

            JObject j = PostSave_Card(postdic, "SndCoupon", CardPostUrl);
            // As in SndCouponTask, ErrMsg takes the reply's message whatever the outcome.
            ErrMsg = j["msg"].ToString();
            if (ObjectExtends.ToInt(j["status"]) == 1)
            {
                return true;
            }
            return false;
        }



        public static DataTable GetUnAuditRecord(IList<ConSetInfo> list)
        {
            JObject j = new JObject();
            var dic = new Dictionary<string, string>();

            // The condition list is sent as a JSON string under "conlist", the same way GetList
            // sends it.
            dic["conlist"] = JsonConvert.SerializeObject(list);
            if (GetData_Card(dic, "GetUnAuditList", CardUrl, out j))
            {
                // The reply's "Data" text goes through DeserializeO and is cast to DataTable; null
                // is returned only when the fetch itself fails.
                DataTable d = (DataTable)DeserializeO(j["Data"].ToString());
                return d;
            }
            return null;
        }

        public static MemberInfo GetCardWithPromotions(string cardno, out IList<CouponItemInfo> listCoupon, string gettype = "cardno")
        {
            // Set before the request so the out parameter has a value on the failure path, where
            // the method returns null.
            listCoupon = null;
            JObject j = new JObject();
            var dic = new Dictionary<string, string>();

            dic.Add("cardno", cardno);
            dic.Add("gettype", gettype);
            dic["infotype"] = "memcard";
            // Differs from GetCard by the "isgetpromotions" flag set to "1" and by omitting
            // mindays.
            dic.Add("isgetpromotions", "1");

            if (GetData_Card(dic, "GetCard", CardUrl, out j))
            {

                MemberInfo d = JsonConvert.DeserializeObject<MemberInfo>(ObjectExtends.ToNullString(j["Data"]));
                listCoupon = JsonConvert.DeserializeObject<IList<CouponItemInfo>>(ObjectExtends.ToNullString(j["Data"]));
                
                return d;

            }
            return null;
        }


        /// <summary>
        /// gettype and mindays are passed through unchanged as strings. The reply's "Data" is
        /// deserialized into a MemberInfo, or null is returned when the fetch fails.
        /// </summary>
        public static MemberInfo GetCard(string cardno, string gettype = "cardno", int mindays = 0)
        {
            JObject j = new JObject();
            var dic = new Dictionary<string, string>();

            dic.Add("cardno", cardno);
            dic.Add("gettype", gettype);
            dic["infotype"] = "memcard";
            dic.Add("mindays", mindays.ToString());
            if (GetData_Card(dic, "GetCard", CardUrl, out j))
            {

                MemberInfo d = JsonConvert.DeserializeObject<MemberInfo>(ObjectExtends.ToNullString(j["Data"]));

                return d;
            
            }
            return null;
        }

        /// <param name="userid"></param>
        /// <param name="balance"></param>
        /// <param name="points">积分</param>
        /// <param name="canusepoints">本金积分</param>
        /// <param name="mindays">消费积分延迟积分天数</param>
        /// <returns></returns>
        public static bool GetBalance(int userid, out decimal balance, out int points, out int canusepoints, int mindays = 0)
        {
            // All three outputs are zeroed first, so a false return always leaves balance, points
            // and canusepoints at 0.
            balance = 0;
            points = 0;
            canusepoints = 0;
            JObject j = new JObject();
            var dic = new Dictionary<string, string>();

            dic.Add("userid", userid.ToString());
            dic.Add("mindays", mindays.ToString());
            if (GetData_Card(dic, "GetBalance", CardUrl, out j))
            {

                // Each value is converted with ObjectExtends, and the method reports true as soon
                // as the fetch succeeds.
                balance = ObjectExtends.ToDecimal(j["balance"]);
                points = ObjectExtends.ToInt(j["points"]);
                canusepoints = ObjectExtends.ToInt(j["canusepoints"]);
                return true;
            }

            return false;
        }



        public static DataTable GetList(string infotype, IList<ConSetInfo> list)
        {
            JObject j = new JObject();
            var dic = new Dictionary<string, string>( );
            
            dic.Add("infotype", infotype);
            // The conditions are serialized to JSON, and the reply's "Data" is rebuilt into a
            // DataTable through DeserializeO.
            dic.Add("conlist", JsonConvert.SerializeObject(list));
            
            if (GetData_Card(dic, "GetList", CardUrl, out j))
            {
                DataTable d = (DataTable)DeserializeO(j["Data"].ToString());
                if (d == null)  return null;
                return d;
            }
            return null;
        }

        /// <summary>
        /// Posts the whole MemberInfo as JSON and returns the server's new id through userid.
        /// </summary>
        public static bool SaveCard(MemberInfo mCard, out int userid)
        {
            userid = 0;
            var dic = new Dictionary<string, object>();
            dic.Add("Data", JsonConvert.SerializeObject(mCard));

            JObject j = PostSave_Card(dic, "SaveCard", CardPostUrl);
            if (ObjectExtends.ToInt(j["status"]) == 1)
            {
                // Unlike Save, a successful SaveCard does not call LocalServer.GoToDown.
                userid = ObjectExtends.ToInt(j["id"]);
                return true;
            }
            else
            {
                ErrMsg = j["msg"].ToString();
                return false;
            }
        }

        public static bool QueryRetailBalance(IList<BalanceDetailInfo> detailList)
        {
            JObject j = new JObject();
            var dic = new Dictionary<string, string>();

            dic.Add("balancelist", JsonConvert.SerializeObject(detailList));
            // Success depends only on GetData_Card returning true; the reply's "status" is not
            // read here.
            if (GetData_Card(dic, "QueryRetailBalance", CardUrl, out j))
            {
                return true;

            }

            // On failure, the message is read from whatever JObject GetData_Card handed back
            // through its out parameter.
            ErrMsg = j["msg"].ToString();
            return false;
            

        }

        public static bool SaveRetailBalance(IList<BalanceDetailInfo> detailList)
        {
            var dic = new Dictionary<string, object>();
            // The list object itself goes into the dictionary rather than a JSON string, so its
            // encoding is left to PostSave_Card.
            dic.Add("balancedetails", detailList);

            JObject j = PostSave_Card(dic, "SaveRetailBalance", CardPostUrl);
            if (ObjectExtends.ToInt(j["status"]) == 1)
            {
                return true;
            }
            else
            {
                ErrMsg = j["msg"].ToString();
                return false;
            }
        }

        public static bool AuditBalanceDetail(int userid,int id)
        {
            var dic = new Dictionary<string, object>();
            // Both ids are sent as strings, and the server's answer is reduced to true or false
            // with ErrMsg on failure.
            dic.Add("userid", userid.ToString());
            dic.Add("id", id.ToString());

            JObject j = PostSave_Card(dic, "AuditBalanceDetail", CardPostUrl);
            if (ObjectExtends.ToInt(j["status"]) == 1)
            {
                return true;
            }
            else
            {
                ErrMsg = j["msg"].ToString();
                return false;
            }
        }
        public static bool CacelBalanceDetail(int userid, int id)
        {
            var dic = new Dictionary<string, object>();
            dic.Add("userid", userid.ToString());
            dic.Add("id", id.ToString());

            // The method name and the action name differ in spelling: the server receives
            // "CancelBalanceDetail".
            JObject j = PostSave_Card(dic, "CancelBalanceDetail", CardPostUrl);
            if (ObjectExtends.ToInt(j["status"]) == 1)
            {
                return true;
            }
            else
            {
                ErrMsg = j["msg"].ToString();
                return false;
            }
        }


        /// <summary>
        /// 充值退款
        /// </summary>
        /// <param name="m"></param>
        /// <param name="isAudit"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool AmtOp(BalanceDetailInfo_UnAudit m, bool isAudit,out int id)
        {
            var dic = new Dictionary<string, object>();
            dic.Add("Data", JsonConvert.SerializeObject(m));
            // bool.ToString sends "True" or "False" under "isneedaudit".
            dic.Add("isneedaudit", isAudit.ToString());
            
            JObject j = PostSave_Card(dic, "AmtOp", CardPostUrl);
            id = 0;
            if (ObjectExtends.ToInt(j["status"]) == 1)
            {
                // The id returned for the recorded operation; it stays 0 when status is not 1.
                id = ObjectExtends.ToInt(j["id"]);
                return true;
            }
            else
            {
                ErrMsg = j["msg"].ToString();
                return false;
            }
        }

        /// <summary>
        /// 积分换余额
        /// </summary>
        /// <param name="gradeid"></param>
        /// <param name="minpoints"></param>
        /// <param name="pointratio"></param>
        /// <param name="preno"></param>
        /// <returns></returns>
        public static bool PointsToAmt(int gradeid,int minpoints,decimal pointratio,string preno)
        {
            var dic = new Dictionary<string, object>();
            dic.Add("gradeid", gradeid.ToString());
            dic.Add("minpoints", minpoints.ToString());
            // The dictionary key is "pointsratio" although the parameter is named pointratio. The
            // decimal is sent as text through ToString.
            dic.Add("pointsratio", pointratio.ToString());
            // preno is sent as given, with no checks on this side.
            dic.Add("preno", preno);

            JObject j = PostSave_Card(dic, "PointsToAmt", CardPostUrl);
            
            if (ObjectExtends.ToInt(j["status"]) == 1)
            {
                return true;
            }
            else
            {
                ErrMsg = j["msg"].ToString();
                return false;
            }
        }
        /// <summary>
        /// 积分换现金
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="points"></param>
        /// <param name="amt"></param>
        /// <returns></returns>
        public static bool CardPointsToAmt(int userid,int points,decimal amt)
        {
            var dic = new Dictionary<string, object>();
            dic.Add("userid", userid.ToString());
            dic.Add("points", points.ToString());
            // Points and amount go as strings, so the conversion rule between them is applied by
            // the server, not here.
            dic.Add("amt", amt.ToString());

            JObject j = PostSave_Card(dic, "CardPointsToAmt", CardPostUrl);

            if (ObjectExtends.ToInt(j["status"]) == 1)
            {
                return true;
            }
            else
            {
                ErrMsg = j["msg"].ToString();
                return false;
            }

        }

        /// <summary>
        /// 积分调整
        /// </summary>
        /// <param name="m"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool Points(PointDetailInfo m, out int id)
        {
            var dic = new Dictionary<string, object>();
            dic.Add("Data", JsonConvert.SerializeObject(m));
            
            // The point record is posted as JSON under the action "PointsOp", and the created id
            // comes back through id.
            JObject j = PostSave_Card(dic, "PointsOp", CardPostUrl);
            id = 0;
            if (ObjectExtends.ToInt(j["status"]) == 1)
            {
                id = ObjectExtends.ToInt(j["id"]);
                return true;
            }
            else
            {
                ErrMsg = j["msg"].ToString();
                return false;
            }

        }

        /// <summary>
        /// Targets every card from startno to endno, writing newvalue into the column named
        /// fieldname. Both the range and the field name are passed through unchecked.
        /// </summary>
        public static bool CardBatchUpdate(string startno, string endno, string fieldname, string newvalue)
        {
            var dic = new Dictionary<string, object>();
            dic.Add("startno", startno);
            dic.Add("endno", endno);
            dic.Add("fieldname", fieldname);
            dic.Add("newvalue", newvalue);
            JObject j = PostSave_Card(dic, "CardBatchUpdate", CardPostUrl);

            if (ObjectExtends.ToInt(j["status"]) == 1)
            {
                return true;
            }
            else
            {
                ErrMsg = j["msg"].ToString();
                return false;
            }
        }

        /// <summary>
        ///  开始批量删除 
        /// </summary>
        /// <param name="startno"></param>
        /// <param name="endno"></param>
        /// <returns></returns>
        public static bool CardBatchDelete(string startno, string endno)
        {
            var dic = new Dictionary<string, object>();
            dic.Add("startno", startno);
            dic.Add("endno", endno);
            
            // Only the two range ends are sent, and the request is posted as "CardBatchDelete".
            JObject j = PostSave_Card(dic, "CardBatchDelete", CardPostUrl);

            if (ObjectExtends.ToInt(j["status"]) == 1)
            {
                return true;
            }
            else
            {
                ErrMsg = j["msg"].ToString();
                return false;
            }
        }

        public static bool CardStatusChange(int userid, string status)
        {
            var dic = new Dictionary<string, object>();
            // userid is added as an int, whereas most other methods convert ids to strings before
            // posting.
            dic.Add("userid", userid);
            dic.Add("status", status);
            
            JObject j = PostSave_Card(dic, "StatusChange", CardPostUrl);

            if (ObjectExtends.ToInt(j["status"]) == 1)
            {
                return true;
            }
            else
            {
                ErrMsg = j["msg"].ToString();
                return false;
            }
        }

        public static bool CardChange(string oldno, string newno)
        {
            var dic = new Dictionary<string, object>();
            // Swaps a card number by posting the old and new numbers under the action
            // "CardChange".
            dic.Add("newno", newno);
            dic.Add("oldno", oldno);
            
            JObject j = PostSave_Card(dic, "CardChange", CardPostUrl);

            if (ObjectExtends.ToInt(j["status"]) == 1)
            {
                return true;
            }
            else
            {
                ErrMsg = j["msg"].ToString();
                return false;
            }
        }

        public static bool ClearAllPoints()
        {
            // The request carries no parameters; the action name "ClearAllPoints" alone drives the
            // server operation.
            var dic = new Dictionary<string, object>();
            
            JObject j = PostSave_Card(dic, "ClearAllPoints", CardPostUrl);

            if (ObjectExtends.ToInt(j["status"]) == 1)
            {
                return true;
            }
            else
            {
                ErrMsg = j["msg"].ToString();
                return false;
            }
        }
    

    }
}
