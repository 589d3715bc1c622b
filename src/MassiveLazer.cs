/*
 * Holds a beam reference and a thickness multiplier, and calls MassivateLines once at Start.
 */
using UnityEngine;

public class MassiveLazer : MonoBehaviour
{
    public LazerBeam Beam;
    public float ThicknessMultiplier = 5f;
	void Start ()
    {
        MassivateLines();
    }

    void MassivateLines()
    {
    }
}
