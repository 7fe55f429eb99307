// Stand-in for the game's web services on loopback: the notice text and the product list.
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
                    string body = ctx.Request.Url.AbsolutePath.EndsWith("/Product/list") ? ProductList() : Program.Settings.GetProperty("Notice").GetString();
                    var bytes = Encoding.UTF8.GetBytes(body);
                    ctx.Response.ContentType = "text/plain; charset=utf-8";
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>The catalogue: shop items, day and week gifts, and the fixed goods the windows look up by id.</summary>
        public static readonly List<(int Id, string name, double price, int gold)> Products = new List<(int, string, double, int)>
        {
            (1001, "[商城]6元金币", 6, 60000), (1002, "[商城]30元金币", 30, 300000), (1003, "[商城]98元金币", 98, 1000000),
            (1101, "[日礼包]每日特惠", 6, 80000), (1102, "[日礼包]每日豪礼", 30, 400000),
            (1201, "[周礼包]每周特惠", 30, 450000), (1202, "[周礼包]每周豪礼", 98, 1500000),
            (1163, "一元礼包", 1, 20000), (1305, "招财猫", 30, 300000), (1306, "存钱罐", 12, 0),
            (1307, "周卡", 30, 300000), (1308, "月卡", 98, 1000000), (1309, "炮倍升级礼包", 6, 60000), (1310, "首充6元", 6, 60000),
            (1311, "首充30元", 30, 300000), (1312, "首充98元", 98, 1000000), (1313, "首充198元", 198, 2000000), (1314, "轻松礼包", 12, 150000),
        };

        static string ProductList()
        {
            var data = new List<object>();
            foreach (var p in Products) data.Add(new { Id = p.Id, name = p.name, price = p.price, expand = "", productDesc = p.name, gold = p.gold, remark = "" });
            return JsonSerializer.Serialize(new { code = 1, msg = (string)null, data }, new JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping });
        }
    }
}
