/*
 * Provides static calls that read and write shop, goods, stock, price, vendor, customer, task and
 * label data through a remote HTTP service, with some local follow-up calls. Read methods put
 * their arguments into a string dictionary and call GetData with an action name and InfoUrl. On
 * success they take the reply's Data field and turn it into a typed model with JsonConvert or into
 * a DataTable with DeserializeO; on failure they return null, 0, "" or false. Write methods put
 * arguments into an object dictionary and call PostSave with an action name and SaveUrl; most of
 * them treat a status of 1 as success and otherwise copy the reply's msg into the shared ErrMsg.
 * Several saves then pass a type name to LocalServer.GoToDown, and GetGoods, GetSubGoodsModel and
 * GetModelList build on GetModelById, GetModelByNo and GetList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.Sql;
using System.Data.SqlClient;
using FenveRex.Entities;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using FenveRex.Core;

namespace ZaldaLin.DataAccess
{
    /// <summary>
    /// Every member is static, so the endpoint URLs, ErrMsg, mStore and mShop it uses are static
    /// state shared by all callers. ErrMsg is overwritten by each failing call that sets it, so a
    /// caller should read it right after the call that failed.
    /// </summary>
    public class Info : ServerHttp
    {
        /// <summary>
        /// Sends gettype "shopid" so the lookup is by id; the string overload sends gettype
        /// "shopno" instead, and both use the GetShop action. A failed request gives null, so
        /// callers must check before use.
        /// </summary>
        public static ShopInfo GetShop(int shopid)
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            items["shopid"] = shopid.ToString();
            items["gettype"] = "shopid";
            if (GetData(items, "GetShop", InfoUrl, out o))
            {
                // o["Data"].ToString() gives the JSON text of the shop, which JsonConvert maps
                // onto ShopInfo by property name.
                return JsonConvert.DeserializeObject<ShopInfo>(o["Data"].ToString());
            }
            return null;
        }

        public static ShopInfo GetShop(string shopno)
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            items["gettype"] = "shopno";
            items["shopno"] = shopno;
            if (GetData(items, "GetShop", InfoUrl, out o))
            {
                return JsonConvert.DeserializeObject<ShopInfo>(o["Data"].ToString());
            }
            return null;
        }

        /// <summary>
        /// Looks up data for one goods id within one store; both ids go as decimal strings, so gid
        /// 12 and storeid 3 become "12" and "3". Null on failure.
        /// </summary>
        public static GoodsAbout GetGoodsAbout(int gid, int storeid)
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            items["gid"] = gid.ToString();
            items["storeid"] = storeid.ToString();
            if (GetData(items, "GetGoodsAbout", InfoUrl, out o))
            {
                return JsonConvert.DeserializeObject<GoodsAbout>(o["Data"].ToString());
            }
            return null;
        }

        /// <summary>
        /// Goes through GetModelByNo with infotype "goods", so the number travels under the key nos
        /// and null comes back when the request fails.
        /// </summary>
        public static GoodsInfo GetGoods(string goodsno)
        {
            GoodsInfo m = GetModelByNo<GoodsInfo>("goods", goodsno);
            return m;
        }

        /// <summary>
        /// Sends an empty parameter set, so the action name alone selects the data. The Data text
        /// is turned into an object by DeserializeO and cast to DataTable, so the reply must carry
        /// a table there.
        /// </summary>
        public static DataTable GetPackGoods()
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            if (GetData(items, "GetPackGoods", InfoUrl, out o))
            {
                DataTable dt = (DataTable)DeserializeO(o["Data"].ToString());
                return dt;
            }
            return null;
        }

        /// <summary>
        /// Reads the amount from the top-level amt field, not from Data. A failed request also
        /// returns 0, so a caller can't tell it apart from a real zero amount.
        /// </summary>
        public static decimal GetVendorStock(int vendorid)
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            items["vendorid"] = vendorid.ToString();
            if (GetData(items, "GetVendorStock", InfoUrl, out o))
            {
                return o["amt"].ToDecimal();
            }
            return 0;
        }

        /// <summary>
        /// Same pattern as GetVendorStock but reads qty; for storeid 2 and gid 15 the request
        /// carries gid "15" and storeid "2".
        /// </summary>
        public static decimal GetCurQty(int storeid, int gid)
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            items["gid"] = gid.ToString();
            items["storeid"] = storeid.ToString();
            if (GetData(items, "GetCurQty", InfoUrl, out o))
            {
                return o["qty"].ToDecimal();
            }
            return 0;
        }

        /// <summary>
        /// Sends the barcode as given to the GetGoodsByBarcode action and maps Data onto GoodsInfo
        /// with JsonConvert; null on failure.
        /// </summary>
        public static GoodsInfo GetGoodsByBarcode(string bar)
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            items["barcode"] = bar;
            if (GetData(items, "GetGoodsByBarcode", InfoUrl, out o))
            {
                return JsonConvert.DeserializeObject<GoodsInfo>(o["Data"].ToString());
            }
            return null;
        }

        /// <summary>
        /// Fetches a single StoreGoodsInfo by id through GetModelById with infotype "storegoods";
        /// unlike the list overload further down, no store id or conditions are sent.
        /// </summary>
        public static StoreGoodsInfo GetStoreGoods(int gid)
        {
            StoreGoodsInfo m = GetModelById<StoreGoodsInfo>("storegoods", gid);
            return m;
        }

        /// <summary>
        /// Returns true only when the reply's status converts to 1. Unlike the three-argument
        /// overload it sends no store id and leaves ErrMsg untouched on failure.
        /// </summary>
        public static bool UpdateGoodsStatus(int gid, string status)
        {
            JObject o = PostSave(new Dictionary<string, object>() { 
                { "gid", gid.ToString()},
                {"status", status}
            }, "UpdateGoodsStatus", SaveUrl);
            return o["status"].ToInt() == 1;
        }

        /// <summary>
        /// The price goes into the dictionary as a decimal object while plu is a string, so how the
        /// number is written into the request is left to PostSave. Success means status 1; ErrMsg
        /// is not set on failure.
        /// </summary>
        public static bool UpdatePriceByPlu(string plu, decimal price)
        {
            JObject o = PostSave(new Dictionary<string, object>() { 
                { "plu", plu},
                {"price", price}
            }, "UpdatePriceByPlu", SaveUrl);
            return o["status"].ToInt() == 1;
        }

        /// <summary>
        /// Posts the whole StockInfo model under the key stockdata, leaving its serialization to
        /// PostSave; true only for status 1.
        /// </summary>
        public static bool UpdateStockBottom(StockInfo m)
        {
            JObject o = PostSave(new Dictionary<string, object>() { 
                {"stockdata",m}
            }, "UpdateStockBottom", SaveUrl);
            return o["status"].ToInt() == 1;
        }

        public static GoodsInfo GetGoods(int gid)
        {
            // Reads through infotype "goods", as GetGoods(string) does.
            GoodsInfo m = GetModelById<GoodsInfo>("goods", gid);
            return m;
        }

        /// <summary>
        /// Asks the service for a new number for the given infotype and category and returns the
        /// reply's No field; "" marks a failed request. CreateNo below sends the same two keys but
        /// names the CreateNo action.
        /// </summary>
        public static string CreateNavNo(string infotype, string catno)
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            items["infotype"] = infotype;
            items["catno"] = catno;
            if (GetData(items, "CreateNavNo", InfoUrl, out o))
            {
                return o["No"].ToString();
            }
            return "";
        }

        public static string CreateNo(string infotype, string catno)
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            items["infotype"] = infotype;
            items["catno"] = catno;
            if (GetData(items, "CreateNo", InfoUrl, out o))
            {
                return o["No"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Returns the table from the GetSaleHis action for one goods id; GetImportHis below is the
        /// same except for its action name. Null on failure.
        /// </summary>
        public static DataTable GetSaleHis(int gid)
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            items["gid"] = gid.ToString();
            if (GetData(items, "GetSaleHis", InfoUrl, out o))
            {
                DataTable dt = (DataTable)DeserializeO(o["Data"].ToString());
                return dt;
            }
            return null;
        }

        public static DataTable GetImportHis(int gid)
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            items["gid"] = gid.ToString();
            if (GetData(items, "GetImportHis", InfoUrl, out o))
            {
                DataTable dt = (DataTable)DeserializeO(o["Data"].ToString());
                return dt;
            }
            return null;
        }

        /// <summary>
        /// totalRecords is set to 0 before the request, so a failure still leaves a defined value
        /// alongside the null table. On success it is read from the reply's TotalRecords field next
        /// to the page of rows; for example pageindex 2 and pagesize 20 are sent as "2" and "20".
        /// </summary>
        public static DataTable GetPageGoodsByInput(string barcode, int pageindex, int pagesize, out int totalRecords)
        {
            JObject o = new JObject();
            totalRecords = 0;
            if (GetData(new Dictionary<string, string>() { 
                {"barcode",barcode},
                {"pageindex",pageindex.ToString()},
                {"pagesize",pagesize.ToString()}
            }, "GetPageGoodsByInput", InfoUrl, out o))
            {
                DataTable dt = (DataTable)DeserializeO(o["Data"].ToString());
                totalRecords = o["TotalRecords"].ToInt();
                return dt;
            }
            return null;
        }

        /// <summary>
        /// The service action is GetVendorByInput, not the method's own name; the input text goes
        /// under inputstr.
        /// </summary>
        public static DataTable GetVendorByInputStr(string inputstr)
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            items["inputstr"] = inputstr;
            if (GetData(items, "GetVendorByInput", InfoUrl, out o))
            {
                DataTable dt = (DataTable)DeserializeO(o["Data"].ToString());
                return dt;
            }
            return null;
        }

        /// <summary>
        /// Same as GetVendorByInputStr but calls the GetCustByInput action.
        /// </summary>
        public static DataTable GetCustByInputStr(string inputstr)
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            items["inputstr"] = inputstr;
            if (GetData(items, "GetCustByInput", InfoUrl, out o))
            {
                DataTable dt = (DataTable)DeserializeO(o["Data"].ToString());
                return dt;
            }
            return null;
        }

        /// <summary>
        /// Passes the CreateNoMethod argument under the lowercase key createnomethod together with
        /// the input text.
        /// </summary>
        public static DataTable GetProductByInput(string inputstr, string CreateNoMethod)
        {
            JObject o = new JObject();
            if (GetData(new Dictionary<string, string>() { 
                {"inputstr",inputstr},
                {"createnomethod",CreateNoMethod}
            }, "GetProductByInput", InfoUrl, out o))
            {
                DataTable dt = (DataTable)DeserializeO(o["Data"].ToString());
                return dt;
            }
            return null;
        }

        /// <summary>
        /// The search text is sent under the key barcode, together with deptrights, to the
        /// GetGoodsByInput action.
        /// </summary>
        public static DataTable GetGoodsByInputStr(string inputstr, string deptrights)
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            items["barcode"] = inputstr;
            items["deptrights"] = deptrights;
            if (GetData(items, "GetGoodsByInput", InfoUrl, out o))
            {
                DataTable dt = (DataTable)DeserializeO(o["Data"].ToString());
                return dt;
            }
            return null;
        }

        /// <summary>
        /// Calls the GetDataSetByBarcode action but still casts its Data to a single DataTable.
        /// </summary>
        public static DataTable GetDataTableByBarcode(string barcode)
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            items["barcode"] = barcode;
            if (GetData(items, "GetDataSetByBarcode", InfoUrl, out o))
            {
                DataTable dt = (DataTable)DeserializeO(o["Data"].ToString());
                return dt;
            }
            return null;
        }

        /// <summary>
        /// Uses the same GetGoodsByBarcode action as GetGoodsByBarcode, but reads Data through
        /// ToNullString and DeserializeO and then casts the result to GoodsInfo instead of using
        /// JsonConvert.
        /// </summary>
        public static GoodsInfo GetGoodsNoByBarcode(string barcode)
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            items["barcode"] = barcode;
            if (GetData(items, "GetGoodsByBarcode", InfoUrl, out o))
            {
                return (GoodsInfo)DeserializeO(o["Data"].ToNullString());
            }
            return null;
        }

        /// <summary>
        /// The condition list is serialized to one JSON string and sent as a single form value, and
        /// the current store id comes from mStore, so mStore must be set before this is called.
        /// GetLabelData below sends the same three fields to its own action.
        /// </summary>
        public static DataTable GetLabelPrintData(string labeltype, IList<ConSetInfo> list)
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            items["labeltype"] = labeltype;
            items["conlist"] = JsonConvert.SerializeObject(list);
            items["storeid"] = mStore.storeid.ToString();
            if (GetData(items, "GetLabelPrintData", InfoUrl, out o))
            {
                DataTable dt = (DataTable)DeserializeO(o["Data"].ToString());
                return dt;
            }
            return null;
        }

        public static DataTable GetLabelData(string labeltype, IList<ConSetInfo> list)
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            items["labeltype"] = labeltype;
            items["conlist"] = JsonConvert.SerializeObject(list);
            items["storeid"] = mStore.storeid.ToString();
            if (GetData(items, "GetLabelData", InfoUrl, out o))
            {
                DataTable dt = (DataTable)DeserializeO(o["Data"].ToString());
                return dt;
            }
            return null;
        }

        /// <summary>
        /// 获取店面商品
        /// </summary>
        /// <param name="list"></param>
        /// <param name="storeid"></param>
        /// <returns></returns>
        public static DataTable GetStoreGoods(IList<ConSetInfo> list, int storeid = 0)
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            items["conlist"] = JsonConvert.SerializeObject(list);
            // storeid is sent only when positive; the default 0 leaves the key out. For example
            // storeid 7 adds "7", while storeid 0 or -1 sends only conlist.
            if (storeid > 0)
            {
                items["storeid"] = storeid.ToString();
            }
            if (GetData(items, "GetStoreGoods", InfoUrl, out o))
            {
                DataTable dt = (DataTable)DeserializeO(o["Data"].ToString());
                return dt;
            }
            return null;
        }

        /// <summary>
        /// Sends only the serialized conditions to the GetWeightGoods action; null on failure.
        /// </summary>
        public static DataTable GetWeightGoods(IList<ConSetInfo> list)
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            items["conlist"] = JsonConvert.SerializeObject(list);
            if (GetData(items, "GetWeightGoods", InfoUrl, out o))
            {
                DataTable dt = (DataTable)DeserializeO(o["Data"].ToString());
                return dt;
            }
            return null;
        }

        /// <summary>
        /// On success returns the reply's plu through ToNullString; on failure returns the string
        /// "0" rather than "", so a failed request looks like a zero plu to the caller.
        /// </summary>
        public static string GetMaxPlu(string catno)
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            items["catno"] = catno;
            if (GetData(items, "GetMaxPlu", InfoUrl, out o))
            {
                return o["plu"].ToNullString();
            }
            return "0";
        }

        public static bool IsBarExist(string barcode)
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            items["barcode"] = barcode;
            // The && short-circuits, so o["exist"] is read only after a successful request. This
            // action's flag is the lowercase exist read with ToBool, while BarExists reads Exist
            // as an int.
            return (GetData(items, "IsBarExist", InfoUrl, out o) && o["exist"].ToBool());
        }

        /// <summary>
        /// Gets the table through GetList and maps its rows onto T with DataHelper.DataTableToList.
        /// A null table, as after a failed request, gives null rather than an empty list; T must
        /// have a parameterless constructor.
        /// </summary>
        public static IList<T> GetModelList<T>(string infotype, IList<ConSetInfo> list) where T : new()
        {
            DataTable dt = GetList(infotype, list);
            if (dt == null) { return null; }
            return DataHelper.DataTableToList<T>(dt);
        }

        public static DataTable GetGoodsRef(string busitype, int gid)
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            items.Add("gid", gid.ToString());
            items.Add("busitype", busitype);
            // The days value comes from the local receipt settings' dmindays. When
            // LocalServer.GetReceiptSet returns null, a fresh ReceiptSetInfo is used, so the
            // request then carries that type's default dmindays.
            ReceiptSetInfo m = LocalServer.GetReceiptSet();
            if (m == null) { m = new ReceiptSetInfo(); }
            items.Add("days", m.dmindays.ToString());
            if (GetData(items, "GetGoodsRef", InfoUrl, out o))
            {
                DataTable dt = (DataTable)DeserializeO(o["Data"].ToString());
                if (dt == null) { return null; }
                return dt;
            }
            return null;
        }

        /// <summary>
        /// Generic list query: infotype selects the kind of record and conlist carries the
        /// serialized conditions. GetModelList reads through this method.
        /// </summary>
        public static DataTable GetList(string infotype, IList<ConSetInfo> list)
        {
            JObject o = new JObject();
            if (GetData(new Dictionary<string, string>() { 
                {"infotype",infotype},
                {"conlist",JsonConvert.SerializeObject(list)}
            }, "GetList", InfoUrl, out o))
            {
                DataTable dt = (DataTable)DeserializeO(o["Data"].ToString());
                if (dt == null) { return null; }
                return dt;
            }
            return null;
        }

        /// <summary>
        /// Sends an empty parameter set; the action name alone selects the task numbers returned.
        /// </summary>
        public static DataTable GetTaskNos()
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            if (GetData(items, "GetTaskNos", InfoUrl, out o))
            {
                DataTable dt = (DataTable)DeserializeO(o["Data"].ToString());
                if (dt == null) { return null; }
                return dt;
            }
            return null;
        }

        /// <summary>
        /// tasknos is passed on unchanged as one value, under the same key that DeleteTasks uses.
        /// </summary>
        public static DataTable GetTaskList(string tasknos)
        {
            JObject o = new JObject();
            if (GetData(new Dictionary<string, string>() { 
                {"tasknos",tasknos}
            }, "GetTaskList", InfoUrl, out o))
            {
                DataTable dt = (DataTable)DeserializeO(o["Data"].ToString());
                if (dt == null) { return null; }
                return dt;
            }
            return null;
        }

        /// <summary>
        /// Makes two requests in order: GetSubData for the rgid, then GetModelById for the gid in
        /// the first returned row. A null table or zero rows ends early with null, and rows after
        /// the first are ignored; if row 0 holds gid 40, goods 40 is loaded.
        /// </summary>
        public static GoodsInfo GetSubGoodsModel(int rgid)
        {
            DataTable dt = GetSubData(rgid);
            if (dt == null || dt.Rows.Count == 0) { return null; }
            return GetModelById<GoodsInfo>("goods", dt.Rows[0]["gid"].ToInt());
        }

        /// <summary>
        /// Returns the GetSubData table for one rgid, or null on failure; GetSubGoodsModel reads
        /// its first row.
        /// </summary>
        public static DataTable GetSubData(int rgid)
        {
            JObject o = new JObject();
            if (GetData(new Dictionary<string, string>() { 
                {"rgid",rgid.ToString()}
            }, "GetSubData", InfoUrl, out o))
            {
                DataTable dt = (DataTable)DeserializeO(o["Data"].ToString());
                return dt;
            }
            return null;
        }

        /// <summary>
        /// Calls the GetRecordCount action with infotype and serialized conditions and reads count
        /// as a long; 0 on failure.
        /// </summary>
        public static long GetInfoCount(int shopid, string infotype, IList<ConSetInfo> list)
        {
            JObject o = new JObject();
            if (GetData(new Dictionary<string, string>() { 
                {"infotype",infotype},
                {"conlist",JsonConvert.SerializeObject(list)}
            }, "GetRecordCount", InfoUrl, out o))
            {
                return o["count"].ToLong();
            }
            return 0;
        }

        /// <summary>
        /// Paged form of GetList: totalRecords is reset to 0 first and read from TotalRecords on
        /// success. The page argument goes under pageindex as given, so page 1 with pagesize 50
        /// sends "1" and "50".
        /// </summary>
        public static DataTable GetListByPage(string infotype, IList<ConSetInfo> listcon, int page, int pagesize, out int totalRecords)
        {
            JObject o = new JObject();
            totalRecords = 0;
            if (GetData(new Dictionary<string, string>() { 
                {"infotype",infotype},
                {"conlist",JsonConvert.SerializeObject(listcon)},
                {"pageindex",page.ToString()},
                {"pagesize",pagesize.ToString()}
            }, "GetListByPage", InfoUrl, out o))
            {
                DataTable dt = (DataTable)DeserializeO(o["Data"].ToString());
                totalRecords = o["TotalRecords"].ToInt();
                return dt;
            }
            return null;
        }

        /// <summary>
        /// Shared single-record reader: infotype and id select the record, and Data is deserialized
        /// into T. On failure default(T) is returned, which is null for class types such as
        /// GoodsInfo.
        /// </summary>
        public static T GetModelById<T>(string infotype, int id) where T : new()
        {
            JObject o = new JObject();
            if (GetData(new Dictionary<string, string>() { 
                {"infotype",infotype},
                {"id",id.ToString()}
            }, "GetModelById", InfoUrl, out o))
            {
                return JsonConvert.DeserializeObject<T>(o["Data"].ToString());
            }
            return default(T);
        }

        /// <summary>
        /// Same as GetModelById, but the number is sent under the key nos instead of id.
        /// </summary>
        public static T GetModelByNo<T>(string infotype, string no)
            where T : new()
        {
            JObject o = new JObject();
            if (GetData(new Dictionary<string, string>() { 
                {"infotype",infotype},
                {"nos",no}
            }, "GetModelByNo", InfoUrl, out o))
            {
                return JsonConvert.DeserializeObject<T>(o["Data"].ToString());
            }
            return default(T);
        }

        /// <summary>
        /// Uses the generic IsExist action with infotype "barcodes", sending gid with the barcode.
        /// True only when the request succeeds and Exist converts to 1; any other value, or a
        /// failed request, gives false.
        /// </summary>
        public static bool BarExists(int gid, string bar)
        {
            JObject o = new JObject();
            if (GetData(new Dictionary<string, string>() { 
                {"gid",gid.ToString()},
                {"barcode",bar},
                {"infotype","barcodes"}
            }, "IsExist", InfoUrl, out o) && o["Exist"].ToInt() == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same IsExist action and rule as BarExists, but keyed by infotype and nos only.
        /// </summary>
        public static bool Exists(string infotype, string nos)
        {
            JObject o = new JObject();
            if (GetData(new Dictionary<string, string>() { 
                {"nos",nos},
                {"infotype",infotype}
            }, "IsExist", InfoUrl, out o) && o["Exist"].ToInt() == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// IsNameExist gets the id as well as the name; true only for a successful request whose
        /// Exist converts to 1.
        /// </summary>
        public static bool NameExists(string infotype, int id, string name)
        {
            JObject o = new JObject();
            if (GetData(new Dictionary<string, string>() { 
                {"name",name},
                {"id",id.ToString()},
                {"infotype",infotype}
            }, "IsNameExist", InfoUrl, out o) && o["Exist"].ToInt() == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the StatusDisp text for a type and status code; "" on failure.
        /// </summary>
        public static string GetStatusDisp(string type, string status)
        {
            JObject o = new JObject();
            if (GetData(new Dictionary<string, string>() { 
                {"type",type},
                {"status",status}
            }, "GetStatusDisp", InfoUrl, out o))
            {
                return o["StatusDisp"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Sends only the serialized conditions; GetVendorPriceList below is the same with its own
        /// action name.
        /// </summary>
        public static DataTable GetCustPriceList(IList<ConSetInfo> listcon)
        {
            JObject o = new JObject();
            if (GetData(new Dictionary<string, string>() { 
                {"conlist",JsonConvert.SerializeObject(listcon)}
            }, "GetCustPriceList", InfoUrl, out o))
            {
                DataTable dt = (DataTable)DeserializeO(o["Data"].ToString());
                return dt;
            }
            return null;
        }

        public static DataTable GetVendorPriceList(IList<ConSetInfo> listcon)
        {
            JObject o = new JObject();
            if (GetData(new Dictionary<string, string>() { 
                {"conlist",JsonConvert.SerializeObject(listcon)}
            }, "GetVendorPriceList", InfoUrl, out o))
            {
                DataTable dt = (DataTable)DeserializeO(o["Data"].ToString());
                return dt;
            }
            return null;
        }

        /// <summary>
        /// Reads the reply's price as a decimal; a failed request gives 0.
        /// </summary>
        public static decimal GetCustPrice(int gid, int custid)
        {
            JObject o = new JObject();
            if (GetData(new Dictionary<string, string>() { 
                {"gid",gid.ToString()},
                {"custid",custid.ToString()}
            }, "GetCustPrice", InfoUrl, out o))
            {
                return o["price"].ToDecimal();
            }
            return 0;
        }

        /// <summary>
        /// defaultprice is passed on as a string, unchanged, next to the goods and vendor ids; 0 on
        /// failure.
        /// </summary>
        public static decimal GetVendorPrice(int gid, int vid, string defaultprice)
        {
            JObject o = new JObject();
            if (GetData(new Dictionary<string, string>() { 
                {"gid",gid.ToString()},
                {"vendorid",vid.ToString()},
                {"defaultprice",defaultprice}
            }, "GetVendorPrice", InfoUrl, out o))
            {
                return o["price"].ToDecimal();
            }
            return 0;
        }

        /// <summary>
        /// msg is cleared first, so it is "" on the true path. If the request fails, the reply's
        /// msg goes into both ErrMsg and msg and false is returned. If it succeeds but iscan is
        /// false, msg takes the reply's msg, ErrMsg is left alone, and false is returned.
        /// </summary>
        public static bool isCanDelete(string infotype, int id, out string msg)
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            items.Add("infotype", infotype);
            items.Add("id", id.ToString());
            msg = "";
            if (GetData(items, "isCanDelete", InfoUrl, out o))
            {
                if (o["iscan"].ToBool())
                {
                    return true;
                }
                msg = o["msg"].ToString();
                return false;
            }
            ErrMsg = o["msg"].ToString();
            msg = ErrMsg;
            return false;
        }

        /// <summary>
        /// On success returns the reply's gid field as text; on failure stores msg in ErrMsg and
        /// returns "". The gid argument goes along with the barcode.
        /// </summary>
        public static string DupBarCheck(string barcode, int gid)
        {
            JObject o = new JObject();
            if (GetData(new Dictionary<string, string>() { 
                {"barcode",barcode},
                {"gid",gid.ToString()}
            }, "DupBarCheck", InfoUrl, out o))
            {
                return o["gid"].ToNullString();
            }
            ErrMsg = o["msg"].ToString();
            return "";
        }

        /// <summary>
        /// Both ids are posted as strings; success means status 1, otherwise ErrMsg takes the
        /// reply's msg.
        /// </summary>
        public static bool DeleteVendorPrice(int gid, int vendorid)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            d.Add("gid", gid.ToString());
            d.Add("vendorid", vendorid.ToString());
            JObject o = PostSave(d, "DeleteVendorPrice", SaveUrl);
            if (o["status"].ToInt() == 1)
            {
                return true;
            }
            ErrMsg = o["msg"].ToString();
            return false;
        }

        /// <summary>
        /// Success is read from the Result field here, not status. LocalServer.Delete is called
        /// with the same infotype and id only after the server reports 1. On failure msg takes the
        /// reply's msg and ErrMsg is not set.
        /// </summary>
        public static bool Delete(string infotype, int id, out string msg)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            d.Add("infotype", infotype);
            d.Add("id", id.ToString());
            msg = "";
            JObject o = PostSave(d, "Delete", SaveUrl);
            if (o["Result"].ToInt() == 1)
            {
                LocalServer.Delete(infotype, id);
                return true;
            }
            msg = o["msg"].ToString();
            return false;
        }

        /// <summary>
        /// Posts the task numbers as one value; status 1 means success, otherwise ErrMsg takes the
        /// reply's msg.
        /// </summary>
        public static bool DeleteTasks(string tasknos)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            d.Add("tasknos", tasknos);
            JObject o = PostSave(d, "DeleteTasks", SaveUrl);
            if (o["status"].ToInt() == 1)
            {
                return true;
            }
            ErrMsg = o["msg"].ToString();
            return false;
        }

        /// <summary>
        /// gidmsg is read before the status check, so it is filled on both success and failure.
        /// sgids is ref and changes only on success, taking the reply's sgids. That returned value,
        /// not the requested gids, goes to LocalServer.BatchdDelGoods before GoToDown("deletedata")
        /// is called. The action name is BatchdDelGoods.
        /// </summary>
        public static bool BatchDelGoods(string gids, ref string sgids, out string gidmsg)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            d.Add("gids", gids);
            JObject o = PostSave(d, "BatchdDelGoods", SaveUrl);
            gidmsg = o["gidmsg"].ToNullString();
            if (o["status"].ToInt() == 1)
            {
                sgids = o["sgids"].ToNullString();
                LocalServer.BatchdDelGoods(sgids);
                LocalServer.GoToDown("deletedata");
                return true;
            }
            ErrMsg = o["msg"].ToString();
            return false;
        }

        /// <summary>
        /// post
        /// </summary>
        /// <returns></returns>
        public static bool PosAdjustPrice(AdjustDetailInfo a)
        {
            // Posts the adjustment model under adjustdata; on success passes "goods" to
            // LocalServer.GoToDown, otherwise ErrMsg takes msg.
            Dictionary<string, object> d = new Dictionary<string, object>();
            d.Add("adjustdata", a);
            JObject o = PostSave(d, "PosAdjustPrice", SaveUrl);
            if (o["status"].ToInt() == 1)
            {
                LocalServer.GoToDown("goods");
                return true;
            }
            ErrMsg = o["msg"].ToString();
            return false;
        }

        /// <summary>
        /// Sends isnew as a bool, the current store id from mStore, the goods model and its detail
        /// list under the action "goods". gid is 0 unless status is 1, when it takes the reply's
        /// id, and GoToDown("goods") runs only on that path.
        /// </summary>
        public static bool SaveGoods(bool isNew, GoodsInfo mGoods, IList<RGoodsDetailInfo> mDetailList, int opid, out int gid)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            d.Add("isnew", isNew);
            d.Add("storeid", mStore.storeid.ToString());
            d.Add("goods", mGoods);
            d.Add("rdetail", mDetailList);
            JObject o = PostSave(d, "goods", SaveUrl);
            gid = 0;
            if (o["status"].ToInt() == 1)
            {
                gid = o["id"].ToInt();
                LocalServer.GoToDown("goods");
                return true;
            }
            ErrMsg = o["msg"].ToString();
            return false;
        }

        /// <summary>
        /// Posts the detail list under "detail"; on success passes "rgoodsdetail" to GoToDown.
        /// </summary>
        public static bool SaveRgoodsDetail(List<RGoodsDetailInfo> mList)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            d.Add("detail", mList);
            JObject o = PostSave(d, "rgoodsdetail", SaveUrl);
            if (o["status"].ToInt() == 1)
            {
                LocalServer.GoToDown("rgoodsdetail");
                return true;
            }
            ErrMsg = o["msg"].ToString();
            return false;
        }

        /// <summary>
        /// Here gid goes in as an int, while DeleteVendorPrice sends it as a string; no local
        /// follow-up runs on success.
        /// </summary>
        public static bool SaveVendorPrice(int gid, IList<VendorPriceInfo> mList)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            d.Add("Data", mList);
            d.Add("gid", gid);
            JObject o = PostSave(d, "SaveVendorPrice", SaveUrl);
            if (o["status"].ToInt() == 1)
            {
                return true;
            }
            ErrMsg = o["msg"].ToString();
            return false;
        }

        /// <summary>
        /// Same shape as SaveVendorPrice under the action "barcodes", but on success also passes
        /// "barcodes" to GoToDown.
        /// </summary>
        public static bool SaveBarcodes(int gid, IList<BarcodeInfo> mList)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            d.Add("Data", mList);
            d.Add("gid", gid);
            JObject o = PostSave(d, "barcodes", SaveUrl);
            if (o["status"].ToInt() == 1)
            {
                LocalServer.GoToDown("barcodes");
                return true;
            }
            ErrMsg = o["msg"].ToString();
            return false;
        }

        /// <summary>
        /// The item is serialized to a JSON string first, so Data carries text rather than the
        /// object itself. The same infotype is then passed to GoToDown after success, and id stays
        /// 0 on failure.
        /// </summary>
        public static bool Save<T>(string infotype, T item, out int id)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            d.Add("infotype", infotype);
            d.Add("Data", JsonConvert.SerializeObject(item));
            JObject o = PostSave(d, "infomodel", SaveUrl);
            id = 0;
            if (o["status"].ToInt() == 1)
            {
                id = o["id"].ToInt();
                LocalServer.GoToDown(infotype);
                return true;
            }
            ErrMsg = o["msg"].ToString();
            return false;
        }

        public static bool Save(string infotype, DataTable dt, int row, out int id)
        {
            // mdate and shopid are written into the caller's own row when those columns exist, so
            // the caller's table is changed even if the request fails; row must be a valid index
            // or Rows[row] throws.
            if (dt.Columns.Contains("mdate"))
            {
                dt.Rows[row]["mdate"] = DateTime.Now;
            }
            if (dt.Columns.Contains("shopid"))
            {
                dt.Rows[row]["shopid"] = mShop.shopid;
            }
            id = 0;
            Dictionary<string, object> d = new Dictionary<string, object>();
            d.Add("infotype", infotype);
            string s = "";
            // Clone copies only the schema; the chosen row is copied in through ItemArray and
            // accepted, so the temporary table holds exactly that one row.
            DataTable dmy = dt.Clone();
            DataRow r = dmy.NewRow();
            r.ItemArray = dt.Rows[row].ItemArray;
            dmy.Rows.Add(r);
            dmy.AcceptChanges();
            // Json.NET writes a DataTable as an array of row objects, for example
            // [{"id":5,"name":"A"}].
            s = JsonConvert.SerializeObject(dmy);
            //去掉[]
            s = s.Substring(1, s.Length - 2);
            // After the outer brackets are cut, Data holds the single object {"id":5,"name":"A"},
            // the same one-item shape Save<T> sends to the infomodel action.
            d.Add("Data", s);

            JObject o = PostSave(d, "infomodel", SaveUrl);
            id = 0;
            if (o["status"].ToInt() == 1)
            {
                id = o["id"].ToInt();
                LocalServer.GoToDown(infotype);
                return true;
            }
            ErrMsg = o["msg"].ToString();
            return false;
        }

        /// <summary>
        /// The whole table goes through SerializeO as one Data string; on success "goods" is passed
        /// to GoToDown.
        /// </summary>
        public static bool SavePackGoods(DataTable dt)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            string s = "";
            s = SerializeO(dt, false);
            d.Add("Data", s);

            JObject o = PostSave(d, "savepackgoods", SaveUrl);
            if (o["status"].ToInt() == 1)
            {
                LocalServer.GoToDown("goods");
                return true;
            }
            ErrMsg = o["msg"].ToString();
            return false;
        }

        /// <summary>
        /// The weight list is posted as an object under Data; status 1 means success and no local
        /// follow-up runs.
        /// </summary>
        public static bool SaveWeight(IList<WeightDataInfo> mList)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            d.Add("Data", mList);
            JObject o = PostSave(d, "SaveWeight", SaveUrl);
            if (o["status"].ToInt() == 1)
            {
                return true;
            }
            ErrMsg = o["msg"].ToString();
            return false;
        }

        /// <summary>
        /// The task list is serialized by JsonConvert before posting, as Save&lt;T&gt; does with
        /// its item.
        /// </summary>
        public static bool SaveGoodsTask(IList<TasksInfo> list)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            d.Add("Data", JsonConvert.SerializeObject(list));
            JObject o = PostSave(d, "savetask", SaveUrl);
            if (o["status"].ToInt() == 1)
            {
                return true;
            }
            ErrMsg = o["msg"].ToString();
            return false;
        }

        /// <summary>
        /// Store-scoped overload: it sends storeid as well and, unlike the two-argument one, sets
        /// ErrMsg on failure.
        /// </summary>
        public static bool UpdateGoodsStatus(int gid, int storeid, string status)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            d.Add("gid", gid.ToString());
            d.Add("storeid", storeid.ToString());
            d.Add("status", status);
            JObject o = PostSave(d, "UpdateGoodsStatus", SaveUrl);
            if (o["status"].ToInt() == 1)
            {
                return true;
            }
            ErrMsg = o["msg"].ToString();
            return false;
        }

        public static bool BatchUpdateGoods(JObject jdata)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            // jdata.ToString() sends the object as JSON text, so jdata must not be null.
            d.Add("data", jdata.ToString());
            JObject o = PostSave(d, "BatchUpdateGoods", SaveUrl);
            if (o["status"].ToInt() == 1)
            {
                return true;
            }
            ErrMsg = o["msg"].ToString();
            return false;
        }

        /// <summary>
        /// The list of mobile numbers is posted as an object under data; status 1 means success.
        /// </summary>
        public static bool SaveMobiles(IList<string> mobiles)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            d.Add("data", mobiles);
            JObject o = PostSave(d, "SaveMobiles", SaveUrl);
            if (o["status"].ToInt() == 1)
            {
                return true;
            }
            ErrMsg = o["msg"].ToString();
            return false;
        }

        /// <summary>
        /// mobile and pwd are posted as given, with no change here; ErrMsg takes msg on failure.
        /// </summary>
        public static bool ChangeMobilePwd(string mobile, string pwd)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            d.Add("mobile", mobile);
            d.Add("pwd", pwd);
            JObject o = PostSave(d, "ChangeMobilePwd", SaveUrl);
            if (o["status"].ToInt() == 1)
            {
                return true;
            }
            ErrMsg = o["msg"].ToString();
            return false;
        }

        /// <summary>
        /// The target store goes under authstoreid, next to isxs and the table serialized by
        /// SerializeO; no local follow-up runs.
        /// </summary>
        public static bool SaveGoodsAuth(int storeid, string isxs, DataTable dt)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            d.Add("authstoreid", storeid);
            d.Add("isxs", isxs);
            d.Add("Data", SerializeO(dt, false));
            JObject o = PostSave(d, "GoodsAuth", SaveUrl);
            if (o["status"].ToInt() == 1)
            {
                return true;
            }
            ErrMsg = o["msg"].ToString();
            return false;
        }

        /// <summary>
        /// 修改店面的商城设置
        /// </summary>
        /// <param name="set"></param>
        /// <returns></returns>
        public static bool UpdateStoreShopSet(string set)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            d.Add("set", set);
            // The action name is UpdateStoreShoppingSet; the set text is posted as given.
            JObject o = PostSave(d, "UpdateStoreShoppingSet", SaveUrl);
            if (o["status"].ToInt() == 1)
            {
                return true;
            }
            ErrMsg = o["msg"].ToString();
            return false;
        }

        /// <summary>
        /// Uses GetStandData and GoodsUrl rather than GetData and InfoUrl, with the GetByBarcode
        /// action; null on failure.
        /// </summary>
        public static StandGoodsInfo GetStandGoods(string bar)
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            items["barcode"] = bar;
            if (GetStandData(items, "GetByBarcode", GoodsUrl, out o))
            {
                return JsonConvert.DeserializeObject<StandGoodsInfo>(o["Data"].ToString());
            }
            return null;
        }

        /// <summary>
        /// Sends an empty parameter set to GoodsUrl; Data is deserialized as a list of PackBarInfo,
        /// and null comes back on failure.
        /// </summary>
        public static IList<PackBarInfo> GetStandPackList()
        {
            JObject o = new JObject();
            Dictionary<string, string> items = new Dictionary<string, string>();
            if (GetStandData(items, "GetPackBarList", GoodsUrl, out o))
            {
                return JsonConvert.DeserializeObject<List<PackBarInfo>>(o["Data"].ToString());
            }
            return null;
        }
    }
}
