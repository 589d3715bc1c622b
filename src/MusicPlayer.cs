/*
 * Keeps a static handle to the most recently enabled music player so static calls can start, stop
 * or signal the music. Each static call does nothing when no player has been enabled, and
 * subclasses can override the virtual hooks.
 */
using UnityEngine;

public class MusicPlayer : MonoBehaviour
{
    public static MusicPlayer Instance;

    public AudioSource Musak;

    void OnEnable()
    {
        Instance = this;
    }

    /// <summary>
    /// Music starts as soon as the component starts, not only when a match begins.
    /// </summary>
    protected virtual void Start()
    {
        StartMusic();
    }
    protected virtual void MatchStarted()
    {
        Musak.Play();
    }
    protected virtual void MatchEnded()
    {
        Musak.Stop();
    }

    protected virtual void GoNow()
    {
    }

    public static void StartMusic()
    {
        if (Instance == null)
            return;
        Instance.MatchStarted();
    }
    public static void StopMusic()
    {
        if (Instance == null)
            return;
        Instance.MatchEnded();
    }

    public static void GotoGo()
    {
        if (Instance == null)
            return;
        Instance.GoNow();
    }


}
