/*
 * Drives the running game with scripted input through TestGame.Run and checks the results in
 * static state: the bound keys in InputManager.KeyBinds, the control values in Constants, and what
 * PlayerPrefs saves. The first test walks from the main menu to the controls room by arrow keys.
 * It then binds keys, switches scheme, tweaks and resets in one chain, so each step starts from
 * what the step before left. The second test launches the game twice on one fresh data folder, so
 * the second start reads only what the first saved.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Jobs 12 (controls) and 13: the controls room, key binds, schemes, reset, and the character.
/// </summary>
public class ControlsJobTests
{
    [Fact]
    public void TheControlsRoomChangesSavesAndResetsTheControls()
    {
        TestGame.ToMainMenu();
        // Extra, Options, Controls.
        TestGame.Run("press DownArrow", "press DownArrow", "press Return", "frames 2", "press DownArrow", "press DownArrow", "press Return", "frames 2",
            "press DownArrow", "press DownArrow", "press DownArrow", "press Return", "seconds 3");
        Assert.True(Refs.Ref.GM._Match.ControlsTweak);
        Assert.Contains("Text: Key binds", TestGame.Screen());

        // A key bind takes the next key pressed, and is saved.
        TestGame.Run("click Action", "frames 2", "press K", "frames 2");
        // The bind set at index 1 is the one the room edits here: clicking Action arms it, and the
        // next key, K, becomes its key.
        Assert.Equal(KeyCode.K, InputManager.KeyBinds[1].MyMapping[BoundControls.Action]);
        // Spaces are stripped so the match holds whatever spacing the saved JSON uses; a bound key
        // is written as "K" followed by the key code's number.
        Assert.Contains("\"K\":" + (int)KeyCode.K, PlayerPrefs.GetString("allcontrols").Replace(" ", ""));

        TestGame.Run("click Action", "frames 2", "press Space", "frames 2");
        Assert.Equal(KeyCode.Space, InputManager.KeyBinds[1].MyMapping[BoundControls.Action]);
        // Up becomes T and Action goes back to K, so the reset below has two non-default binds to
        // undo.
        TestGame.Run("click Up", "frames 2", "press T", "frames 2", "click Action", "frames 2", "press K", "frames 2");
        Assert.Equal(KeyCode.T, InputManager.KeyBinds[1].MyMapping[BoundControls.Up]);

        TestGame.Run("click Control scheme", "frames 2", "click FreeMove", "frames 2");
        Assert.Equal(ControlSchemes.FreeMove, Constants.LocalControlScheme);

        TestGame.Run("click Tweaks", "frames 2", "slide MoveTime 1", "click InvertHold");
        // The third argument compares to three decimal places, so float rounding cannot fail the
        // check.
        Assert.Equal(0.3f, Constants.GetControlFloat(ControlPrefs.MoveTime), 3);
        Assert.True(Constants.GetControlBool(ControlPrefs.InvertHold));

        // Reset gives back the default keys too, and saves them.
        TestGame.Run("click Reset controls", "frames 2");
        Assert.Equal(0.15f, Constants.GetControlFloat(ControlPrefs.MoveTime), 3);
        Assert.False(Constants.GetControlBool(ControlPrefs.InvertHold));
        // The scheme is compared to what DecideDefaultControlScheme gives, not to one fixed
        // scheme.
        Assert.Equal(DecideDefaultControlScheme.GetDefaultControlScheme(), Constants.LocalControlScheme);
        Assert.Equal(KeyCode.W, InputManager.KeyBinds[1].MyMapping[BoundControls.Up]);
        Assert.Equal(KeyCode.Space, InputManager.KeyBinds[1].MyMapping[BoundControls.Action]);
        // The saved string must hold W's code and no longer T's, so reset has rewritten the saved
        // binds as well as those in memory.
        Assert.Contains("\"K\":" + (int)KeyCode.W, PlayerPrefs.GetString("allcontrols").Replace(" ", ""));
        Assert.DoesNotContain("\"K\":" + (int)KeyCode.T, PlayerPrefs.GetString("allcontrols").Replace(" ", ""));

        // Shift+U closes the panel.
        TestGame.Run("hold LeftShift", "frames 1", "press U", "release LeftShift", "frames 2");
        Assert.DoesNotContain("Text: Tweaks", TestGame.Screen());
    }

    /// <summary>
    /// Screen shake turned off, and a tweak toggle and slider changed, hold at the next start.
    /// </summary>
    [Fact]
    public void OptionsChangedByHandLoadAtTheNextStart()
    {
        // A new GUID-named folder under the temp path gives both launches one shared data folder
        // that no earlier run has written to.
        string data = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-options-" + System.Guid.NewGuid().ToString("N"));
        string[] toOptions = { "seconds 4", "press Return", "frames 3", "press DownArrow", "press DownArrow", "press Return", "frames 2", "press DownArrow", "press DownArrow", "press Return", "frames 2" };
        string[] toTweaks = { "press DownArrow", "press DownArrow", "press DownArrow", "press Return", "seconds 3", "click Tweaks", "frames 2" };
        // Shift+U closes the room, which saves the options; the final screen step makes Launch
        // return the screen text the assertion reads.
        string[] leave = { "hold LeftShift", "frames 1", "press U", "release LeftShift", "frames 2", "screen" };
        // The first start turns screen shake off in Options, backs out, then in Tweaks turns
        // InvertHold on and slides MoveTime to 1.
        TestGame.Launch(data, toOptions.Concat(new[] { "press Return", "frames 2", "click screenshake", "frames 2", "click Back", "frames 2" })
            .Concat(toTweaks).Concat(new[] { "click InvertHold", "slide MoveTime 1" }).Concat(leave).ToArray());

        // The next start shows them, and leaving the room saves them as they were loaded.
        Assert.Contains("Number: 0.300", TestGame.Launch(data, toOptions.Concat(toTweaks).Concat(new[] { "screen" }).Concat(leave).ToArray()));
        string saved = System.IO.File.ReadAllText(System.IO.Path.Combine(data, "playerprefs.txt")).Replace(" ", "");
        Assert.Contains("{\"I\":" + (int)ControlPrefs.InvertHold + ",\"B\":true}", saved);
        Assert.Contains("{\"I\":" + (int)ControlPrefs.ScreenShake + ",\"B\":false}", saved);
    }

    [Fact]
    public void TheCharacterCreatorChangesAndSavesColourAndBody()
    {
        TestGame.ToMainMenu();
        int colour = Refs.Ref.LocalAppearance.Colour;
        int body = Refs.Ref.LocalAppearance.BodyNum;
        MenuDelegates.Customize();
        TestGame.Run("frames 2", "click Colour", "click Body", "frames 2");
        Assert.NotEqual(colour, Refs.Ref.LocalAppearance.Colour);
        // The body advances by one and wraps after six, so body 5 becomes 0.
        Assert.Equal((body + 1) % 6, Refs.Ref.LocalAppearance.BodyNum);
        Assert.Equal(Refs.Ref.LocalAppearance.Colour, PlayerPrefs.GetInt("MyColour"));
        Assert.Equal(Refs.Ref.LocalAppearance.BodyNum, PlayerPrefs.GetInt("MyBody"));

        // The next match uses them.
        Refs.Ref.GM.StartLocalMatch();
        TestGame.Run("seconds 2");
        // The player at index 1 in the new match must carry the body just chosen.
        Assert.Equal(Refs.Ref.LocalAppearance.BodyNum, Refs.Ref.Players[1].Pinfo.Appearance.BodyNum);
    }
}
