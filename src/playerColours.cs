using UnityEngine;

/// <summary>
/// The game's colours, on the Colours prefab: a palette for each player colour, the neutrals' and
/// the target dummies', and the colours of the shared parts.
/// </summary>
public class playerColours : MonoBehaviour
{
    public ColourPalette[] Players = new ColourPalette[0];
    public ColourPalette Neutrals = new ColourPalette();
    public ColourPalette TargetDummy = new ColourPalette();

    public Color EmptyHoles = Color.gray;
    public Color NotEnoughMoney = Color.red;
    public Color Damage = Color.white;
    public Color Grid = Color.gray;
    public Color MenuHighlighted = Color.white;
    public Color MenuBoxUnhighlighted = Color.gray;

    /// <summary>
    /// The palette of a colour index: 0 up are the players' colours, 1000 the neutrals', 1001 the
    /// target dummies'. A negative index -n, which a colour clash sets, gives palette n turned half
    /// way round the colour wheel, so the two sides stay apart.
    /// </summary>
    public ColourPalette GetPalette(int index)
    {
        if (index == PlayernumDecider.NeutralsTeamNum)
        {
            return Neutrals;
        }
        if (index == PlayernumDecider.TargetDummyTeamNum)
        {
            return TargetDummy;
        }
        if (index < 0)
        {
            return GetPalette(-index).ReturnShifted(0.5f);
        }
        return Players[index % Players.Length];
    }

    /// <summary>
    /// The highlight colour of a player in the match, white where there is none.
    /// </summary>
    public static Color HighLightColorFromPlayerNum(int playernum)
    {
        if (Refs.Ref == null || Refs.Ref.Players == null || !Refs.Ref.Players.ContainsKey(playernum) || Refs.Ref.Players[playernum].Colour == null)
        {
            return Color.white;
        }
        return Refs.Ref.Players[playernum].Colour.HighLightColour;
    }
}
