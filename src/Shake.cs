/*
 * Jitters the object's local position within a circle of radius Magnitude, a new offset each frame
 * for Duration seconds, then puts it back.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Shakes the camera for a moment.
/// </summary>
public class Shake : MonoBehaviour
{
    public float Duration = 0.2f;
    public float Magnitude = 0.1f;

    public void Tremble()
    {
        StopAllCoroutines();
        StartCoroutine(Shaking());
    }

    IEnumerator Shaking()
    {
        Vector3 start = transform.localPosition;
        for (float t = 0; t < Duration; t += Time.deltaTime)
        {
            transform.localPosition = start + (Vector3)(Random.insideUnitCircle * Magnitude);
            yield return null;
        }
        // Restoring start ends the shake exactly where it began, whatever the last random offset
        // was.
        transform.localPosition = start;
    }
}
