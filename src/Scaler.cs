using System.Collections;
using UnityEngine;

/// <summary>
/// Pops its object: up to PopScale and back over PopTime.
/// </summary>
public class Scaler : MonoBehaviour
{
    public float PopScale = 1.3f;
    public float PopTime = 0.3f;

    public void Go()
    {
        StopAllCoroutines();
        StartCoroutine(Pop());
    }

    IEnumerator Pop()
    {
        Vector3 start = Vector3.one;
        for (float t = 0; t < PopTime; t += Time.deltaTime)
        {
            transform.localScale = start * Mathf.Lerp(PopScale, 1f, t / PopTime);
            yield return null;
        }
        transform.localScale = start;
    }
}
