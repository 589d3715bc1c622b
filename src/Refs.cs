/*
 * Static holder for one References value, shared through Refs.Ref.
 */
using UnityEngine;

public static class Refs
{
    public static References Ref;
}
