/*
 * Marker placed over a grid block that shows its team and grid numbers and hides the arrow for
 * each direction the block will not connect in.
 */
using UnityEngine;
using UnityEngine.UI;

public class EgridDebugBlock : MonoBehaviour
{
    public Image[] Arrows;
    public Text TeamNum;
    public Text EgridNum;

    public void Init(Block blok, int teamnum, int egridnum)
    {
        transform.position = blok.transform.position + new Vector3(0,0,-5);
        TeamNum.text = teamnum.ToString();
        EgridNum.text = egridnum.ToString();

        foreach (Direction item in blok.Energon.DontConnectInTheseDirections)
        {
            // Arrows is indexed by the Direction value, so it needs an entry for every direction
            // that can appear.
            Arrows[(int)item].enabled = false;
        }
    }
}
