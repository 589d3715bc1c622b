/*
 * Each time the object is enabled, it is marked to survive scene loads.
 */
using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour {
    void OnEnable()
    {
        DontDestroyOnLoad(this.gameObject);
    }
}
