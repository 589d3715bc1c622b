/*
 * Spawns an Intertitle from its prefab and runs its ShowTitle on this manager, so callers can
 * yield until the title is tapped.
 */
using UnityEngine;
using System.Collections;

public class InterTitleMan : MonoBehaviour {

    public static InterTitleMan Instance;

    void Awake()
    {
        Instance = this;
    }

    public IEnumerator ShowInterTitle(string msg, string subtitle, bool dontdestroy = false)
    {
        var temp = Instantiate(Refs.Ref._Prefabs.Intertitle).GetComponent<Intertitle>();
        yield return StartCoroutine(temp.ShowTitle(msg, subtitle, dontdestroy));
    }
}
