/*
 * Gathers the damage magnitudes reported during a frame. In LateUpdate it drives one looping burn
 * sound per value, loudest first, up to the number of BurnLoops, and stops the rest. Reports for
 * unknown players or remote teams are ignored.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// class to play damage noises, take the loudest one and only play that plus maybe one other
/// </summary>
public class DamageNoise : MonoBehaviour {

    public static DamageNoise Instance;

    List<float> Burnvalues = new List<float>();

    public AudioSource[] BurnLoops;

    void Awake()
    {
        Instance = this;
    }

    public static void Damaged(float magnitude ,float multiplier, int teamnum)
    {
        if (Instance == null)
        {
            return;
        }

        if (!Refs.Ref.Players.ContainsKey(teamnum))
        {
            return;
        }
        if (Refs.Ref.Teams.IsThisTeamRemote(teamnum))
        {
            return;
        }

        // Damage with a multiplier above 1 is boosted by Constants.BaseDamageLouderBy.
        if (multiplier>1)
        {
            magnitude *= Constants.BaseDamageLouderBy;
        }

        Instance.Burnvalues.Add(magnitude);
    }

    void LateUpdate()
    {
        if (Burnvalues.Count >1)
        {
            // Sorts in descending order, so BurnLoops[0] takes the loudest value.
            Burnvalues.Sort((x, y) => y.CompareTo(x));
        }
        
        for (int ii = 0; ii < BurnLoops.Length; ii++)
        {
            if (ii < Burnvalues.Count)
            {
                if (!BurnLoops[ii].isPlaying)
                {
                    BurnLoops[ii].Play();
                }
                // Volume is the magnitude times Constants.MagToVolumeRatio, but never below
                // Constants.MinDamageVolume.
                BurnLoops[ii].volume = Mathf.Max(Constants.MinDamageVolume, Burnvalues[ii] * Constants.MagToVolumeRatio);
            }
            else
            {
                BurnLoops[ii].Stop();
            }
        }
        if (Burnvalues.Count > 0)
        {
            Burnvalues.Clear();
        }
    }
}
