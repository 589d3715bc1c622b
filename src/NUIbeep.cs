/*
 * Plays the menu spawner's select sound whenever the event system selects this object, and stays
 * silent when no spawner exists.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class NUIbeep : MonoBehaviour, ISelectHandler {

    public void OnSelect(BaseEventData eventData)
    {
        if (MenuSpawner.Instance == null)
        {
            return;
        }
        MenuSpawner.Instance.SelectSFX.Play();
    }
}
