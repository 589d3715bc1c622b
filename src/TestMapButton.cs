/*
 * Starts a test play of the editor map by storing it and loading the main menu scene in lobby test
 * mode. MenuSceneLoaded then hands the stored map to the match setup as a custom map and clears
 * it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TestMapButton : MonoBehaviour
{
    public static MapData MapToLoad;
    
	public void ButtonPressed ()
	{
        ActuallyTest();
	}

    public static void ActuallyTest()
    {
		// Both static fields refer to the same object, so the name set below applies to both.
		MapToLoad = BackToEditorButton.TestMap = MapSaver.CurrentLevelToMapData();
        
		if(SaveMapButton.Instance.MapName != null)
		{
			MapToLoad.Name = SaveMapButton.Instance.MapName;
		}
        
        MenuSceneMan.WhichMenuToGoto = Menus.Lobby;
        
        MenuSceneMan.TestEditorMap = true;
        
        SceneManager.LoadScene(Constants.SceneName_MainMenu);
    }

    public static void MenuSceneLoaded ()
    {
        //quick thing for loading everything back
        MenuDelegates.Local();

		MatchManager.IChangedAMapOption(DefaultMapType.Custom, null, MapToLoad);

		MapToLoad = null;
    }
}
