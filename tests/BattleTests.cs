// Jobs 18-20: playing a map, cannon multiples, battle items, through the host's commands and the server stand-in.
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class BattleTests
{
    /// <summary>
    /// Leaves a map through the menu and its confirm dialog, then waits 4 seconds for the lobby.
    /// </summary>
    const string Exit = "click MenuBtn\nclick Menu/Exit\nclick ExitInfo/ExitBtn\nwait 4\n";

    [Fact]
    public void GoldMapPlanesFlyFingerFiresKillsPayAndExitReturnsToLobby()
    {
        using var play = new Play();
        var output = play.Run(Play.Login("pilot") + "click Window_LobbyMenu/JinBiButton\nwait 3\nshow PlaneComponent\nwait 1\n" +
            "show PlaneComponent\ndown 540 900\nwait 12\nup 540 900\nwait 1\nshow Window_Game\n" + Exit + "show\nwait 5\nshow PlaneComponent");
        // Each show becomes a map from plane id (two numbers joined by a dash, on a line indented
        // two spaces) to its position written as "x,y".
        var shows = Play.Shown(output, "show PlaneComponent").Select(s => Regex.Matches(s, @"\n  (\d+-\d+) at=\(([-\d.]+), ([-\d.]+)\)")
            .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value + "," + m.Groups[3].Value)).ToList();
        // At least one plane from the first show is still there a second later at another
        // position.
        Assert.Contains(shows[0].Keys, id => shows[1].ContainsKey(id) && shows[1][id] != shows[0][id]);
        var hud = Play.Shown(output, "show Window_Game")[0];
        Assert.Matches("击落敌机</color>金币\\+\\d+", hud);
        // Gold is read in ten-thousands with the invariant culture, so "12.34" parses the same on
        // any machine; a value above 10 means more than 100000.
        var gold = Regex.Match(hud, "Num text=\"([\\d.]+)万\"").Groups[1].Value;
        Assert.True(double.Parse(gold, CultureInfo.InvariantCulture) > 10, "gold " + gold);
        // The first bare show, taken after Exit, lists the lobby.
        Assert.Contains("Window_Lobby", Play.Shown(output, "show")[0]);
        // Five seconds after leaving the map, no plane is shown.
        Assert.Empty(shows[2]);
    }

    [Fact]
    public void CannonUnlocksByProgressThenChangesUpDownAndFromTheList()
    {
        using var play = new Play();
        // Unlocking is tried at 0% and refused, tried again after 14 seconds of auto fire, and
        // then the multiple is raised, lowered and chosen from the list.
        var output = play.Run(Play.Login("gunner") + "click Window_LobbyMenu/JinBiButton\nwait 3\nshow UnLockBtn\nclick UnLockBtn/LevelUpBtn\nwait 0.3\nshow Window_Flying\n" +
            "click MidRight/AutoAttackBtn\nwait 14\nclick UnLockBtn/LevelUpBtn\nwait 1\nopen Win_CannonMultiple\nclick Down/AddBtn\nwait 1\nshow Down/PaoTaiBeiShu\n" +
            "click Down/ReduceBtn\nwait 1\nshow Down/PaoTaiBeiShu\nclick Down/PaoTaiBeiShu\nclick Content/2\nwait 1\nclick Down/PaoTaiBeiShu\nshow Window_Game/Down\nshow Window_CannonMultiple");
        Assert.Matches("CurrentLevel text=\"100\"[\\s\\S]*Value text=\"当前进度0%\"", Play.Shown(output, "show UnLockBtn")[0]);
        Assert.Contains("text=\"解锁进度不足\"", Play.Shown(output, "show Window_Flying")[0]);
        var down = Play.Shown(output, "show Down/PaoTaiBeiShu").Concat(Play.Shown(output, "show Window_Game/Down")).ToArray();
        // Add takes the multiple to 100, Reduce brings it back to 10, and the list entry named 2
        // sets it to 100 again.
        Assert.Equal(new[] { "100", "10", "100" }, down.Select(s => Regex.Match(s, "PaoTaiBeiShu text=\"(\\d+)\"").Groups[1].Value));
        Assert.Contains("Text text=\"100(当前)\"", down[2]);
        // Splitting on ItemPrefab leaves one piece for each list row after the header; exactly one
        // row names 100倍, and its UseState is a button.
        var list = Play.Shown(output, "show Window_CannonMultiple")[0].Split("ItemPrefab");
        Assert.Contains(" UseState [button]", list.Single(row => row.Contains("100倍")));
        Assert.DoesNotContain("no view for prefab 'Prefabs/", output);
    }

    /// <summary>Waves come every 4 s from entry, every third a special one: the 5 s freeze covers the special wave at 12 s.</summary>
    [Fact]
    public void NoPlaneArrivesDuringAFreeze()
    {
        using var play = new Play();
        var output = play.Run(Play.Login("ice") + "click Window_LobbyMenu/JinBiButton\nwait 8.5\nclick MidRight/BingDongBtn\nwait 0.2\nshow PlaneComponent\nwait 4.5\nshow PlaneComponent");
        var shows = Play.Shown(output, "show PlaneComponent").Select(s => Regex.Matches(s, @"\n  (\d+-\d+) at=").Select(m => m.Groups[1].Value).ToList()).ToList();
        // A first show that has planes keeps the next check from passing on an empty list.
        Assert.NotEmpty(shows[0]);
        // Every id seen about 13.2 s after entry must already appear at 8.7 s, so planes may leave
        // but none may arrive.
        Assert.Empty(shows[1].Except(shows[0]));
    }

    [Fact]
    public void NoGoldEntersAMapToReliefGold()
    {
        using var play = new Play();
        // One round buys a mine and closes the mine window; ten rounds run before the gold map is
        // entered, and the map must then offer 3000 relief gold.
        var buy = "click KuangBtn\nwait 1\nclick Window_Kuang/BtnGet\nwait 0.5\nclick Window_Kuang/BtnClose\nwait 0.5\n";
        var output = play.Run(Play.Login("poor") + string.Concat(Enumerable.Repeat(buy, 10)) + "click Window_LobbyMenu/JinBiButton\nwait 3\nshow Window_ReliefGold");
        Assert.Contains("Gold text=\"金币 X 3000\"", Play.Shown(output, "show Window_ReliefGold")[0]);
    }

    [Fact]
    public void KillsDropCardsUseOneFrenzyAndNoneLeftOpensBuyItem()
    {
        using var play = new Play();
        var map = Play.Login("ace") + "click Window_LobbyMenu/JinBiButton\nwait 3\n";
        // Holding fire for 25 seconds kills planes, and the frenzy button is shown before and
        // after the firing.
        var fired = play.Run(map + "show MidRight/KuangBaoBtn\ndown 540 900\nwait 25\nup 540 900\nshow MidRight/KuangBaoBtn\n");
        var button = Play.Shown(fired, "show MidRight/KuangBaoBtn");
        Assert.Contains("Num text=\"3\"", button[0]);
        int count = int.Parse(Regex.Match(button[1], "Num text=\"(\\d+)\"").Groups[1].Value);
        Assert.True(count > 3, "a kill dropped a frenzy card");

        var use = "click MidRight/KuangBaoBtn\nwait 0.5\n";
        // Three more taps than the cards counted: a card that dropped after the count is used too, and a tap with none left opens BuyItem.
        // The count is read right after the last tap, before the frenzy's kills can drop another card.
        var output = play.Run(map + string.Concat(Enumerable.Repeat(use, count + 2)) + "click MidRight/KuangBaoBtn\n" +
            "show MidRight/KuangBaoBtn\nshow Window_Flying\nshow MidRight/AutoAttackBtn\nwait 0.5\nshow Window_BuyItem");
        button = Play.Shown(output, "show MidRight/KuangBaoBtn");
        Assert.Contains("text=\"使用成功\"", Play.Shown(output, "show Window_Flying")[0]);
        Assert.Contains("Num text=\"0\"", button[0]);
        // The Time text must be a number from 15 to 20.
        Assert.Matches("Time text=\"(1[5-9]|20)\"", button[0]);
        // After the taps, the auto attack button shows Open.
        Assert.Contains("Open", Play.Shown(output, "show MidRight/AutoAttackBtn")[0]);
        Assert.Contains("Name text=\"狂暴卡\"", Play.Shown(output, "show Window_BuyItem")[0]);
    }
}
