/*
 * Serializable record of three integers named P, C and K.
 */
using UnityEngine;
using Rewired;

[System.Serializable]
public class KBMap
{
	public int P;
	public int C;
	public int K;
}
