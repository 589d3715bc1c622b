using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A ball of energy travelling along its path; on arrival it tells the destination, which is the
/// only way lazers charge and banks fill.
/// </summary>
public class EnergyBall : MonoBehaviour
{
    public float Speed = 7f;
    public SpriteRenderer Sprite;

    EnergyBallInfo info;

    public static Vector3 GetStartPos(EnergyBallInfo info)
    {
        return info.mypath[0].ToVec3(-0.1f);
    }

    public void Initialise(EnergyBallInfo info, int team)
    {
        this.info = info;
        if (Sprite != null)
        {
            Sprite.color = Refs.Ref.Teams.GetTeamColour(team).HighLightColour;
        }
        if (info.OnLaunch != null)
        {
            info.OnLaunch();
        }
        StartCoroutine(Travel());
    }

    IEnumerator Travel()
    {
        List<Coord> path = info.mypath;
        for (int i = 1; i < path.Count; i++)
        {
            Vector3 target = path[i].ToVec3(transform.position.z);
            while (transform.position != target)
            {
                transform.position = Vector3.MoveTowards(transform.position, target, Speed * Time.deltaTime);
                yield return null;
            }
        }
        Arrive();
    }

    /// <summary>
    /// A destination destroyed on the way gets nothing.
    /// </summary>
    void Arrive()
    {
        if (info.Dest != null && info.Dest.Energon != null)
        {
            info.Dest.Energon.BallArrived();
        }
        Destroy(gameObject);
    }
}
