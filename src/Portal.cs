/*
 * Sends the player somewhere when Go is called: into an online search, a local arena match or the
 * tutorial, depending on DestType.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Portal : MonoBehaviour
{
    public string DestinationSceneName;
    public PortalDestinations DestType;

    public void Go()
    {
        switch (DestType)
        {
            case PortalDestinations.InternetMatch:
                Refs.Ref.GM.StartSearch();
                break;
            case PortalDestinations.LocalMatch:
                Refs.Ref.GM.StartLocalMatch(DefaultMapType.Arena, null, 1);
                break;
            case PortalDestinations.Tutorial:
                Refs.Ref.GM.StartTutorial();
                break;

            // Any other destination type loads the scene named by DestinationSceneName, which the
            // three cases above ignore.
            default:
                SceneManager.LoadScene(DestinationSceneName);
                break;
        }
    }

}
