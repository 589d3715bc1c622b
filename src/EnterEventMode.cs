/*
 * Toggles event mode, which sets Constants.DemoBuild and shows the mode label; Ctrl+Shift+O opens
 * the chooser. Turning event mode on also forces the nine-button control scheme.
 */
using UnityEngine;

public class EnterEventMode : MonoBehaviour
{
    public GameObject EventModeText;

    public static EnterEventMode Instance;
    
    void Start()
    {
        Instance = this;
        if(Constants.DemoBuild)
            EventModeText.SetActive(true);
    }
    
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.O) && Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.LeftControl))
        {
            EventModeChooser.Toggle();
        }
    }
    
    /// <summary>
    /// Needs Start to have run first, because it uses the Instance set there.
    /// </summary>
    public static void ToggleEventMode(bool onoff)
    {
        Constants.DemoBuild = onoff;
        if (Constants.DemoBuild)
        {
            Instance.EventModeText.SetActive(true);
            Constants.LocalControlScheme = ControlSchemes.NineButton;
        }
        else
            Instance.EventModeText.SetActive(false);
    }
}
