/*
 * One button per control scheme. It outlines itself at Start if its scheme is the current one.
 * Pressing it clears every outline, outlines itself, stores the scheme, then refreshes the
 * on-screen controls and every player's control assignment.
 */
using UnityEngine;

public class SwitchControlScheme : MonoBehaviour
{
    public GameObject Outline;
    public ControlSchemes SwitchtoThisScheme;
    Schemes schemes;
    void Start()
    {

        if (Constants.LocalControlScheme == SwitchtoThisScheme) { Outline.SetActive(true); }
        // Looked up once and reused on every press, so a Schemes object must exist at Start.
        schemes = FindObjectOfType<Schemes>();
    }
    public void ButtonPressed()
    {
        schemes.UnHighLightAll();
        Outline.SetActive(true);
        Constants.LocalControlScheme = SwitchtoThisScheme;
        ShowOrHideMobileOnscreenControls.SchemeChanged();


        // Every entry in Players is updated, so players already in play pick up the new scheme
        // immediately.
        foreach (var item in Refs.Ref.Players.Values)
        {
            item.AssignControlScheme();
        }
    }
}
