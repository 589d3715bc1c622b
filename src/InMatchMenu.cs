using UnityEngine;

/// <summary>
/// The menu opened in a match (InGameMenu prefab); there is at most one.
/// </summary>
public class InMatchMenu : MonoBehaviour
{
    public static InMatchMenu Instance;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Closes the open menu, if any, and gives input back to the character.
    /// </summary>
    public static void ExitMenu()
    {
        if (Instance == null)
        {
            return;
        }
        Destroy(Instance.gameObject);
        Instance = null;
        InputManager.SetControllingWhat(ControllingWhat.Character);
    }
}
