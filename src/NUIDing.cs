/*
 * Plays the menu spawner's activate sound, and does nothing when no spawner exists.
 */
using UnityEngine;

public class NUIDing : MonoBehaviour
{
    public void Ding()
    {
        if (MenuSpawner.Instance == null)
        {
            return;
        }

        MenuSpawner.Instance.ActivateSFX.Play();
    }
}
