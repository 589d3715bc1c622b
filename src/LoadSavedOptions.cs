/*
 * Loads stored player preferences once per run, because the static loaded flag, set at the end of
 * Start, makes later instances skip both steps. OnEnable, which runs before Start, restores
 * language and tutorial state. Start loads control prefs, mixer volumes and appearance. The static
 * Save methods write the same keys back.
 */
using UnityEngine;

public class LoadSavedOptions : MonoBehaviour
{
    /// <summary>
    /// Static, so it persists across scene loads. It is set only at the end of Start, so the first
    /// instance runs both OnEnable and Start.
    /// </summary>
    private static bool loaded;
    void OnEnable()
    {
        if (loaded)
        {
            return;
        }

        LoadLangauge();
        LoadTuteDone();
    }

    // Use this for initialization
    void Start()
    {

        if (loaded)
        {
            return;
        }

        SaveAndLoadControlPrefs.LoadAll();

        LoadAudioLevels();
        LoadAppearance();

        loaded = true;
    }

    void LoadAppearance()
    {
        // Each value is applied only if its key exists, so without saved prefs the existing values
        // in Refs stay.
        if (PlayerPrefs.HasKey(Constants.PPMyBody))
        {
            Refs.Ref.LocalAppearance.BodyNum = PlayerPrefs.GetInt(Constants.PPMyBody);
        }
        if (PlayerPrefs.HasKey(Constants.PPMyColour))
        {
            Refs.Ref.LocalAppearance.Colour = PlayerPrefs.GetInt(Constants.PPMyColour);
        }

        MenuAnimationHandler.SetMenuGrrlColours();
        MenuAnimationHandler.SetMyMenuCharacter(false);
    }

    /// <summary>
    /// Does not call PlayerPrefs.Save, so the values are written when prefs are next saved or the
    /// application quits normally.
    /// </summary>
    public static void SaveAppearance()
    {
        PlayerPrefs.SetInt(Constants.PPMyBody, Refs.Ref.LocalAppearance.BodyNum);
        PlayerPrefs.SetInt(Constants.PPMyColour, Refs.Ref.LocalAppearance.Colour);
    }

    void LoadTuteDone()
    {
        if (PlayerPrefs.HasKey(Constants.PPTutorialDone))
        {
            // Any stored value other than 1 reads as not done.
            Constants.TutorialDone = (PlayerPrefs.GetInt(Constants.PPTutorialDone) == 1); 
        }
    }
    public static void TuteDone()
    {
        Constants.TutorialDone = true;
        PlayerPrefs.SetInt(Constants.PPTutorialDone, 1);
    }

    void LoadAudioLevels()
    {
        LoadAudioLevel(Constants.PPMasterVolume);
        LoadAudioLevel(Constants.PPMusicVolume);
        LoadAudioLevel(Constants.PPSFXVolume);    
    }

    /// <summary>
    /// The preference key is also used as the mixer parameter name, so both must match.
    /// </summary>
    void LoadAudioLevel(string volname)
    {
        if (PlayerPrefs.HasKey(volname))
        {
            Refs.Ref.Mixer.SetFloat(volname, PlayerPrefs.GetFloat(volname));
        }
    }

    void LoadLangauge()
    {
        
        if (PlayerPrefs.HasKey(Constants.PPLanguage))
        {
            // Stored as the enum's integer value, the same way SaveLangauge writes it.
            Constants.Language = (Languages) PlayerPrefs.GetInt(Constants.PPLanguage);
        }
    }

    public static void SaveLangauge()
    {
        PlayerPrefs.SetInt(Constants.PPLanguage, (int)Constants.Language);
        
        PlayerPrefs.Save();
    }

}
