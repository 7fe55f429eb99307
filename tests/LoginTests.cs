// Jobs 1-3: the start, account login, WeChat login, through the host's commands and the server stand-in.
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

public class LoginTests
{
    [Fact]
    public void StartShowsLoginScreenWithVersionAndNotice()
    {
        // Each test owns a Play, which starts the server once; every Run then starts a new host
        // against it and returns everything that host printed.
        using var play = new Play();
        var output = play.Run("wait 2\nshow");
        Assert.Contains("HotfixCheck callback: {\"i\":2222}", output);
        Assert.Contains("HotfixCheck callback2: 1, 2", output);
        Assert.Contains("Window_Login", output);
        Assert.Contains("Ver.000000000000\\nChannel:1001", output);
        Assert.Contains("text=\"欢迎来到游戏！本公告由服务器下发。\"", output);
    }

    [Fact]
    public void AccountLoginReachesLobbyAndEmptyNameIsRefused()
    {
        using var play = new Play();
        // The name field is left empty, so login is refused with code 200102 and no Lobby window
        // is built.
        var refused = play.Run("wait 1\nclick Window_Login/btnLogin\nwait 2\nshow");
        Assert.Contains("登录失败...>200102", refused);
        Assert.DoesNotContain("Window_Lobby", refused);

        var output = play.Run("wait 1\ntype Window_Login/userName alice\nclick Window_Login/btnLogin\nwait 4\nshow");
        Assert.Contains("进入Lobby", output);
        Assert.DoesNotContain("退出Lobby", output);
        Assert.Matches("nickName text=\"玩家\\d+\"", output);
        // A new account's gold shows as 10.00万, that is 100000.
        Assert.Contains("num text=\"10.00万\"", output);
        // Only the text after the last show is checked, and the leading spaces match a tree node,
        // so login logs printed earlier do not count.
        Assert.DoesNotContain("    Window_Login", output.Substring(output.LastIndexOf("> show")));
    }

    [Fact]
    public void WeChatLoginThroughSignInThenSavedToken()
    {
        using var play = new Play();
        var first = play.Run("wait 1\nclick Window_Login/btnWechatLogin\nwait 4\nshow");
        Assert.Contains("java: wxLogin()", first);
        Assert.Contains("进入Lobby", first);
        var name = Regex.Match(first, "nickName text=\"(玩家\\d+)\"").Groups[1].Value;
        Assert.NotEmpty(name);

        var second = play.Run("wait 1\nclick Window_Login/btnWechatLogin\nwait 4\nshow");
        // The second host starts from the prefs file the first one wrote, so it signs in without
        // calling wxLogin.
        Assert.DoesNotContain("java: wxLogin()", second);
        Assert.Contains("nickName text=\"" + name + "\"", second);

        // Deleting the prefs file forces the native sign-in again, yet the same nickname must come
        // back.
        File.Delete(play.Prefs);
        var third = play.Run("wait 1\nclick Window_Login/btnWechatLogin\nwait 4\nshow");
        Assert.Contains("java: wxLogin()", third);
        Assert.Contains("nickName text=\"" + name + "\"", third);
    }
}
