/*
 * Positions and styles one laser shot: a ball at the emitter and a stretched beam mesh running
 * from the emitter point to a target. Awake records the beam's original thickness and the object's
 * local position. SetRotation points the whole rig, and SetWidth thickens the beam and stores the
 * width factor. SetPositions shows or hides ball and beam and stretches the beam, and StartLazing
 * flares the ball using the stored factor.
 */
using UnityEngine;

public class LazerBeam : MonoBehaviour
{
	 public GameObject Ball;
    public MeshRenderer BallRen;
    public FlareUp BallFlare;
	public DorreriaLazerBeam Beam;
    public Transform LazerBeamLazerend;



	float originalBeamYScale;
	float multiplier;

    void Awake()
    {
		// Kept so that repeated SetWidth calls scale from the original thickness instead of
		// compounding.
		originalBeamYScale = Beam.transform.localScale.y;

		// Up and Down place z 0.1 past originalPos, so this base has to be the position before any
		// such shift.
		if (!Origposset)
		{
			Origposset = true;
			originalPos = transform.localPosition;
		}
	}

	public void Setup(ColourPalette colpal, bool IgnoreMirror, string sortinglayer = "ontop")
	{
		Beam.SetColour(colpal);
		BallRen.material.SetColor("_Color1", colpal.HighLightColour);
		BallRen.material.SetColor("_Color0", colpal.BaseColour);
	}

	bool Origposset;
	Vector3 originalPos;
    public void SetRotation(Direction dir)
    {
		// Left mirrors the rig with a negative x scale instead of a 180 degree turn; every other
		// direction resets the scale to one.
		if (dir == Direction.Left)
		{
			transform.localScale = new Vector3(-1, 1, 1);
        }
		else
		{
            transform.localScale = Vector3.one;
        }

        switch (dir)
        {
            case Direction.Up:
				transform.localPosition = transform.localPosition.ZofOther(originalPos.z+0.1f);
                // Sets world rotation, so the rig points up or down whatever its parent's
                // rotation.
                transform.rotation = Quaternion.Euler(0, 0, 90);
                break;
            case Direction.Down:
				transform.localPosition = transform.localPosition.ZofOther(originalPos.z+0.1f);
				transform.rotation = Quaternion.Euler(0, 0, -90);
                break;
            default:
				transform.localPosition = transform.localPosition.ZofOther(originalPos.z);
                transform.rotation = Quaternion.identity;
                break;
        }
    }

    public void StartLazing()
    {
        // multiplier comes from the last SetWidth call; before any such call it is 0.
        BallFlare.Init(multiplier);
    }

    void ActivateWobbler()
    {
    }

    public void StopLazing()
    {
        Ball.SetActive(false);
        Beam.gameObject.SetActive(false);
    }

    /// <summary>
    /// wherwe does this beam end?
    /// </summary>
    /// <param name="end"></param>
    /// <param name="pointblank"></param>
	public void SetPositions(Vector3 end, bool pointblank)
	{
		// Visibility is set before the length; a point blank beam is still resized while hidden.
		SetPointBlank(pointblank);
		SetBeamLength(end);
	}

    void SetBeamLength(Vector3 end)
    {
        //get middle of end position
        Beam.transform.position = (end + LazerBeamLazerend.position) / 2;


		// The beam is centred halfway and scaled along x by the distance: with the emitter at
		// (0,0,0) and the end at (4,0,0) it sits at (2,0,0) with x scale 4, so a mesh one unit
		// long spans the gap.
		Beam.transform.localScale = new Vector3(
			(end - LazerBeamLazerend.position).magnitude,
		Beam.transform.localScale.y,
		Beam.transform.localScale.z
		);
    }

	void SetPointBlank(bool pointblank){
		if(pointblank){
			Ball.SetActive(false);
			Beam.gameObject.SetActive(false);
		}else{
			Ball.SetActive(true);
			Beam.gameObject.SetActive(true);
		}
	}

    public void SetWidth(DamageType dam)
    {
        multiplier = Lazer.BeamWidthDetermine(dam);
		// For example, an original thickness of 0.2 and a factor of 1.5 give a y scale of 0.3.
		Beam.transform.localScale = new Vector3(
			Beam.transform.localScale.x,
			originalBeamYScale * multiplier,
			Beam.transform.localScale.z
		);
    }


}
