// Stand-in server rules for purchases: the user's charge record, new orders and order queries; billing never pays, so no order is ever paid.
using System;
using System.Collections.Generic;
using ETHotfix;

namespace GameServer
{
    public static partial class Rules
    {
        const int GoodUnknown = 300101, PayTypeUnknown = 300102, OrderUnknown = 300103;
        static readonly Dictionary<string, (UserState User, int GoodId, double Price)> PayOrders = new Dictionary<string, (UserState, int, double)>();
        static int nextPayOrder;

        static void ChargeDetails(Conn c, Actor_GetUserChargeDetails m) => c.Send(new Actor_GetUserChargeDetails { TotalCharge = VipCharge(c.User) });

        static void PayNewOrder(Conn c, Actor_PayNewOrder m)
        {
            var r = new Actor_PayNewOrder { GoodId = m.GoodId, PayType = m.PayType, Channel = m.Channel };
            var good = Http.Products.Find(p => p.Id == m.GoodId);
            if (good.Id == 0) { r.Error = GoodUnknown; r.Message = "商品不存在"; c.Send(r); return; }
            r.OrderId = DateTime.Now.ToString("yyyyMMdd") + c.User.UserId + (++nextPayOrder).ToString("D4");
            r.Price = Welfare.CardFirstPrices.TryGetValue(good.name, out var first) ? first : good.price;
            long ts = DateTimeOffset.Now.ToUnixTimeSeconds();
            switch (m.PayType)
            {
                case "H5Alipay": r.PayUrl = "http://" + Program.HttpAddress + "/pay?order=" + r.OrderId; break;
                case "Alipay": r.PayUrl = "method=alipay.trade.app.pay&charset=utf-8&timestamp=" + ts + "&biz_content=" + Uri.EscapeDataString("{\"out_trade_no\":\"" + r.OrderId + "\",\"total_amount\":\"" + r.Price + "\",\"subject\":\"" + good.name + "\"}"); break;
                case "H5Wechat": r.PayUrl = "{\"appid\":\"wx-stand-in\",\"partnerid\":\"stand-in\",\"prepayid\":\"" + r.OrderId + "\",\"noncestr\":\"" + Guid.NewGuid().ToString("N") + "\",\"package\":\"Sign=WXPay\",\"timestamp\":" + ts + ",\"sign\":\"\"}"; break;
                case "IOS": break;
                default: r.Error = PayTypeUnknown; r.Message = "不支持的支付方式"; c.Send(r); return;
            }
            PayOrders[r.OrderId] = (c.User, m.GoodId, r.Price);
            c.Send(r);
        }

        static void QueryChargeOrder(Conn c, Actor_QueryChargeOrder m)
        {
            var r = new Actor_QueryChargeOrder { OrderId = m.OrderId };
            if (!PayOrders.TryGetValue(m.OrderId, out var o) || o.User != c.User) { r.Error = OrderUnknown; r.Message = "订单不存在"; }
            else r.Result = false;
            c.Send(r);
        }

        /// <summary>The H5 pay page an H5Alipay order opens: the order and that nothing is taken here.</summary>
        public static string PayPage(string orderId)
        {
            lock (World.Lock)
            {
                if (orderId == null || !PayOrders.TryGetValue(orderId, out var o)) return "订单不存在";
                var good = Http.Products.Find(p => p.Id == o.GoodId);
                return "订单 " + orderId + "：" + good.name + " " + o.Price + "元。此处不收款，订单未支付。";
            }
        }
    }
}
