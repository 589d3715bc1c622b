/*
 * Cycles the local player's colour on each tap. It updates the menu character and effects, then
 * saves the appearance to the server and locally.
 */
using UnityEngine;

public class TapToChangeColor : MonoBehaviour
{
    public GameObject SpeechBubble;
    const int MaxColorIndex = 14;
    const int MaxFreeColorIndex = 2;
    void Start()
    {
        MenuSceneMan.Instance.Animator.SetupLazersBallsAndBeams(Refs.Ref.LocalAppearance.Colour, Refs.Ref.LocalAppearance.Colour);
    }
    public void Tapped()

    {
        int maxIndex = MaxColorIndex;
        SpeechBubble.SetActive(false);
        // Repeat wraps Colour + 1 into 0 to 13, so 13 steps back to 0.
        int newColorIndex = Mathf.RoundToInt(Mathf.Repeat(Refs.Ref.LocalAppearance.Colour + 1, maxIndex));
        // Indices 8 to 12 are jumped over: 7 goes to 13, so a full cycle runs 0 to 7, then 13,
        // then 0.
        if (newColorIndex > 7 && newColorIndex < 13)
        {
            newColorIndex = 13;
        }
        Refs.Ref.LocalAppearance.Colour = newColorIndex;


        MenuAnimationHandler.SetMenuGrrlColours();
        MenuSceneMan.Instance.Animator.SetupLazersBallsAndBeams(Refs.Ref.LocalAppearance.Colour, Refs.Ref.LocalAppearance.Colour);

        MyGSManager.Instance.SaveAppearancetoServer(Refs.Ref.LocalAppearance);
        LoadSavedOptions.SaveAppearance();

    }
    /// <summary>
    /// Reapplies the menu character colours whenever this object is disabled.
    /// </summary>
    private void OnDisable()
    {
        MenuAnimationHandler.SetMenuGrrlColours();
    }


}
