/*
 * Keeps a per-team player count that UI buttons step up or down, clamping it to 1..36 and showing
 * it as a matchup such as "3V3".
 */
using UnityEngine;
using UnityEngine.UI;

public class LocalMultiMulti : MonoBehaviour
{
    /// <summary>
    /// NonSerialized, so the Inspector can't set it and every instance starts at 1.
    /// </summary>
    [System.NonSerialized] public int NumPlayersPerTeam = 1;
    public Text howManyText;

    public void Increase()
    {
        NumPlayersPerTeam ++;
        ClampDatBoi();
        SetTxt();
    }

    public void Decrease()
    {
        NumPlayersPerTeam --;
        ClampDatBoi();
        SetTxt();
    }

    private void ClampDatBoi()
    {
        // Runs after every step, so a press at 36 gives 37, which clamps back to 36.
        NumPlayersPerTeam = Mathf.Clamp(NumPlayersPerTeam, 1, 36);
    }

    private void SetTxt()
    {
        howManyText.text = NumPlayersPerTeam + "V" + NumPlayersPerTeam;
    }

    // Use this for initialization
    void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
}
