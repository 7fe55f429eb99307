// Jobs 15-17: the new-user activity, the red packet opened by shots, the mine field.
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class ActivityTests
{
    /// <summary>
    /// Path to a row of the activity's scroll list; the script appends the name of a button in that
    /// row.
    /// </summary>
    const string Row = "Window_NewUserActivity/ScrollView/Viewport/Content/ItemPrefab/";

    [Fact]
    public void NewUserActivityListsClaimsRefusesCashAndGoes()
    {
        using var play = new Play();
        var output = play.Run(Play.Login("ann") + "click QianYuanHongBaoBtn\nwait 2\nclick " + Row + "BtnGet\nwait 1\nshow\n" +
            "click GoCashButton\nclick CashPanel/CashButton\nwait 1\nshow\nclick CashPanel/CashButton\nwait 1\nshow\nclick " + Row + "BtnGotoFinish#7\nwait 1\nshow");
        Assert.Contains("ExpiredTime text=\"活动倒计时：6天23时", output);
        // The level task shows Lv1 and progress 0 of 1, and the pattern matches a literal
        // backslash and n between the two.
        Assert.Contains("Description text=\"等级达到Lv1 \\n( 0 / 1 )\"", output);
        Assert.Contains("text=\"领取成功，获得1000元红包\"", output);
        Assert.Contains("Text text=\"1000元\"", output);
        // The first withdrawal takes all 1000 just claimed, so the second finds the balance short
        // and is refused.
        Assert.Contains("text=\"提现1000元已提交，请等待审核\"", output);
        Assert.Contains("text=\"红包余额不足1000元\"", output);
        Assert.Contains("    Window_Task", output);
    }

    [Fact]
    public void RedPacketCountsShotsRefusesUnderTheirNumberAndHitsOpenABox()
    {
        // The server runs in-process here, and further down the test writes to GameServer.World
        // directly between runs.
        using var play = new Play(inProcess: true);
        var output = play.Run(Play.Login("ann") + "click HongBaoButton\nwait 4\ndown 540 900\nwait 20\nup 540 900\nwait 1\nshow MidLeft/RedPocketProgressBar\n" +
            "click RedPocketProgressBar\nwait 1\nclick RedPacketList/2\nwait 1\nclick 10Toggle\nwait 1\nshow\n" +
            "click UpLeft/MenuBtn\nclick Menu/Exit\nclick ExitInfo/ExitBtn\nwait 4\nopen Win_RedPocket\nwait 1\nshow Btn1\nclick Btn1/BtnUnlock\nwait 1\nshow");
        // After 20 seconds of fire, shots fired and shots left add up to 200, so 37 fired shows
        // 还差163炮.
        int left = int.Parse(Regex.Match(output, "还差(\\d+)炮").Groups[1].Value), shots = int.Parse(Regex.Match(output, "FireCount text=\"(\\d+)炮\"").Groups[1].Value);
        Assert.True(shots >= 10, "shots " + shots);
        Assert.Equal(200, left + shots);
        Assert.Contains("text=\"满200炮才可以开启\"", output);
        Assert.Contains("text=\"该功能VIP3才可以开启哦~\"", output);
        Assert.Contains("State text=\"可开启\"", Play.Shown(output, "show Btn1")[0]);
        // The last match is the count shown after Btn1 was unlocked.
        var redDiamonds = Regex.Matches(output, "RedDiamondButton \\[button\\]\\s+num text=\"(\\d+)\"").Last().Groups[1].Value;
        Assert.True(int.Parse(redDiamonds) >= 100 + 1000, "red diamonds " + redDiamonds);

        // A shot total of 200, set under the world lock, lets packet 1 open in the next run.
        lock (GameServer.World.Lock) GameServer.World.Account("4:ann", out _).TotalFireCount = 200;
        var opened = play.Run(Play.Login("ann") + "click HongBaoButton\nwait 4\nclick RedPocketProgressBar\nwait 1\nclick RedPacketList/1\nwait 1\nshow");
        int paid = int.Parse(Regex.Match(opened, "2 text=\"红钻 x(\\d+)\"").Groups[1].Value);
        // The new count is the earlier one plus the reward, so 1150 and 30 must show 1180, which
        // needs the balance not to move between the two runs.
        Assert.Contains("Num text=\"" + (int.Parse(redDiamonds) + paid) + "\"", opened);
    }

    [Fact]
    public void MineFieldBuysKeepsIdsAndSells()
    {
        using var play = new Play();
        // Two BtnGet clicks buy two mines, which is why two ids are expected.
        var bought = play.Run(Play.Login("ann") + "click KuangBtn\nwait 1\nclick Window_Kuang/BtnGet\nclick Window_Kuang/BtnGet\nwait 1\nshow");
        Assert.Contains("CountDown text=\"可领取！\"", bought);
        Assert.Contains("num text=\"8.00万\"", bought);
        var ids = Regex.Matches(bought, "编号:\\d{4}").Select(m => m.Value).ToList();
        Assert.Equal(2, ids.Count);

        var sold = play.Run(Play.Login("ann") + "click KuangBtn\nwait 1\nshow\nclick Window_Kuang/BtnSell\nwait 1\nshow\nshow Window_Kuang");
        Assert.All(ids, id => Assert.Contains(id, sold));
        var gold = long.Parse(Regex.Match(sold, "总价值：(\\d+)").Groups[1].Value);
        // Gold after the sale is 80000 plus the total value, shown in ten-thousands to two places:
        // a value of 12345 gives 92345 / 10000, shown as 9.23万.
        Assert.Contains("num text=\"" + ((80000 + gold) / 10000f).ToString("#0.00") + "万\"", sold);
        // The window show taken after the sale lists no mine row.
        Assert.DoesNotContain("ItemPrefab", Play.Shown(sold, "show Window_Kuang")[0]);
    }
}
