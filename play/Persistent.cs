// The persistent object that PERSISTANTSpawner instantiates (kept across scenes), with the
// Prefabs it links, built once as templates.
using UnityEngine;
using UnityEngine.Audio;

public static partial class Scenes
{
    static GameObject persistant;

    /// <summary>
    /// The PERSISTANT prefab: References and the managers that live for the whole game.
    /// </summary>
    public static GameObject Persistant()
    {
        if (persistant != null)
        {
            return persistant;
        }
        persistant = Make.Template("PERSISTANT");
        Transform t = persistant.transform;
        References refs = persistant.AddComponent<References>();
        persistant.AddComponent<DontDestroyOnLoad>();
        refs.GM = persistant.AddComponent<GameMaster>();
        refs._Prefabs = BuildPrefabs(t);
        refs._MatchSearcher = persistant.AddComponent<MatchSearcher>();
        refs._VFX = persistant.AddComponent<VFX>();
        refs.Mixer = new AudioMixer { name = "Mixer" };
        refs.MyMaterials = Make.Obj<MyMaterials>("MyMaterials", t);
        persistant.AddComponent<MyGSManager>();
        persistant.AddComponent<InputManager>();
        persistant.AddComponent<InterTitleMan>();
        persistant.AddComponent<SendLobbyDataToAllPlayers>();
        Make.Obj<MusicPlayer>("Music", t).Fill("Musak");
        Make.Obj<MusicalStings>("Stings", t).Fill("Victory", "Defeat", "FoundMatch");
        Automatcher auto = Make.Obj<Automatcher>("Automatcher", t).Fill("LookingForMatch", "LookForMatchButton");
        Make.Obj<AutoMatcherToggler>("AutoMatcherToggler", t).Automatcher = auto;
        return persistant;
    }
}
