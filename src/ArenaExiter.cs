/*
 * Leaves the arena for the main menu. A host still in the waiting room shuts down hosting first.
 * Otherwise SteppedOn loads the menu at once for local matches or when not logged on, and in every
 * other case stops the match search first.
 */
using UnityEngine.SceneManagement;
using GameSparks.Api.Requests;

public class ArenaExiter
{
    public void ExitScene()
    {
        if (Refs.Ref.GM._Match.IaminWaitingRoom)
        {

            ExitHost();
        }
        else
        {
            SteppedOn(0);
        }
    }

    void ExitHost()
    {
        HostMatch.Exit();
        SceneManager.LoadScene(Constants.SceneName_MainMenu);
    }

    public void SteppedOn(int nuthin)
    {
        if (Refs.Ref.GM._Match != null && Refs.Ref.GM._Match.MatchType == SpecialMatchType.Local)
        {


            SearchOver();
            return;
        }
        if (!MyGSManager.Instance.IamLoggedOn)
        {
            SearchOver();
            return;
        }
        TV.SetTxt("Exiting", false);
        // The main menu is loaded from the callback handed to StopSearch, not directly here.
        Refs.Ref._MatchSearcher.StopSearch(new EmptyCallback(SearchOver));
    }


    void SearchOver()
    {
        SceneManager.LoadScene(Constants.SceneName_MainMenu);
    }
}
