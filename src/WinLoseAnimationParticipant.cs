using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One side of the win/lose screen: the player's name and character in their colours, and their
/// rematch state.
/// </summary>
public class WinLoseAnimationParticipant : MonoBehaviour
{
    public Text PlayerName;
    public AllCharactersForMenu Character;
    public Rematch RematchReady;

    public void Init(Player player)
    {
        if (PlayerName != null)
        {
            PlayerName.text = player.Pinfo.Name;
            PlayerName.color = player.Colour.HighLightColour;
        }
        if (Character != null)
        {
            Character.ShowCharacter((Characters)player.Pinfo.Appearance.BodyNum, player.Colour);
        }
    }
}
