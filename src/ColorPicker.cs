/*
 * Shows one palette colour and hooks SetColour into its StepOnDo component, so the player number
 * passed in receives this colour index.
 */
using UnityEngine;

public class ColorPicker : MonoBehaviour {

    public SpriteRenderer BodySpren;
    public SpriteRenderer HighlightSpren;

    [System.NonSerialized]
    public int ColourNum;


    public void Init(ColourPalette col, int index)
    {
        ColourNum = index;
        BodySpren.color = col.BaseColour;
        HighlightSpren.color = col.HighLightColour;
        gameObject.GetComponent<StepOnDo>().DoThis = SetColour;
    }

    public void SetColour(int playernum)
    {
        // playernum must be a key of Refs.Ref.Players, because the dictionary indexer throws
        // otherwise. The index is stored first, then the player's SetColour applies it.
        Refs.Ref.Players[playernum].Pinfo.Appearance.Colour = ColourNum;
        Refs.Ref.Players[playernum].SetColour();
    }


}
