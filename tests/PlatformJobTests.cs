using System.Linq;
using System.Net;
using System.Text;
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs 19 and 20: event mode, and the start from the external platform.
/// </summary>
public class PlatformJobTests
{
    [Fact]
    public void TheEventLobbyStartsAMatchForThePlayersModeAndMap()
    {
        TestGame.ToMainMenu();
        TestGame.Run("hold LeftControl", "hold LeftShift", "frames 1", "press O", "release LeftControl", "release LeftShift", "frames 2");
        TestGame.Run("click Test event lobby", "frames 2");
        Assert.True(Constants.DemoBuild && Constants.NewDemoBuild);
        // Each count lists its maps, the event maps that the game ships among them.
        TestGame.Run("click 2 players", "frames 2");
        Assert.Contains("MapName: corner pocket", TestGame.Screen());
        TestGame.Run("click Back", "frames 2", "click 6 players", "frames 2", "click Teams", "frames 2");
        Assert.Contains("MapName: Map 3E", TestGame.Screen());
        TestGame.Run("click Back", "frames 2");

        TestGame.Run("click 4 players", "frames 2", "click Free for all", "frames 2", "seconds 6");
        Assert.Equal(4, Refs.Ref.Players.Count);
        Assert.Equal(4, Refs.Ref.Players.Values.Select(p => p.Pinfo.TeamNum).Distinct().Count());
        Assert.Equal("4 player FFA", Refs.Ref.GM._Match.Map.MapData.Name);

        // After the match, Quit goes back to the event lobby.
        MenuDelegates.Quit();
        TestGame.Run("seconds 2");
        Assert.Contains("Text: 6 players", TestGame.Screen());

        // Five players play on the only map for five.
        TestGame.Run("click 5 players", "seconds 6");
        Assert.Equal(5, Refs.Ref.Players.Count);
        Assert.Equal("5 player FFA", Refs.Ref.GM._Match.Map.MapData.Name);
        MenuDelegates.Quit();
        TestGame.Run("seconds 2");
        TestGame.Run("hold LeftControl", "hold LeftShift", "frames 1", "press O", "release LeftControl", "release LeftShift", "frames 2", "click Normal", "frames 2");
        Assert.False(Constants.DemoBuild);
        // Normal leaves the new event mode's flag and its nine-button scheme as they were; the next
        // test starts without them.
        Constants.NewDemoBuild = false;
        Constants.LocalControlScheme = DecideDefaultControlScheme.GetDefaultControlScheme();
    }

    /// <summary>
    /// The game started by the platform with match details for a local player, p-local, against
    /// a remote one, p-remote, and played: what the details' end point received.
    /// </summary>
    static string ReportOfAMatch(int purpose, System.Action play)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:18082/");
        listener.Start();
        System.Threading.Tasks.Task<HttpListenerContext> request = listener.GetContextAsync();

        string details = "{\"UniquePersistantID\":\"match-1\",\"IsHost\":true,\"MatchEndEndpoint\":\"http://127.0.0.1:18082/matchEnded\",\"PurposeForMatch\":" + purpose + ","
            + "\"Teams\":[{\"Players\":[{\"UniquePersistantID\":\"p-local\",\"DisplayName\":\"Jo\",\"IsLocalPlayer\":true}]},"
            + "{\"Players\":[{\"UniquePersistantID\":\"p-remote\",\"DisplayName\":\"Al\",\"IsLocalPlayer\":false}]}]}";
        try
        {
            Runner.Boot(details);
            play();
            Assert.True(request.Wait(5000));
            string received = new System.IO.StreamReader(request.Result.Request.InputStream).ReadToEnd();
            request.Result.Response.Close();
            return received;
        }
        finally
        {
            listener.Stop();
        }
    }

    [Fact]
    public void APlatformBotMatchReportsItsResultToTheEndPoint()
    {
        // Only the platform's own player is reported, not the AI.
        string received = ReportOfAMatch(3, () =>
        {
            TestGame.Run("seconds 5");
            Assert.True(Refs.Ref.GM._Match.VSAI);
            Refs.Ref.Players[2]._Block.Damage(10);
            TestGame.Run("seconds 12");
        });
        Assert.Equal("{\"PlayerResults\":[{\"UniquePersistantID\":\"p-local\",\"Winner\":true,\"Score\":1}]}", received);
    }

    [Fact]
    public void APlatformLobbyRoundReportsTheLobbysScore()
    {
        // The host hosts; a second player joins and says ready; the host dies, so the other wins.
        string received = ReportOfAMatch(7, () =>
        {
            TestGame.Run("seconds 5", "click Add player", "frames 2", "click Ready", "frames 2");
            int host = MyGSManager.WhatsMyPeerID();
            MatchManager.OtherPlayerIsReady(MatchManager.PendingMatchData.Players.Single(p => p.Num != host).Num, true);
            TestGame.Run("seconds 8");
            Refs.Ref.Players[host]._Block.Damage(10);
            // The round's end runs its course, back to the lobby.
            TestGame.Run("seconds 10");
        });
        Assert.Equal("{\"PlayerResults\":[{\"UniquePersistantID\":\"p-local\",\"Winner\":false,\"Score\":0},{\"UniquePersistantID\":\"p-remote\",\"Winner\":true,\"Score\":1}]}", received);
    }
}
