/*
 * Turns the ordered Path transforms into world positions. PathFromBank keeps array order and
 * PathToBank reverses it, so points A, B, C give A, B, C and C, B, A. Positions are read at call
 * time, so transforms that have moved give updated lists.
 */
using System.Collections.Generic;
using UnityEngine;

public class Pipe : MonoBehaviour
{
    public Transform[] Path;

    public List<Vector3> PathFromBank()
    {
        List<Vector3> frombank = new List<Vector3>();

        foreach (Transform point in Path)
        {
            frombank.Add(point.position);
        }

        return frombank;
    }

    public List<Vector3> PathToBank()
    {
        List<Vector3> tobank = new List<Vector3>();

        for(int i = Path.Length-1; i >-1; i --)
        {
            tobank.Add(Path[i].position);
        }

        return tobank;
    }
}
