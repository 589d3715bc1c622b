/*
 * Drives the main menu with key and click commands and reads back the screen dump after each step.
 * It checks navigation to the Map-Maker, the quit confirmation, audio and language options stored
 * in PlayerPrefs, and the heart button's thanks screen and link. Each test begins at the main menu
 * through TestGame.ToMainMenu.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs 1, 2, 12 (audio, language, graphics) and 14: the start, the menus and the options.
/// </summary>
public class MenuJobTests
{
    [Fact]
    public void TheStartScreenLeadsToTheMainMenuAndExitQuits()
    {
        TestGame.ToMainMenu();
        string menu = TestGame.Screen();
        Assert.Contains("== DorreriaMenu", menu);
        Assert.Contains("Text: Play", menu);
        Assert.Contains("Text: Tutorial", menu);

        // Two steps down and Return open the third entry, which holds the Map-Maker.
        TestGame.Run("press DownArrow", "press DownArrow", "press Return", "frames 2");
        Assert.Contains("Text: Map-Maker", TestGame.Screen());
        // The first Escape leaves the sub-menu. The second, on the main menu, brings up the quit
        // confirmation.
        TestGame.Run("press Escape", "frames 2", "press Escape", "frames 2");
        Assert.Contains("Text: Yes", TestGame.Screen());
        TestGame.Run("press Return");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void AudioAndLanguageChangesAreSaved()
    {
        TestGame.ToMainMenu();
        // Extra, Options, Audio: the master volume one step down.
        TestGame.Run("press DownArrow", "press DownArrow", "press Return", "frames 2", "press DownArrow", "press DownArrow", "press Return", "frames 2",
            "press DownArrow", "press Return", "frames 2", "press LeftArrow", "frames 2");
        // One step left takes the master volume below zero.
        Assert.True(PlayerPrefs.GetFloat("mastervol") < 0);
        Refs.Ref.Mixer.GetFloat("mastervol", out float level);
        // The saved value and the mixer's live value must agree.
        Assert.Equal(PlayerPrefs.GetFloat("mastervol"), level);

        // Back to Options, then Language, Español.
        TestGame.Run("press Escape", "frames 2", "press DownArrow", "press DownArrow", "press Return", "frames 2", "press DownArrow", "press Return", "frames 2");
        Assert.Equal(Languages.Spanish, Constants.Language);
        Assert.Equal((int)Languages.Spanish, PlayerPrefs.GetInt("language"));
        Assert.Contains("Text: Atras", TestGame.Screen());
        // The two Returns set the language back to English. Constants.Language is static, so later
        // tests would otherwise run in Spanish.
        TestGame.Run("press Return", "frames 2", "press Return", "frames 2");
        Assert.Equal(Languages.English, Constants.Language);
    }

    [Fact]
    public void TheHeartShowsTheThanksAndALinkOpens()
    {
        TestGame.ToMainMenu();
        // The cheat code typed on the menu is taken in quietly: nothing listens to it here.
        int exceptions = Engine.ExceptionCount;
        TestGame.Run("type spinynorman", "frames 2");
        Assert.Equal(exceptions, Engine.ExceptionCount);
        TestGame.Run("click HeartButton", "frames 2");
        string thanks = TestGame.Screen();
        Assert.Contains("Name: Our Discord Community", thanks);
        // These keys pick the link on the thanks screen, and the next line checks the address it
        // asked to open.
        TestGame.Run("press Return", "frames 3", "press UpArrow", "press Return");
        Assert.Equal("https://chat.example/invite/community", Application.OpenedURL);
    }
}
