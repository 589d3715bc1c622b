using UnityEngine;

/// <summary>
/// One-off visual effects.
/// </summary>
public class VFX : MonoBehaviour
{
    /// <summary>
    /// A ring in the player's colours where a hit lands.
    /// </summary>
    public void Circlu(Vector3 pos, int playernum)
    {
        GameObject ring = Instantiate(Refs.Ref._Prefabs.Circlu, pos, Quaternion.identity);
        SpriteRenderer sprite = ring.GetComponent<SpriteRenderer>();
        if (sprite != null)
        {
            sprite.color = playerColours.HighLightColorFromPlayerNum(playernum);
        }
        Destroy(ring, 0.5f);
    }
}
