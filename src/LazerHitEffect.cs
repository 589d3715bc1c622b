/*
 * Laser impact effect built from cloud sprites. Init colours highlight and body clouds from the
 * palette and scales the effect by the beam width. Done stops the sparks from looping, fades out
 * through FadeThingInOut and destroys the object when the fade ends.
 */
using UnityEngine;

public class LazerHitEffect : MonoBehaviour {

    public Transform Effect;

    public FadeThingInOut Fader;
    public ParticleSystem Sparks;
    public Renderer SparkRen;

    public SpriteRenderer[] HighLightClouds;
    public SpriteRenderer[] BodyClouds;
    const float cloudSizeIncreaseRate = 0.65f;


	public void Init(ColourPalette palette,DamageType dam){
		//cloudsize
		//sparkssize
        //recholour

        SparkRen.sortingLayerName = "ontopofontop";

        foreach(SpriteRenderer ren in HighLightClouds){
            ren.color = palette.HighLightColour;
        }

        foreach (SpriteRenderer ren in BodyClouds)
        {
            ren.color = palette.BaseColour;
        }

        float multiplier = Lazer.BeamWidthDetermine(dam); 
        // Only 65% of the extra width carries over: a factor of 2 scales by 1.65, 1 leaves the
        // size as it is, and below 1 shrinks it. The scale multiplies, so a second Init compounds.
        float effectmultiplier = 1 + ((multiplier - 1) * cloudSizeIncreaseRate);
        //effect magnitude is added partially

		Effect.transform.localScale *= effectmultiplier;
	}

    public void Done(){
        Sparks.loop = false;
        // If the fader is already hidden, Fade calls back at once and the object is destroyed
        // immediately.
        Fader.Fade(false, DestroyAfterFade);
    }

    void DestroyAfterFade()
    {
        UnityEngine.Object.Destroy(gameObject);
    }
}
