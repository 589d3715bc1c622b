using UnityEngine;

public class CatPawAction : MonoBehaviour 
{
	// Update is called once per frame
	void Update () 
	{
		// The paw hint disappears the first time player 1 picks something up.
		if (Refs.Ref.Players[1]._Build.AreYeHoldin())
		{
			Destroy(gameObject);
		}	
	}
}
