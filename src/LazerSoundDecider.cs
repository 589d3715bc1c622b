/*
 * Picks the looping sound for one laser. Player 1 gets the first pair of clips and any other
 * player the second pair. A OneNormal damage type then selects the small clip at small volume, and
 * any other type the big clip at mega volume. Decide only sets the clip and volume and does not
 * start playback.
 */
using UnityEngine;

public class LazerSoundDecider : MonoBehaviour
{
    public Lazer Laza;
    public AudioClip Lazer1Small, Lazer2Small, Lazer1Big, Lazer2Big;
       

    public void Decide()
    {
        if (Laza.block.PlayerNum == 1)
        {
            DecideBigSmall(Lazer1Small, Lazer1Big);
        }
        else
           DecideBigSmall(Lazer2Small, Lazer2Big);

    }

    void DecideBigSmall(AudioClip small, AudioClip big)
    {
        if (Laza._DamageType == DamageType.OneNormal)
        {
            Laza.LazerLoop.volume = Constants.SmallLazerVolume;
            SetLazerSFX(small);
        }
        else //big lazer
        {
            Laza.LazerLoop.volume = Constants.MegaLazerVolume;
            SetLazerSFX(big);
        }
    }

    void SetLazerSFX(AudioClip clip)
    {
        Laza.LazerLoop.clip = clip;
    }
}
