/*
 * Persists control settings as JSON, locally in PlayerPrefs and remotely through MyGSManager.
 * Constructing AllSavedControlPrefs snapshots the current control scheme, the float and bool
 * preferences and every player's key bindings as int pairs, and its LoadAll writes a snapshot back
 * into live settings. The static class saves a fresh snapshot to both stores. On load it tries
 * PlayerPrefs first and asks the server only if that did not succeed, since both share one loaded
 * flag.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class AllSavedControlPrefs
{
    public int lcs;

    public List<IntAndFloat> Floats;
    public List<IntAndBool> Bools;
    /// <summary>
    /// One entry per player and bound control: P is the player key, C the control and K the key
    /// code.
    /// </summary>
    public List<KBMap> KB;

    /// <summary>
    /// Reads live settings, so each new instance is a snapshot of the settings at that moment.
    /// </summary>
    public AllSavedControlPrefs()
    {
        lcs = (int)Constants.LocalControlScheme;

        Floats = new List<IntAndFloat>();
        foreach (KeyValuePair<ControlPrefs, MinMaxCurrentDefault> item in Constants.GetAllControlFloats())
        {
            Floats.Add(new IntAndFloat
            {
                I = (int)item.Key,
                F = item.Value.Current
            });
        }

        Bools = new List<IntAndBool>();
        foreach (KeyValuePair<ControlPrefs, CurrentDefaultBool> item in Constants.GetAllControlBools())
        {
            Bools.Add(new IntAndBool
            {
                I = (int)item.Key,
                B = item.Value.Current
            });
        }

        KB = new List<KBMap>();
        foreach (KeyValuePair<int, PlayerControlMapping> item in InputManager.KeyBinds)
        {
            foreach (KeyValuePair<BoundControls, KeyCode> item2 in item.Value.MyMapping)
            {
                KB.Add(new KBMap
                {
                    P = item.Key,
                    C = (int)item2.Key,
                    K = (int)item2.Value
                });
            }
        }
    }

    public void LoadAll()
    {
        Constants.LocalControlScheme = (ControlSchemes)lcs;

        foreach (IntAndFloat item in Floats)
        {
            Constants.SetControlFloat((ControlPrefs)item.I, item.F);
        }

        foreach (IntAndBool item in Bools)
        {
            Constants.SetControlBool((ControlPrefs)item.I, item.B);
        }

        foreach (KBMap map in KB)
        {
            // Throws if a saved player key is missing from KeyBinds; the caller catches it, but
            // settings applied before that point stay applied.
            InputManager.KeyBinds[map.P].MyMapping[(BoundControls)map.C] = (KeyCode)map.K;
        }
    }

    
}

public static class SaveAndLoadControlPrefs
{

    static bool loaded;

    public static void LoadAll()
    {
        LoadFromPlayerPrefs();
        // Runs after the local load, so it returns at once if the local data was parsed.
        LoadFromGameSparks();
    }

    static void LoadFromPlayerPrefs()
    {
        if (loaded)
        {
            return;
        }

        if (!PlayerPrefs.HasKey(Constants.PPAllControls))
        {
            return;
        }

        LoadControlsFromString(PlayerPrefs.GetString(Constants.PPAllControls));
    }

    static void LoadFromGameSparks()
    {
        if(loaded)
        {
            return;
        }

        // Passes GotControlsCallback, which parses whatever JSON the manager hands back.
        MyGSManager.Instance.GetControlPrefsFromGS(GotControlsCallback);

    }

    static void GotControlsCallback(string controlsjson)
    {
        LoadControlsFromString(controlsjson);
    }

    static void LoadControlsFromString(string json)
    {
        try
        {
            AllSavedControlPrefs sav = JsonUtility.FromJson<AllSavedControlPrefs>(json);
            sav.LoadAll();
            // Set only after a full parse and apply, so a failed attempt leaves later loads free
            // to try again.
            loaded = true;
        }
        catch (System.Exception)
        {
            Debug.Log("Failed load Control prefs");
        }
    }

    public static void SaveAllControls()
    {
        SaveToPlayerPrefs();
        SaveToGameSparks();
    }

    /// <summary>
    /// Each call builds a new snapshot, so the JSON reflects the settings at call time.
    /// </summary>
    public static string GetJsonOfAllControls()
    {
        AllSavedControlPrefs sav = new AllSavedControlPrefs();
        return JsonUtility.ToJson(sav);
    }

    public static void SaveToPlayerPrefs()
    {
        PlayerPrefs.SetString(Constants.PPAllControls, GetJsonOfAllControls());
    }

    public static void SaveToGameSparks()
    {
        MyGSManager.Instance.SetControlPrefsOnGS(GetJsonOfAllControls());
    }
}
