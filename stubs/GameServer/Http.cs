// Stand-in for the game's web services on loopback: the notice text, the product list and the H5 pay page (which takes no payment).
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace GameServer
{
    public static class Http
    {
        public static void Start(string address)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://" + address + "/");
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var ctx = listener.GetContext();
                    string path = ctx.Request.Url.AbsolutePath;
                    string body = path.EndsWith("/Product/list") ? ProductList() : path == "/pay" ? Rules.PayPage(ctx.Request.QueryString["order"]) : Program.Settings.GetProperty("Notice").GetString();
                    var bytes = Encoding.UTF8.GetBytes(body);
                    ctx.Response.ContentType = "text/plain; charset=utf-8";
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>The catalogue: shop gold ("[商城]", 1163 random), day and week gifts with their items (expand), the packs the
        /// windows look up by id (1305 cannon level-up, 1306 one-yuan, 1307-1314 day-limit gift by VIP), cards, piggy bank, first charge.</summary>
        public static readonly List<(int Id, string name, double price, int gold, string expand)> Products = new List<(int, string, double, int, string)>
        {
            (1163, "[商城]随机金币", 1, 10000, ""), (1001, "[商城]6万金币", 6, 60000, ""), (1002, "[商城]30万金币", 30, 300000, ""),
            (1003, "[商城]68万金币", 68, 680000, ""), (1004, "[商城]128万金币", 128, 1280000, ""), (1005, "[商城]328万金币", 328, 3280000, ""),
            (1101, "[日礼包]每日特惠", 6, 80000, "[[101,2],[102,2]]"), (1102, "[日礼包]每日超值", 30, 400000, "[[101,5],[102,5],[103,5]]"),
            (1103, "[日礼包]每日豪礼", 98, 1300000, "[[101,10],[102,10],[103,10],[104,10]]"),
            (1201, "[周礼包]每周特惠", 30, 450000, "[[101,5],[103,5]]"), (1202, "[周礼包]每周豪礼", 128, 1800000, "[[101,20],[102,20],[103,20],[104,20]]"),
            (1305, "炮倍升级礼包", 30, 300000, ""), (1306, "一元礼包", 1, 20000, ""),
            (1307, "每日限量礼包", 6, 70000, "[[101,1],[102,1],[103,1]]"), (1308, "每日限量礼包", 12, 140000, "[[101,2],[102,2],[103,2]]"),
            (1309, "每日限量礼包", 30, 350000, "[[101,3],[102,3],[103,3]]"), (1310, "每日限量礼包", 50, 600000, "[[101,5],[102,5],[103,5]]"),
            (1311, "每日限量礼包", 98, 1200000, "[[101,8],[102,8],[103,8]]"), (1312, "每日限量礼包", 198, 2400000, "[[101,12],[102,12],[103,12]]"),
            (1313, "每日限量礼包", 328, 4000000, "[[101,18],[102,18],[103,18]]"), (1314, "每日限量礼包", 648, 8000000, "[[101,30],[102,30],[103,30]]"),
            (1401, "周卡", 30, 300000, ""), (1402, "月卡", 98, 1000000, ""), (1403, "存钱罐", 12, 0, ""),
            (1501, "首充6元", 6, 60000, ""), (1502, "首充30元", 30, 300000, ""), (1503, "首充98元", 98, 1000000, ""), (1504, "首充198元", 198, 2000000, ""),
        };

        static string ProductList()
        {
            var data = new List<object>();
            foreach (var p in Products) data.Add(new { Id = p.Id, name = p.name, price = p.price, expand = p.expand, productDesc = p.name, gold = p.gold, remark = "" });
            return JsonSerializer.Serialize(new { code = 1, msg = (string)null, data }, new JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping });
        }
    }
}
