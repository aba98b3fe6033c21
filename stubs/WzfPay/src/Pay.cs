// Stand-in for the online payment channel (FenveRex.WzfPay, WeChat/Alipay/UnionPay): the channel cannot be had,
// so this one keeps the orders it is given and never collects money: every payment answers unpaid, a refund of
// an unpaid order is refused, a query reports the order's state. Replies have the shape BlsApi reads:
// ret (1 = done), isquery (1 = ask again later), msg, tranno, payway.
using System.Collections.Generic;
using FenveRex.Entities;
using Newtonsoft.Json.Linq;

namespace FenveRex.WzfPay
{
    public class Pay
    {
        // out_trade_no -> paid
        static readonly Dictionary<string, bool> orders = new Dictionary<string, bool>();

        public static JObject OrderPay(WzfDataInfo wzf, StoreInfo store)
        {
            lock (orders)
            {
                if (!orders.ContainsKey(wzf.out_trade_no ?? "")) orders[wzf.out_trade_no ?? ""] = false;
                return Answer(wzf, orders[wzf.out_trade_no ?? ""], "未支付：没有可用的支付通道");
            }
        }

        public static JObject Refund(WzfDataInfo wzf, StoreInfo store)
        {
            lock (orders)
            {
                bool paid;
                if (!orders.TryGetValue(wzf.out_trade_no ?? "", out paid) || !paid)
                    return Answer(wzf, false, "退款失败：原订单未支付");
                orders[wzf.out_trade_no] = false;
                return Answer(wzf, true, "退款成功");
            }
        }

        public static JObject PayQuery(WzfDataInfo wzf, StoreInfo store)
        {
            lock (orders)
            {
                bool paid;
                if (!orders.TryGetValue(wzf.out_trade_no ?? "", out paid))
                    return Answer(wzf, false, "订单不存在");
                return Answer(wzf, paid, paid ? "支付成功" : "未支付");
            }
        }

        static JObject Answer(WzfDataInfo wzf, bool ok, string msg)
        {
            JObject j = new JObject();
            j["ret"] = ok ? "1" : "0";
            j["isquery"] = "0";
            j["msg"] = msg;
            j["tranno"] = ok ? wzf.out_trade_no : "";
            j["payway"] = "";
            return j;
        }
    }
}
