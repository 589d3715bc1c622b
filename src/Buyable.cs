/*
 * Buyable maps each kind of Things to its price constant; Price recomputes the value on every
 * read.
 */
using UnityEngine;

public class Buyable : MonoBehaviour {

    public Things WhatmAmI;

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
            return Constants.Price_Pgen;

            case Things.Lazer:
            return Constants.Price_Lazer;

            case Things.Wall:
            return Constants.Price_Wall;

            case Things.WeakWall:
            return Constants.Price_WeakWall;

            case Things.SuperWall:
            return Constants.Price_SuperWall;

            default:
            // Any kind without its own case costs 1.
            return 1;
        }
    }

}
