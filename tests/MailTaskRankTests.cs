// Jobs 7-9: mail, tasks and ranks, opened from the lobby and tried as a new user.
using Xunit;

public class MailTaskRankTests
{

    [Fact]
    public void MailListClaimOneClaimAllAndDeleteAll()
    {
        using var play = new Play();
        var output = play.Run(Play.Login("mia") + "click Window_LobbyMenu/MailButton\nwait 1\nshow\n" +
            "click Window_Email/ScrollView/Viewport/Content/ItemPrefab\nclick Window_Email/MailDetails/BtnClose\nwait 1\nshow\nclick Window_Get/BtnClose\n" +
            "click Window_Email/BtnOnKeyGet\nwait 1\nshow\nclick Window_Get/BtnClose\nclick Window_Email/BtnOnKeyRemove\nwait 1\nshow\n" +
            "click Window_Email/BtnClose\nclick Window_LobbyMenu/JinBiButton\nwait 3\nshow MidRight/KuangBaoBtn");
        // Splitting on "> show" puts the log before the first show at index 0, so shows[1] to
        // shows[5] are the five trees in order.
        var shows = output.Split("> show");
        Assert.Contains("TextName text=\"[系统]欢迎来到游戏\"", shows[1]);
        Assert.Contains("Text text=\"查看\"", shows[1]);
        Assert.Contains("1 text=\"金币 x20000\"", shows[2]);
        // Gold starts at 10.00万 (100000), and the first mail's 20000 gold makes 12.00万.
        Assert.Matches("GoldCoinButton \\[button\\]\\s+num text=\"12.00万\"", shows[2]);
        Assert.Contains("101 text=\"狂暴卡 x2\"", shows[3]);
        // Claim-all brings the mail's cards and lifts red diamonds to 110.
        Assert.Matches("RedDiamondButton \\[button\\]\\s+num text=\"110\"", shows[3]);
        Assert.DoesNotContain("TextName", shows[4]);
        Assert.Contains("Num text=\"5\"", shows[5]);
    }

    [Fact]
    public void TasksClaimOneClaimAllBoxesAndGo()
    {
        using var play = new Play();
        // Each claim opens Window_Get, which the script closes before moving on.
        var output = play.Run(Play.Login("tia") + "click Window_LobbyMenu/TaskButton\nwait 1\n" +
            "click Window_Task/ScrollView/Viewport/Content/ItemPrefab/BtnGet\nwait 1\nshow\nclick Window_Get/BtnClose\nclick Window_Task/BtnOnKeyGet\nwait 1\nclick Window_Get/BtnClose\n" +
            "click Up/Day/Boxs/3/LockedBox\nclick Up/Day/Boxs/2/LockedBox\nclick Up/Week/Reward/1/BtnBaoxiang\nwait 1\nshow\n" +
            "click Window_Get/BtnClose\nclick Window_Task/ScrollView/Viewport/Content/ItemPrefab/BtnGotoFinish#3\nwait 1\nshow");
        var shows = output.Split("> show");
        Assert.Contains("5 text=\"活跃度 x30\"", shows[1]);
        // The single claim pays 2000 gold: 100000 becomes 102000, shown as 10.20万.
        Assert.Matches("GoldCoinButton \\[button\\]\\s+num text=\"10.20万\"", shows[1]);
        Assert.Contains("活跃度不足", shows[2]);
        // With liveness at 60, day box 3 is refused, while box 2, whose mark is 60, opens.
        Assert.Matches("2\\s+Liveness text=\"60\"\\s+OpenedBox", shows[2]);
        Assert.Contains("DayLiveness text=\"60\"", shows[2]);
        Assert.Contains("102 text=\"冰冻卡 x1\"", shows[2]);
        // By then gold is 129000, after claim-all and the boxes.
        Assert.Matches("GoldCoinButton \\[button\\]\\s+num text=\"12.90万\"", shows[2]);
        Assert.Contains("Window_Shop", shows[3]);
        Assert.DoesNotContain("Window_Task", shows[3]);
    }

    [Fact]
    public void RankListsBossPagesAndNoThrowAfterAMap()
    {
        using var play = new Play();
        // A first host logs in ria and claims all mail, which gives ria 120000 gold and 110 red
        // diamonds on this server for the second run to rank.
        play.Run(Play.Login("ria") + "click Window_LobbyMenu/MailButton\nwait 1\nclick Window_Email/BtnOnKeyGet\nwait 1");
        // rob uses a room and leaves it before opening the ranks.
        var output = play.Run(Play.Login("rob") + "click Window_LobbyMenu/HongBaoButton\nwait 4\nclick UpLeft/MenuBtn\nclick Menu/Exit\n" +
            "click ExitInfo/ExitBtn\nwait 5\nclick Window_Lobby/Activity/Ranking/Ranking\nwait 1\nshow\nclick BtnOnKeyGet/RedDiamondRank\nwait 1\nshow\n" +
            "click BtnOnKeyGet/GoldRank\nclick BtnOnKeyGet/WorldBossBtn\nclick RankBoss/List/Next\nclick RankBoss/List/Next\nclick RankBoss/List/Pre\nwait 1\nshow\n" +
            "click Window_Rank/BtnClose\nclick Window_Lobby/Activity/Ranking/Ranking\nwait 1\nshow");
        Assert.DoesNotContain("ArgumentOutOfRangeException", output);
        var shows = output.Split("> show");
        // Gold ranks list ria's 120000 first, and a 100000 entry, rob's unchanged gold, must come
        // before the Currenty node.
        Assert.Matches("Name text=\"玩家\\d+\"\\s+Text text=\"120000\"\\s+ItemPrefab[\\s\\S]*Text text=\"100000\"\\s+Currenty", shows[1]);
        Assert.Matches("Name text=\"玩家\\d+\"\\s+Text text=\"110\"\\s+ItemPrefab[\\s\\S]*Text text=\"100\"\\s+Currenty", shows[2]);
        // Next, Next, Pre nets one page forward, and the boss id after the buttons is 1001.
        Assert.Matches("Pre \\[button\\]\\s+Next \\[button\\]\\s+1001\\s", shows[3]);
        Assert.Contains("Description text=\"每4小时刷新\"", shows[3]);
        // Reopening the rank window shows no boss list, so it does not keep the last tab.
        Assert.DoesNotContain("RankBoss", shows[4]);
    }
}
