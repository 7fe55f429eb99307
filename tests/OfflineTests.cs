// Job 24: heartbeat, and losing the network shows the off-line dialog that leads back to Login.
using Xunit;

public class OfflineTests
{
    [Fact]
    public void NetworkLossShowsOffLineDialogThenLoginAgainReachesLobby()
    {
        using var play = new Play();
        var login = "type Window_Login/userName dora\nclick Window_Login/btnLogin\n";
        // Thirteen seconds online let a heartbeat be logged before the network is cut, and the
        // same login runs again once the network is back.
        var output = play.Run("wait 1\n" + login + "wait 13\nnetwork off\nwait 2\nshow\n"
            + "click Window_Popout/Message/ON/ONButton\nwait 1\nshow\nnetwork on\n" + login + "wait 4\nshow");
        var shows = output.Split("> show");
        Assert.Contains("发送心跳", shows[0]);
        Assert.Contains("与服务器断开链接, 请重新登陆", shows[1]);
        // shows[2] runs on through the second login's logs, so it is cut at the next command to
        // check only the tree.
        var loginTree = shows[2].Substring(0, shows[2].IndexOf("> network on"));
        Assert.Contains("    Window_Login", loginTree);
        Assert.DoesNotContain("Window_Lobby", loginTree);
        Assert.Contains("1name:金币场", shows[2]);
        Assert.Contains("    Window_Lobby", shows[3]);
        Assert.DoesNotContain("Window_Popout", shows[3]);
    }
}
