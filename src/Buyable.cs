using UnityEngine;

/// <summary>
/// Base prices by block kind; unlisted kinds cost 1.
/// </summary>
public class Buyable : MonoBehaviour {

    public Things WhatmAmI;

    /// <summary>
    /// Worked out on every read from WhatmAmI, so changing the kind changes the price.
    /// </summary>
    public int Price {
        get {
            return SetPrice();
        }
    }

    public int SetPrice () {
        return GetPrice(WhatmAmI);
    }

    public static int GetPrice (Things whatami) {
        switch (whatami)
        {
            case Things.Pgen:
            return 5;

            case Things.Lazer:
            return 5;

            case Things.Wall:
            return 1;

            case Things.WeakWall:
            return 1;

            case Things.SuperWall:
            return 5;

            default:
            return 1;
        }
    }

}
