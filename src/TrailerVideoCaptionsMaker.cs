/*
 * Plays a fixed sequence of trailer captions. After 3 seconds, each caption slides in with a lazer
 * beam, stays for its entry in lengths, slides out, and is followed by a 1-second gap. Captions
 * and lengths are paired by index, so both arrays must stay the same length. Even-numbered
 * captions enter from the left with a red beam and leave to the right; odd ones enter from the
 * right with a blue beam and leave to the left.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TrailerVideoCaptionsMaker : MonoBehaviour 
{
	/// <summary>
	/// Static, so the caption index is shared by every instance and is not reset when a new one
	/// starts.
	/// </summary>
	static int iter;
	private string[] Captions = 
	{
		"fast pvp tactics",
		"build energy generators",
		"connect them\nand\ncollect energy",
		"spend energy to build more",
		"spend energy on lazers",
		"lots of lazers!",
		"laze your opponent",
		"free to play now!!"
	};
	private float[] lengths = 
	{
		1.5f,
		2f,
		2.5f,
		2f,
		2f,
		1.5f,
		1.7f,
		
		13f
	};
	public LazerBeam BigBeam;

	public Canvas TextCanvas;
	public Text Txt;
	public Transform BeamOffscreenposRight;
	public Transform BeamIn;
	public Transform BeamOffscreenposLeft;
	
	public Transform TextOffscreenposRight;
	public Transform TextIn;
	public Transform textOffscreenposLeft;
	public Translater Beam;
	public Translater Text;

	ColourPalette red = new ColourPalette()
	{
		BaseColour = Color.red,
		HighLightColour = Color.yellow,
	};
	
	ColourPalette blue = new ColourPalette()
	{
		BaseColour = Color.blue,
		HighLightColour = Color.magenta,
	};

	// Use this for initialization
	void Start () 
	{
		TextCanvas.sortingLayerName = "ultraontop";
		StartCoroutine(RunCaptions());
	}
	
	private IEnumerator RunCaptions()
	{
		yield return new WaitForSeconds(3f);

		// For example, caption 0, "fast pvp tactics", enters from the left, holds for 1.5 seconds
		// and exits right; then 1 second passes before caption 1.
		while(iter < Captions.Length)
		{
			Txt.text = Captions[iter];
			RunOneCaptionIn();
			yield return new WaitForSeconds(lengths[iter]);
			RunOneCaptionOffScreen();
			yield return new WaitForSeconds(1f);
			iter ++;
		}
	}

	private void RunOneCaptionIn()
	{
		if (iter %2 == 0)
		{
			GoFromLeft();
		}
		else
		{
			GoFromRight();
		}
	}
	
	private void GoFromLeft()
	{
		Debug.Log("Left");
		BigBeam.Setup(red, false, "ontop");
		BigBeam.StartLazing();
		Beam.transform.position = BeamOffscreenposLeft.position;
		Beam.Destination = BeamIn;
		Beam.DelayTime = 0;
		Beam.Go(true);
		
		Text.transform.position = textOffscreenposLeft.position;
		Text.Destination = TextIn;
		// The text follows the beam in 0.3 seconds later; on the way out the order reverses, with
		// the beam trailing the text by 0.3 seconds.
		Text.DelayTime = 0.3f;
		Text.Go(true);
	}
	
	private void GoFromRight()
	{
		Debug.Log("Right");
		BigBeam.Setup(blue, false, "ontop");
		BigBeam.StartLazing();
		Beam.transform.position = BeamOffscreenposRight.position;
		Beam.Destination = BeamIn;
		Beam.DelayTime = 0;
		Beam.Go(true);
		
		Text.transform.position = TextOffscreenposRight.position;
		Text.Destination = TextIn;
		Text.DelayTime = 0.3f;
		Text.Go(true);
	}

	private void RunOneCaptionOffScreen()
	{
		if (iter %2 == 0)
		{
			OutRight();
		}
		else
		{
			OutLeft();
		}

	}
	
	private void OutLeft()
	{
		Beam.Destination = BeamOffscreenposLeft;
		Beam.DelayTime = 0.3f;
		Beam.Go(true);
		
		Text.Destination = textOffscreenposLeft;
		Text.DelayTime = 0f;
		Text.Go(true);
	}
	
	private void OutRight()
	{
		Beam.Destination = BeamOffscreenposRight;
		Beam.DelayTime = 0.3f;
		Beam.Go(true);
		
		Text.Destination = TextOffscreenposRight;
		Text.DelayTime = 0f;
		Text.Go(true);	
	}
}
