/*
 * Spawns the blocker canvas prefab and sets its message text; CreateBlockerCanvas needs that
 * prefab to carry a BlockerCanvas component.
 */
using UnityEngine;
using UnityEngine.UI;

public class BlockerCanvas : MonoBehaviour {

    public Text MessageDisplay;

    public static void CreateBlockerCanvas(string message)
    {
        GameObject blockercanvas = MonoBehaviour.Instantiate(Refs.Ref._Prefabs.BlockerCanvas) as GameObject;
        blockercanvas.GetComponent<BlockerCanvas>().Init(message);
    }

    public void Init(string message)
    {
        MessageDisplay.text = message;
    }
}
