/*
 * Builds the key-binding screen under this object each time it is enabled. Old rows are cleared,
 * then for players 1 and 2 a title row and one row per binding are spawned. Each row is handed its
 * binding and the ChangeKeyBinds found in the scene. Which bindings appear depends on the local
 * control scheme.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopulateKeybinds : MonoBehaviour
{
    public GameObject titleprefab;
    public GameObject keymapprefab;

    ChangeKeyBinds changer;

    void OnEnable()
    {
        changer = FindObjectOfType<ChangeKeyBinds>();

        // Rebuilding on every enable keeps the rows current; the destroyed rows linger until frame
        // end.
        foreach (Transform item in transform)
        {
            Destroy(item.gameObject);
        }

        Populate();
    }

    void Populate()
    {
        // Player numbers 1 and 2 are used as keys into InputManager.KeyBinds.
        int[] thing = new int[] { 1, 2 };

        foreach (int player in thing)
        {
            Instantiate(titleprefab, this.transform).GetComponentInChildren<Text>().text = "player " + player;

            // Hold shows only in SixButton, Action is hidden only in EightButton, and Up2 to
            // Right2 show only in EightButton and NineButton. EightButton therefore hides Hold and
            // Action but lists Up2 to Right2.
            foreach (var onebind in InputManager.KeyBinds[player].MyMapping)
            {
                // dont display these

                if (Constants.LocalControlScheme != ControlSchemes.SixButton)
                {
                    if (onebind.Key == BoundControls.Hold)
                    {
                        continue;
                    }
                }

                if (Constants.LocalControlScheme == ControlSchemes.EightButton)
                {
                    if (onebind.Key == BoundControls.Action)
                    {
                        continue;
                    }
                }

                if (Constants.LocalControlScheme != ControlSchemes.NineButton && Constants.LocalControlScheme != ControlSchemes.EightButton)
                {
                    if (onebind.Key == BoundControls.Up2 || onebind.Key == BoundControls.Down2|| onebind.Key == BoundControls.Left2|| onebind.Key == BoundControls.Right2)
                    {
                        continue;
                    }
                }

                // Passes the player, the control and its bound value to the row, along with the
                // shared changer.
                Instantiate(keymapprefab, this.transform).GetComponent<ChangeControlButton>().Init(player, onebind.Key, onebind.Value, changer);
            }
        }
    }
}
