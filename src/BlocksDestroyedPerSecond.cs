/*
 * BlocksDestroyedPerSecond collects the WeakWall blocks in the scene at Start and, every half
 * second, shows how many have been destroyed, divided by seconds since level load and multiplied
 * by 60.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class BlocksDestroyedPerSecond : MonoBehaviour {

    public Transform BlocksParent;
    public Text Txt;
    int startblocks;
    int numblocks;
    float timelapsed;
    List<Block> blocks = new List<Block>();

    int CountBlocks () {
        int numblocks = 0;
        // Destroyed blocks compare equal to null in Unity, so this counts only the survivors.
        foreach (Block blok in blocks) {
            if (blok != null) {
                numblocks++;
            }
        }
        return numblocks;
    }

    void GetBlocks () {
        foreach (Block blok in FindObjectsOfType<Block>()) {
            if (blok.WhatAmI == Things.WeakWall) {
                blocks.Add (blok);
            }
        }
    }



    void Start () {
        GetBlocks ();
        startblocks = CountBlocks();
        StartCoroutine (KeepCount());
    }

    System.Collections.IEnumerator KeepCount () {
        int numblocks = startblocks;
        do {
            yield return new WaitForSeconds (0.5f);
            numblocks = startblocks - CountBlocks();
            // 30 walls gone after 60 seconds shows 30.0; the loop ends once every wall counted at
            // Start is gone.
            Txt.text = (numblocks / Time.timeSinceLevelLoad * 60f).ToString("F1");
        } while (numblocks < startblocks);
    }
}
