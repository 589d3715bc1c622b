/*
 * A volume slider menu item: an integer step from 0 to Constants.VolumeIncrements maps to a mixer
 * parameter in dB. A Mask slides between the On sprite and its starting point to show the level.
 * Init reads the current mixer value, and left/right steps write both the mixer and PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.Audio;
public class MenuVolControl : MyMenuItem {

    public SpriteRenderer On, Off;
    public SpriteRenderer Speaker;
    public Transform Mask;
    public SpriteRenderer Spritebox;
    /// <summary>
    /// Step 0 maps to -80 dB. Every step above 0 maps linearly into the -20 to 0 range.
    /// </summary>
    const float minVolume = -80f;
    const float oneFromMinVolume = -20f;
    const float maxVolume = 0f;
    Vector3 origmaskpos;
    int currentIncrement = Constants.VolumeIncrements;
    string volname;
    
    public void Init(Sprite[] sprites, string volname)
    {
        origmaskpos = Mask.position;
        this.volname = volname;
        On.sprite = sprites[0];
        Off.sprite = sprites[1];
        Highlight(false);
        SetupLevels();
    }

    void SetupLevels()
    {
        float ratioTolerate = 0;
        float levelat;
        Refs.Ref.Mixer.GetFloat(volname,out levelat);
        // A level of exactly -80 reads as 0. For example, -10 dB gives InverseLerp(-20,0,-10)=0.5,
        // which is step 5 of 10; any level below -20 clamps to 0.
        if(levelat !=minVolume)
        {
            ratioTolerate = Mathf.InverseLerp(oneFromMinVolume,maxVolume,levelat);
        }
        PositionMask(ratioTolerate);
        currentIncrement = Mathf.RoundToInt(ratioTolerate*Constants.VolumeIncrements);
    }

    public override bool LeftRight(bool left)
    {
        // Clamps the step at both ends but still returns true, so the sound plays at the limits
        // too. For example, step 1 of 10 gives ratio 0.1, which is -18 dB.
        currentIncrement = Mathf.Clamp(currentIncrement+(left? -1:1),0,Constants.VolumeIncrements);
        float ratio = currentIncrement/(float)Constants.VolumeIncrements;
        PositionMask(ratio);
        float itolerate = minVolume;
        if(ratio>0)
        {
            itolerate = Mathf.Lerp(oneFromMinVolume,maxVolume,ratio);
        }
        Refs.Ref.Mixer.SetFloat(volname,itolerate);
        PlayerPrefs.SetFloat(volname,itolerate);
        PlayerPrefs.Save();
        return true;
    }

    void PositionMask(float ratio)
    {
        // Ratio 0 puts the mask on the On sprite, and ratio 1 puts it at its starting position.
        Mask.position = Vector3.Lerp(On.transform.position,origmaskpos, ratio);
    }
    public override void Highlight(bool dohighlight, bool disablebox = false)
    {
        if(dohighlight)
        {
            this.Spritebox.color = Tools.colorfromalpha( this.Spritebox.color,Refs.Ref._playerColours.MenuHighlighted.a);
            this.Speaker.color = Refs.Ref._playerColours.MenuHighlighted;
        }
        else
        {
            this.Spritebox.color = Tools.colorfromalpha(Spritebox.color,Refs.Ref._playerColours.MenuBoxUnhighlighted.a);
            this.Speaker.color = Refs.Ref._playerColours.MenuBoxUnhighlighted;
        }
        
    }


    public override  bool Activate()
    {
        return false;
    }

    public void ButtonPressed(int whichbutton)
    {
        // For example, current step 3 and button 7 make four right steps, and each one saves to
        // PlayerPrefs.
        int howmany = whichbutton-currentIncrement;
        for (int i = 0; i < Mathf.Abs(howmany); i++)
        {
            LeftRight(howmany<0);
        }
    }
}
