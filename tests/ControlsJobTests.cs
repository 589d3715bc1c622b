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
        Assert.Equal(KeyCode.K, InputManager.KeyBinds[1].MyMapping[BoundControls.Action]);
        Assert.Contains("\"K\":" + (int)KeyCode.K, PlayerPrefs.GetString("allcontrols").Replace(" ", ""));

        TestGame.Run("click Action", "frames 2", "press Space", "frames 2");
        Assert.Equal(KeyCode.Space, InputManager.KeyBinds[1].MyMapping[BoundControls.Action]);

        TestGame.Run("click Control scheme", "frames 2", "click FreeMove", "frames 2");
        Assert.Equal(ControlSchemes.FreeMove, Constants.LocalControlScheme);

        TestGame.Run("click Tweaks", "frames 2");
        Slider moveTime = GameObject.Find("MoveTime").GetComponent<TweakControls>().Tweaker;
        moveTime.value = 1;
        Assert.Equal(0.3f, Constants.GetControlFloat(ControlPrefs.MoveTime), 3);

        TestGame.Run("click Reset controls", "frames 2");
        Assert.Equal(0.15f, Constants.GetControlFloat(ControlPrefs.MoveTime), 3);
        Assert.Equal(DecideDefaultControlScheme.GetDefaultControlScheme(), Constants.LocalControlScheme);

        // Shift+U closes the panel.
        TestGame.Run("hold LeftShift", "frames 1", "press U", "release LeftShift", "frames 2");
        Assert.DoesNotContain("Text: Tweaks", TestGame.Screen());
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
        Assert.Equal((body + 1) % 6, Refs.Ref.LocalAppearance.BodyNum);
        Assert.Equal(Refs.Ref.LocalAppearance.Colour, PlayerPrefs.GetInt("MyColour"));
        Assert.Equal(Refs.Ref.LocalAppearance.BodyNum, PlayerPrefs.GetInt("MyBody"));

        // The next match uses them.
        Refs.Ref.GM.StartLocalMatch();
        TestGame.Run("seconds 2");
        Assert.Equal(Refs.Ref.LocalAppearance.BodyNum, Refs.Ref.Players[1].Pinfo.Appearance.BodyNum);
    }
}
