/*
 * On awake, stops the game manager's coroutines and restores normal time.
 */
using UnityEngine;

public class SetTimeScaleToOne : MonoBehaviour
{
    private void Awake()
    {
        Refs.Ref.GM.StopAllCoroutines();
        Time.timeScale = 1f;
    }

}
