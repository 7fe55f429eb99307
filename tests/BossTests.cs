// Jobs 21-23: the world-boss round, boss help and reward popups, the novice guide, through the host and the server stand-in.
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class BossTests
{
    /// <summary>
    /// A press and release at 540, 960, sent before each guide step's BackGround click.
    /// </summary>
    const string Centre = "down 540 960\nup 540 960\n";

    [Fact]
    public void VipGateShotDownStartsTheBossRoundWithHpRankAndBoxesThatPay()
    {
        using var play = new Play(inProcess: true);
        Play.SetVip("boss", 1);
        // After SkipBtn, the test holds fire at 540, 1300 for 12 seconds in the gold map, which
        // leads into the boss round checked below.
        var output = play.Run(Play.Login("boss") + "click SkipBtn\n" + "click Window_LobbyMenu/JinBiButton\nwait 1\ndown 540 1300\nwait 12\nup 540 1300\nwait 1\n" +
            "show Window_Game/Boss\nshow RankInfo/Self\nclick Boss/Box/50\nwait 1\nshow Window_Get");
        var boss = Play.Shown(output, "show Window_Game/Boss")[0];
        Assert.Contains("Name text=\"深渊恐惧Lv???\"", boss);
        // Boss HP reads 99.xx%, the time reads two digits from 10 to 59, and the player's own rank
        // score is a nonzero multiple of 10000.
        Assert.Matches("Value text=\"99\\.\\d\\d%\"", boss);
        Assert.Matches("Time text=\"[1-5]\\d\"", boss);
        Assert.Contains("50 [button]", boss);
        Assert.Matches("Text text=\"[1-9]\\d*0000\"", Play.Shown(output, "show RankInfo/Self")[0]);
        // Opening the 50 box pays 50 gold in Window_Get.
        Assert.Contains("text=\"金币 x50\"", Play.Shown(output, "show Window_Get")[0]);
    }

    [Fact]
    public void BossHelpNeedsItsVipLevelCostsGoldAndShowsThePayInWinGet()
    {
        using var play = new Play(inProcess: true);
        Play.SetVip("helper", 1);
        var output = play.Run(Play.Login("helper") + "click SkipBtn\n" + "click Window_LobbyMenu/JinBiButton\nwait 1\nclick MidLeft/Btn2\nwait 0.3\nshow Window_Flying\n" +
            "click MidLeft/Btn1\nwait 0.3\nshow Window_Popout\nclick Popout/ON/ONButton\nwait 4\nshow Window_Get");
        // At VIP 1, Btn2 is refused because it needs VIP2, while Btn1's popup asks for 200 gold.
        Assert.Contains("该伙伴需要VIP2才能支援哦！", Play.Shown(output, "show Window_Flying")[0]);
        Assert.Contains("200金币", Play.Shown(output, "show Window_Popout")[0]);
        var paid = int.Parse(Regex.Match(Play.Shown(output, "show Window_Get")[0], "金币 x(\\d+)").Groups[1].Value);
        // The paid amount may be anywhere from 160 to 240, ends included.
        Assert.InRange(paid, 160, 240);
    }

    [Fact]
    public void NoviceGuideLeadsANewUserIntoTheRedPacketMapAndAutoFireThenSkipCloses()
    {
        using var play = new Play();
        // A new name is typed and the login is done by hand, then steps 1 to 6 are walked, each
        // with a centre tap and a BackGround click.
        var output = play.Run("wait 1\ntype Window_Login/userName rookie\nclick Window_Login/btnLogin\nwait 4\nshow Window_Novice\n" + Centre +
            "click Step1/BackGround\nwait 0.5\n" + Centre + "click Step2/BackGround\nwait 0.5\n" + Centre + "click Step3/BackGround\nwait 6\nshow Window_Novice\n" +
            Centre + "click Step4/BackGround\nwait 0.5\n" + Centre + "click Step5/BackGround\nwait 0.5\n" + Centre + "click Step6/BackGround\nwait 0.5\n" +
            "show MidRight/AutoAttackBtn\nclick SkipBtn\nwait 0.5\nshow");
        var novice = Play.Shown(output, "show Window_Novice");
        Assert.Contains("Step1", novice[0]);
        // The 6-second wait after Step3 ends with Step4 on screen.
        Assert.Contains("Step4", novice[1]);
        Assert.Contains("Open", Play.Shown(output, "show MidRight/AutoAttackBtn")[0]);
        var last = Play.Shown(output, "show").Last();
        // After SkipBtn, the last show has the red packet map's progress bar and no guide window.
        Assert.Contains("RedPocketProgressBar", last);
        Assert.DoesNotContain("Window_Novice", last);
    }
}
