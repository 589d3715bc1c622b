using UnityEngine;

/// <summary>
/// Sways its object up and down, Speed times a second.
/// </summary>
public class Wobble : MonoBehaviour
{
    public float Speed = 1f;
    public float Magnitude = 0.05f;

    Vector3 start;

    void Awake()
    {
        start = transform.localPosition;
    }

    void Update()
    {
        transform.localPosition = start + new Vector3(0, Tools.Wobble(Magnitude, Speed) - Magnitude / 2f, 0);
    }
}
