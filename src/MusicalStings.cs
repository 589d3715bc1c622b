/*
 * Plays one-shot stings through a static handle to the most recently enabled instance, which
 * OnEnable sets.
 */
using UnityEngine;

public class MusicalStings : MonoBehaviour
{
    public static MusicalStings Instance;

    public AudioSource Victory;
    public AudioSource Defeat;
    public AudioSource FoundMatch;

    void OnEnable()
    {
        Instance = this;
    }

    public static void PlaySting(Stings stingtoplay)
    {
        if (Instance == null)
            return;

        // A sting value with no case here plays nothing, and calls made before any instance is
        // enabled are ignored.
        switch (stingtoplay)
        {
            case Stings.Victory:
                Instance.Victory.Play();
                break;
            case Stings.Defeat:
                Instance.Defeat.Play();
                break;
            case Stings.FoundMatch:
                Instance.FoundMatch.Play();
                break;
        }
    }
}
