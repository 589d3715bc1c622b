using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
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

    [Fact]
    public void APlatformBotMatchReportsItsResultToTheEndPoint()
    {
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:18082/");
        listener.Start();
        string received = null;
        var server = new Thread(() =>
        {
            HttpListenerContext context = listener.GetContext();
            received = new System.IO.StreamReader(context.Request.InputStream).ReadToEnd();
            context.Response.Close();
        });
        server.Start();

        string details = "{\"UniquePersistantID\":\"match-1\",\"IsHost\":true,\"MatchEndEndpoint\":\"http://127.0.0.1:18082/matchEnded\",\"PurposeForMatch\":3,"
            + "\"Teams\":[{\"Players\":[{\"UniquePersistantID\":\"p-local\",\"DisplayName\":\"Jo\",\"IsLocalPlayer\":true}]}]}";
        Runner.Boot(details);
        TestGame.Run("seconds 5");
        Assert.True(Refs.Ref.GM._Match.VSAI);
        Refs.Ref.Players[2]._Block.Damage(10);
        TestGame.Run("seconds 12");
        Assert.True(server.Join(5000));
        listener.Stop();
        Assert.Contains("\"UniquePersistantID\":\"p-local\",\"Winner\":true,\"Score\":1", received);
    }
}
