/*
 * Toggles the game-options panel on each press, and on showing it loads the held options data into
 * the editor. The static Instance set in Awake lets LoadMapButton replace that data after a map
 * loads.
 */
using UnityEngine;

public class GameOptionsButton : MonoBehaviour
{
    public static GameOptionsButton Instance;

    public GameOptionsManager GameOptionsMan;

    [System.NonSerialized]
    public MatchGameOptionsData GameOptionsData = new MatchGameOptionsData();


    bool showOptions;

    void Awake()
    {
        Instance = this;
    }
    public void GameOptionsButtonPressed()
    {
        showOptions = !showOptions;
        GameOptionsMan.gameObject.SetActive(showOptions);
        if (showOptions)
        {
            GameOptionsMan.SetEditor(GameOptionsData);
        }
           
    }

}
