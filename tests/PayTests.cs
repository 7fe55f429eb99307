// Job 13: a purchase from the shop places an order through Pay; the billing stand-in leaves it unpaid and Pay says so.
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

public class PayTests
{
    [Fact]
    public void ShopOrderStaysUnpaidAndPaySaysSo()
    {
        using var play = new Play();
        // The order is placed first, then pause and resume, and the seven-second wait lets the
        // host report the order's state before the full show.
        var output = play.Run("wait 1\ntype Window_Login/userName payer\nclick Window_Login/btnLogin\nwait 4\n" +
            "click Window_LobbyMenu/ShopButton\nwait 1\nshow Window_Shop\nclick Window_Shop/ScrollView_Gold/Viewport/Content/ItemPrefab/Item2/PayButton\nwait 1\n" +
            "click Window_Pay/Body/PayList/1\nclick Window_Pay/Footer/BuyBtn\nwait 1\npause\nwait 1\nresume\nwait 7\nshow\n" +
            "click ZheKouLiBaoBtn\nwait 1\nclick WeekGift\nwait 1\nshow Window_DiscountStore\nwait 2\nshow Window_DiscountStore");
        // Shown isolates the `show Window_Shop` tree, so only the shop's rows are counted.
        Assert.Equal(3, Regex.Matches(Play.Shown(output, "show Window_Shop")[0], "ItemPrefab at=").Count);
        // The host opens the order page on the server's HTTP port, and the test fetches that page
        // directly to read the product and payment state.
        var url = Regex.Match(output, "OpenURL (http://127.0.0.1:" + play.HttpPort + "/pay\\?order=\\d+)").Groups[1].Value;
        var page = new HttpClient().GetStringAsync(url).Result;
        Assert.Contains("[商城]6万金币 6元", page);
        Assert.Contains("未支付", page);
        // Shown with plain "show" matches only a bare `> show` line, so this is the one full tree
        // and not a filtered show.
        var screen = Play.Shown(output, "show")[0];
        Assert.Contains("text=\"充值数据获取失败或已被取消\"", screen);
        Assert.DoesNotContain("Window_Pay", screen);
        Assert.DoesNotContain("充值成功", output);
        var week = Play.Shown(output, "show Window_DiscountStore")[0];
        Assert.Equal(new[] { "30元", "128元" }, Regex.Matches(week, "RMB text=\"(.*?)\"").Select(m => m.Groups[1].Value));
        Assert.Equal(6, Regex.Matches(week, "Name text=").Count);
        // The deal countdown ticks while the window is shown.
        var timers = Play.Shown(output, "show Window_DiscountStore").Select(s => Regex.Match(s, "Timer at.*\n.*text=\"(.*?)\"").Groups[1].Value).ToArray();
        // The two DiscountStore shows are two seconds apart, so their timer texts differ.
        Assert.NotEqual(timers[0], timers[1]);
    }
}
