/*
 * Left Shift with U toggles the tweak controls. Turning them on spawns the TweakControls prefab as
 * a child, and turning them off destroys every child of this object.
 */
using UnityEngine;

public class EnterTweak : MonoBehaviour
{
    static EnterTweak Instance;

    bool tweak;

    private void Awake()
    {
        Instance = this;
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.U) && Input.GetKey(KeyCode.LeftShift))
            ToggleTweak();

    }

    public static void ResetTweak()
    {
        if (Instance == null)
            return;
        // When the controls are on, toggling off and then on swaps them for a fresh copy.
        if (!Instance.tweak)
            return;

        Instance.ToggleTweak();
        Instance.ToggleTweak();
    }

    public void ToggleTweak()
    {
        tweak = !tweak;

        if (tweak)
        {
            Instantiate(Refs.Ref._Prefabs.TweakControls, transform);
        }
        else
        {
            foreach (Transform child in transform)
            {
                Destroy(child.gameObject);
            }
        }
    }
}
