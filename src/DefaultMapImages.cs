/*
 * Maps a DefaultMapType to its preview sprite through a scene singleton.
 */
using UnityEngine;


public class DefaultMapImages : MonoBehaviour
{

    public Sprite[] Images;


    public static DefaultMapImages Instance;


    void Start()
    {
        Instance = this;
    }


    public static Sprite SpriteFromDefaultMap(DefaultMapType map)
    {
        if (Instance == null)
        {
            return null;
        }
        if (map == DefaultMapType.Custom)
        {
            map = DefaultMapType.Random;
        }

        // Indexes by the enum's integer value, so Images order must match the DefaultMapType
        // order.
        return Instance.Images[(int)map];


    }
}
