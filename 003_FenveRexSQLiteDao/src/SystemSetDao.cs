/*
 * Keeps typed settings as JSON text in the content column of rows looked up by setname. Get
 * returns the first row for a name, or null when there is none. Each typed getter fetches its own
 * fixed setname and deserializes content with Json.NET. When the row is missing, every getter
 * returns a default-constructed object except GetBelneDorSet, which returns null.
 */
using System;
using System.Collections.Generic;
using FenveRex.Entities;
using FenveRex.Core;
using System.Data.SQLite;
using Newtonsoft.Json;

namespace FenveRex.SQLiteDao
{
    public class SystemSetDao : BaseDao
    {
        /// <summary>
        /// 按名称取设置。
        /// </summary>
        /// <param name="setname"></param>
        /// <returns></returns>
        public SystemSetInfo Get(string setname)
        {
            // A null setname is matched as the empty name, and quotes are doubled before the name
            // goes into the filter.
            IList<SystemSetInfo> arr = GetModelList<SystemSetInfo>("setname='" + (setname ?? "").Replace("'", "''") + "'", "");
            if (arr != null && arr.Count > 0)
            {
                return arr[0];
            }
            return null;
        }

        /// <summary>
        /// 取商品设置，加序列化下。
        /// </summary>
        /// <returns></returns>
        public GoodsSetInfo GetGoodsSet()
        {
            SystemSetInfo instance = Get("goodsset");
            if (instance == null) return new GoodsSetInfo();
            // Properties absent from the stored JSON keep the defaults set by GoodsSetInfo's
            // constructor.
            return JsonConvert.DeserializeObject<GoodsSetInfo>(instance.content);
        }

        /// <summary>
        /// 取小票设置，加序列化下。
        /// </summary>
        /// <returns></returns>
        public ReceiptSetInfo GetReceiptSet()
        {
            SystemSetInfo instance = Get("receiptset");
            if (instance == null) return new ReceiptSetInfo();
            return JsonConvert.DeserializeObject<ReceiptSetInfo>(instance.content);
        }

        /// <summary>
        /// 取会员卡设置，加序列化下。
        /// </summary>
        /// <returns></returns>
        public CardSetInfo GetCardSet()
        {
            SystemSetInfo instance = Get("cardset");
            if (instance == null) return new CardSetInfo();
            return JsonConvert.DeserializeObject<CardSetInfo>(instance.content);
        }

        /// <summary>
        /// 取普闪设置，加序列化下。
        /// </summary>
        /// <returns></returns>
        public BelneDorInfo GetBelneDorSet()
        {
            SystemSetInfo instance = Get("belnedor");
            // Callers must check for null here, unlike with the other getters.
            if (instance == null) return null;
            return JsonConvert.DeserializeObject<BelneDorInfo>(instance.content);

        }

        /// <summary>
        /// 取前台设置，加序列化下。
        /// </summary>
        /// <returns></returns>
        public RetailSetInfo GetRetailSet()
        {
            SystemSetInfo instance = Get("retailset");
            if (instance == null) return new RetailSetInfo();
            return JsonConvert.DeserializeObject<RetailSetInfo>(instance.content);
        }

        /// <summary>
        /// 取系统设置，加序列化下。
        /// </summary>
        /// <returns></returns>
        public SysSetInfo GetSysSet()
        {
            SystemSetInfo instance = Get("sysset");
            if (instance == null) return new SysSetInfo();
            return JsonConvert.DeserializeObject<SysSetInfo>(instance.content);
        }
    }
}
