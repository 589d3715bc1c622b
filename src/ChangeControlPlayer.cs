/*
 * Builds one ChangeControlButton under ButtonsParent for each binding in player inputnum's
 * KeyBinds mapping, under a title made of a random player string and that number.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeControlPlayer : MonoBehaviour {

    public ChangeKeyBinds manager;
    public GameObject ControlButton;

    public Transform ButtonsParent;

    public Text Title;

    public int inputnum;

	public void Start () {
        Title.text = Constants.GetRandomString(RandomStrings.Player) + " " + inputnum;

        foreach (var player in InputManager.KeyBinds[inputnum].MyMapping)
        {
            // The Hold binding gets a button only under the six-button control scheme.
            if (player.Key == BoundControls.Hold && Constants.LocalControlScheme != ControlSchemes.SixButton)
            {
                continue;
            }
            GameObject temp = Instantiate(ControlButton, ButtonsParent) as GameObject;
            temp.GetComponent<ChangeControlButton>().Init(inputnum, player.Key, player.Value, manager);
        }
	}
}
