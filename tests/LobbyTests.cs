// Jobs 4-6: the lobby, settings and real name, through the host's commands and the server stand-in.
using Xunit;

public class LobbyTests
{

    /// <summary>
    /// Splitting on "&gt; show" leaves whatever comes before the first show at index 0, so index n
    /// holds the output from the nth show up to the next one; a "show X" command would split there
    /// too.
    /// </summary>
    static string[] Shows(string output) => output.Split("> show");

    [Fact]
    public void LobbyShowsUserDataBurstMarqueeAndOpensItsWindows()
    {
        using var play = new Play();
        var output = play.Run(Play.Login("lobby") + "show\nclick Window_Lobby/TopHead/DescriptionButton\n" +
            "click Window_LobbyMenu/KeFuBtn\nwait 1\nshow\nwait 10\nshow\n" +
            "click Activity/YiYuanLiBao/YiYuanLiBaoBtn\nwait 1\nclick Window_LobbyMenu/JinBiButton\nwait 3\nshow");
        // shows[1] is the lobby, [2] comes after the help and service clicks, [3] ten seconds
        // later, and [4] after entering the gold map.
        var shows = Shows(output);
        var lobby = shows[1];
        Assert.Matches("nickName text=\"玩家\\d+\"", lobby);
        Assert.Contains("VipTxt text=\"VIP 0\"", lobby);
        Assert.Contains("num text=\"10.00万\"", lobby);
        Assert.Matches("Text\\(Clone\\) text=\"欢迎 玩家\\d+ 来到游戏", lobby);
        // These counts may appear anywhere in the output, not only inside a show.
        Assert.Contains("BatteryCount:3", output);
        Assert.Contains("CannonMultipleCount:6", output);
        var windows = shows[2];
        Assert.Contains("Window_Help", windows);
        Assert.Contains("QQ：10000001", windows);
        Assert.DoesNotContain("GlobalMessage", shows[3]);
        Assert.Contains("Window_Game", shows[4]);
        // Window_YiYuanLiBao, opened just before, is not in the show taken after entering the map.
        Assert.DoesNotContain("Window_YiYuanLiBao", shows[4]);
    }

    [Fact]
    public void SettingsShowAccountMuteBossSwitchAndSwitchAccount()
    {
        using var play = new Play();
        const string s = "Window_Setting/";
        var output = play.Run(Play.Login("settings") + "click Window_Lobby/TopHead/SetButton\nwait 1\nshow\n" +
            $"click {s}BtnOnKeyGet/BtnSetting\nclick {s}Content/Setting/BtnMusic/BtnOn\nclick {s}Content/Setting/BtnShake/BtnOn\nwait 1\nshow\n" +
            $"click {s}Content/Setting/Button\nwait 2\nshow\n" + Play.Login("settings2") + "show");
        // shows[1] is the account page, [2] comes after the switches, [3] after switching account,
        // and [4] after logging in as settings2.
        var shows = Shows(output);
        var account = shows[1];
        Assert.Matches("ID text=\"\\d+\"", account);
        // The newline and spaces tie the gold text to the line under Gold at its indentation.
        Assert.Contains("Gold\n            Text text=\"100000\"", account);
        Assert.Contains("System text=\"Channel:1001\\n版本号：000000000000\"", account);
        var setting = shows[2];
        // After BtnOn is clicked, the line under BtnMusic is BtnOff.
        Assert.Contains("BtnMusic\n            BtnOff [button]", setting);
        Assert.Contains("现在红包场将不再刷新世界BOSS", setting);
        Assert.Contains("    Window_Login", shows[3]);
        var name = System.Text.RegularExpressions.Regex.Match(shows[4], "nickName text=\"(玩家\\d+)\"").Groups[1].Value;
        Assert.Contains("欢迎 " + name + " 来到游戏", shows[4]);
        // shows[3] runs up to the last show, so it also holds the second login's output.
        Assert.Contains("BatteryCount:3", shows[3]);
    }

    [Fact]
    public void RealNameRefusesEmptyFieldsThenMarksUserRealNamed()
    {
        using var play = new Play();
        var output = play.Run(Play.Login("realname") + "click Window_Lobby/TopHead/SetButton\nclick Window_Setting/BtnOnKeyGet/BtnSetting\n" +
            "click Window_Setting/ShiMing\ntype Window_RealName/nameInput 张三\nclick Window_RealName/submitBtn\nwait 1\nshow\n" +
            "type Window_RealName/nameInput 张三\ntype Window_RealName/numberInput 110101199001011234\nclick Window_RealName/submitBtn\nwait 1\nshow\n" +
            "click Window_Setting/Content/Setting/Button\n" + Play.Login("realname2") + "click Window_Lobby/TopHead/SetButton\nclick Window_Setting/BtnOnKeyGet/BtnSetting\n" +
            "click Window_Setting/ShiMing\nshow\ntype Window_RealName/nameInput 李四\ntype Window_RealName/numberInput 110101199202021234\nclick Window_RealName/submitBtn\nwait 1\nshow");
        var shows = Shows(output);
        // The first submit has only a name, is refused, and leaves the name field empty.
        var refused = shows[1];
        Assert.Contains("实名认证失败，请输入正确信息！", refused);
        Assert.Contains("nameInput input=\"\"", refused);
        var done = shows[2];
        Assert.Contains("您已完成实名认证！", done);
        // A correct name and number mark the user as real-named, and the form closes.
        Assert.Contains("ShiMing [button]\n        Text text=\"已实名\"", done);
        Assert.DoesNotContain("Window_RealName", done);
        // A second user sees the button unmarked and an empty form, so neither the status nor the
        // input carries over between accounts.
        Assert.Contains("ShiMing [button]\n        Text text=\"实名认证\"", shows[3]);
        Assert.Contains("nameInput input=\"\"", shows[3]);
        Assert.Contains("ShiMing [button]\n        Text text=\"已实名\"", shows[4]);
    }
}
