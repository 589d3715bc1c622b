/*
 * Drives the effect at the end of a laser beam. Init colours the beam-end cloud with the shooter's
 * palette and scales the cloud and damage sparks by the beam's width. UpdateDamage shows the
 * damage sparks in the target's team colour while a block is being hit. Done stops the sparks and
 * hides the cloud, then destroys the object a second later.
 */
using UnityEngine;

public class DorreriaLazerHitEffect : MonoBehaviour {

    public DorreriaParticleColourer BeamEnd;
    public DorreriaParticleColourer DamageSparks;
    public ParticleSystem Sparks;
    const float cloudSizeIncreaseRate = 1;
    const float damageSparksIncreaseRate = 0.65f;

    public void Init(ColourPalette palette,DamageType dam){
        //cloudsize
        //sparkssize
        //recholour
        BeamEnd.SetColor(palette);


        // The width factor goes through BallScaleDeterminer, and effectmultiplier comes out equal
        // to it, so a factor of 2 scales the cloud by 2 and the sparks by 1.3.
        float multiplier = Lazer.BallScaleDeterminer(Lazer.BeamWidthDetermine(dam));
        float effectmultiplier = 1 + ((multiplier - 1));

        BeamEnd.transform.localScale *= effectmultiplier * cloudSizeIncreaseRate;
        DamageSparks.transform.localScale *= effectmultiplier * damageSparksIncreaseRate;
    }

    /// <summary>
    /// Starts at int.MaxValue so the first damaged target sets the spark colour; after that the
    /// sparks are only recoloured when the target's team changes.
    /// </summary>
    int lastteamnum = int.MaxValue;

    public void UpdateDamage( bool damaging,Block target){
        // A missing target counts as not damaging, which also keeps target.TeamNum from being
        // read.
        if(target == null){
            damaging = false;
        }
        if(damaging){
            if(lastteamnum != target.TeamNum){
                DamageSparks.SetColor(Refs.Ref.Teams.GetTeamColour(target.TeamNum));
                lastteamnum = target.TeamNum;
            }
        }
        DamageSparks.gameObject.SetActive(damaging);

        


    }

    public void Done()
    {
        Sparks.Stop();

        BeamEnd.gameObject.SetActive(false);


        Invoke("DestroyAfterFade",1);
    }

    void DestroyAfterFade()
    {
        UnityEngine.Object.Destroy(gameObject);
    }
}
