/*
 * Fills one player's panel on the versus screen. It shows their name, character name, colours and
 * character model. AI players show no player name, and their personality name replaces the
 * character label.
 */
using UnityEngine;
using UnityEngine.UI;

public class VSCharacter : MonoBehaviour
{
    public Text CharacterName;
    public Text PlayerName;
    public SpriteRenderer ColoredBox;
    public AllCharactersForMenu Character;
    public void Init(Player player)
    {
        PlayerName.text = player.Pinfo.Name;
        // The character label is the Characters enum member's name for the appearance's body
        // number.
        CharacterName.text = ((Characters)player.Pinfo.Appearance.BodyNum).ToString();
        ColoredBox.color = player.Colour.HighLightColour;
        CharacterName.color = PlayerName.color = player.Colour.BaseColour;
        Character.ShowCharacter((Characters)player.Pinfo.Appearance.BodyNum, player.Colour);

        // Applied after the normal setup, so it overwrites both labels that were set above.
        if (player.Pinfo.AI)
        {
            PlayerName.text = "";
            CharacterName.text = player.Pinfo._AIPersonality.Name;
        }
    }

}
