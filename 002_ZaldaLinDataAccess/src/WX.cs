/*
 * Wraps remote actions for promotions, coupons, menus, automatic replies, message templates and
 * account settings as static calls over HTTP. Reads go through GetData, which takes a string
 * dictionary, an action name and a base URL, reports success as a bool and hands back the reply in
 * an out JObject. Writes go through PostSave, which takes an object dictionary and returns the
 * reply, where a status of exactly 1 means success. On failure, most write methods copy msg into
 * ErrMsg and return false, 0 or null. Many read methods just return null and leave ErrMsg as it
 * was. Most actions target WXDataUrl; account, menu publishing, template setup, authorisation,
 * group messages and cards use WXUrl.
 */
using System.Collections.Generic;
using FenveRex.Entities.Promotions;
using FenveRex.Entities.VShop;
using Newtonsoft.Json.Linq;
using FenveRex.Core;
using System.Data;
using FenveRex.Entities;
using Newtonsoft.Json;
using FenveRex.Entities.Store;

namespace ZaldaLin.DataAccess
{
    /// <summary>
    /// 微信促销活动接口服务类
    /// </summary>
    public class WX : ServerHttp
    {
        /// <summary>
        /// 获取小程序身份
        /// </summary>
        /// <returns></returns>
        public static string GetSAppId()
        {
            // Because GetData takes json as an out parameter, it must assign it, so this empty
            // object is always replaced. The same holds for every read method below.
            JObject json = new JObject();
            Dictionary<string, string> p = new Dictionary<string, string>();
            if (GetData(p, "GetSAppId", WXDataUrl, out json))
            {
                // On success the Data field is returned as a string. On failure ErrMsg takes msg
                // and the result is null, so callers should test for null.
                return ObjectExtends.ToNullString(json["Data"]);
            }
            ErrMsg = json["msg"].ToString();
            return null;
        }

        /// <summary>
        /// 删除素材
        /// </summary>
        /// <returns></returns>
        public static bool DelteWXMaterial(int id)
        {
            Dictionary<string, object> h = new Dictionary<string, object>();
            // The id goes in as an int, not a string as in DeleteMenu or DeleteReply. PostSave
            // receives it as an object.
            h["id"] = id;
            var json = PostSave(h, "DeleteWXMaterial", WXDataUrl);
            if (ObjectExtends.ToInt(json["status"]) == 1)
            {
                return true;
            }
            ErrMsg = json["msg"].ToString();
            return false;
        }


        /// <summary>
        /// 保存素材
        /// </summary>
        /// <param name="m">素材信息</param>
        /// <returns></returns>
        public static int SaveWXMaterial(WXArticleInfo m)
        {
           

            Dictionary<string, object> h = new Dictionary<string, object>();
            h["Data"] = m;
            // The whole model goes under Data. On success the server's id comes back; 0 is the
            // failure value, with ErrMsg set.
            var json = PostSave(h, "SaveWXMaterial", WXDataUrl);
            if (ObjectExtends.ToInt(json["status"]) == 1)
            {
                return ObjectExtends.ToInt(json["id"]);
            }
            ErrMsg = json["msg"].ToString();
            return 0;
        }
        /// <summary>
        /// 获取素材
        /// </summary>
        /// <returns></returns>
        public static DataTable GetWXMaterial()
        {
            JObject json = new JObject();
            Dictionary<string, string> p = new Dictionary<string, string>();
            if (GetData(p, "GetWXMaterial", WXDataUrl, out json))
            {
                // The Data string is handed to DeserializeO and the result is cast to DataTable.
                // On failure this method, unlike most other readers, also sets ErrMsg from msg.
                return (DataTable)DeserializeO(ObjectExtends.ToNullString(json["Data"]));
            }
            ErrMsg = json["msg"].ToString();
            return null;
        }
        /// <summary>
        /// 获取微信配置
        /// </summary>
        /// <returns></returns>
        public static ShopWXInfo GetWXSet()
        {
            JObject json = new JObject();
            Dictionary<string, string> p = new Dictionary<string, string>();
            if (GetData(p, "GetWXSet", WXDataUrl, out json))
            {
                // Data is deserialised with Json.NET into ShopWXInfo. If the reply's Data is
                // empty, Json.NET gives back null, so a null result can come from success as well
                // as failure.
                ShopWXInfo m= JsonConvert.DeserializeObject<ShopWXInfo>(ObjectExtends.ToNullString(json["Data"]));                
                return m;
            }
            ErrMsg = json["msg"].ToString();
            return null;
        }
        /// <summary>
        /// 保存模板参数
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool SaveMessagetemplate(IList<MessageTemplate> list)
        {
            Dictionary<string, object> h = new Dictionary<string, object>();
            // The whole list goes under Data in one call, so the templates are saved together or
            // the call reports one failure.
            h["Data"] = list;
            var json = PostSave(h, "SaveMessagetemplate", WXDataUrl);
            if (ObjectExtends.ToInt(json["status"]) == 1)
            {
                return true;
            }
            ErrMsg = json["msg"].ToString();
            return false;
        }

        
        /// <summary>
        /// 快速配置微信模板
        /// </summary>
        /// <returns></returns>
        public static bool QuickSetWeixinTemplates()
        {
            // No parameters are sent. This action and the other account-level ones below post to
            // WXUrl instead of WXDataUrl.
            Dictionary<string, object> h = new Dictionary<string, object>();

            var json = PostSave(h, "QuickSetWeixinTemplates", WXUrl);
            if (ObjectExtends.ToInt(json["status"]) == 1)
            {
                return true;
            }
            ErrMsg = json["msg"].ToString();
            return false;
        }

        /// <summary>
        /// 保存微信红包
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public static bool SaveRedEnvelope(WeiXinRedEnvelopeInfo m)
        {
            Dictionary<string, object> h = new Dictionary<string, object>();
            h["Data"] = m;
            // The action name is spelled SaveRedenvelope, with a lower-case e. It must match the
            // server's action name exactly as sent.
            var json = PostSave(h, "SaveRedenvelope", WXDataUrl);
            if (ObjectExtends.ToInt(json["status"]) == 1)
            {
                return true;
            }
            ErrMsg = json["msg"].ToString();
            return false;
        }
        /// <summary>
        /// 保存优惠券
        /// </summary>
        /// <param name="m">促销券信息</param>
        /// <param name="couponid">优惠券ID</param>
        /// <returns></returns>
        public static bool SaveCoupon(CouponInfo m, out int couponid)
        {
            // The out value is set to 0 first because C# requires it on every return path. It
            // stays 0 on failure and takes couponid from the reply only when status is 1.
            couponid = 0;
            Dictionary<string, object> h = new Dictionary<string, object>();
            h["Data"] = m;
            var json = PostSave(h, "SaveCoupon", WXDataUrl);
            if (ObjectExtends.ToInt(json["status"]) == 1)
            {
                couponid = ObjectExtends.ToInt(json["couponid"]);
                return true;
            }
            ErrMsg = json["msg"].ToString();
            return false;
        }

        /// <summary>
        /// 保存微信认证信息
        /// </summary>
        /// <returns></returns>
        public static bool SaveWXSet(string appid, string appsecret, string orgid,string type)
        {
            // The four values are posted as given, with no checks here. An empty appid or orgid is
            // sent as is, and the server's status alone decides the result.
            Dictionary<string, object> h = new Dictionary<string, object>();
            h["appid"] = appid;
            h["appsecret"] = appsecret;
            h["orgid"] = orgid;
            h["type"] = type;
            var json = PostSave(h, "SaveWXSet", WXUrl);
            if (ObjectExtends.ToInt(json["status"]) == 1)
            {
                return true;
            }
            ErrMsg = json["msg"].ToString();
            return false;
        }

        /// <summary>
        /// 保存微信自定义图文回复
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public static bool SaveNewsReply(NewsReplyInfo m)
        {
            Dictionary<string, object> h = new Dictionary<string, object>();
            h["Data"] = m;
            // News and text replies both post to the SaveReply action. messagetype, copied out of
            // the model, is the only field besides the Data payload that differs between the two
            // calls.
            h["messagetype"] = m.MessageType;
            var json = PostSave(h, "SaveReply", WXDataUrl);
            if (ObjectExtends.ToInt(json["status"]) == 1)
            {
                return true;
            }
            ErrMsg = json["msg"].ToString();
            return false;
        }

        /// <summary>
        /// 保存微信自定义文字回复
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public static bool SaveTextReply(TextReplyInfo m)
        {
            Dictionary<string, object> h = new Dictionary<string, object>();
            h["Data"] = m;
            // Same request shape as SaveNewsReply, with the TextReplyInfo model under Data and its
            // own MessageType beside it.
            h["messagetype"] = m.MessageType;
            var json = PostSave(h, "SaveReply", WXDataUrl);
            if (ObjectExtends.ToInt(json["status"]) == 1)
            {
                return true;
            }
            ErrMsg = json["msg"].ToString();
            return false;
        }

        /// <summary>
        /// 获取菜单
        /// </summary>
        /// <returns></returns>
        public static DataTable GetMenu()
        {
            JObject obj = new JObject();
            Dictionary<string, string> h = new Dictionary<string, string>();
           
            // On failure this returns null without touching ErrMsg. On success it reads Data with
            // ToString, not ToNullString like the other readers.
            if (GetData(h, "GetMenu", WXDataUrl, out obj))
            {
                return (DataTable)DeserializeO(obj["Data"].ToString());
            }
            return null;
        }

        /// <summary>
        /// 保存菜单到微信平台
        /// </summary>
        /// <returns></returns>
        public static bool SaveMenuToWX()
        {
            Dictionary<string, object> h = new Dictionary<string, object>();
            // An empty body tells the server to push the menu to the platform. The menu must
            // already be saved through SaveMenu for anything to be published.
            var json = PostSave(h, "SaveMenuToWX", WXUrl);
            if (ObjectExtends.ToInt(json["status"]) == 1)
            {
                return true;
            }
            ErrMsg = json["msg"].ToString();
            return false;
        }

        /// <summary>
        /// 删除微信菜单
        /// </summary>
        /// <returns></returns>
        public static bool DeleteMenu(int menuid)
        {
            Dictionary<string, object> h = new Dictionary<string, object>();
            // The menu id is sent as a string. Success needs status 1; otherwise ErrMsg takes msg.
            h["menuid"] = menuid.ToString();
            var json = PostSave(h, "DeleteMenu", WXDataUrl);
            if (ObjectExtends.ToInt(json["status"]) == 1)
            {
                return true;
            }
            ErrMsg = json["msg"].ToString();
            return false;
        }

        /// <summary>
        /// 保存微信菜单
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public static int SaveMenu(MenuInfo m)
        {
            Dictionary<string, object> h = new Dictionary<string, object>();
            h["Data"] = m;
            // Returns the menuid from the reply, or 0 on failure with ErrMsg set, so 0 can never
            // be a valid menu id for callers.
            var json = PostSave(h, "SaveMenu", WXDataUrl);
            if (ObjectExtends.ToInt(json["status"]) == 1)
            {
                return ObjectExtends.ToInt(json["menuid"]);
            }
            ErrMsg = json["msg"].ToString();
            return 0;
        }

        /// <summary>
        /// 删除自定义规则
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool DeleteReply(int id)
        {
            Dictionary<string, object> h = new Dictionary<string, object> ();
            // The reply id travels under the key replyid, the same key GetReplyById uses to fetch
            // a single rule.
            h["replyid"]=id.ToString();
            var json = PostSave(h, "DeleteReply", WXDataUrl);
            if (ObjectExtends.ToInt(json["status"]) == 1)
            {
                return true;
            }
            ErrMsg = json["msg"].ToString();
            return false;
        }
        /// <summary>
        /// 获取回复规则
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static NewsReplyInfo GetReplyById(int id)
        {
            JObject json=new JObject ();
            var h = new Dictionary<string, string>();
            h["replyid"] = id.ToString();
            // Whatever the rule's type, the Data payload is read as NewsReplyInfo. A failed call
            // returns null and leaves ErrMsg unchanged.
            if (GetData(h, "GetReplyById", WXDataUrl, out json))
            {
               return JsonConvert.DeserializeObject<NewsReplyInfo>((ObjectExtends.ToNullString(json["Data"])));
                
            }
            return null;
        }

        /// <summary>
        /// 获取保存的微信信息
        /// </summary>
        /// <returns></returns>
        public static DataTable GetMessageTemplates()
        {
            JObject json = new JObject();
            var h = new Dictionary<string, string>();
            // The action sent is GetMessageTemplate, in the singular, while the method name is
            // plural. The result is cast to DataTable, or null on failure.
            if (GetData(h, "GetMessageTemplate", WXDataUrl, out json))
            {
                return (DataTable)DeserializeO(ObjectExtends.ToNullString(json["Data"]));
            }
            return null;
        }
        /// <summary>
        /// 删除充值赠送活动
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool DeleteRechargeGift(int id)
        {
            Dictionary<string, object> h = new Dictionary<string, object>();
            // As with DelteWXMaterial, the id is posted as an int under the key id.
            h["id"] = id;
            var json = PostSave(h, "DeleteRechargeGift", WXDataUrl);
            if (ObjectExtends.ToInt(json["status"]) == 1)
            {
                return true;
            }
            ErrMsg = json["msg"].ToString();
            return false;
        }

        /// <summary>
        /// 保存充值赠送活动
        /// </summary>
        /// <param name="m"></param>
        /// <returns>0-保存失败,大于0-返回更新的ID</returns>
        public static int SaveRechargeGift(RechargeGiftInfo m)
        {
            Dictionary<string, object> h = new Dictionary<string, object>();
            h["Data"] = m;
            // As the return doc states, 0 means the save failed, and a value above 0 is the id the
            // server reports back.
            var json = PostSave(h, "SaveRechargeGift", WXDataUrl);
            if (ObjectExtends.ToInt(json["status"]) == 1)
            {
                return ObjectExtends.ToInt(json["id"]);
            }
            ErrMsg = json["msg"].ToString();
            return 0;
        }

        /// <summary>
        /// 获取充值赠送活动
        /// </summary>
        /// <returns></returns>
        public static DataTable GetRechageGift(IList<ConSetInfo> listCon)
        {
            JObject json = new JObject();
            var h = new Dictionary<string, string>();
            // The filter list is sent as one JSON string under conlist. An empty list becomes []
            // and a null list becomes the text null.
            h["conlist"] = JsonConvert.SerializeObject(listCon);
            if (GetData(h, "GetRechargeGift", WXDataUrl, out json))
            {
                return (DataTable)DeserializeO(ObjectExtends.ToNullString(json["Data"]));
            }
            return null;
        }


        /// <summary>
        /// 获取自定义回复规则
        /// </summary>
        /// <returns></returns>
        public static DataTable GetReply()
        {
            JObject json = new JObject();
            var h = new Dictionary<string, string>();
            // No parameters are sent. The reply's Data is cast to DataTable, and a failed call
            // gives null without setting ErrMsg.
            if (GetData(h, "GetReply", WXDataUrl, out json))
            {
                return(DataTable) DeserializeO(ObjectExtends.ToNullString(json["Data"]));
            }
            return null;
        }

        /// <summary>
        /// 获取用户优惠券列表
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="usedtype">0-未使用(未使用的优惠券),1-已使用(已使用的和已过期的),2-已过期(已过期的和冻结中的)</param>
        /// <returns></returns>
        public static IList<CouponItemInfo> GetUserCouponItems(int userid, int usedtype)
        {
            JObject json = new JObject();
            var h = new Dictionary<string, string>();
            h["userid"] = userid.ToString();
            // usedtype picks the group as listed in the doc above: 0, 1 or 2. The number goes to
            // the server as text without being checked here.
            h["usedtype"] = usedtype.ToString();
            var _b = GetData(h, "GetUserCouponItems", WXDataUrl, out json);
            if (_b)
            {
                return JsonConvert.DeserializeObject<IList<CouponItemInfo>>(ObjectExtends.ToNullString(json["Data"]));
            }
            return null;
        }

        /// <summary>
        /// 根据资券码查询优惠券
        /// </summary>
        /// <param name="ticketid"></param>
        /// <param name="usedtype"></param>
        /// <returns></returns>
        public static IList<CouponItemInfo> GetCouponItemByTicketId(string ticketid, int usedtype)
        {
            JObject json = new JObject();
            var h = new Dictionary<string, string>();
            // This reuses the GetUserCouponItems action, but sends ticketid where the per-user
            // lookup sends userid. The same usedtype values apply.
            h["ticketid"] = ticketid;
            h["usedtype"] = usedtype.ToString();
            var _b = GetData(h, "GetUserCouponItems", WXDataUrl, out json);
            if (_b)
            {
                return JsonConvert.DeserializeObject<IList<CouponItemInfo>>(ObjectExtends.ToNullString(json["Data"]));
            }
            return null;
        }

        /// <summary>
        /// 修改当前优惠券使用状态为已用
        /// </summary>
        /// <param name="ticketid"></param>
        /// <returns></returns>
        public static IList<CouponItemInfo> UpdateCouponItemByTicketId(string ticketid, string retailno,IList<RetailInfo> listr)
        {
            JObject json = new JObject();
            var h = new Dictionary<string, string>();
            h["ticketid"] = ticketid;
            h["retailno"] = retailno;
            // The sale lines are serialised to JSON under retaildata, next to the ticket and sale
            // number. This state change goes through GetData, and the updated coupon items come
            // back from Data.
            h["retaildata"] = JsonConvert.SerializeObject(listr);
            var _b = GetData(h, "UpdateCouponItemByTicketId", WXDataUrl, out json);
            if (_b)
            {
                return JsonConvert.DeserializeObject<IList<CouponItemInfo>>(ObjectExtends.ToNullString(json["Data"]));
            }
            return null;
        }


        /// <summary>
        /// 获取微信平台的活动详情
        /// </summary>
        /// <param name="busitype">活动类型</param>
        /// <param name="id">活动ID</param>
        /// <param name="status">状态名称</param>
        /// <returns></returns>
        public static DataTable GetWXPromotions_Detail(string busitype, int id, int status)
        {
            JObject json = new JObject();
            var h = new Dictionary<string, string>();
            h["id"] = id.ToString();
            h["status"] = status.ToString();
            bool bJson = false;
            // The busitype code picks the action: YHQ calls GetCouponItems, HB calls
            // GetRedenvelopeItems, HPT calls GetFightGroupItems and QG calls GetCountDownItems.
            // Any other code sends no request, so bJson stays false and the method returns null.
            switch (busitype)
            {
                case "YHQ":
                    bJson = GetData(h, "GetCouponItems", WXDataUrl, out json);
                    break;
                case"HB":
                    bJson = GetData(h, "GetRedenvelopeItems", WXDataUrl, out json);
                    break;
                case"HPT":
                    bJson = GetData(h, "GetFightGroupItems", WXDataUrl, out json);
                    break;
                case"QG":
                       bJson = GetData(h, "GetCountDownItems", WXDataUrl, out json);
                    break;


            }
            if (bJson)
            {
                return (DataTable)DeserializeO(ObjectExtends.ToNullString(json["Data"]));
            }
            return null;
        }

        /// <summary>
        /// 获取已使用的优惠券数量
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public static int GetUsedCouponCount(int userid,int couponid)
        {
            JObject obj = new JObject();
            var h = new Dictionary<string, string>();
            h["userid"] = userid.ToString();
            h["couponid"] = couponid.ToString();
            if (GetData(h, "GetUsedCouponCount", WXDataUrl, out obj))
            {
                // The count comes from the top-level count field, not from Data. A failed call
                // also returns 0, so 0 cannot separate no used coupons from an error.
                return ObjectExtends.ToInt(obj["count"]);                
            }
            return 0;
        }

        /// <summary>
        /// 获取微信促销活动
        /// </summary>
        /// <param name="busitype"></param>
        /// <returns></returns>
        public static DataTable GetWXPromotions(string busitype, IList<ConSetInfo> listcon)
        {
            JObject obj = new JObject();
            var h = new Dictionary<string, string>();
            h["conlist"] = JsonConvert.SerializeObject(listcon);
            
            bool bJson = false;
            // Same code-to-action mapping as GetWXPromotions_Detail, but for the list actions
            // GetCoupon, GetRedenvelope, GetFightGroup and GetCountDown. An unknown code again
            // skips the request and returns null.
            switch (busitype)
            {
                case "YHQ":
                    bJson = GetData(h, "GetCoupon", WXDataUrl, out obj);
                    break;
                case "HB":
                    bJson = GetData(h, "GetRedenvelope", WXDataUrl, out obj);
                    break;
                case "HPT":
                    bJson = GetData(h, "GetFightGroup", WXDataUrl, out obj);
                    break;
                case "QG":
                    bJson = GetData(h, "GetCountDown", WXDataUrl, out obj);
                    break;


            }
            if (bJson)
            {
                return (DataTable)DeserializeO(ObjectExtends.ToNullString(obj["Data"]));
            }
            return null;
        }

        /// <summary>
        /// 删除微信促销活动
        /// </summary>
        /// <param name="busitype"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool DeleteWXPromotions(string busitype, int id)
        {
            Dictionary<string, object> h = new Dictionary<string, object>();
            // One delete action serves every promotion kind. The busitype code is passed along
            // with the id, and which record is removed depends on it.
            h["id"] = id;
            h["busitype"] = busitype;
            var json = PostSave(h, "DeleteWXPromotions", WXDataUrl);
            if (ObjectExtends.ToInt(json["status"]) == 1)
            {
                return true;
            }
            // Unlike most writers here, msg is read with ToNullString, so a missing msg field
            // leaves ErrMsg holding the empty-string result instead of throwing.
            ErrMsg= ObjectExtends.ToNullString(json["msg"]);
            return false;
        }


        /// <summary>
        /// 获取优惠券商品
        /// </summary>
        /// <param name="couponid"></param>
        /// <returns></returns>
        public static DataTable GetCouponGoods(int couponid)
        {
            JObject json = new JObject();
            var h = new Dictionary<string, string>();
            h["couponid"] = couponid.ToString();
            // Only the coupon id is sent. The goods tied to it come back as a DataTable, or null
            // on failure.
            if (GetData(h, "GetCouponGoods", WXDataUrl, out json))
            {
                return (DataTable)DeserializeO( ObjectExtends.ToNullString(json["Data"]));
            }
            return null;
        }

        /// <summary>
        /// 获取微信认证
        /// </summary>
        /// <param name="authtype"></param>
        /// <returns></returns>
        public static string GetAuthUrl(string authtype)
        {
            JObject json = new JObject();
            var h = new Dictionary<string, string>();
            h["authtype"] = authtype;
            if (GetData(h, "GetAuthUrl", WXUrl, out json))
            {
                // The URL is read from a top-level url field, not from Data. A failed call returns
                // null without setting ErrMsg.
                return json["url"].ToString();
            }
            return null;
        }

        public static bool SndGroupMsg(string articleids,int responseType, bool isPreview,string content,string cardno)
        {
            JObject json = new JObject();
            var h = new Dictionary<string, string>();
            h["articleids"] = articleids;
            // groupid is always sent as 0 and the caller cannot change it. isPreview is sent
            // through bool.ToString, which gives True or False.
            h["groupid"] = "0";
            h["responsetype"] = responseType.ToString();
            h["ispreview"] = isPreview.ToString();
            h["content"] = content;
            h["cardno"] = cardno;
            // The bool from GetData is ignored. Success is judged only from the status field of
            // the reply it writes into json.
            GetData(h, "SndGroupMsg", WXUrl, out json);
            if (json["status"].ToInt() == 1)
            {
                return true;
            }
            ErrMsg = ObjectExtends.ToNullString(json["msg"]);
            return false;
        }
        public static string CreateWxCard(string data)
        {
            JObject json = new JObject();
            var h = new Dictionary<string, string>();
            h["wxcard"] = data;
            // As in SndGroupMsg, only the status field decides success. A status of 1 returns the
            // result field.
            GetData(h, "CreateWXCard", WXUrl, out json);
            if (json["status"].ToInt() == 1)
            {
                return ObjectExtends.ToNullString(json["result"]);                
            }
            else
            {
                ErrMsg = ObjectExtends.ToNullString(json["msg"]);
            }
            // On failure the server's msg is both stored in ErrMsg and returned. The return value
            // alone therefore does not show success, and a caller can compare it with ErrMsg to
            // tell.
            return ErrMsg;
        }
       
    }
}
