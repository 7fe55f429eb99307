// Jobs 10, 11, 12, 14: exchange, welfare, first charge and VIP, as a new user tries them through the host and the server stand-in.
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

public class WelfareTests
{

    /// <summary>
    /// Index 0 holds the login log before the first show, so s[1] is the first tree.
    /// </summary>
    static string[] Shows(string output) => output.Split("> show");

    [Fact]
    public void ExchangeRedDiamondsForGoldAfterConfirmAndRedPacketsNeedRealName()
    {
        using var play = new Play();
        // Each exchange is confirmed in a popout; the second try, made after the diamonds are
        // spent, is refused.
        var s = Shows(play.Run(Play.Login("ex") +
            "click Window_LobbyMenu/ExchangeButton\nwait 1\nclick Item1/PayButton\nwait 0.5\nshow\nclick Popout/ON/ONButton\nwait 1\nshow\n" +
            "click Item1/PayButton\nclick Popout/ON/ONButton\nwait 1\nshow\n" +
            "click Meun/GoldBtn/BtnName\nwait 0.5\nclick ScrollView_Item/Viewport/Content/ItemPrefab/Item1/PayButton\nwait 0.5\nshow"));
        Assert.Contains("ItemText text=\"1000金币\"", s[1]);
        Assert.Contains("是否消费<color=#C92E14>100钻石</color>兑换<color=#C92E14>1000金币</color>", s[1]);
        Assert.Contains("text=\"成功兑换1000金币\"", s[2]);
        // The \r is dropped so the expected line break matches whatever newline the output used.
        Assert.Contains("RedDiamondButton\n          num text=\"0\"", s[2].Replace("\r", ""));
        // A new account's 100 diamonds buy 1000 gold, so 0 diamonds remain and gold goes from
        // 100000 to 101000, shown as 10.10万.
        Assert.Contains("num text=\"10.10万\"", s[2]);
        Assert.Contains("TextLimit text=\"当日可领取2次\"", s[2]);
        Assert.Contains("text=\"红钻不足\"", s[3]);
        // The gold tab's red packet is refused until real-name verification is done, and its
        // window opens instead.
        Assert.Contains("ItemText text=\"新手0.3元红包\"", s[4]);
        Assert.Contains("text=\"根据国家法律法规，请先进行实名认证\"", s[4]);
        Assert.Contains("Window_RealName", s[4]);
    }

    [Fact]
    public void WelfareSignInPaysTheDayOnceAndTabsShowTheirOffers()
    {
        using var play = new Play();
        // Day 2 is clicked before day 1, yet only one payment of 2000 gold lands, taking 100000 to
        // 102000 (10.20万), and a second click on day 1 is refused.
        var output = play.Run(Play.Login("fl") +
            "click Activity/FuLi/FuLiBtn\nwait 1\nclick DayList/2\nwait 0.5\nclick DayList/1\nwait 1\nshow\nclick DayList/1\nwait 0.5\n" +
            "click Btn/Viewport/Content/Online\nwait 1\nclick Online/Top/1/Get\nwait 0.5\nshow\n" +
            "click Btn/Viewport/Content/Cat\nwait 1\nshow\nclick Btn/Viewport/Content/Card\nwait 1\nclick Card/Week/Buy\nwait 0.5\nshow\n" +
            "click Window_Pay/Body/PayList/1\nclick Window_Pay/Footer/BuyBtn\nwait 1");
        var s = Shows(output);
        Assert.Contains("text=\"今天请签到第1天\"", s[1]);
        Assert.Contains("1 text=\"金币 x2000\"", s[1]);
        Assert.Contains("num text=\"10.20万\"", s[1]);
        Assert.Contains("Name text=\"红钻\"\n                Text text=\"40\"", s[1].Replace("\r", ""));
        Assert.Contains("text=\"今日已签到，明天再来吧\"", s[2]);
        Assert.Contains("Text text=\"60分钟\"", s[2]);
        // The online tab's first reward needs a minute online, which a fresh login has not yet
        // reached.
        Assert.Contains("text=\"今日在线满1分钟才能领取\"", s[2]);
        Assert.Contains("Text text=\"1 元激活\"", s[3]);
        Assert.Contains("Text text=\"现在18元\"", s[4]);
        Assert.Contains("ProductName text=\"周卡\"", s[4]);
        Assert.Contains("RMB text=\"18元\"", s[4]);
        // Buying the week card goes through Window_Pay to an order page, which must name the card
        // and its price.
        var url = Regex.Match(output, "OpenURL (http://\\S+)").Groups[1].Value;
        Assert.Contains("周卡 18元", new HttpClient().GetStringAsync(url).Result);
    }

    [Fact]
    public void FirstChargeShowsFourTiersAndTheLoginRewardProgress()
    {
        using var play = new Play();
        // BtnCharge, tab 1 and a tier's buy button are clicked in turn, and the last show must
        // hold both the discount store and the pay window under Top.
        var s = Shows(play.Run(Play.Login("fc") +
            "click Activity/ChaoZhiShouChong/ChaoZhiShouChongBtn\nwait 1\nshow\nclick TypeChange/2\nwait 0.5\nshow\n" +
            "click Window_FirstCharge/Login/BtnCharge\nclick Window_FirstCharge/TypeChange/1\nclick First/ScrollView/Viewport/Content/ItemPrefab/BtnBuy\nwait 0.5\nshow"));
        foreach (var price in new[] { "6元", "30元", "98元", "198元" }) Assert.Contains("Label text=\"" + price + "\"", s[1]);
        // Tab 2 shows progress of 1 out of 12 and of 0 out of 198.
        Assert.Contains("Text text=\"1 / 12\"", s[2]);
        Assert.Contains("Text text=\"0 / 198\"", s[2]);
        Assert.Contains("BtnCharge [button]", s[2]);
        // Cutting from the Top node limits the check to the windows placed under it.
        var top = s[3].Substring(s[3].IndexOf("\n  Top\n"));
        Assert.Contains("    Window_DiscountStore", top);
        Assert.Contains("    Window_Pay", top);
    }

    [Fact]
    public void VipUnlockOpensTheShop()
    {
        using var play = new Play();
        // Unlocking from the VIP window opens the shop over it, so both windows are in the tree.
        var s = Shows(play.Run(Play.Login("vip") + "click PlayerState/Vip/vip\nwait 1\nclick Window_Vip/UnLockBtn\nwait 1\nshow"));
        Assert.Contains("Window_Vip", s[1]);
        Assert.Contains("Window_Shop", s[1]);
    }
}
