using UnityEngine;

/// <summary>
/// The glow of a working power generator: a ball forms in its art each time one is sent.
/// </summary>
public class BallMaker : MonoBehaviour
{
    public SpriteRenderer Glow;

    Color colour;
    float interval;
    PgenArt art;
    public bool Making;
    public int BallsMade;

    public void Init(Color col, float betweenBallsTime, PgenArt pgenArt)
    {
        colour = col;
        interval = betweenBallsTime;
        art = pgenArt;
        Making = true;
        if (Glow != null)
        {
            Glow.color = col;
            Glow.enabled = true;
        }
    }

    public void MakeBall()
    {
        BallsMade++;
        if (art != null)
        {
            art.Glow(colour);
        }
    }

    public void Stop()
    {
        Making = false;
        if (Glow != null)
        {
            Glow.enabled = false;
        }
        if (art != null)
        {
            art.Glow(Color.clear);
        }
    }
}
