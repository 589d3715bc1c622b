/*
 * Remembers the last number key pressed as the team for newly placed editor elements. setTeamNum
 * returns the given team for copies, when no instance exists, or before any number key has been
 * hit.
 */
using UnityEngine;

public class NumKeysForTeam : MonoBehaviour
{
	static NumKeysForTeam Instance;

	bool NumKeysHaveBeenHit;

	int CurrentTeam = 1;

    public static int setTeamNum (bool iscopy, int currentnum)
    {
        if(iscopy)
        {
            return currentnum;
        }
        
		if(Instance == null)
		{
			return currentnum;
		}
        
		if(!Instance.NumKeysHaveBeenHit)
		{
			return currentnum;
		}
        
		return Instance.CurrentTeam;
	}

	void Awake ()
	{
		Instance = this;
	}

	void Update ()
	{
		// Alpha0 to Alpha9 map to teams 0 to 9. If several keys go down in one frame, the highest
		// digit wins.
		for(int i = (int)KeyCode.Alpha0; i <= (int)KeyCode.Alpha9; i++)
		{
			if(Input.GetKeyDown((KeyCode)i))
			{				
				NumKeysHaveBeenHit = true;
				CurrentTeam = i - (int)KeyCode.Alpha0;
			}
		}
	}
}
