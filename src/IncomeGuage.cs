/*
 * Shows a base's net energy flow as up to eight coloured balls plus a warning border. It reads its
 * team's energy grid each frame and redraws only when the value changes.
 */
using UnityEngine;

public class IncomeGuage : MonoBehaviour
{
    public GameObject Border;
    public Transform BallsParent;
    public Transform BallsParentDown;
    public MeshRenderer[] CircleMeshes;
    public Infrastructure Infra;
    /// <summary>
    /// The initial 1000 forces a redraw on the first frame unless the flow is exactly 1000.
    /// </summary>
    int lastIncome = 1000;
    private Vector3 BallsParentUpPos;
    void Start()
    {
        BallsParentUpPos = BallsParent.position;
    }

    void Update()
    {
        if (Infra == null)
            return;
        int income = ArenaRefs.Instance.TinfraMan.EnergyGrids[Infra.Data.T].GetNetEFlow(true);
        if (income != lastIncome)
        {
            SetIndicatorsPhysical(income);
            SetBorderMaterial(income);
        }
        lastIncome = income;
    }

    /// <summary>
    /// The border shows when the net flow is zero or negative.
    /// </summary>
    void SetBorderMaterial(int netflow)
    {
        if (netflow < 1)
        {
            Border.SetActive(true);
        }
        else
        {
            Border.SetActive(false);
        }
    }

    /// <summary>
    /// The ball count is the absolute flow capped at 8. For example, -3 shows three damage-coloured
    /// balls, 12 shows eight highlight-coloured balls, and zero shows none.
    /// </summary>
    void SetIndicatorsPhysical(int netflow)
    {
        bool positive = true;
        if (netflow < 0)
        {
            positive = false;
        }
        int amountToShow = Mathf.Min(8, Mathf.Abs(netflow));

        MoveIfEvenOrOdd(amountToShow);

        for (int i = 0; i < CircleMeshes.Length; i++)
        {
            if (i < amountToShow)
            {
                CircleMeshes[i].gameObject.SetActive(true);
                SetIndicatorsColor(CircleMeshes[i], positive);
            }
            else
            {
                CircleMeshes[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Even counts use the position recorded in Start; odd counts use the lower anchor's position.
    /// </summary>
    void MoveIfEvenOrOdd(int amountToShow)
    {
        if (amountToShow % 2 == 0)
        {
            BallsParent.transform.position = BallsParentUpPos;
        }
        else
        {
            BallsParent.transform.position = BallsParentDown.position;
        }
    }

    private void SetIndicatorsColor(MeshRenderer ren, bool positive)
    {
        if (positive == false)
        {
            ren.material.color = Refs.Ref._playerColours.Damage;
            return;
        }
        ren.material.color = Infra.Palette.HighLightColour;
    }
}
