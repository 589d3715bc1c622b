/*
 * Keeps the last awakened instance in a static field so that the static SchemeChanged can rerun
 * its refresh. Calls made before any instance exists simply return.
 */
using UnityEngine;

public class ShowOrHideMobileOnscreenControls : MonoBehaviour
{
    static ShowOrHideMobileOnscreenControls Instance;

    public GameObject Dpad;

    void Awake()
    {
        Instance = this;
        EnableOrDisableGameobjects();
    }

    public static void SchemeChanged()
    {
        if(Instance == null)
        {
            return;
        }

        Instance.EnableOrDisableGameobjects();
    }

    void EnableOrDisableGameobjects()
    {
    }
}
