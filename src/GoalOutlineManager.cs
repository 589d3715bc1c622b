/*
 * Holds the goal outline objects, indexed by the int value of GoalOutLines; ShowOutLine adds one
 * without hiding the others, so callers hide all first.
 */
using UnityEngine;

public class GoalOutlineManager : MonoBehaviour {

    public static GoalOutlineManager Instance;
    public GameObject[] Outlines;
    void Awake()
    {
        Instance = this;
    }

    public void ShowOutLine(GoalOutLines whichone)
    {
        Outlines[((int)whichone)].SetActive(true);
    }

    public void HideOutLines()
    {
        foreach (var item in Outlines)
        {
            item.SetActive(false);
        }
    }

}
