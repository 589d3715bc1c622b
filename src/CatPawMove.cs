using UnityEngine;

public class CatPawMove : MonoBehaviour 
{
	private Vector3 playerStartPos;

	// Use this for initialization
	void Start () 
	{
		playerStartPos = Refs.Ref.Players[1].transform.position;
	}

	
	// Update is called once per frame
	void Update () 
	{
		// Compares squared distances, so the hint goes once player 1 has moved more than 1.5
		// units.
		if ((Refs.Ref.Players[1].transform.position - playerStartPos).sqrMagnitude > Mathf.Pow(1.5f,2))
		{
			Destroy(gameObject);
		}
	}
}
