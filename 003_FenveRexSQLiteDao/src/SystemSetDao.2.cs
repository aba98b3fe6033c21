/*
 * Reads named settings rows whose content holds JSON and turns each into a typed settings object
 * with Json.NET. Every getter looks up a fixed setname through Get; a missing row gives a new
 * default object, except for the belnedor setting, which gives null.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using FenveRex.Entities;
using Newtonsoft.Json;

namespace FenveRex.SQLiteDao
{
    /// <summary>
    /// 数据访问类:SystemSetDao
    /// </summary>
    public class SystemSetDao : BaseDao
    {
        public SystemSetInfo Get(string setname)
        {
            // Quotes in setname are doubled before it is placed in the filter; the first matching
            // row wins and no match gives null.
            IList<SystemSetInfo> models = this.GetModelList<SystemSetInfo>("setname='" + (setname ?? "").Replace("'", "''") + "'", "");
            if (models != null && models.Count > 0)
            {
                return models[0];
            }

            return null;
        }

        /// <summary>
        /// 商品设定
        /// </summary>
        /// <returns></returns>
        public GoodsSetInfo GetGoodsSet()
        {
            // Each getter repeats this pattern: Get by a fixed setname, then deserialize content
            // into its own type.
            SystemSetInfo m = Get("goodsset");
            if(m==null)
            {
                return new GoodsSetInfo();
            }

            // Fields absent from the stored JSON keep whatever the GoodsSetInfo constructor gives
            // them.
            return JsonConvert.DeserializeObject<GoodsSetInfo>(m.content);
        }

        /// <summary>
        /// 票据设定
        /// </summary>
        /// <returns></returns>
        public ReceiptSetInfo GetReceiptSet()
        {
            SystemSetInfo m = Get("receiptset");
            if (m == null)
            {
                return new ReceiptSetInfo();
            }

            return JsonConvert.DeserializeObject<ReceiptSetInfo>(m.content);
        }

        /// <summary>
        /// 会员设定
        /// </summary>
        /// <returns></returns>
        public CardSetInfo GetCardSet()
        {
            SystemSetInfo m = Get("cardset");
            if (m == null)
            {
                return new CardSetInfo();
            }

            return JsonConvert.DeserializeObject<CardSetInfo>(m.content);
        }

        /// <summary>
        /// 普扫设定
        /// </summary>
        /// <returns></returns>
        public BelneDorInfo GetBelneDorSet()
        {
            SystemSetInfo m = Get("belnedor");
            if (m == null)
            {
                // Callers must handle null here, unlike the other getters that fall back to a new
                // default object.
                return null;
            }

            return JsonConvert.DeserializeObject<BelneDorInfo>(m.content);
        }

        /// <summary>
        /// 零售设定
        /// </summary>
        /// <returns></returns>
        public RetailSetInfo GetRetailSet()
        {
            SystemSetInfo m = Get("retailset");
            if (m == null)
            {
                return new RetailSetInfo();
            }

            return JsonConvert.DeserializeObject<RetailSetInfo>(m.content);
        }

        /// <summary>
        /// 系统设定
        /// </summary>
        /// <returns></returns>
        public SysSetInfo GetSysSet()
        {
            SystemSetInfo m = Get("sysset");
            if (m == null)
            {
                return new SysSetInfo();
            }

            return JsonConvert.DeserializeObject<SysSetInfo>(m.content);
        }

    }
}
