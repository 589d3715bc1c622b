using UnityEngine;
using Xunit;

/// <summary>
/// Jobs 16, 17 and 18 on the service stand-in: sign-in, the version gate, the name, quick match
/// and its exit door, hosting and joining.
/// </summary>
public class OnlineJobTests
{
    [Fact]
    public void SignInTheVersionGateAndANameChange()
    {
        TestGame.ToMainMenu();
        Assert.True(MyGSManager.Instance.IamLoggedOn);
        Assert.True(CheckVersion.CheckedUpToDate && CheckVersion.UpToDate);
        Assert.Contains("NewsDisplay: Welcome back.", TestGame.Screen());

        // Options, Account, Change name: a rude name is refused, another is saved.
        TestGame.Run("press DownArrow", "press DownArrow", "press Return", "frames 2", "press DownArrow", "press DownArrow", "press Return", "frames 2",
            "press DownArrow", "press DownArrow", "press DownArrow", "press DownArrow", "press Return", "frames 2", "click Change name", "seconds 1");
        TestGame.Run("type Shitlord", "click Change", "seconds 1");
        Assert.NotEqual("Shitlord", MyGSManager.Instance.MyDisplayName);
        GameObject.Find("Name").GetComponent<UnityEngine.UI.InputField>().text = "";
        TestGame.Run("type Zappo99", "click Change", "seconds 1");
        Assert.Equal("Zappo99", MyGSManager.Instance.MyDisplayName);

        // A newer version on the service sends Online to the old-version screen.
        CheckVersion.UpToDate = false;
        MenuDelegates.Online();
        TestGame.Run("frames 2");
        Assert.Contains("A newer version is out", TestGame.Screen());
        CheckVersion.UpToDate = true;
    }

    [Fact]
    public void QuickMatchWaitsInThePracticeArenaAndItsDoorLeadsOut()
    {
        TestGame.ToMainMenu();
        TestGame.Run("press Return", "frames 2", "press Return", "frames 2", "press Return", "seconds 3");
        Assert.Equal(SpecialMatchType.Practice, Refs.Ref.GM._Match.MatchType);
        // Nobody is on the service: after its wait the search goes on, and the screen says so.
        TestGame.Run("seconds 12");
        Assert.Contains("TVGOB: Searching for Match", TestGame.Screen());

        // Down to the bottom row and left through the door.
        for (int i = 0; i < 6; i++)
            TestGame.Run("press S", "frames 20");
        for (int i = 0; i < 3; i++)
            TestGame.Run("press A", "frames 20");
        Assert.Equal(new Coord(0, 0), Refs.Ref.Players[1]._Block.Position);
        TestGame.Run("seconds 12");
        Assert.Contains("== DorreriaMenu", TestGame.Screen());
    }

    [Fact]
    public void HostingOpensTheLobbyAndJoiningListsWhatTheServiceHas()
    {
        TestGame.ToMainMenu();
        TestGame.Run("press Return", "frames 2", "press Return", "frames 2", "press DownArrow", "press Return", "seconds 2");
        string join = TestGame.Screen();
        Assert.Contains("Text: Refresh", join);
        Assert.DoesNotContain("HostName:", join);
        TestGame.Run("click Back", "frames 2", "press DownArrow", "press DownArrow", "press Return", "seconds 2");

        Assert.True(MatchManager.IAmHost);
        Assert.False(MatchManager.Local);
        Assert.Single(MatchManager.PendingMatchData.Players);
        Assert.Contains("Text: Ready", TestGame.Screen());
        TestGame.Run("click Back", "seconds 1");
        Assert.Contains("Text: Play now", TestGame.Screen());

        // Hosting again, Ready with the host alone opens the arena.
        TestGame.Run("press DownArrow", "press DownArrow", "press Return", "seconds 2", "click Ready", "seconds 8");
        Assert.Contains("== Room_Arena_Protolike", TestGame.Screen());
        Assert.Equal(SpecialMatchType.Online, Refs.Ref.GM._Match.MatchType);
    }
}
