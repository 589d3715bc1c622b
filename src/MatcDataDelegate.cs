/*
 * Void callback receiving one MatchData value.
 */
using UnityEngine;

public delegate void MatcDataDelegate(MatchData data);
