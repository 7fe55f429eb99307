// Job 25: windows nothing in the game opens, shown through UIManager with the host's `open`, doing their jobs.
using Xunit;

public class UnopenedTests
{
    [Fact]
    public void UnopenedWindowsSendAndShowData()
    {
        using var play = new Play();
        // `open` takes the Win_ name while clicks address the built Window_ view; every assert
        // searches the whole output, because logs and trees are mixed in it.
        var output = play.Run("wait 1\ntype Window_Login/userName una\nclick Window_Login/btnLogin\nwait 4\n" +
            "open Win_Main\nclick Window_Main/HpBarInfo/FlushButton\nopen Win_Map\nclick Window_Map/btnPlay\n" +
            "open Win_RedPocket\nopen Win_Battery\nwait 1\nclick Item_2/UnLockBtn\nwait 1\nshow\nshow BatteryComponent");
        Assert.Contains("MonsterName text=\"怪物 Lv1\"", output);
        // The map's play button logs its target position.
        Assert.Contains("targetPostion:(1.00, 1.00, 0.00)", output);
        Assert.Contains("Price text=\"0.1万-0.5万\"", output);
        Assert.Contains("ProgressState text=\"再点杀<color=#87E162>10</color>下可领取\"", output);
        Assert.Contains("text=\"解锁成功\"", output);
        Assert.Matches("FrenzyButton \\[button\\]\\s+Num text=\"3\"", output);
        Assert.Contains("HeroET", Play.Shown(output, "show BatteryComponent")[0]);
        // The check fails if the host logged a missing view for any prefab opened here.
        Assert.DoesNotContain("no view for prefab 'Prefabs/", output);
    }
}
