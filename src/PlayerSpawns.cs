/*
 * Holds the scene's left and right spawn transforms and looks up a spawn position by side and by
 * top, middle or bottom slot. The instance enabled most recently is the one reachable through
 * Instance.
 */
using UnityEngine;

public class PlayerSpawns : MonoBehaviour
{
    public static PlayerSpawns Instance;
    public Transform[] Left;
    public Transform[] Right;

    private void OnEnable()
    {
        Instance = this;
    }
    /// <summary>
    /// Maps 1 to Top and 2 to Bottom; 0 and every other value mean Middle.
    /// </summary>
    static TopMidBot IndexToPos(int index)
    {
        switch (index)
        {
            case 1:
                return TopMidBot.Top;
            case 2:
                return TopMidBot.Bottom;

        }
        return TopMidBot.Middle;
    
    }
    public Vector3 GetSpawnPos(LeftRight lr, int index)
    {
        return GetSpawnPos(lr, IndexToPos(index));
    }
    public Vector3 GetSpawnPos(LeftRight lr, TopMidBot tmb)
    {
        // Slots index the arrays as Top 0, Middle 1 and Bottom 2. So GetSpawnPos(Left, 2) returns
        // Left[2], while GetSpawnPos(Left, 1) returns Left[0].
        int index = 0;
        switch (tmb)
        {
            case TopMidBot.Middle:
                index = 1;
                break;
            case TopMidBot.Bottom:
                index = 2;
                break;
        }
        if (lr == LeftRight.Left)
        {
            return Left[index].position;
        }
        else
        {
            return Right[index].position;
        }

    }

    

}
