using UnityEngine;

/// <summary>
/// Notifies the tutorial manager whenever the main menu scene starts.
/// </summary>
public class CleanUpTuteMusic : MonoBehaviour {

	// Use this for initialization
	void Start () {
        ProperTutorialMan.EnteredMainMenu();
	}
	

}
