using System;
using System.IO;
using System.Linq;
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
    public void TheAccountItsNameAndASwapHoldAtTheNextStart()
    {
        // The service already has Ann's account.
        string data = Path.Combine(Path.GetTempPath(), "game-account-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(data);
        File.WriteAllText(Path.Combine(data, "GameSparksAccounts.json"), "{\"ann\":{\"Password\":\"pw1\",\"DisplayName\":\"Ann\"}}");
        // The game keeps the account's credentials beside the program: this game's are put back after.
        string creds = CredentialsManager.GetSaveFilePath();
        string ownCreds = File.Exists(creds) ? File.ReadAllText(creds) : null;
        File.Delete(creds);
        try
        {
            LaunchesOnOneSaveFolder(data);
        }
        finally
        {
            if (ownCreds == null)
                File.Delete(creds);
            else
                File.WriteAllText(creds, ownCreds);
        }
    }

    static void LaunchesOnOneSaveFolder(string data)
    {
        string[] toAccount = { "seconds 4", "press Return", "frames 3", "press DownArrow", "press DownArrow", "press Return", "frames 2", "press DownArrow",
            "press DownArrow", "press Return", "frames 2", "press DownArrow", "press DownArrow", "press DownArrow", "press DownArrow", "press Return", "frames 2" };

        Assert.Contains("Registration Successful", TestGame.Launch(data, toAccount.Concat(new[] { "click Change name", "seconds 1", "type Zappo99", "click Change", "seconds 1" }).ToArray()));

        // The next start signs in to the same account, with its new name. A swap to an unknown
        // account fails and signs in to the old one again; a swap to Ann's succeeds and holds.
        string second = TestGame.Launch(data, toAccount.Concat(new[] { "click NewUsername", "type nobody", "click NewPassword", "type pw1", "click Swap", "frames 5", "screen", "seconds 4",
            "click NewUsername", "type ann", "click NewPassword", "type pw1", "click Swap", "frames 5", "screen", "seconds 2" }).ToArray());
        Assert.Contains("Existing User, Switching to Authentication", second);
        Assert.Contains("Zappo99", second);
        Assert.Contains("MessageText: Failed", second);
        Assert.Contains("logged in with username and password", second);
        Assert.Contains("MessageText: Success!", second);
        Assert.Equal("Ann", second.Split('\n').Select(l => l.Trim()).Last(l => l == "Ann" || l == "Zappo99"));

        string third = TestGame.Launch(data, "seconds 4");
        Assert.Contains("Authentication Successful", third);
        Assert.Contains("Ann", third.Split('\n').Select(l => l.Trim()));
    }

    [Fact]
    public void QuickMatchWaitsInThePracticeArenaAndItsDoorLeadsOut()
    {
        TestGame.ToMainMenu();
        int exceptions = Engine.ExceptionCount;
        TestGame.Run("press Return", "frames 2", "press Return", "frames 2", "press Return", "seconds 3");
        Assert.Equal(SpecialMatchType.Practice, Refs.Ref.GM._Match.MatchType);
        Assert.Equal(exceptions, Engine.ExceptionCount);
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
