/*
 * Three event game modes: vsAI, FFA and Team, with vsAI at zero.
 */
using UnityEngine;

public enum EventGameMode
{
    vsAI, FFA, Team
}
