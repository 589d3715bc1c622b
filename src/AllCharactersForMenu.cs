using UnityEngine;

/// <summary>
/// Holds the art of every character; shows the one asked for, in the palette given.
/// </summary>
public class AllCharactersForMenu : MonoBehaviour
{
    public SpineColourer[] Characters = new SpineColourer[0];
    public global::Characters Showing;

    public void ShowCharacter(global::Characters which, ColourPalette pal)
    {
        Showing = which;
        for (int i = 0; i < Characters.Length; i++)
        {
            Characters[i].gameObject.SetActive(i == (int)which);
            if (i == (int)which)
            {
                Characters[i].Colourize(pal);
            }
        }
    }
}
