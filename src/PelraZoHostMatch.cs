/*
 * Hosts an external one-versus-one custom match tagged with the ID from the Pelrazo match details,
 * so joiners can find it by that ID.
 */
using UnityEngine;
using Pelrazo;

public class PelraZoHostMatch : MonoBehaviour
{
    public void Host()
    {
        GJ_VisualDebugger.AddLine("hosting match");
        ActuallyHost();
    }

    private void ActuallyHost()
    {
        MyGSManager.Instance.HostOrFindCustomMatch(true, new EmptyCallback(Found), new EmptyCallback(NotFound), Constants.GSMatchShortCode_externalonevone, true, GJ_PelrazoSDK.GetMatchDetails().UniquePersistantID);
    }

    private void Found()
    {
    }
    private void NotFound()
    {
    }
}
