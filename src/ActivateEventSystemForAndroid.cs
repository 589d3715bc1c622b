/*
 * Deactivates its own GameObject as soon as the component wakes.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ActivateEventSystemForAndroid : MonoBehaviour {
    void Awake() {
        gameObject.SetActive(false);
    }
}
