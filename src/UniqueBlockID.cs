/*
 * Names a bought block by player number and bought number, with value equality through ==, != and
 * Equals and a matching hash, so it works as a dictionary key.
 */
using System;

/// <summary>
/// Names one bought block across every copy of the match: equal when both numbers are.
/// </summary>
[Serializable]
public class UniqueBlockID
{
    public int PlayerNum;
    public int BoughtNum;

    public UniqueBlockID(int playerNum, int boughtNum)
    {
        PlayerNum = playerNum;
        BoughtNum = boughtNum;
    }

    public static bool operator ==(UniqueBlockID a, UniqueBlockID b)
    {
        // Null equals only null; comparing an id with null gives false instead of throwing.
        if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
        {
            return ReferenceEquals(a, b);
        }
        return a.PlayerNum == b.PlayerNum && a.BoughtNum == b.BoughtNum;
    }

    public static bool operator !=(UniqueBlockID a, UniqueBlockID b)
    {
        return !(a == b);
    }

    public override bool Equals(object obj)
    {
        // A non-id object becomes null through as, so the result is false.
        return this == obj as UniqueBlockID;
    }

    public override int GetHashCode()
    {
        // Multiplication comes before XOR: for 2:5, 2 * 397 = 794, and 794 ^ 5 = 799.
        return PlayerNum * 397 ^ BoughtNum;
    }

    public override string ToString()
    {
        return PlayerNum + ":" + BoughtNum;
    }
}
