using UnityEngine;

/// <summary>
/// A ball resting in a hole.
/// </summary>
public class staticEnergyBall : MonoBehaviour
{
    public SpriteRenderer Sprite;

    public void Init(Color col)
    {
        Sprite.color = col;
    }

    public void SetAlpha(float alpha)
    {
        Sprite.color = Sprite.color.colorfromalpha(alpha);
    }
}
